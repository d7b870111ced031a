// Stands in for the DevExpress WinForms suite (views of DevExpress.XtraGrid).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseAppearanceCollection
    {
    }

    public class ColumnViewAppearances : BaseAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject ItemNormal { get; } = new AppearanceObject();
        public AppearanceObject ItemFocused { get; } = new AppearanceObject();
        public AppearanceObject ItemSelected { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public bool IsLoading { get; private set; }
        public virtual void BeginInit() { IsLoading = true; }
        public virtual void EndInit() { IsLoading = false; }
        public virtual void LayoutChanged() { }
        public virtual void RefreshData() { }
        public void Invalidate() { GridControl?.Grid.Invalidate(); }

        public event EventHandler Click, DoubleClick, GotFocus, LostFocus, Layout;
        public event MouseEventHandler MouseDown, MouseUp, MouseMove;
        public event KeyEventHandler KeyDown, KeyUp;
        public event KeyPressEventHandler KeyPress;
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        protected void RaiseLayout() { Layout?.Invoke(this, EventArgs.Empty); }
        protected bool HasGotFocus { get { return GotFocus != null || LostFocus != null; } }
    }

    public class ColumnView : BaseView
    {
        IList list;
        IBindingList boundList;
        PropertyDescriptorCollection props;
        List<int> rows = new List<int>();
        HashSet<int> selected = new HashSet<int>();
        int focusedRowHandle = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        bool syncing, layoutDirty = true;
        int lockData;
        string activeFilterString = string.Empty, findFilterText = string.Empty;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            FormatRules = new GridFormatRuleCollection();
            Appearance = new ColumnViewAppearances();
            PaintAppearance = Appearance;
            AppearancePrint = new ColumnViewAppearances();
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public GridFormatRuleCollection FormatRules { get; private set; }
        public ColumnViewAppearances Appearance { get; private set; }
        /// <summary>
        /// PaintAppearance is the very object held by Appearance in this stub, so a change made
        /// through one shows in the other; in DevExpress it is a separate read-only set that the
        /// view computes for painting.
        /// </summary>
        public ColumnViewAppearances PaintAppearance { get; private set; }
        public ColumnViewAppearances AppearancePrint { get; private set; }
        public virtual ColumnViewOptionsView ViewOptions { get { return null; } }
        public virtual ColumnViewOptionsBehavior BehaviorOptions { get { return null; } }
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public IEnumerable<GridColumn> VisibleColumns { get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); } }
        public int RowCount { get { return rows.Count; } }
        /// <summary>
        /// DataRowCount equals RowCount here because this stub never builds group rows; in
        /// DevExpress RowCount also counts expanded group rows.
        /// </summary>
        public int DataRowCount { get { return rows.Count; } }
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get; private set; }
        int editorRow;
        GridColumn editorColumn;
        public object DataSource { get { return list; } }
        public bool IsEditing { get { return GridControl != null && GridControl.Grid.IsCurrentCellInEditMode; } }
        bool IsShown { get { return GridControl != null && GridControl.MainView == this && !GridControl.IsDisposed; } }

        internal void Unbind()
        {
            if (boundList != null)
                boundList.ListChanged -= OnListChanged;
            boundList = null;
        }
        DataGridView Grid { get { return GridControl.Grid; } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged, CellValueChanging;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowCellClickEventHandler RowCellClick;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor, HiddenEditor, StartSorting, EndSorting, ColumnFilterChanged, DataSourceChanged, RowCountChanged;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;

        public string ActiveFilterString { get { return activeFilterString; } set { activeFilterString = value ?? string.Empty; RefreshData(); } }
        public string FindFilterText { get { return findFilterText; } }
        public void ApplyFindFilter(string text) { findFilterText = text ?? string.Empty; RefreshData(); }
        public void ClearFindFilter() { ApplyFindFilter(string.Empty); }
        public void ClearColumnsFilter() { foreach (var c in Columns) c.FilterInfo = new ColumnFilterInfo(); activeFilterString = string.Empty; RefreshData(); }
        public void ClearSorting() { SortInfo.Clear(); foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None; }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { SetFocusedRow(value, true); }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (focusedColumn == value)
                    return;
                var prev = focusedColumn;
                focusedColumn = value;
                SyncCurrentCell();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
            }
        }

        public GridColumn GetVisibleColumn(int index) { return VisibleColumns.ElementAtOrDefault(index); }
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }
        public bool IsDataRow(int rowHandle) { return IsValidRowHandle(rowHandle); }
        /// <summary>
        /// Always false here, because this stub has no grouping, while DevExpress gives group rows
        /// negative handles.
        /// </summary>
        public bool IsGroupRow(int rowHandle) { return false; }
        /// <summary>
        /// No row in this stub is ever given the new-item handle, so this holds only when the
        /// caller passes that handle itself.
        /// </summary>
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rows[rowHandle] : -1; }
        public int GetFocusedDataSourceRowIndex() { return GetDataSourceRowIndex(focusedRowHandle); }
        public int GetRowHandle(int dataSourceIndex) { int h = rows.IndexOf(dataSourceIndex); return h < 0 ? GridControl.InvalidRowHandle : h; }
        public int GetVisibleRowHandle(int visibleIndex) { return IsValidRowHandle(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle; }
        public int GetVisibleIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rowHandle : -1; }
        // A list that shrank since the rows were built (cleared while the grid refreshes) has no row there.
        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) && list != null && rows[rowHandle] < list.Count ? list[rows[rowHandle]] : null; }
        public object GetFocusedRow() { return GetRow(focusedRowHandle); }
        public System.Data.DataRow GetDataRow(int rowHandle) { var r = GetRow(rowHandle); return r as System.Data.DataRow ?? (r as System.Data.DataRowView)?.Row; }
        public System.Data.DataRow GetFocusedDataRow() { return GetDataRow(focusedRowHandle); }
        public object GetRowCellValue(int rowHandle, string fieldName) { return GetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(focusedRowHandle, column); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) { return listSourceRowIndex >= 0 && list != null && listSourceRowIndex < list.Count ? GetValue(list[listSourceRowIndex], fieldName) : null; }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null)
                return null;
            return GetValue(GetRow(rowHandle), column.FieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }); }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            string text = column.DisplayFormat.GetDisplayText(value);
            if (column.DisplayFormat.IsEmpty && column.ColumnEdit != null)
                text = column.ColumnEdit.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs { Column = column, Value = value, ListSourceRowIndex = GetDataSourceRowIndex(rowHandle), DisplayText = text };
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(focusedRowHandle, fieldName, value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(focusedRowHandle, column, value); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null)
                return;
            SetValue(row, column.FieldName, value);
            RefreshRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column)));
        }

        public int[] GetSelectedRows()
        {
            if (!IsMultiSelect)
                return IsValidRowHandle(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
            return selected.Where(IsValidRowHandle).OrderBy(h => h).ToArray();
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public bool IsRowSelected(int rowHandle) { return GetSelectedRows().Contains(rowHandle); }
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) { selected.Add(rowHandle); SyncSelection(); } }
        public void UnselectRow(int rowHandle) { selected.Remove(rowHandle); SyncSelection(); }
        public void SelectAll() { for (int i = 0; i < rows.Count; i++) selected.Add(i); SyncSelection(); }
        public void ClearSelection() { selected.Clear(); SyncSelection(); }
        public void SelectRows(int startRowHandle, int endRowHandle) { for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) SelectRow(i); }
        protected virtual bool IsMultiSelect { get { return false; } }

        public void DeleteRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle))
                return;
            list.RemoveAt(rows[rowHandle]);
            if (boundList == null)
                RefreshData();
        }

        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(h => h).ToList()) DeleteRow(h); }

        /// <summary>
        /// DevExpress focuses the new item row, whose handle is GridControl.NewItemRowHandle; this
        /// stub instead adds an item at once to a binding list that allows it and then focuses the
        /// last row, and any other list gets no new item.
        /// </summary>
        public void AddNewRow()
        {
            if (boundList != null && boundList.AllowNew)
                boundList.AddNew();
            RefreshData();
            FocusedRowHandle = rows.Count - 1;
        }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = rows.Count - 1; }
        public void MoveNext() { if (focusedRowHandle < rows.Count - 1) FocusedRowHandle = focusedRowHandle + 1; }
        public void MovePrev() { if (focusedRowHandle > 0) FocusedRowHandle = focusedRowHandle - 1; }
        public void MoveBy(int delta) { FocusedRowHandle = Math.Max(0, Math.Min(rows.Count - 1, focusedRowHandle + delta)); }
        public void FocusInvalidRow() { SetFocusedRow(GridControl.InvalidRowHandle, true); }
        public int TopRowIndex { get { return IsShown && Grid.RowCount > 0 ? Grid.FirstDisplayedScrollingRowIndex : 0; } set { if (IsShown && IsValidRowHandle(value)) Grid.FirstDisplayedScrollingRowIndex = value; } }
        public void MakeRowVisible(int rowHandle) { if (IsShown && IsValidRowHandle(rowHandle) && !Grid.Rows[rowHandle].Displayed) Grid.FirstDisplayedScrollingRowIndex = rowHandle; }

        public bool PostEditor()
        {
            if (ActiveEditor != null)
            {
                if (!Equals(GetRowCellValue(editorRow, editorColumn), ActiveEditor.EditValue))
                    SetRowCellValue(editorRow, editorColumn, ActiveEditor.EditValue);
                return true;
            }
            if (IsShown && Grid.IsCurrentCellInEditMode)
                return Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            return true;
        }

        public void CloseEditor()
        {
            if (ActiveEditor != null)
            {
                PostEditor();
                HideEditor();
            }
            else if (IsShown && Grid.IsCurrentCellInEditMode)
            {
                Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                Grid.EndEdit();
            }
        }

        public void HideEditor()
        {
            var ed = ActiveEditor;
            if (ed != null)
            {
                ActiveEditor = null;
                ed.Leave -= OnEditorLeave;
                ed.Parent?.Controls.Remove(ed);
                ed.Dispose();
                HiddenEditor?.Invoke(this, EventArgs.Empty);
                Grid.Focus();
            }
            else if (IsShown && Grid.IsCurrentCellInEditMode)
                Grid.CancelEdit();
        }

        public void ShowEditor() { if (IsShown && Grid.CurrentCell != null) Grid.BeginEdit(true); }

        static DevExpress.XtraEditors.BaseEdit CreateInplaceEditor(DevExpress.XtraEditors.Repository.RepositoryItem item, object value)
        {
            var type = typeof(DevExpress.XtraEditors.BaseEdit).Assembly.GetType("DevExpress.XtraEditors." + item.EditorTypeName) ?? typeof(DevExpress.XtraEditors.TextEdit);
            var ed = (DevExpress.XtraEditors.BaseEdit)Activator.CreateInstance(type);
            ed.EditValue = value;
            ed.AttachProperties(item);
            ed.InplaceType = true;
            return ed;
        }

        void OnEditorLeave(object sender, EventArgs e) { CloseEditor(); }

        void ShowInplaceEditor(int row, GridColumn c)
        {
            HideEditor();
            var ed = CreateInplaceEditor(c.ColumnEdit, GetRowCellValue(row, c));
            editorRow = row;
            editorColumn = c;
            ActiveEditor = ed;
            var dc = FindGridColumn(c);
            ed.Bounds = Grid.GetCellDisplayRectangle(dc.Index, row, false);
            ed.Leave += OnEditorLeave;
            ed.KeyDown += (s, k) =>
            {
                if (k.KeyCode == Keys.Escape) HideEditor();
                else if (k.KeyCode == Keys.Enter) CloseEditor();
            };
            Grid.Controls.Add(ed);
            ed.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        object PushThroughEditor(DevExpress.XtraEditors.Repository.RepositoryItem item, object oldValue, object newValue, out bool accepted)
        {
            using (var ed = CreateInplaceEditor(item, oldValue))
            {
                accepted = ed.SetEditValue(newValue, true);
                return ed.EditValue;
            }
        }
        public bool UpdateCurrentRow() { CloseEditor(); return true; }
        public void CancelUpdateCurrentRow() { HideEditor(); }
        /// <summary>
        /// BeginUpdate, BeginDataUpdate and BeginSort share one counter here, and every matching
        /// End call reruns RefreshData; in DevExpress BeginUpdate only holds off painting. An
        /// unmatched End call sets the counter back to zero rather than leaving it negative.
        /// </summary>
        public void BeginDataUpdate() { lockData++; }
        public void EndDataUpdate() { if (--lockData <= 0) { lockData = 0; RefreshData(); } }
        public void BeginUpdate() { lockData++; }
        public void EndUpdate() { if (--lockData <= 0) { lockData = 0; RefreshData(); } }
        public void BeginSort() { lockData++; }
        public void EndSort() { EndUpdate(); }
        public void RefreshRow(int rowHandle) { if (IsShown && IsValidRowHandle(rowHandle) && rowHandle < Grid.RowCount) Grid.InvalidateRow(rowHandle); }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }
        public void InvalidateRows() { if (IsShown) Grid.Invalidate(); }
        /// <summary>
        /// Both have empty bodies in this stub, which has no groups; in DevExpress they expand or
        /// collapse every group row.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void BestFitColumns() { if (IsShown) Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
        internal void BestFitColumn(GridColumn c) { var dc = FindGridColumn(c); if (dc != null) Grid.AutoResizeColumn(dc.Index, DataGridViewAutoSizeColumnMode.AllCells); }
        public void PopulateColumns() { Columns.Clear(); AddColumnsFromProperties(); }
        public override void LayoutChanged() { layoutDirty = true; SyncGrid(); RaiseLayout(); }
        internal void OnLayoutChanged() { if (!IsLoading) LayoutChanged(); else layoutDirty = true; }
        internal void OnColumnAdded(GridColumn c) { OnLayoutChanged(); }
        internal void OnSortChanged(GridColumn c) { if (!IsLoading && lockData == 0) RefreshData(); }
        public override void EndInit() { base.EndInit(); layoutDirty = true; GridControl?.RefreshDataSource(); }

        internal void SetVisibleIndex(GridColumn column, int value)
        {
            var visible = VisibleColumns.Where(c => c != column).ToList();
            if (value >= 0)
                visible.Insert(Math.Min(value, visible.Count), column);
            else
                column.SetVisibleIndexCore(-1);
            for (int i = 0; i < visible.Count; i++)
                visible[i].SetVisibleIndexCore(i);
            OnLayoutChanged();
        }

        /// <summary>
        /// Only cell, row indicator, column header and empty-area hits are told apart here, while
        /// DevExpress also reports areas such as the footer, group panel and filter panel.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hi = new GridHitInfo { HitPoint = pt };
            if (!IsShown)
                return hi;
            var ht = Grid.HitTest(pt.X, pt.Y);
            if (ht.ColumnIndex >= 0)
                hi.Column = Grid.Columns[ht.ColumnIndex].Tag as GridColumn;
            if (ht.Type == DataGridViewHitTestType.Cell)
            {
                hi.RowHandle = ht.RowIndex;
                hi.HitTest = GridHitTest.RowCell;
            }
            else if (ht.Type == DataGridViewHitTestType.RowHeader)
            {
                hi.RowHandle = ht.RowIndex;
                hi.HitTest = GridHitTest.RowIndicator;
            }
            else if (ht.Type == DataGridViewHitTestType.ColumnHeader)
                hi.HitTest = GridHitTest.Column;
            else if (ht.Type == DataGridViewHitTestType.None && Grid.ClientRectangle.Contains(pt))
                hi.HitTest = GridHitTest.EmptyRow;
            return hi;
        }

        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        /// <summary>
        /// The layout uses this stub's own XML, with one Column element per column holding its
        /// name, visible index, width, sort order and sort index. DevExpress saves many more view
        /// settings in its own format, so the two kinds of file don't mix.
        /// </summary>
        public void SaveLayoutToXml(string path) { CreateLayout().Save(path); }
        public void SaveLayoutToStream(Stream stream) { CreateLayout().Save(stream); }
        public void RestoreLayoutFromXml(string path) { if (File.Exists(path)) ApplyLayout(XElement.Load(path)); }
        public void RestoreLayoutFromStream(Stream stream) { ApplyLayout(XElement.Load(stream)); }

        XElement CreateLayout()
        {
            return new XElement("Layout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? c.FieldName ?? string.Empty), new XAttribute("VisibleIndex", c.VisibleIndex),
                new XAttribute("Width", c.Width), new XAttribute("SortOrder", c.SortOrder), new XAttribute("SortIndex", c.SortIndex))));
        }

        void ApplyLayout(XElement root)
        {
            lockData++;
            foreach (var e in root.Elements("Column"))
            {
                var c = Columns.ColumnByName((string)e.Attribute("Name")) ?? Columns.ColumnByFieldName((string)e.Attribute("Name"));
                if (c == null)
                    continue;
                c.SetVisibleIndexCore((int)e.Attribute("VisibleIndex"));
                c.Width = (int)e.Attribute("Width");
                c.SortIndex = (int)e.Attribute("SortIndex");
                c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)e.Attribute("SortOrder"));
            }
            lockData--;
            layoutDirty = true;
            RefreshData();
        }

        internal void BindData()
        {
            if (boundList != null)
                boundList.ListChanged -= OnListChanged;
            object ds = GridControl?.DataSource;
            list = null;
            props = null;
            if (ds != null)
            {
                object l = ListBindingHelper.GetList(ds, GridControl.DataMember ?? string.Empty);
                list = l as IList ?? (l is IEnumerable en ? new ArrayList(en.Cast<object>().ToArray()) : null);
            }
            boundList = list as IBindingList;
            if (boundList != null)
                boundList.ListChanged += OnListChanged;
            if (list != null)
            {
                props = ListBindingHelper.GetListItemProperties(list);
                if ((props == null || props.Count == 0) && list.Count > 0 && list[0] != null)
                    props = TypeDescriptor.GetProperties(list[0]);
            }
            if (Columns.Count == 0 && BehaviorOptions != null && BehaviorOptions.AutoPopulateColumns)
                AddColumnsFromProperties();
            layoutDirty = true;
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
            RefreshData();
        }

        void AddColumnsFromProperties()
        {
            if (props == null)
                return;
            foreach (PropertyDescriptor p in props)
                if (!typeof(IList).IsAssignableFrom(p.PropertyType) || p.PropertyType == typeof(string))
                    Columns.AddVisible(p.Name);
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (GridControl != null && GridControl.IsHandleCreated && GridControl.InvokeRequired)
            {
                GridControl.BeginInvoke(new Action(() => OnListChanged(sender, e)));
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && rows.Count == list.Count)
            {
                int h = rows.IndexOf(e.NewIndex);
                if (h >= 0)
                    RefreshRow(h);
                return;
            }
            RefreshData();
        }

        public override void RefreshData()
        {
            if (lockData > 0 || (GridControl != null && GridControl.IsLocked))
                return;
            int oldCount = rows.Count;
            object focusedRow = GetFocusedRow();
            rows = new List<int>();
            if (list != null)
            {
                var filter = BuildFilter();
                for (int i = 0; i < list.Count; i++)
                    if (filter(list[i]))
                        rows.Add(i);
                ApplySort();
            }
            selected.RemoveWhere(h => h >= rows.Count);
            SyncGrid();
            int newFocus = focusedRowHandle;
            if (focusedRow != null && list != null)
            {
                int idx = rows.FindIndex(i => ReferenceEquals(list[i], focusedRow));
                if (idx >= 0)
                    newFocus = idx;
            }
            if (rows.Count == 0)
                newFocus = GridControl.InvalidRowHandle;
            else if (newFocus < 0)
                newFocus = 0;
            else if (newFocus >= rows.Count)
                newFocus = rows.Count - 1;
            SetFocusedRow(newFocus, false);
            if (oldCount != rows.Count)
                RowCountChanged?.Invoke(this, EventArgs.Empty);
            UpdateFooter();
        }

        Func<object, bool> BuildFilter()
        {
            var conditions = new List<Func<object, bool>>();
            foreach (var text in new[] { activeFilterString }.Concat(Columns.Select(c => c.FilterInfo?.FilterString)))
                if (!string.IsNullOrWhiteSpace(text))
                    conditions.Add(ParseCriteria(text));
            // The whole find text is matched as one case-insensitive substring of each visible
            // column's raw value, whereas the DevExpress find panel also splits the text into
            // words and accepts field-prefixed terms.
            if (!string.IsNullOrEmpty(findFilterText))
            {
                var cols = VisibleColumns.ToList();
                string find = findFilterText;
                conditions.Add(r => cols.Any(c => Convert.ToString(GetValue(r, c.FieldName)).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0));
            }
            return r => conditions.All(c => c(r));
        }

        /// <summary>
        /// Only [Field] op literal conditions joined by And are understood, while DevExpress parses
        /// its full criteria language. A part the pattern can't match is skipped, and an Or is
        /// swallowed into the literal: "[A] = 1 Or [B] = 2" compares A with the text "1 Or [B] =
        /// 2".
        /// </summary>
        Func<object, bool> ParseCriteria(string text)
        {
            var parts = System.Text.RegularExpressions.Regex.Split(text, @"\s+And\s+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var tests = new List<Func<object, bool>>();
            foreach (var part in parts)
            {
                var m = System.Text.RegularExpressions.Regex.Match(part.Trim(), @"^\[(?<f>[^\]]+)\]\s*(?<op>==|=|<>|!=|>=|<=|>|<)\s*(?<v>.+)$");
                if (!m.Success)
                    continue;
                string field = m.Groups["f"].Value, op = m.Groups["op"].Value, literal = m.Groups["v"].Value.Trim();
                tests.Add(r => Compare(GetValue(r, field), literal, op));
            }
            return r => tests.All(t => t(r));
        }

        static bool Compare(object value, string literal, string op)
        {
            object other;
            if (literal.StartsWith("'") && literal.EndsWith("'") && literal.Length >= 2)
                other = literal.Substring(1, literal.Length - 2).Replace("''", "'");
            else if (bool.TryParse(literal, out bool b))
                other = b;
            else if (decimal.TryParse(literal, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal d))
                other = d;
            else
                other = literal;
            int cmp = CompareValues(value, other);
            switch (op)
            {
                case "<>":
                case "!=": return cmp != 0;
                case ">": return cmp > 0;
                case "<": return cmp < 0;
                case ">=": return cmp >= 0;
                case "<=": return cmp <= 0;
                default: return cmp == 0;
            }
        }

        internal static int CompareValues(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() != b.GetType())
            {
                try
                {
                    if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                        return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                    if (a is bool || b is bool)
                        return Convert.ToBoolean(a).CompareTo(Convert.ToBoolean(b));
                }
                catch (Exception)
                {
                }
                return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
            }
            if (a is string sa)
                return string.Compare(sa, (string)b, StringComparison.CurrentCultureIgnoreCase);
            return a is IComparable ca ? ca.CompareTo(b) : 0;
        }

        void ApplySort()
        {
            var sortCols = Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex).ToList();
            if (sortCols.Count == 0)
                return;
            StartSorting?.Invoke(this, EventArgs.Empty);
            var keyed = rows.ToList();
            keyed.Sort((x, y) =>
            {
                foreach (var c in sortCols)
                {
                    object v1 = GetValue(list[x], c.FieldName), v2 = GetValue(list[y], c.FieldName);
                    int r = 0;
                    bool handled = false;
                    if (c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
                    {
                        var e = new CustomColumnSortEventArgs { Column = c, Value1 = v1, Value2 = v2, ListSourceRowIndex1 = x, ListSourceRowIndex2 = y, SortOrder = c.SortOrder };
                        CustomColumnSort(this, e);
                        handled = e.Handled;
                        r = e.Result;
                    }
                    if (!handled)
                        r = c.SortMode == ColumnSortMode.DisplayText ? string.Compare(c.DisplayFormat.GetDisplayText(v1), c.DisplayFormat.GetDisplayText(v2), StringComparison.CurrentCulture) : CompareValues(v1, v2);
                    if (c.SortOrder == ColumnSortOrder.Descending)
                        r = -r;
                    if (r != 0)
                        return r;
                }
                return x.CompareTo(y);
            });
            rows = keyed;
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        object GetValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
                return null;
            if (row is System.Data.DataRowView drv)
                return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            var pd = (props != null ? props.Find(fieldName, true) : null) ?? TypeDescriptor.GetProperties(row).Find(fieldName, true);
            if (pd != null && pd.ComponentType.IsInstanceOfType(row))
                return pd.GetValue(row);
            object current = row;
            foreach (var part in fieldName.Split('.'))
            {
                if (current == null)
                    return null;
                var p = TypeDescriptor.GetProperties(current).Find(part, true);
                if (p == null)
                {
                    if (current is System.Data.DataRow dr && dr.Table.Columns.Contains(part))
                        return dr[part];
                    return null;
                }
                current = p.GetValue(current);
            }
            return current;
        }

        void SetValue(object row, string fieldName, object value)
        {
            if (row is System.Data.DataRowView drv)
            {
                drv[fieldName] = value ?? DBNull.Value;
                return;
            }
            var pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            if (pd == null || pd.IsReadOnly)
                return;
            pd.SetValue(row, ConvertTo(value, pd.PropertyType));
        }

        internal static object ConvertTo(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string s && s.Length == 0 && target != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return value is string es ? Enum.Parse(target, es) : Enum.ToObject(target, value);
            try
            {
                return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return value is string ts && decimal.TryParse(ts, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d) ? Convert.ChangeType(d, target) : null;
            }
        }

        internal Type GetColumnType(GridColumn c)
        {
            if (c.UnboundDataType != null)
                return c.UnboundDataType;
            var pd = props?.Find(c.FieldName ?? string.Empty, true);
            return pd != null ? pd.PropertyType : typeof(object);
        }

        /// <summary>
        /// Summaries become one line of text for the footer label, joined by four spaces, rather
        /// than being drawn in footer cells under their columns as in DevExpress. Only Count, Sum,
        /// Average, Min and Max are computed, with Sum, Average, Min and Max reading each value as
        /// a decimal. Any other summary type is skipped and gets no SummaryValue.
        /// </summary>
        internal string GetFooterText()
        {
            var parts = new List<string>();
            foreach (var c in Columns)
                foreach (var s in c.Summary)
                {
                    string field = string.IsNullOrEmpty(s.FieldName) ? c.FieldName : s.FieldName;
                    var values = rows.Select(i => GetValue(list[i], field)).Where(v => v != null && !(v is DBNull)).ToList();
                    object result;
                    switch (s.SummaryType)
                    {
                        case SummaryItemType.Count: result = values.Count; break;
                        case SummaryItemType.Sum: result = values.Sum(v => Convert.ToDecimal(v)); break;
                        case SummaryItemType.Average: result = values.Count == 0 ? 0m : values.Average(v => Convert.ToDecimal(v)); break;
                        case SummaryItemType.Min: result = values.Count == 0 ? null : values.Min(v => Convert.ToDecimal(v)); break;
                        case SummaryItemType.Max: result = values.Count == 0 ? null : values.Max(v => Convert.ToDecimal(v)); break;
                        default: continue;
                    }
                    s.SummaryValue = result;
                    parts.Add(s.GetDisplayText(result));
                }
            return string.Join("    ", parts);
        }

        void UpdateFooter()
        {
            if (!IsShown)
                return;
            bool show = ViewOptions is GridOptionsView gov && gov.ShowFooter;
            GridControl.Footer.Visible = show;
            if (show)
            {
                GridControl.Footer.Text = GetFooterText();
                if (Appearance.FooterPanel.Options.UseFont)
                    GridControl.Footer.Font = Appearance.FooterPanel.Font;
            }
        }

        void SetFocusedRow(int value, bool userSet)
        {
            if (value != GridControl.InvalidRowHandle && !IsValidRowHandle(value))
                value = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(rows.Count - 1, value));
            int prev = focusedRowHandle;
            focusedRowHandle = value;
            SyncCurrentCell();
            if (prev != value)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
        }

        void SyncCurrentCell()
        {
            if (!IsShown || syncing || Grid.ColumnCount == 0)
                return;
            syncing = true;
            try
            {
                if (IsValidRowHandle(focusedRowHandle) && focusedRowHandle < Grid.RowCount)
                {
                    var dc = FindGridColumn(focusedColumn) ?? Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                    if (dc != null && (Grid.CurrentCell == null || Grid.CurrentCell.RowIndex != focusedRowHandle || Grid.CurrentCell.ColumnIndex != dc.Index))
                        Grid.CurrentCell = Grid[dc.Index, focusedRowHandle];
                }
                else if (Grid.CurrentCell != null)
                    Grid.CurrentCell = null;
            }
            catch (Exception e) when (e is InvalidOperationException || e is ArgumentOutOfRangeException)
            {
                // Mono's grid can't scroll to a row while it shows none (a hidden window or tab).
            }
            finally
            {
                syncing = false;
            }
        }

        void SyncSelection()
        {
            if (!IsShown || syncing)
                return;
            syncing = true;
            try
            {
                foreach (DataGridViewRow r in Grid.Rows)
                    r.Selected = selected.Contains(r.Index) || (!IsMultiSelect && r.Index == focusedRowHandle);
            }
            finally
            {
                syncing = false;
            }
            RaiseSelectionChanged();
        }

        DataGridViewColumn FindGridColumn(GridColumn c)
        {
            if (c == null || !IsShown)
                return null;
            return Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Tag == c);
        }

        static string EditKind(GridColumn c)
        {
            string n = c.ColumnEdit?.GetType().Name ?? string.Empty;
            if (n.Contains("CheckEdit") || n.Contains("ToggleSwitch"))
                return "check";
            if (n.Contains("ButtonEdit") && !n.Contains("LookUp"))
                return "button";
            return string.Empty;
        }

        bool CanEdit(GridColumn c)
        {
            var b = BehaviorOptions;
            return b != null && b.Editable && !b.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && (c.ColumnEdit == null || !c.ColumnEdit.ReadOnly);
        }

        protected virtual void ApplyViewOptions(DataGridView g)
        {
        }

        internal void SyncGrid()
        {
            if (!IsShown || lockData > 0)
                return;
            var g = Grid;
            syncing = true;
            try
            {
                if (layoutDirty)
                {
                    layoutDirty = false;
                    g.RowCount = 0;
                    g.Columns.Clear();
                    foreach (var c in VisibleColumns)
                    {
                        string kind = EditKind(c);
                        bool isBool = kind == "check" || (kind.Length == 0 && (Nullable.GetUnderlyingType(GetColumnType(c)) ?? GetColumnType(c)) == typeof(bool));
                        // Each column becomes a plain DataGridView check-box, button or text
                        // column chosen from the editor's type name, so cells show text only,
                        // whereas DevExpress paints each cell with its column's editor.
                        DataGridViewColumn dc = isBool ? new DataGridViewCheckBoxColumn() : kind == "button" ? (DataGridViewColumn)new DataGridViewButtonColumn() : new DataGridViewTextBoxColumn();
                        dc.Tag = c;
                        dc.Name = c.Name ?? c.FieldName;
                        dc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : string.Empty;
                        dc.MinimumWidth = Math.Max(2, c.MinWidth);
                        dc.Width = Math.Max(dc.MinimumWidth, c.Width);
                        dc.FillWeight = Math.Max(1, c.Width);
                        dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                        dc.ReadOnly = !CanEdit(c);
                        if (c.Fixed == FixedStyle.Left)
                        {
                            // A frozen column keeps its width: the grid can't fill with it.
                            dc.Frozen = true;
                            dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        }
                        var align = c.AppearanceCell.Options.UseTextOptions ? c.AppearanceCell.TextOptions.HAlignment : HorzAlignment.Default;
                        if (align == HorzAlignment.Center)
                            dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        else if (align == HorzAlignment.Far)
                            dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        if (c.AppearanceHeader.Options.UseFont)
                            dc.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                        g.Columns.Add(dc);
                        if (c.SortOrder != ColumnSortOrder.None)
                            dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                    }
                    var b = BehaviorOptions;
                    g.ReadOnly = b == null || !b.Editable || b.ReadOnly;
                    g.MultiSelect = IsMultiSelect;
                    if (Appearance.Row.Options.UseFont)
                        g.DefaultCellStyle.Font = Appearance.Row.Font;
                    if (Appearance.HeaderPanel.Options.UseFont)
                        g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
                    if (Appearance.SelectedRow.Options.UseBackColor || Appearance.FocusedRow.Options.UseBackColor)
                        g.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.Options.UseBackColor ? Appearance.FocusedRow.BackColor : Appearance.SelectedRow.BackColor;
                    if (Appearance.SelectedRow.Options.UseForeColor || Appearance.FocusedRow.Options.UseForeColor)
                        g.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.Options.UseForeColor ? Appearance.FocusedRow.ForeColor : Appearance.SelectedRow.ForeColor;
                    ApplyViewOptions(g);
                }
                g.RowCount = g.ColumnCount == 0 ? 0 : rows.Count;
                g.Invalidate();
            }
            finally
            {
                syncing = false;
            }
            SyncCurrentCell();
        }

        internal void GridCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || !IsValidRowHandle(e.RowIndex))
                return;
            if (Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                var v = GetRowCellValue(e.RowIndex, c);
                e.Value = v is bool vb ? vb : v != null && !(v is DBNull) && Convert.ToBoolean(v);
            }
            else if (Grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                e.Value = ButtonText(c, e.RowIndex);
            else
                e.Value = GetRowCellDisplayText(e.RowIndex, c);
        }

        string ButtonText(GridColumn c, int rowHandle)
        {
            var be = c.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit;
            if (be != null && be.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor)
                return GetRowCellDisplayText(rowHandle, c);
            var b = be?.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().FirstOrDefault(x => x.Visible);
            if (b == null)
                return c.GetCaption();
            if (!string.IsNullOrEmpty(b.Caption))
                return b.Caption;
            switch (b.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Close: return "X";
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus: return "+";
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Minus: return "-";
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis: return "...";
                case DevExpress.XtraEditors.Controls.ButtonPredefines.OK: return "OK";
                default: return c.GetCaption();
            }
        }

        internal void GridCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || !IsValidRowHandle(e.RowIndex))
                return;
            object old = GetRowCellValue(e.RowIndex, c), value = e.Value;
            if (Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                if (Equals(old, value))
                    return;
                if (c.ColumnEdit != null)
                {
                    value = PushThroughEditor(c.ColumnEdit, old, value, out bool accepted);
                    if (!accepted)
                        return;
                }
            }
            else if (Equals(Convert.ToString(value), GetRowCellDisplayText(e.RowIndex, c)))
                return;
            SetRowCellValue(e.RowIndex, c, value);
        }

        internal void GridCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var c = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (c == null || !IsValidRowHandle(e.RowIndex))
                return;
            var app = new AppearanceObject();
            Merge(app, Appearance.Row);
            Merge(app, c.AppearanceCell);
            foreach (var rule in GridControl == null ? FormatRules : FormatRules.Concat(GridControl.FormatRules))
            {
                if (!rule.Enabled || rule.Rule == null || rule.Column == null)
                    continue;
                var target = rule.ColumnApplyTo ?? rule.Column;
                if ((rule.ApplyToRow || target == c) && RuleMatches(rule.Rule, GetRowCellValue(e.RowIndex, rule.Column)))
                    Merge(app, rule.Rule.GetType().GetProperty("Appearance")?.GetValue(rule.Rule, null) as AppearanceObject);
            }
            OnRowCellStyle(e.RowIndex, c, app);
            if (app.Options.UseBackColor && !app.BackColor.IsEmpty)
                e.CellStyle.BackColor = app.BackColor;
            if (app.Options.UseForeColor && !app.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = app.ForeColor;
            if (app.Options.UseFont)
                e.CellStyle.Font = app.Font;
        }

        protected virtual void OnRowCellStyle(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
        }

        static void Merge(AppearanceObject target, AppearanceObject source)
        {
            if (source == null)
                return;
            if (source.Options.UseBackColor || (!source.BackColor.IsEmpty && !target.Options.UseBackColor))
            {
                target.BackColor = source.BackColor;
                target.Options.UseBackColor = !source.BackColor.IsEmpty;
            }
            if (source.Options.UseForeColor || (!source.ForeColor.IsEmpty && !target.Options.UseForeColor))
            {
                target.ForeColor = source.ForeColor;
                target.Options.UseForeColor = !source.ForeColor.IsEmpty;
            }
            if (source.Options.UseFont)
            {
                target.Font = source.Font;
                target.Options.UseFont = true;
            }
        }

        /// <summary>
        /// Only the comparison conditions below are evaluated, read by reflection from the rule's
        /// Condition, Value1 and Value2 properties. Any other condition, such as Expression in
        /// DevExpress, never matches here.
        /// </summary>
        static bool RuleMatches(object rule, object value)
        {
            var t = rule.GetType();
            object cond = t.GetProperty("Condition")?.GetValue(rule, null);
            object v1 = t.GetProperty("Value1")?.GetValue(rule, null), v2 = t.GetProperty("Value2")?.GetValue(rule, null);
            switch (Convert.ToString(cond))
            {
                case "Equal": return CompareValues(value, v1) == 0;
                case "NotEqual": return CompareValues(value, v1) != 0;
                case "Greater": return CompareValues(value, v1) > 0;
                case "GreaterOrEqual": return CompareValues(value, v1) >= 0;
                case "Less": return CompareValues(value, v1) < 0;
                case "LessOrEqual": return CompareValues(value, v1) <= 0;
                case "Between": return CompareValues(value, v1) >= 0 && CompareValues(value, v2) <= 0;
                case "NotBetween": return CompareValues(value, v1) < 0 || CompareValues(value, v2) > 0;
                default: return false;
            }
        }

        internal void GridCurrentCellChanged()
        {
            if (syncing || Grid.CurrentCell == null)
                return;
            var col = Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            int row = Grid.CurrentCell.RowIndex;
            syncing = true;
            try
            {
                if (col != focusedColumn)
                {
                    var prev = focusedColumn;
                    focusedColumn = col;
                    FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, col));
                }
                if (row != focusedRowHandle)
                {
                    int prev = focusedRowHandle;
                    focusedRowHandle = row;
                    FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, row));
                }
            }
            finally
            {
                syncing = false;
            }
        }

        internal void GridCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            var c = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (e.RowIndex < 0)
            {
                // A left click on a header sorts by that column alone, toggling between ascending
                // and descending and clearing every other column's sort; DevExpress also lets a
                // Shift click add a sort column and a Ctrl click clear one.
                if (c != null && e.Button == MouseButtons.Left && c.OptionsColumn.AllowSort != DefaultBoolean.False && AllowSortByClick)
                {
                    var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                    lockData++;
                    foreach (var other in Columns)
                        if (other != c)
                            other.SortOrder = ColumnSortOrder.None;
                    c.SortIndex = 0;
                    c.SortOrder = order;
                    lockData--;
                    layoutDirty = true;
                    RefreshData();
                }
                return;
            }
            if (e.Button == MouseButtons.Right && e.RowIndex != focusedRowHandle)
                FocusedRowHandle = e.RowIndex;
            if (e.ColumnIndex < 0 && e.Button == MouseButtons.Left && this is GridView masterView)
                GridControl.ToggleDetail(masterView, e.RowIndex);
            var me = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, 0);
            if (IsMultiSelect)
            {
                selected.Clear();
                foreach (DataGridViewRow r in Grid.SelectedRows)
                    selected.Add(r.Index);
            }
            if (c != null)
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(me, e.RowIndex, c));
            var dcol = Grid.Columns[e.ColumnIndex];
            if (c != null && e.Button == MouseButtons.Left && !dcol.ReadOnly && !Grid.ReadOnly && !(dcol is DataGridViewButtonColumn) && !Grid.IsCurrentCellInEditMode && ActiveEditor == null)
                Grid.BeginEdit(true);
            var p = Grid.PointToClient(Control.MousePosition);
            OnRowClick(me, e.RowIndex, CalcHitInfo(p));
            if (e.Button == MouseButtons.Right)
                OnPopupMenu(CalcHitInfo(p), p);
        }

        protected virtual bool AllowSortByClick { get { return true; } }

        protected virtual void OnRowClick(MouseEventArgs e, int rowHandle, GridHitInfo hitInfo)
        {
        }

        protected virtual void OnPopupMenu(GridHitInfo hitInfo, Point p)
        {
        }

        internal void GridCellContentClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !(Grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
                return;
            var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c?.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit be)
                be.RaiseButtonClick(GridControl, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(be.Buttons.Count > 0 ? be.Buttons[0] : null));
        }

        internal void GridCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            var ce = new CancelEventArgs();
            ShowingEditor?.Invoke(this, ce);
            e.Cancel = ce.Cancel;
            if (e.Cancel)
                return;
            var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            var item = c == null ? null : (this as GridView)?.GetCellEdit(e.RowIndex, c) ?? c.ColumnEdit;
            if (item != null && !(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && !(Grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
            {
                e.Cancel = true;
                ShowInplaceEditor(e.RowIndex, c);
                return;
            }
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        internal void GridCellEndEdit(DataGridViewCellEventArgs e)
        {
            ActiveEditor = null;
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        internal void GridEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            var c = Grid.CurrentCell != null ? Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn : null;
            if (c != null && e.Control is TextBox tb)
            {
                tb.TextChanged -= EditorTextChanged;
                tb.TextChanged += EditorTextChanged;
            }
        }

        void EditorTextChanged(object sender, EventArgs e)
        {
            var c = Grid.CurrentCell != null ? Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn : null;
            if (c != null && Grid.IsCurrentCellInEditMode)
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(Grid.CurrentCell.RowIndex, c, ((Control)sender).Text));
        }

        internal void GridDirtyStateChanged()
        {
            if (Grid.CurrentCell is DataGridViewCheckBoxCell cell && Grid.IsCurrentCellDirty)
            {
                var c = Grid.Columns[cell.ColumnIndex].Tag as GridColumn;
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(cell.RowIndex, c, cell.EditedFormattedValue));
                Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        internal void GridColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            if (!syncing && e.Column.Tag is GridColumn c && Grid.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill)
                c.SetWidthCore(e.Column.Width);
        }

        internal void RaiseSelectionChanged()
        {
            if (syncing)
                return;
            if (IsShown && IsMultiSelect)
            {
                selected.Clear();
                foreach (DataGridViewRow r in Grid.SelectedRows)
                    selected.Add(r.Index);
            }
            SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
        }
    }
}
