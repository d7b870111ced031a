// Stands in for the DevExpress WinForms suite (view and column options of DevExpress.XtraGrid).
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Utils
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum GridAnimationType { Default, AnimateAllContent, AnimateFocusedItem, NeverAnimate }
    public enum ScrollVisibility { Never, Always, Auto }

    public class ViewBaseOptions
    {
        /// <summary>
        /// Changed here is a plain EventHandler raised with empty arguments, while DevExpress
        /// option classes raise it with BaseOptionChangedEventArgs that carry the changed
        /// property's name and its old and new values.
        /// </summary>
        public event EventHandler Changed;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ColumnViewOptionsView : ViewBaseOptions
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public GridAnimationType AnimationType { get; set; }
        public bool ShowViewCaption { get; set; }
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
    }

    /// <summary>
    /// Only Editable and ReadOnly raise Changed in this stub, and the other properties just store
    /// their value, unlike DevExpress, where setting an option raises Changed.
    /// </summary>
    public class ColumnViewOptionsBehavior : ViewBaseOptions
    {
        bool editable = true, readOnly;
        public bool Editable { get { return editable; } set { editable = value; OnChanged(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool FocusLeaveOnTab { get; set; }
    }

    /// <summary>
    /// MultiSelect is the only property of this class that raises Changed here.
    /// </summary>
    public class ColumnViewOptionsSelection : ViewBaseOptions
    {
        bool multiSelect;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; OnChanged(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public class ColumnViewOptionsFilter : ViewBaseOptions
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
    }

    public class ColumnViewOptionsFind : ViewBaseOptions
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public bool AllowMruItems { get; set; } = true;
        public bool HighlightFindResults { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowSearchNavButtons { get; set; } = true;
        public string FindNullPrompt { get; set; }
        public int FindDelay { get; set; } = 1000;
    }

    public class OptionsColumnLayout
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreLayout { get; set; } = true;
        public bool AddNewColumns { get; set; } = true;
        public bool RemoveOldColumns { get; set; } = true;
    }

    public class OptionsLayoutGrid
    {
        public OptionsLayoutGrid() { Columns = new OptionsColumnLayout(); }
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
        public bool StoreLayoutOptions { get; set; }
        public OptionsColumnLayout Columns { get; private set; }
    }

    public class ColumnViewOptionsPrint : ViewBaseOptions
    {
        public bool AllowCancelPrintExport { get; set; } = true;
        public bool AutoResetPrintDocument { get; set; } = true;
        public bool ShowPrintExportProgress { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool UsePrintStyles { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GroupSummaryEditorMode { Default, Standard, Inplace }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }

    /// <summary>
    /// Only the six properties backed by fields raise Changed here, and the auto-properties below
    /// change without any notice.
    /// </summary>
    public class GridOptionsView : ColumnViewOptionsView
    {
        bool showGroupPanel = true, showIndicator = true, columnAutoWidth = true, rowAutoHeight, showColumnHeaders = true, showFooter;
        public bool ShowGroupPanel { get { return showGroupPanel; } set { showGroupPanel = value; OnChanged(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; OnChanged(); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; OnChanged(); } }
        public bool RowAutoHeight { get { return rowAutoHeight; } set { rowAutoHeight = value; OnChanged(); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; OnChanged(); } }
        public bool ShowFooter { get { return showFooter; } set { showFooter = value; OnChanged(); } }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public GridViewNewItemRowPosition NewItemRowPosition { get; set; }
    }

    public enum GridViewNewItemRowPosition { None, Top, Bottom }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public DefaultBoolean AlignGroupSummaryInGroupRow { get; set; }
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public GroupSummaryEditorMode GroupSummaryEditorMode { get; set; }
        public bool SummariesIgnoreNullValues { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowFixedGroups { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
        public string CheckBoxSelectorField { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class GridOptionsCustomization : ViewBaseOptions
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class GridOptionsDetail : ViewBaseOptions
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
    }

    public class GridOptionsMenu : ViewBaseOptions
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class GridOptionsPrint : ColumnViewOptionsPrint
    {
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintDetails { get; set; }
        public bool ExpandAllDetails { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
    }

    public class GridOptionsFilter : ColumnViewOptionsFilter
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowShowHide { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool TabStop { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }
}
