// Stands in for the DevExpress WinForms suite (data enums and selection events of DevExpress.Data).
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public CollectionChangeAction Action { get; set; } = CollectionChangeAction.Refresh;
        public int ControllerRow { get; set; }
    }
}

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, StdDevp, Var, Varp, Custom, CountDistinct, Median, Mode }
    public enum PivotSummaryDisplayType { Default, AbsoluteVariation, PercentVariation, PercentOfColumn, PercentOfRow, PercentOfColumnGrandTotal, PercentOfRowGrandTotal, PercentOfGrandTotal, RankInColumnSmallestToLargest, RankInColumnLargestToSmallest, RankInRowSmallestToLargest, RankInRowLargestToSmallest, Index }
}
