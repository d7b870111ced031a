// Stands in for the DevExpress WinForms suite (data enums of DevExpress.Data).
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, StdDevp, Var, Varp, Custom, CountDistinct, Median, Mode }
    public enum PivotSummaryDisplayType { Default, AbsoluteVariation, PercentVariation, PercentOfColumn, PercentOfRow, PercentOfColumnGrandTotal, PercentOfRowGrandTotal, PercentOfGrandTotal, RankInColumnSmallestToLargest, RankInColumnLargestToSmallest, RankInRowSmallestToLargest, RankInRowLargestToSmallest, Index }
}
