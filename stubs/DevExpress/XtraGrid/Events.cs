// Stands in for the DevExpress WinForms suite (view events of DevExpress.XtraGrid).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public int ListSourceRowIndex1 { get; internal set; }
        public int ListSourceRowIndex2 { get; internal set; }
        public Data.ColumnSortOrder SortOrder { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public int ListSourceRowIndex { get; internal set; }
        public string DisplayText { get; set; }
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle, GridHitInfo hitInfo) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; HitInfo = hitInfo; }
        public int RowHandle { get; private set; }
        public GridHitInfo HitInfo { get; private set; }
        public bool Handled { get; set; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        /// <summary>
        /// Carries the cell's display text as a string, which GridView fills from
        /// GetRowCellDisplayText. DevExpress passes the cell's underlying value as an object, so
        /// handlers that compare it with numbers or dates see text here.
        /// </summary>
        public string CellValue { get; internal set; }
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool HighPriority { get; set; }
    }

    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; private set; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo) { MenuType = menuType; Menu = menu; HitInfo = hitInfo; }
        public GridMenuType MenuType { get; private set; }
        public GridViewMenu Menu { get; private set; }
        public GridHitInfo HitInfo { get; private set; }
        public Point Point { get { return HitInfo.HitPoint; } }
        public bool Allow { get; set; } = true;
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, DevExpress.XtraEditors.Repository.RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
    }

    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; private set; }
        public int RelationIndex { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseHitInfo
    {
        public Point HitPoint { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, Column, ColumnPanel, EmptyRow, RowIndicator }

    public class GridHitInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }
}
