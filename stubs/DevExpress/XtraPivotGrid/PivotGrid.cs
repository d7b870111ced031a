// Stands in for the DevExpress WinForms suite (pivot grid of DevExpress.XtraPivotGrid, shown through a DataGridView).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotSortOrder { Ascending, Descending }
    public enum PivotSortMode { Default, Value, DisplayText, Custom, Key, None }
    public enum PivotGroupInterval { Default, Date, DateDay, DateDayOfWeek, DateDayOfYear, DateWeekOfMonth, DateWeekOfYear, DateMonth, DateQuarter, DateYear, YearAge, MonthAge, WeekAge, DayAge, Alphabetical, Numeric, Hour, Custom, DateWeekYear, DateMonthYear, DateQuarterYear, DateHour, DateHourMinute, DateHourMinuteSecond, Minute, Second }
    public enum PivotGridBestFitMode { Default, None, FieldValue, FieldHeader, Cell }

    [Flags]
    public enum PivotGridAllowedAreas { None = 0, RowArea = 1, ColumnArea = 2, FilterArea = 4, DataArea = 8, All = 15 }

    public delegate void PivotFieldEventHandler(object sender, PivotFieldEventArgs e);
    public delegate void PivotGridCustomSummaryEventHandler(object sender, PivotGridCustomSummaryEventArgs e);
    public delegate void PivotGridCustomFieldSortEventHandler(object sender, PivotGridCustomFieldSortEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    public class PivotFieldEventArgs : EventArgs
    {
        public PivotFieldEventArgs(PivotGridField field) { Field = field; }
        public PivotGridField Field { get; private set; }
    }

    public class PivotGridCustomSummaryEventArgs : EventArgs
    {
        internal PivotGridCustomSummaryEventArgs(PivotGridField dataField, PivotDrillDownDataSource source) { DataField = dataField; Source = source; }
        public PivotGridField DataField { get; private set; }
        PivotDrillDownDataSource Source { get; set; }
        public object CustomValue { get; set; }
        public PivotDrillDownDataSource CreateDrillDownDataSource() { return Source; }
        public PivotSummaryValue SummaryValue { get { return new PivotSummaryValue(Source, DataField.FieldName); } }
    }

    public class PivotSummaryValue
    {
        readonly List<object> values;
        internal PivotSummaryValue(PivotDrillDownDataSource source, string field) { values = source.Rows.Select(r => r[field]).Where(v => v != null && !(v is DBNull)).ToList(); }
        public object Summary { get { return values.Sum(v => Convert.ToDecimal(v)); } }
        public object Count { get { return values.Count; } }
        public object Min { get { return values.Min(); } }
        public object Max { get { return values.Max(); } }
    }

    public class PivotGridCustomFieldSortEventArgs : EventArgs
    {
        public PivotGridField Field { get; internal set; }
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public int ListSourceRowIndex1 { get; internal set; }
        public int ListSourceRowIndex2 { get; internal set; }
        public PivotSortOrder SortOrder { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; internal set; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PivotCellEventHandler(object sender, PivotCellEventArgs e);
    public delegate void PivotCellValueEventHandler(object sender, PivotCellValueEventArgs e);
    public delegate void PivotCellDisplayTextEventHandler(object sender, PivotCellDisplayTextEventArgs e);
    public delegate void PivotCustomAppearanceEventHandler(object sender, PivotCustomAppearanceEventArgs e);
    public delegate void PivotFieldDisplayTextEventHandler(object sender, PivotFieldDisplayTextEventArgs e);
    public delegate void PivotCustomDrawHeaderAreaEventHandler(object sender, PivotCustomDrawHeaderAreaEventArgs e);
    public delegate void PivotCustomDrawFieldHeaderEventHandler(object sender, PivotCustomDrawFieldHeaderEventArgs e);
    public delegate void PivotCustomDrawFieldValueEventHandler(object sender, PivotCustomDrawFieldValueEventArgs e);

    public class PivotCellEventArgsBase : EventArgs
    {
        internal readonly PivotGridControl Owner;
        internal PivotCellEventArgsBase(PivotGridControl owner, int columnIndex, int rowIndex) { Owner = owner; ColumnIndex = columnIndex; RowIndex = rowIndex; }
        public int ColumnIndex { get; private set; }
        public int RowIndex { get; private set; }
        public PivotGridField DataField { get { return Owner.DataFieldAt(ColumnIndex); } }
        public PivotGridField[] GetRowFields() { return Owner.AreaFields(PivotArea.RowArea); }
        public PivotGridField[] GetColumnFields() { return Owner.AreaFields(PivotArea.ColumnArea); }
        public PivotGridField RowField { get { return GetRowFields().LastOrDefault(); } }
        public PivotGridField ColumnField { get { return GetColumnFields().LastOrDefault(); } }
        public object GetFieldValue(PivotGridField field) { return Owner.FieldValueAt(field, field.Area == PivotArea.RowArea ? RowIndex : ColumnIndex); }
        public object GetFieldValue(PivotGridField field, int cellIndex) { return Owner.FieldValueAt(field, cellIndex); }
        public object GetCellValue(object[] columnValues, object[] rowValues, PivotGridField dataField) { return Owner.GetCellValue(columnValues, rowValues, dataField); }
        public PivotDrillDownDataSource CreateDrillDownDataSource() { return Owner.CreateDrillDownDataSource(ColumnIndex, RowIndex); }
    }

    public class PivotCellEventArgs : PivotCellEventArgsBase
    {
        internal PivotCellEventArgs(PivotGridControl owner, int columnIndex, int rowIndex) : base(owner, columnIndex, rowIndex) { }
        public object Value { get { return Owner.CellValueAt(ColumnIndex, RowIndex); } }
        public string DisplayText { get; internal set; }
    }

    public class PivotCellValueEventArgs : PivotCellEventArgsBase
    {
        internal PivotCellValueEventArgs(PivotGridControl owner, int columnIndex, int rowIndex, object value) : base(owner, columnIndex, rowIndex) { Value = value; }
        public object Value { get; set; }
    }

    public class PivotCellDisplayTextEventArgs : PivotCellEventArgsBase
    {
        internal PivotCellDisplayTextEventArgs(PivotGridControl owner, int columnIndex, int rowIndex, object value, string text) : base(owner, columnIndex, rowIndex) { Value = value; DisplayText = text; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public class PivotCustomAppearanceEventArgs : PivotCellEventArgsBase
    {
        internal PivotCustomAppearanceEventArgs(PivotGridControl owner, int columnIndex, int rowIndex, AppearanceObject appearance) : base(owner, columnIndex, rowIndex) { Appearance = appearance; }
        public AppearanceObject Appearance { get; set; }
    }

    public class CancelPivotCellEditEventArgs : PivotCellEventArgsBase
    {
        internal CancelPivotCellEditEventArgs(PivotGridControl owner, int columnIndex, int rowIndex, DevExpress.XtraEditors.Repository.RepositoryItem item) : base(owner, columnIndex, rowIndex) { RepositoryItem = item; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; private set; }
        public bool Cancel { get; set; }
    }

    public class EditValueChangedEventArgs : PivotCellEventArgsBase
    {
        internal EditValueChangedEventArgs(PivotGridControl owner, int columnIndex, int rowIndex, DevExpress.XtraEditors.BaseEdit editor) : base(owner, columnIndex, rowIndex) { Editor = editor; }
        public DevExpress.XtraEditors.BaseEdit Editor { get; private set; }
    }

    public class PivotFieldDisplayTextEventArgs : EventArgs
    {
        internal PivotFieldDisplayTextEventArgs(PivotGridField field, object value, string text) { Field = field; Value = value; DisplayText = text; }
        public PivotGridField Field { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public bool IsColumn { get { return Field != null && Field.Area == PivotArea.ColumnArea; } }
    }

    public class PivotCustomDrawEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class PivotCustomDrawHeaderAreaEventArgs : PivotCustomDrawEventArgs { }
    public class PivotCustomDrawFieldHeaderEventArgs : PivotCustomDrawEventArgs { public PivotGridField Field { get; internal set; } }
    public class PivotCustomDrawFieldValueEventArgs : PivotCustomDrawEventArgs { public PivotGridField Field { get; internal set; } }

    public class PivotGridFieldToolTips
    {
        public string HeaderText { get; set; }
        public string ValueText { get; set; }
    }

    public enum PivotGridHitTest { None, HeadersArea, Value, Cell }

    public class PivotFieldValueEventArgs : EventArgs
    {
        internal PivotFieldValueEventArgs(PivotGridField field, object value) { Field = field; Value = value; }
        public PivotGridField Field { get; private set; }
        public object Value { get; private set; }
    }

    public class PivotGridHitInfo
    {
        public Point HitPoint { get; internal set; }
        public PivotGridHitTest HitTest { get; internal set; }
        public PivotFieldValueEventArgs ValueInfo { get; internal set; }
        public PivotCellEventArgs CellInfo { get; internal set; }
        public PivotGridField HeaderField { get; internal set; }
    }

    public class PivotGridOptionsCustomization
    {
        public bool AllowDrag { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowExpand { get; set; } = true;
        public bool AllowCustomizationForm { get; set; } = true;
    }

    public class PivotGridOptionsLayout
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreLayoutOptions { get; set; }
        public bool StoreVisualOptions { get; set; } = true;
    }

    public class PivotDrillDownDataRow
    {
        readonly PivotGridControl owner;
        internal PivotDrillDownDataRow(PivotGridControl owner, int listSourceRowIndex) { this.owner = owner; ListSourceRowIndex = listSourceRowIndex; }
        public int ListSourceRowIndex { get; private set; }
        public object this[string fieldName] { get { return owner.GetValue(ListSourceRowIndex, fieldName); } }
        public object this[PivotGridField field] { get { return owner.GetFieldValue(ListSourceRowIndex, field); } }
    }

    public class PivotDrillDownDataSource : ReadOnlyCollection<PivotDrillDownDataRow>
    {
        internal PivotDrillDownDataSource(List<PivotDrillDownDataRow> rows) : base(rows) { }
        internal IList<PivotDrillDownDataRow> Rows { get { return Items; } }
        public int RowCount { get { return Count; } }
    }



    public class PivotGridFieldOptions
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowHide { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDrag { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDragInCustomizationForm { get; set; } = DefaultBoolean.Default;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ShowGrandTotal { get; set; } = true;
        public bool ShowTotals { get; set; } = true;
    }

    public class PivotGridFieldAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject CellTotal { get; } = new AppearanceObject();
        public AppearanceObject CellGrandTotal { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject Value { get; } = new AppearanceObject();
        public AppearanceObject ValueTotal { get; } = new AppearanceObject();
        public AppearanceObject ValueGrandTotal { get; } = new AppearanceObject();
    }

    public class PivotGridField : Component
    {
        PivotArea area;
        int areaIndex = -1, width = 100;
        bool visible = true;

        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; this.area = area; }
        public PivotGridControl PivotGrid { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string UnboundFieldName { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public PivotArea Area { get { return area; } set { area = value; PivotGrid?.OnFieldChanged(this, "area"); } }
        public int AreaIndex { get { return areaIndex; } set { areaIndex = value; PivotGrid?.OnFieldChanged(this, "index"); } }
        public bool Visible { get { return visible; } set { visible = value; PivotGrid?.OnFieldChanged(this, "visible"); } }
        public int Width { get { return width; } set { width = value; PivotGrid?.OnFieldChanged(this, "width"); } }
        public int MinWidth { get; set; } = 20;
        public PivotGridAllowedAreas AllowedAreas { get; set; } = PivotGridAllowedAreas.All;
        public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;
        public PivotSummaryDisplayType SummaryDisplayType { get; set; }
        public PivotSortOrder SortOrder { get; set; }
        public PivotSortMode SortMode { get; set; }
        public PivotGroupInterval GroupInterval { get; set; }
        public int TopValueCount { get; set; }
        public bool TopValueShowOthers { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public FormatInfo TotalCellFormat { get; } = new FormatInfo();
        public FormatInfo TotalValueFormat { get; } = new FormatInfo();
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
        public DevExpress.XtraEditors.Repository.RepositoryItem FieldEdit { get; set; }
        public int ColumnValueLineCount { get; set; } = 1;
        public PivotGridFieldToolTips ToolTips { get; } = new PivotGridFieldToolTips();
        public string HeaderDisplayText { get { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; } }
        public object[] GetUniqueValues() { return PivotGrid == null ? new object[0] : PivotGrid.GetUniqueValues(this); }
        public override string ToString() { return HeaderDisplayText; }
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        readonly PivotGridControl owner;
        public PivotGridFieldCollection(PivotGridControl owner) { this.owner = owner; }
        public PivotGridField this[string name] { get { return this.FirstOrDefault(f => f.Name == name) ?? this.FirstOrDefault(f => f.FieldName == name); } }
        public PivotGridField GetFieldByName(string name) { return this.FirstOrDefault(f => f.Name == name); }
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
        protected override void InsertItem(int index, PivotGridField item) { base.InsertItem(index, item); item.PivotGrid = owner; owner.OnFieldChanged(item, "add"); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.OnFieldChanged(null, "remove"); }
    }

    public class FormatRuleTotalTypeSettings
    {
        public bool ApplyToCell { get; set; } = true;
        public bool ApplyToTotalCell { get; set; }
        public bool ApplyToGrandTotalCell { get; set; }
    }

    public class PivotGridFormatRule
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public PivotGridField Measure { get; set; }
        public FormatRuleTotalTypeSettings Settings { get; set; }
        public DevExpress.XtraEditors.FormatConditionRuleBase Rule { get; set; }
    }

    public class PivotGridFormatRuleCollection : Collection<PivotGridFormatRule>
    {
        public void AddRange(PivotGridFormatRule[] rules) { foreach (var r in rules) Add(r); }
    }

    public class PivotGridAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject ColumnHeaderArea { get; } = new AppearanceObject();
        public AppearanceObject DataHeaderArea { get; } = new AppearanceObject();
        public AppearanceObject FieldHeader { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FieldValueTotal { get; } = new AppearanceObject();
        public AppearanceObject FieldValueGrandTotal { get; } = new AppearanceObject();
        public AppearanceObject HeaderArea { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderArea { get; } = new AppearanceObject();
        public AppearanceObject TotalCell { get; } = new AppearanceObject();
        public AppearanceObject GrandTotalCell { get; } = new AppearanceObject();
    }

    public class PivotGridOptionsView
    {
        public bool ShowColumnGrandTotalHeader { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
        public bool ShowColumnTotals { get; set; } = true;
        public bool ShowRowGrandTotalHeader { get; set; } = true;
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowRowTotals { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDataHeaders { get; set; } = true;
        public bool ShowFilterHeaders { get; set; } = true;
        public int RowTreeOffset { get; set; } = 21;
    }

    public class PivotGridOptionsBehavior
    {
        public bool ApplyBestFitOnFieldDragging { get; set; }
        public PivotGridBestFitMode BestFitMode { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class PivotGridOptionsDataField
    {
        public int RowHeaderWidth { get; set; } = 100;
        public PivotDataArea Area { get; set; }
    }

    public enum PivotDataArea { None, ColumnArea, RowArea }

    public class PivotGridCells
    {
        readonly PivotGridControl owner;
        internal PivotGridCells(PivotGridControl owner) { this.owner = owner; }
        public Point FocusedCell { get; set; }
        public Rectangle Selection { get; internal set; }
        public PivotCellEventArgs GetFocusedCellInfo() { return new PivotCellEventArgs(owner, FocusedCell.X, FocusedCell.Y); }
        public int RowCount { get; internal set; }
        public int ColumnCount { get; internal set; }
    }

    public class PivotGridControl : UserControl, ISupportInitialize
    {
        readonly DataGridView grid;
        object dataSource;
        IList list;
        PropertyDescriptorCollection props;
        int init;
        List<object[]> rowKeys = new List<object[]>(), colKeys = new List<object[]>();
        List<PivotGridField> rowFields = new List<PivotGridField>(), colFields = new List<PivotGridField>(), dataFields = new List<PivotGridField>();
        object[,] values;
        DevExpress.XtraEditors.BaseEdit editor;
        Point editorCell;
        Form customization;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            Cells = new PivotGridCells(this);
            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window, SelectionMode = DataGridViewSelectionMode.CellSelect, AutoGenerateColumns = false };
            grid.CurrentCellChanged += (s, e) =>
            {
                if (init > 0 || grid.CurrentCell == null)
                    return;
                Cells.FocusedCell = new Point(Math.Max(0, grid.CurrentCell.ColumnIndex - rowFields.Count), grid.CurrentCell.RowIndex);
                FocusedCellChanged?.Invoke(this, EventArgs.Empty);
            };
            grid.SelectionChanged += (s, e) =>
            {
                if (init > 0)
                    return;
                var cells = grid.SelectedCells.Cast<DataGridViewCell>().Where(c => c.ColumnIndex >= rowFields.Count).ToList();
                if (cells.Count == 0)
                    Cells.Selection = Rectangle.Empty;
                else
                {
                    int x = cells.Min(c => c.ColumnIndex) - rowFields.Count, y = cells.Min(c => c.RowIndex);
                    Cells.Selection = new Rectangle(x, y, cells.Max(c => c.ColumnIndex) - rowFields.Count - x + 1, cells.Max(c => c.RowIndex) - y + 1);
                }
                CellSelectionChanged?.Invoke(this, EventArgs.Empty);
            };
            grid.CellClick += (s, e) => { if (IsDataCell(e.ColumnIndex, e.RowIndex)) { var a = CellArgs(e.ColumnIndex, e.RowIndex); CellClick?.Invoke(this, a); ShowEditor(a.ColumnIndex, a.RowIndex); } };
            grid.CellDoubleClick += (s, e) => { if (IsDataCell(e.ColumnIndex, e.RowIndex)) CellDoubleClick?.Invoke(this, CellArgs(e.ColumnIndex, e.RowIndex)); };
            grid.CellFormatting += OnCellFormatting;
            grid.Scroll += (s, e) => HideEditor();
            grid.ColumnWidthChanged += (s, e) => { if (init == 0 && e.Column.Tag is PivotGridField f && e.Column.Index < rowFields.Count) f.Width = e.Column.Width; };
            grid.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right || PopupMenuShowing == null)
                    return;
                var a = new PopupMenuShowingEventArgs { Menu = new DevExpress.Utils.Menu.DXPopupMenu() };
                PopupMenuShowing(this, a);
                if (a.Allow)
                    a.Menu.ShowPopup(grid, e.Location);
            };
            grid.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(grid);
        }

        public PivotGridFieldCollection Fields { get; private set; }
        public PivotGridFormatRuleCollection FormatRules { get; } = new PivotGridFormatRuleCollection();
        public PivotGridAppearances Appearance { get; } = new PivotGridAppearances();
        public PivotGridAppearances AppearancePrint { get; } = new PivotGridAppearances();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridOptionsBehavior OptionsBehavior { get; } = new PivotGridOptionsBehavior();
        public PivotGridOptionsDataField OptionsDataField { get; } = new PivotGridOptionsDataField();
        public PivotGridOptionsLayout OptionsLayout { get; } = new PivotGridOptionsLayout();
        public PivotGridOptionsCustomization OptionsCustomization { get; } = new PivotGridOptionsCustomization();
        public PivotGridCells Cells { get; private set; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        public string ActiveFilterString { get; set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; RefreshData(); } }
        public string DataMember { get; set; }
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get { return editor; } }
        public event PivotFieldEventHandler FieldAreaChanged, FieldAreaIndexChanged, FieldVisibleChanged, FieldWidthChanged;
        public event PivotGridCustomSummaryEventHandler CustomSummary;
        public event PivotGridCustomFieldSortEventHandler CustomFieldSort;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EditValueChangedEventHandler EditValueChanged;
        public event EventHandler ActiveFilterCriteriaChanged, CellSelectionChanged, FocusedCellChanged, GridLayout;
        public event PivotCellEventHandler CellClick, CellDoubleClick;
        public event PivotCellValueEventHandler CustomCellValue;
        public event PivotCellDisplayTextEventHandler CustomCellDisplayText;
        public event PivotCustomAppearanceEventHandler CustomAppearance;
        public event PivotFieldDisplayTextEventHandler FieldValueDisplayText;
        /// <summary>
        /// None of the custom-draw events is ever raised here, because the DataGridView paints
        /// every part itself. ActiveFilterCriteriaChanged and the ToolTipController are never used
        /// either, whereas DevExpress raises these events and shows tooltips.
        /// </summary>
        public event PivotCustomDrawHeaderAreaEventHandler CustomDrawFieldHeaderArea;
        public event PivotCustomDrawFieldHeaderEventHandler CustomDrawFieldHeader;
        public event PivotCustomDrawFieldValueEventHandler CustomDrawFieldValue;
        public event EventHandler<CancelPivotCellEditEventArgs> ShowingEditor;

        public void BeginInit() { init++; }
        public void EndInit() { if (--init <= 0) { init = 0; RefreshData(); } }
        public void BeginUpdate() { init++; }
        public void EndUpdate() { EndInit(); }
        public void BestFit() { grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
        /// <summary>
        /// The field argument is ignored and every column is fitted. DevExpress fits only the given
        /// field.
        /// </summary>
        public void BestFit(PivotGridField field) { BestFit(); }
        /// <summary>
        /// ExpandAll and CollapseAll do nothing here, since the flat grid has no collapsible field
        /// values. In DevExpress they expand or collapse every field value.
        /// </summary>
        public void ExpandAll() { }
        public void CollapseAll() { }
        public void CloseEditor() { PostEditor(); HideEditor(); }
        public void DestroyCustomization() { customization?.Close(); }

        public void PostEditor()
        {
            var ed = editor;
            if (ed != null && !Equals(ed.EditValue, CellValueAt(editorCell.X, editorCell.Y)))
            {
                values[editorCell.Y, editorCell.X] = ed.EditValue;
                EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(this, editorCell.X, editorCell.Y, ed));
            }
        }

        public PivotGridHitInfo CalcHitInfo(Point pt)
        {
            var info = new PivotGridHitInfo { HitPoint = pt };
            var ht = grid.HitTest(pt.X, pt.Y);
            if (ht.Type == DataGridViewHitTestType.ColumnHeader)
            {
                info.HitTest = PivotGridHitTest.HeadersArea;
                info.HeaderField = grid.Columns[ht.ColumnIndex].Tag as PivotGridField;
            }
            else if (ht.Type == DataGridViewHitTestType.Cell && ht.ColumnIndex < rowFields.Count)
            {
                info.HitTest = PivotGridHitTest.Value;
                var rk = RowKeyAt(ht.RowIndex);
                info.ValueInfo = new PivotFieldValueEventArgs(rowFields[ht.ColumnIndex], rk?[ht.ColumnIndex]);
            }
            else if (ht.Type == DataGridViewHitTestType.Cell)
            {
                info.HitTest = PivotGridHitTest.Cell;
                info.CellInfo = CellArgs(ht.ColumnIndex, ht.RowIndex);
            }
            return info;
        }

        /// <summary>
        /// The layout is written as a small XML list that holds only each field's name, area, area
        /// index, visibility, width and sort order, and the OptionsLayout settings are ignored.
        /// DevExpress writes its own, fuller layout format.
        /// </summary>
        public void SaveLayoutToStream(System.IO.Stream stream)
        {
            var root = new System.Xml.Linq.XElement("PivotLayout", Fields.Select(f => new System.Xml.Linq.XElement("Field",
                new System.Xml.Linq.XAttribute("Name", f.Name ?? f.FieldName ?? string.Empty), new System.Xml.Linq.XAttribute("Area", f.Area), new System.Xml.Linq.XAttribute("AreaIndex", f.AreaIndex),
                new System.Xml.Linq.XAttribute("Visible", f.Visible), new System.Xml.Linq.XAttribute("Width", f.Width), new System.Xml.Linq.XAttribute("SortOrder", f.SortOrder))));
            root.Save(stream);
        }

        public void RestoreLayoutFromStream(System.IO.Stream stream)
        {
            var root = System.Xml.Linq.XElement.Load(stream);
            init++;
            foreach (var e in root.Elements("Field"))
            {
                var f = Fields.FirstOrDefault(x => (x.Name ?? x.FieldName ?? string.Empty) == (string)e.Attribute("Name"));
                if (f == null)
                    continue;
                f.Area = (PivotArea)Enum.Parse(typeof(PivotArea), (string)e.Attribute("Area"));
                f.AreaIndex = (int)e.Attribute("AreaIndex");
                f.Visible = (bool)e.Attribute("Visible");
                f.Width = (int)e.Attribute("Width");
                f.SortOrder = (PivotSortOrder)Enum.Parse(typeof(PivotSortOrder), (string)e.Attribute("SortOrder"));
            }
            init--;
            RefreshData();
        }

        // The field list: each field shown or hidden, and the area it is shown in (where the real one drags it).
        public void FieldsCustomization()
        {
            var list = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            list.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Show", FillWeight = 25 });
            list.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Field", ReadOnly = true });
            // Any area can be chosen in this list, because neither AllowedAreas nor
            // OptionsCustomization is checked. DevExpress lets a field move only to the areas it
            // allows.
            list.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = "Area", DataSource = Enum.GetValues(typeof(PivotArea)), ValueType = typeof(PivotArea), FillWeight = 60 });
            foreach (var f in Fields)
                list.Rows[list.Rows.Add(f.Visible, f.HeaderDisplayText, f.Area)].Tag = f;
            list.CurrentCellDirtyStateChanged += (s, e) => list.CommitEdit(DataGridViewDataErrorContexts.Commit);
            list.CellValueChanged += (s, e) =>
            {
                var f = (PivotGridField)list.Rows[e.RowIndex].Tag;
                if (e.ColumnIndex == 0) f.Visible = (bool)list[0, e.RowIndex].Value;
                else if (e.ColumnIndex == 2) f.Area = (PivotArea)list[2, e.RowIndex].Value;
            };
            customization?.Close();
            var form = new Form { Text = "PivotGrid Field List", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(320, 420), StartPosition = FormStartPosition.CenterParent };
            form.Controls.Add(list);
            form.FormClosed += (s, e) => customization = null;
            customization = form;
            form.Show(FindForm());
        }

        internal void OnFieldChanged(PivotGridField f, string what)
        {
            if (init > 0)
                return;
            if (f != null)
            {
                var e = new PivotFieldEventArgs(f);
                if (what == "area") FieldAreaChanged?.Invoke(this, e);
                else if (what == "index") FieldAreaIndexChanged?.Invoke(this, e);
                else if (what == "visible") FieldVisibleChanged?.Invoke(this, e);
                else if (what == "width") { FieldWidthChanged?.Invoke(this, e); return; }
            }
            RefreshData();
        }

        internal object GetValue(int index, string fieldName)
        {
            if (list == null || index < 0 || index >= list.Count || string.IsNullOrEmpty(fieldName))
                return null;
            object row = list[index];
            if (row is System.Data.DataRowView drv)
                return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            var pd = props?.Find(fieldName, true) ?? TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return pd?.GetValue(row);
        }

        internal object GetFieldValue(int index, PivotGridField f)
        {
            object v = GetValue(index, string.IsNullOrEmpty(f.FieldName) ? f.UnboundFieldName : f.FieldName);
            if (!(v is DateTime d))
                return v;
            var cal = CultureInfo.CurrentCulture.Calendar;
            // Only the intervals listed here group a date. Any other interval, such as
            // DateMonthYear, DateQuarterYear or the age intervals, keeps the full DateTime, and
            // Alphabetical or Numeric never change a non-date value. DevExpress groups by each of
            // these intervals.
            switch (f.GroupInterval)
            {
                case PivotGroupInterval.Date: return d.Date;
                case PivotGroupInterval.DateDay: return d.Day;
                case PivotGroupInterval.DateDayOfWeek: return d.DayOfWeek;
                case PivotGroupInterval.DateDayOfYear: return d.DayOfYear;
                case PivotGroupInterval.DateMonth: return d.Month;
                case PivotGroupInterval.DateQuarter: return (d.Month - 1) / 3 + 1;
                case PivotGroupInterval.DateYear: return d.Year;
                case PivotGroupInterval.DateWeekOfYear: return cal.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case PivotGroupInterval.DateWeekYear: return d.Year * 100 + cal.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case PivotGroupInterval.Hour:
                case PivotGroupInterval.DateHour: return d.Hour;
                default: return v;
            }
        }

        internal object[] GetUniqueValues(PivotGridField f) { return Enumerable.Range(0, list?.Count ?? 0).Select(i => GetFieldValue(i, f)).Where(v => v != null && !(v is DBNull)).Distinct().ToArray(); }
        internal PivotGridField[] AreaFields(PivotArea area) { return (area == PivotArea.RowArea ? rowFields : area == PivotArea.ColumnArea ? colFields : dataFields).ToArray(); }
        int DataCount { get { return Math.Max(1, dataFields.Count); } }
        internal PivotGridField DataFieldAt(int columnIndex) { return dataFields.Count == 0 || columnIndex < 0 ? null : dataFields[columnIndex % dataFields.Count]; }
        object[] RowKeyAt(int rowIndex) { return rowIndex >= 0 && rowIndex < rowKeys.Count ? rowKeys[rowIndex] : null; }
        object[] ColKeyAt(int columnIndex) { int i = columnIndex / DataCount; return columnIndex >= 0 && i < colKeys.Count && colFields.Count > 0 ? colKeys[i] : null; }
        internal object CellValueAt(int columnIndex, int rowIndex) { return values != null && rowIndex >= 0 && columnIndex >= 0 && rowIndex < values.GetLength(0) && columnIndex < values.GetLength(1) ? values[rowIndex, columnIndex] : null; }

        internal object FieldValueAt(PivotGridField field, int cellIndex)
        {
            int pos = rowFields.IndexOf(field);
            if (pos >= 0)
                return RowKeyAt(cellIndex)?[pos];
            pos = colFields.IndexOf(field);
            return pos >= 0 ? ColKeyAt(cellIndex)?[pos] : null;
        }

        bool Matches(int i, List<PivotGridField> fields, object[] key)
        {
            for (int k = 0; k < fields.Count && k < key.Length; k++)
                if (!Equals(GetFieldValue(i, fields[k]), key[k]))
                    return false;
            return true;
        }

        List<int> CellRows(int columnIndex, int rowIndex)
        {
            var rk = RowKeyAt(rowIndex);
            var ck = ColKeyAt(columnIndex);
            return Enumerable.Range(0, list?.Count ?? 0).Where(i => (rk == null || Matches(i, rowFields, rk)) && (ck == null || Matches(i, colFields, ck))).ToList();
        }

        public PivotDrillDownDataSource CreateDrillDownDataSource(int columnIndex, int rowIndex) { return Wrap(CellRows(columnIndex, rowIndex)); }
        public PivotDrillDownDataSource CreateDrillDownDataSource() { return Wrap(Enumerable.Range(0, list?.Count ?? 0).ToList()); }
        PivotDrillDownDataSource Wrap(List<int> rows) { return new PivotDrillDownDataSource(rows.Select(i => new PivotDrillDownDataRow(this, i)).ToList()); }

        internal object GetCellValue(object[] columnValues, object[] rowValues, PivotGridField dataField)
        {
            var rows = Enumerable.Range(0, list?.Count ?? 0).Where(i => Matches(i, colFields, columnValues ?? new object[0]) && Matches(i, rowFields, rowValues ?? new object[0])).ToList();
            return rows.Count == 0 || dataField == null ? null : Summarize(dataField, rows);
        }

        static string Key(object[] a) { return string.Join("\u0001", a.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture))); }

        List<object[]> GroupKeys(List<PivotGridField> fields)
        {
            var keys = new List<object[]>();
            var firstIndex = new Dictionary<string, int>();
            for (int i = 0; i < (list?.Count ?? 0); i++)
            {
                var k = fields.Select(f => GetFieldValue(i, f)).ToArray();
                string s = Key(k);
                if (!firstIndex.ContainsKey(s))
                {
                    keys.Add(k);
                    firstIndex[s] = i;
                }
            }
            // The Default, Value, DisplayText and Key sort modes all compare the raw grouped
            // values here. DevExpress sorts by the shown text when SortMode is DisplayText.
            keys.Sort((a, b) =>
            {
                for (int f = 0; f < fields.Count; f++)
                {
                    var field = fields[f];
                    if (field.SortMode == PivotSortMode.None)
                        continue;
                    int r = 0;
                    bool handled = false;
                    if (field.SortMode == PivotSortMode.Custom && CustomFieldSort != null)
                    {
                        var e = new PivotGridCustomFieldSortEventArgs { Field = field, Value1 = a[f], Value2 = b[f], SortOrder = field.SortOrder, ListSourceRowIndex1 = firstIndex[Key(a)], ListSourceRowIndex2 = firstIndex[Key(b)] };
                        CustomFieldSort(this, e);
                        handled = e.Handled;
                        r = e.Result;
                    }
                    if (!handled)
                        r = DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues(a[f], b[f]);
                    if (field.SortOrder == PivotSortOrder.Descending)
                        r = -r;
                    if (r != 0)
                        return r;
                }
                return 0;
            });
            return keys;
        }

        object Summarize(PivotGridField df, List<int> rows)
        {
            var vals = rows.Select(i => GetValue(i, df.FieldName)).Where(v => v != null && !(v is DBNull)).ToList();
            Func<Func<object, object, bool>, object> pick = better => vals.Count == 0 ? null : vals.Aggregate((x, y) => better(x, y) ? x : y);
            // Summary types without a case here, such as standard deviation, variance or median,
            // fall to the default and add the values up. DevExpress computes each of those
            // statistics.
            switch (df.SummaryType)
            {
                case PivotSummaryType.Count: return vals.Count;
                case PivotSummaryType.CountDistinct: return vals.Distinct().Count();
                case PivotSummaryType.Min: return pick((x, y) => DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues(x, y) <= 0);
                case PivotSummaryType.Max: return pick((x, y) => DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues(x, y) >= 0);
                case PivotSummaryType.Average: return vals.Count == 0 ? (object)null : vals.Average(v => Convert.ToDecimal(v));
                case PivotSummaryType.Custom:
                    var e = new PivotGridCustomSummaryEventArgs(df, Wrap(rows));
                    CustomSummary?.Invoke(this, e);
                    return e.CustomValue;
                default:
                    try { return vals.Sum(v => Convert.ToDecimal(v)); } catch (Exception) { return null; }
            }
        }

        /// <summary>
        /// Fields in the filter area are dropped below, so they neither show a header nor narrow
        /// the rows, and ActiveFilterString is never applied. In DevExpress, both filter fields and
        /// the filter string restrict the data that is summarized.
        /// </summary>
        public void RefreshData()
        {
            if (init > 0)
                return;
            HideEditor();
            list = null;
            props = null;
            if (dataSource != null)
            {
                object l = ListBindingHelper.GetList(dataSource, DataMember ?? string.Empty);
                list = l as IList ?? (l is IEnumerable en ? new ArrayList(en.Cast<object>().ToArray()) : null);
                if (list != null)
                    props = ListBindingHelper.GetListItemProperties(list);
            }
            Func<PivotArea, List<PivotGridField>> area = a => Fields.Where(f => f.Visible && f.Area == a).OrderBy(f => f.AreaIndex < 0 ? int.MaxValue : f.AreaIndex).ToList();
            rowFields = area(PivotArea.RowArea);
            colFields = area(PivotArea.ColumnArea);
            dataFields = area(PivotArea.DataArea);
            rowKeys = GroupKeys(rowFields);
            colKeys = colFields.Count == 0 ? new List<object[]> { new object[0] } : GroupKeys(colFields);
            BuildGrid();
        }

        internal TableData GetTableData()
        {
            var t = new TableData();
            foreach (DataGridViewColumn c in grid.Columns)
            {
                t.Headers.Add(c.HeaderText);
                t.Widths.Add(c.Width);
            }
            foreach (DataGridViewRow r in grid.Rows)
                t.Rows.Add(r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray());
            return t;
        }

        string FieldValueText(PivotGridField f, object v)
        {
            string text = f.ValueFormat.GetDisplayText(v);
            if (FieldValueDisplayText != null)
            {
                var e = new PivotFieldDisplayTextEventArgs(f, v, text);
                FieldValueDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        bool IsDataCell(int gridColumn, int gridRow) { return gridRow >= 0 && gridColumn >= rowFields.Count && dataFields.Count > 0; }
        PivotCellEventArgs CellArgs(int gridColumn, int gridRow) { int c = gridColumn - rowFields.Count; return new PivotCellEventArgs(this, c, gridRow) { DisplayText = Convert.ToString(grid[gridColumn, gridRow].Value) }; }

        /// <summary>
        /// The pivot is flattened into a DataGridView. Each row field is a plain text column, each
        /// column key is repeated once per data field, and only grand totals are added. DevExpress
        /// nests row values in an expandable tree and shows subtotals for outer fields.
        /// ShowRowTotals, ShowColumnTotals, RowTreeOffset, TopValueCount, SummaryDisplayType,
        /// OptionsDataField.Area and FormatRules, which shape that layout there, are all ignored
        /// here.
        /// </summary>
        void BuildGrid()
        {
            init++;
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (Appearance.Cell.Options.UseFont)
                grid.DefaultCellStyle.Font = Appearance.Cell.Font;
            if (Appearance.FieldHeader.Options.UseFont)
                grid.ColumnHeadersDefaultCellStyle.Font = Appearance.FieldHeader.Font;
            foreach (var f in rowFields)
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = f.HeaderDisplayText, Tag = f, Width = Math.Max(f.MinWidth, f.Width), SortMode = DataGridViewColumnSortMode.NotSortable });
            bool rowTotals = colFields.Count > 0 && OptionsView.ShowRowGrandTotals;
            bool colTotals = rowFields.Count > 0 && OptionsView.ShowColumnGrandTotals;
            // column fields show their values as column headers even with no data field (the cells stay empty)
            int dataColumns = (colFields.Count > 0 ? colKeys.Count * DataCount : dataFields.Count) + (rowTotals ? dataFields.Count : 0);
            for (int c = 0; c < dataColumns; c++)
            {
                var df = DataFieldAt(c);
                var ck = ColKeyAt(c);
                string header = ck == null ? (colFields.Count > 0 ? "Grand Total" : string.Empty) : string.Join(" | ", ck.Select((v, i) => FieldValueText(colFields[i], v)));
                if (df != null && (dataFields.Count > 1 || header.Length == 0))
                    header = header.Length == 0 ? df.HeaderDisplayText : header + " | " + df.HeaderDisplayText;
                var col = new DataGridViewTextBoxColumn { HeaderText = header, Tag = df, Width = df == null ? 100 : Math.Max(df.MinWidth, df.Width), SortMode = DataGridViewColumnSortMode.NotSortable };
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns.Add(col);
            }
            int rowCount = rowKeys.Count + (colTotals ? 1 : 0);
            values = new object[rowCount, dataColumns];
            for (int r = 0; r < rowCount && grid.Columns.Count > 0; r++)
            {
                var cells = new List<object>();
                var rk = RowKeyAt(r);
                for (int i = 0; i < rowFields.Count; i++)
                    cells.Add(rk == null ? (i == 0 ? "Grand Total" : string.Empty) : FieldValueText(rowFields[i], rk[i]));
                for (int c = 0; c < dataColumns; c++)
                {
                    var df = DataFieldAt(c);
                    var rows = CellRows(c, r);
                    object v = rows.Count == 0 || df == null ? null : Summarize(df, rows);
                    if (CustomCellValue != null && df != null)
                    {
                        var e = new PivotCellValueEventArgs(this, c, r, v);
                        CustomCellValue(this, e);
                        v = e.Value;
                    }
                    values[r, c] = v;
                    bool total = rk == null || ColKeyAt(c) == null && colFields.Count > 0;
                    // Grand-total cells take TotalCellFormat here, and GrandTotalCellFormat is
                    // never read. DevExpress formats grand totals with GrandTotalCellFormat.
                    string text = v == null ? string.Empty : (total && !df.TotalCellFormat.IsEmpty ? df.TotalCellFormat : df.CellFormat).GetDisplayText(v);
                    if (CustomCellDisplayText != null && df != null)
                    {
                        var e = new PivotCellDisplayTextEventArgs(this, c, r, v, text);
                        CustomCellDisplayText(this, e);
                        text = e.DisplayText;
                    }
                    cells.Add(text);
                }
                int index = grid.Rows.Add(cells.ToArray());
                if (rk == null)
                    grid.Rows[index].DefaultCellStyle.Font = new Font(grid.Font, FontStyle.Bold);
            }
            Cells.RowCount = rowKeys.Count;
            Cells.ColumnCount = dataColumns;
            init--;
            GridLayout?.Invoke(this, EventArgs.Empty);
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (init > 0 || !IsDataCell(e.ColumnIndex, e.RowIndex))
                return;
            var app = new AppearanceObject();
            var df = DataFieldAt(e.ColumnIndex - rowFields.Count);
            if (df != null && df.Appearance.Cell.Options.UseFont)
                e.CellStyle.Font = df.Appearance.Cell.Font;
            if (CustomAppearance != null)
            {
                CustomAppearance(this, new PivotCustomAppearanceEventArgs(this, e.ColumnIndex - rowFields.Count, e.RowIndex, app));
                if (!app.ForeColor.IsEmpty)
                    e.CellStyle.ForeColor = app.ForeColor;
                if (!app.BackColor.IsEmpty)
                    e.CellStyle.BackColor = app.BackColor;
                if (app.Options.UseFont)
                    e.CellStyle.Font = app.Font;
            }
        }

        /// <summary>
        /// The editor opens on a single click whatever OptionsBehavior.EditorShowMode says, whereas
        /// DevExpress follows that setting.
        /// </summary>
        void ShowEditor(int columnIndex, int rowIndex)
        {
            var df = DataFieldAt(columnIndex);
            if (df?.FieldEdit == null || !df.Options.AllowEdit || rowIndex >= rowKeys.Count)
                return;
            var a = new CancelPivotCellEditEventArgs(this, columnIndex, rowIndex, df.FieldEdit);
            ShowingEditor?.Invoke(this, a);
            if (a.Cancel)
                return;
            HideEditor();
            var type = typeof(DevExpress.XtraEditors.BaseEdit).Assembly.GetType("DevExpress.XtraEditors." + df.FieldEdit.EditorTypeName) ?? typeof(DevExpress.XtraEditors.TextEdit);
            var ed = (DevExpress.XtraEditors.BaseEdit)Activator.CreateInstance(type);
            ed.EditValue = CellValueAt(columnIndex, rowIndex);
            ed.AttachProperties(df.FieldEdit);
            ed.InplaceType = true;
            ed.Bounds = grid.GetCellDisplayRectangle(columnIndex + rowFields.Count, rowIndex, false);
            editor = ed;
            editorCell = new Point(columnIndex, rowIndex);
            ed.Leave += (s, e) => CloseEditor();
            ed.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) HideEditor(); else if (e.KeyCode == Keys.Enter) CloseEditor(); };
            grid.Controls.Add(ed);
            ed.Focus();
        }

        void HideEditor()
        {
            var ed = editor;
            if (ed == null)
                return;
            editor = null;
            ed.Parent?.Controls.Remove(ed);
            ed.Dispose();
        }
    }
}
