// Stands in for the DevExpress WinForms suite (GridView, CardView, LayoutView and TileView of DevExpress.XtraGrid).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        public GridView() { OptionsView.Changed += (s, e) => OnLayoutChanged(); OptionsBehavior.Changed += (s, e) => OnLayoutChanged(); OptionsSelection.Changed += (s, e) => OnLayoutChanged(); }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public override ColumnViewOptionsView ViewOptions { get { return OptionsView; } }
        public override ColumnViewOptionsBehavior BehaviorOptions { get { return OptionsBehavior; } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string GroupPanelText { get; set; }
        public int RowHeight { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public int IndicatorWidth { get; set; } = -1;
        public Rectangle CustomizationFormBounds { get; set; }
        public GridColumnSummaryItemCollection GroupSummary { get; } = new GridColumnSummaryItemCollection();
        protected override bool IsMultiSelect { get { return OptionsSelection.MultiSelect; } }
        protected override bool AllowSortByClick { get { return OptionsCustomization.AllowSort; } }

        public event RowClickEventHandler RowClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomMasterRowEventHandler MasterRowExpanded, MasterRowCollapsed;
        public event EventHandler ShowCustomizationForm, HideCustomizationForm;

        Form customization;

        /// <summary>
        /// Opens a small tool window with a check box for each column that has
        /// ShowInCustomizationForm set, and each box toggles Visible directly. The DevExpress
        /// customization form lists hidden columns to drag back onto the header panel.
        /// </summary>
        public void ShowCustomization()
        {
            if (GridControl == null || customization != null)
                return;
            var box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (var c in Columns.Where(c => c.OptionsColumn.ShowInCustomizationForm))
                box.Items.Add(c, c.Visible);
            box.ItemCheck += (s, e) => ((GridColumn)box.Items[e.Index]).Visible = e.NewValue == CheckState.Checked;
            customization = new Form { Text = "Customization", FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, Size = new Size(220, 300) };
            if (!CustomizationFormBounds.IsEmpty)
                customization.Bounds = CustomizationFormBounds;
            else
                customization.Location = GridControl.PointToScreen(new Point(GridControl.Width - 220, 0));
            customization.Controls.Add(box);
            customization.FormClosed += (s, e) => { CustomizationFormBounds = customization.Bounds; customization = null; HideCustomizationForm?.Invoke(this, EventArgs.Empty); };
            customization.Show(GridControl.FindForm());
            ShowCustomizationForm?.Invoke(this, EventArgs.Empty);
        }

        public void HideCustomization() { customization?.Close(); }

        protected override void ApplyViewOptions(DataGridView g)
        {
            g.RowHeadersVisible = OptionsView.ShowIndicator || (GridControl.LevelTree.Nodes.Count > 0 && OptionsView.ShowDetailButtons);
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            g.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            if (RowHeight > 0)
                g.RowTemplate.Height = RowHeight;
            g.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
            g.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// RowStyle fires here once for every cell, just ahead of RowCellStyle and with the same
        /// appearance object. DevExpress raises RowStyle once per row.
        /// </summary>
        protected override void OnRowCellStyle(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, appearance));
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, appearance) { CellValue = GetRowCellDisplayText(rowHandle, column) });
        }

        protected override void OnRowClick(MouseEventArgs e, int rowHandle, GridHitInfo hitInfo)
        {
            RowClick?.Invoke(this, new RowClickEventArgs(e, rowHandle, hitInfo));
        }

        /// <summary>
        /// Raises PopupMenuShowing only for hits in a row and always with GridMenuType.Row.
        /// DevExpress also raises it for column headers, footers and other areas, with the matching
        /// menu type.
        /// </summary>
        protected override void OnPopupMenu(GridHitInfo hitInfo, Point p)
        {
            if (PopupMenuShowing == null || !hitInfo.InRow)
                return;
            var menu = new GridViewMenu(this);
            var e = new PopupMenuShowingEventArgs(GridMenuType.Row, menu, hitInfo);
            PopupMenuShowing(this, e);
            if (e.Allow && GridControl.ContextMenuStrip == null)
                menu.ShowPopup(GridControl.Grid, p);
        }

        internal void RaiseMasterRow(int rowHandle, bool expanded)
        {
            // RelationIndex is always 0, even with several levels. DevExpress reports the index of
            // the relation that was expanded or collapsed.
            var e = new CustomMasterRowEventArgs(rowHandle, 0);
            (expanded ? MasterRowExpanded : MasterRowCollapsed)?.Invoke(this, e);
        }

        internal DevExpress.XtraEditors.Repository.RepositoryItem GetCellEdit(int rowHandle, GridColumn column)
        {
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, e);
            return e.RepositoryItem;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardOptionsView : ColumnViewOptionsView
    {
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowEmptyFields { get; set; } = true;
        public bool ShowFieldCaptions { get; set; } = true;
        public bool ShowFieldHints { get; set; } = true;
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public bool ShowLines { get; set; } = true;
    }

    public class CardOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AllowExpandCollapse { get; set; } = true;
        public bool AutoHorzWidth { get; set; }
        public bool FieldAutoHeight { get; set; }
    }

    public class CardOptionsPrint : ColumnViewOptionsPrint
    {
        public bool PrintCardCaption { get; set; } = true;
        public bool PrintEmptyFields { get; set; } = true;
    }

    public class CardView : ColumnView
    {
        public CardOptionsView OptionsView { get; } = new CardOptionsView();
        public CardOptionsBehavior OptionsBehavior { get; } = new CardOptionsBehavior();
        public CardOptionsPrint OptionsPrint { get; } = new CardOptionsPrint();
        public override ColumnViewOptionsView ViewOptions { get { return OptionsView; } }
        public override ColumnViewOptionsBehavior BehaviorOptions { get { return OptionsBehavior; } }
        public int MaximumCardColumns { get; set; } = -1;
        public int MaximumCardRows { get; set; } = -1;
        public int CardWidth { get; set; } = 200;
        public string CardCaptionFormat { get; set; }

        protected override void ApplyViewOptions(DataGridView g)
        {
            g.RowHeadersVisible = false;
            g.ColumnHeadersVisible = OptionsView.ShowFieldCaptions;
            // A card is a row across the width, two lines of its largest field font high: Mono's
            // grid neither sizes rows by the fields' fonts nor draws a line its row can't hold.
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            g.RowTemplate.Height = 2 * VisibleColumns.Select(c => c.AppearanceCell.Options.UseFont && c.AppearanceCell.Font != null ? c.AppearanceCell.Font.Height : g.Font.Height).DefaultIfEmpty(g.Font.Height).Max() + 4;
            g.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewOptionsView : ColumnViewOptionsView
    {
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowCardFieldBorders { get; set; }
        public bool ShowFieldHints { get; set; } = true;
        public LayoutViewMode ViewMode { get; set; }
    }

    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public class LayoutViewOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AllowExpandCollapse { get; set; } = true;
        public bool AllowRuntimeCustomization { get; set; } = true;
    }

    public class LayoutView : ColumnView
    {
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewOptionsBehavior OptionsBehavior { get; } = new LayoutViewOptionsBehavior();
        public ColumnViewOptionsPrint OptionsPrint { get; } = new ColumnViewOptionsPrint();
        public override ColumnViewOptionsView ViewOptions { get { return OptionsView; } }
        public override ColumnViewOptionsBehavior BehaviorOptions { get { return OptionsBehavior; } }
        public Size CardMinSize { get; set; }
        public string CardCaptionFormat { get; set; }

        /// <summary>
        /// Shows each record as an ordinary grid row with auto height, and ViewMode and CardMinSize
        /// are not read. DevExpress arranges records as laid-out cards.
        /// </summary>
        protected override void ApplyViewOptions(DataGridView g)
        {
            g.RowHeadersVisible = false;
            g.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            g.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public class TileViewOptionsTiles
    {
        public Size ItemSize { get; set; } = new Size(248, 100);
        public Orientation Orientation { get; set; }
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
    }

    public class TileView : ColumnView
    {
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public override ColumnViewOptionsBehavior BehaviorOptions { get { return OptionsBehavior; } }

        /// <summary>
        /// Shows each record as an ordinary grid row sized to its content, and OptionsTiles is not
        /// read. DevExpress lays records out as tiles of ItemSize.
        /// </summary>
        protected override void ApplyViewOptions(DataGridView g)
        {
            g.RowHeadersVisible = false;
            g.ColumnHeadersVisible = false;
            g.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            g.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }
    }
}
