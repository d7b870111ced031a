// Stands in for the DevExpress WinForms suite (GridControl of DevExpress.XtraGrid).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        internal readonly DataGridView Grid;
        internal readonly Label Footer;
        BaseView mainView;
        object dataSource;
        int lockUpdate;

        public GridControl()
        {
            Grid = new InnerGrid
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
            };
            Footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight };
            Controls.Add(Grid);
            Controls.Add(Footer);
            ViewCollection = new ViewRepositoryCollection(this);
            LevelTree = new GridLevelTree();
            RepositoryItems = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
            EmbeddedNavigator = new GridControlNavigator();
            LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
            Grid.DataError += (s, e) => e.ThrowException = false;
            Grid.CellValueNeeded += (s, e) => ActiveView?.GridCellValueNeeded(e);
            Grid.CellValuePushed += (s, e) => ActiveView?.GridCellValuePushed(e);
            Grid.CellFormatting += (s, e) => ActiveView?.GridCellFormatting(e);
            Grid.CurrentCellChanged += (s, e) => ActiveView?.GridCurrentCellChanged();
            Grid.CellMouseClick += (s, e) => ActiveView?.GridCellMouseClick(e);
            Grid.Scroll += (s, e) => ActiveView?.CloseEditor();
            Grid.RowPostPaint += (s, e) =>
            {
                if (LevelTree.Nodes.Count > 0 && Grid.RowHeadersVisible)
                    TextRenderer.DrawText(e.Graphics, e.RowIndex == expandedRow ? "-" : "+", Grid.Font, new Rectangle(e.RowBounds.X, e.RowBounds.Y, Grid.RowHeadersWidth, e.RowBounds.Height), Grid.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            };
            Grid.CellContentClick += (s, e) => ActiveView?.GridCellContentClick(e);
            Grid.CellBeginEdit += (s, e) => ActiveView?.GridCellBeginEdit(e);
            Grid.CellEndEdit += (s, e) => ActiveView?.GridCellEndEdit(e);
            Grid.CurrentCellDirtyStateChanged += (s, e) => ActiveView?.GridDirtyStateChanged();
            Grid.SelectionChanged += (s, e) => ActiveView?.RaiseSelectionChanged();
            Grid.ColumnWidthChanged += (s, e) => ActiveView?.GridColumnWidthChanged(e);
            Grid.Click += (s, e) => { OnClick(e); ActiveView?.RaiseClick(e); };
            // The view's DoubleClick carries a DXMouseEventArgs at the pointer, as handlers read it.
            Grid.DoubleClick += (s, e) =>
            {
                OnDoubleClick(e);
                var m = e as MouseEventArgs;
                var p = m?.Location ?? Grid.PointToClient(Control.MousePosition);
                ActiveView?.RaiseDoubleClick(new DevExpress.Utils.DXMouseEventArgs(m?.Button ?? Control.MouseButtons, m?.Clicks ?? 2, p.X, p.Y, m?.Delta ?? 0));
            };
            Grid.MouseDown += (s, e) => { OnMouseDown(e); ActiveView?.RaiseMouseDown(e); };
            Grid.MouseUp += (s, e) =>
            {
                OnMouseUp(e);
                ActiveView?.RaiseMouseUp(e);
                if (e.Button == MouseButtons.Right && ContextMenuStrip != null)
                    ContextMenuStrip.Show(this, e.Location);
            };
            Grid.MouseMove += (s, e) => { OnMouseMove(e); ActiveView?.RaiseMouseMove(e); };
            Grid.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) ActiveView?.RaiseKeyDown(e); };
            Grid.KeyUp += (s, e) => { OnKeyUp(e); ActiveView?.RaiseKeyUp(e); };
            Grid.KeyPress += (s, e) => { OnKeyPress(e); ActiveView?.RaiseKeyPress(e); };
            Grid.EditingControlShowing += (s, e) => ActiveView?.GridEditingControlShowing(e);
        }

        ColumnView ActiveView { get { return mainView as ColumnView; } }

        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value))
                        ViewCollection.Add(value);
                }
                RefreshDataSource();
            }
        }

        public BaseView DefaultView { get { return mainView; } }
        /// <summary>
        /// Returns MainView for any point inside the client area and null elsewhere. DevExpress
        /// returns the view actually under the point, which can be an expanded detail view.
        /// </summary>
        public BaseView GetViewAt(Point pt) { return ClientRectangle.Contains(pt) ? mainView : null; }
        /// <summary>
        /// The setter discards its value and the getter always gives MainView. DevExpress moves
        /// focus to the given view, such as an opened detail.
        /// </summary>
        public BaseView FocusedView { get { return mainView; } set { } }

        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); }
        }

        public string DataMember { get; set; }
        public ViewRepositoryCollection ViewCollection { get; private set; }
        public ViewRepositoryCollection Views { get { return ViewCollection; } }
        public GridLevelTree LevelTree { get; private set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public bool UseEmbeddedNavigator { get; set; }
        public GridControlNavigator EmbeddedNavigator { get; private set; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; private set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; private set; }
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        internal bool IsLocked { get { return lockUpdate > 0; } }

        public void BeginInit() { lockUpdate++; }
        public void EndInit() { if (--lockUpdate == 0) RefreshDataSource(); }
        public void BeginUpdate() { lockUpdate++; }
        public void EndUpdate() { if (--lockUpdate == 0) RefreshDataSource(); }
        public void ForceInitialize() { RefreshDataSource(); }

        public void RefreshDataSource()
        {
            if (lockUpdate > 0)
                return;
            CollapseDetail();
            (mainView as ColumnView)?.BindData();
        }

        Panel detailPanel;
        int expandedRow = InvalidRowHandle;
        internal int ExpandedRow { get { return expandedRow; } }

        /// <summary>
        /// Keeps at most one master row open and shows its details as tabs in a panel docked below
        /// the whole grid, not nested under the row as in DevExpress. Each child grid takes the
        /// level template itself as its MainView rather than a clone, so the template's GridControl
        /// points at the child until CollapseDetail points it back.
        /// </summary>
        internal void ToggleDetail(DevExpress.XtraGrid.Views.Grid.GridView view, int rowHandle)
        {
            if (LevelTree.Nodes.Count == 0 || !view.OptionsView.ShowDetailButtons || !view.OptionsDetail.EnableMasterViewMode)
                return;
            bool collapse = expandedRow == rowHandle;
            if (expandedRow != InvalidRowHandle)
            {
                int old = expandedRow;
                CollapseDetail();
                view.RaiseMasterRow(old, false);
            }
            if (collapse)
                return;
            object row = view.GetRow(rowHandle);
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (var node in LevelTree.Nodes)
            {
                var template = node.LevelTemplate as ColumnView;
                object data = GetRelation(row, node.RelationName);
                if (template == null || data == null)
                    continue;
                var child = new GridControl { Dock = DockStyle.Fill };
                child.MainView = template;
                child.DataSource = data;
                var page = new TabPage(string.IsNullOrEmpty(template.ViewCaption) ? node.RelationName : template.ViewCaption);
                page.Controls.Add(child);
                tabs.TabPages.Add(page);
            }
            if (tabs.TabPages.Count == 0)
                return;
            detailPanel = new Panel { Dock = DockStyle.Bottom, Height = Math.Min(view.DetailHeight, Math.Max(80, Height / 2)) };
            detailPanel.Controls.Add(tabs);
            Controls.Add(detailPanel);
            Grid.BringToFront();
            expandedRow = rowHandle;
            view.RaiseMasterRow(rowHandle, true);
        }

        internal void CollapseDetail()
        {
            if (detailPanel == null)
                return;
            foreach (var child in detailPanel.Controls[0].Controls.Cast<TabPage>().SelectMany(p => p.Controls.OfType<GridControl>()).ToList())
            {
                if (child.MainView != null)
                    child.MainView.GridControl = this;
                child.mainView = null;
            }
            Controls.Remove(detailPanel);
            detailPanel.Dispose();
            detailPanel = null;
            expandedRow = InvalidRowHandle;
        }

        static object GetRelation(object row, string relation)
        {
            if (row == null || string.IsNullOrEmpty(relation))
                return null;
            if (row is System.Data.DataRowView drv)
                return drv.DataView.Table.ChildRelations.Contains(relation) ? drv.CreateChildView(relation) : null;
            var pd = TypeDescriptor.GetProperties(row).Find(relation, false);
            return pd?.GetValue(row) as IEnumerable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (var v in ViewCollection.OfType<ColumnView>())
                    v.Unbind();
            base.Dispose(disposing);
        }

        public void ShowPrintPreview() { DevExpress.XtraPrinting.PrintableComponentLink.ShowTablePreview(this); }
        public void Print() { DevExpress.XtraPrinting.PrintableComponentLink.PrintTable(this); }
        public void ExportToPdf(string filePath) { DevExpress.XtraPrinting.PrintableComponentLink.ExportTablePdf(this, filePath); }

        internal DevExpress.XtraPrinting.Native.TableData GetTableData()
        {
            var view = mainView as ColumnView;
            var t = new DevExpress.XtraPrinting.Native.TableData();
            if (view == null)
                return t;
            var cols = view.VisibleColumns.ToList();
            t.Headers.AddRange(cols.Select(c => c.GetCaption()));
            t.Widths.AddRange(cols.Select(c => (float)c.Width));
            for (int h = 0; h < view.RowCount; h++)
                t.Rows.Add(cols.Select(c => view.GetRowCellDisplayText(h, c)).ToArray());
            if (view is DevExpress.XtraGrid.Views.Grid.GridView gv)
            {
                t.AutoWidth = gv.OptionsPrint.AutoWidth;
                if (gv.OptionsView.ShowFooter && gv.OptionsPrint.PrintFooter)
                    t.Footer = view.GetFooterText();
            }
            return t;
        }
    }

    class InnerGrid : DataGridView
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != 0x007B)
                base.WndProc(ref m);
        }
    }

    public class GridControlNavigator
    {
        public Padding Margin { get; set; }
        public bool Visible { get; set; }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        readonly GridControl grid;
        public ViewRepositoryCollection(GridControl grid) { this.grid = grid; }
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
        protected override void InsertItem(int index, BaseView item) { base.InsertItem(index, item); item.GridControl = grid; }
    }

    public class GridLevelNode
    {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; private set; }
    }

    public class GridLevelTree : GridLevelNode
    {
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
    }

    public class GridFormatRule
    {
        public string Name { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn ColumnApplyTo { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public DevExpress.XtraEditors.FormatConditionRuleBase Rule { get; set; }
    }

    public class FormatConditionRuleValue : DevExpress.XtraEditors.FormatConditionRuleValue
    {
    }

    public class GridFormatRuleCollection : Collection<GridFormatRule>
    {
        public void AddRange(GridFormatRule[] rules) { foreach (var r in rules) Add(r); }
    }
}
