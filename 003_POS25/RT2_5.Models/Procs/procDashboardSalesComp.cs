using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procDashboardSalesCompDataRow : Entity
    {
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "Cost", typeof(decimal));
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "EndDate", typeof(DateTime));
        public static readonly EntityColumn OrigPriceEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "OrigPrice", typeof(decimal));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "Quantity", typeof(decimal));
        public static readonly EntityColumn QuantitySoldEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "QuantitySold", typeof(decimal));
        public static readonly EntityColumn SaleDateHourEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "SaleDateHour", typeof(string));
        public static readonly EntityColumn SumTotalLineItemPriceEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "SumTotalLineItemPrice", typeof(decimal));
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "Tax", typeof(decimal));
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalLineItemPrice", typeof(decimal));
        public static readonly EntityColumn TotalMtdEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalMtd", typeof(string));
        public static readonly EntityColumn TotalMtdLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalMtdLy", typeof(string));
        public static readonly EntityColumn TotalQtdEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalQtd", typeof(string));
        public static readonly EntityColumn TotalQtdLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalQtdLy", typeof(string));
        public static readonly EntityColumn TotalTodayEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalToday", typeof(string));
        public static readonly EntityColumn TotalTodayLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalTodayLy", typeof(string));
        public static readonly EntityColumn TotalYestEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalYest", typeof(string));
        public static readonly EntityColumn TotalYestLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalYestLy", typeof(string));
        public static readonly EntityColumn TotalYtdEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalYtd", typeof(string));
        public static readonly EntityColumn TotalYtdLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalYtdLy", typeof(string));
        public static readonly EntityColumn TransactionCountEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TransactionCount", typeof(int));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "UOMQty", typeof(decimal));

        protected procDashboardSalesCompDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public decimal? DiscountAmount { get { return GetColumnValue<decimal?>(DiscountAmountEntityColumn); } set { SetColumnValue(DiscountAmountEntityColumn, value); } }
        public DateTime EndDate { get { return GetColumnValue<DateTime>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public decimal OrigPrice { get { return GetColumnValue<decimal>(OrigPriceEntityColumn); } set { SetColumnValue(OrigPriceEntityColumn, value); } }
        public decimal Quantity { get { return GetColumnValue<decimal>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public decimal? QuantitySold { get { return GetColumnValue<decimal?>(QuantitySoldEntityColumn); } set { SetColumnValue(QuantitySoldEntityColumn, value); } }
        public string SaleDateHour { get { return GetColumnValue<string>(SaleDateHourEntityColumn); } set { SetColumnValue(SaleDateHourEntityColumn, value); } }
        public decimal? SumTotalLineItemPrice { get { return GetColumnValue<decimal?>(SumTotalLineItemPriceEntityColumn); } set { SetColumnValue(SumTotalLineItemPriceEntityColumn, value); } }
        public decimal Tax { get { return GetColumnValue<decimal>(TaxEntityColumn); } set { SetColumnValue(TaxEntityColumn, value); } }
        public decimal? TotalLineItemPrice { get { return GetColumnValue<decimal?>(TotalLineItemPriceEntityColumn); } set { SetColumnValue(TotalLineItemPriceEntityColumn, value); } }
        public string TotalMtd { get { return GetColumnValue<string>(TotalMtdEntityColumn); } set { SetColumnValue(TotalMtdEntityColumn, value); } }
        public string TotalMtdLy { get { return GetColumnValue<string>(TotalMtdLyEntityColumn); } set { SetColumnValue(TotalMtdLyEntityColumn, value); } }
        public string TotalQtd { get { return GetColumnValue<string>(TotalQtdEntityColumn); } set { SetColumnValue(TotalQtdEntityColumn, value); } }
        public string TotalQtdLy { get { return GetColumnValue<string>(TotalQtdLyEntityColumn); } set { SetColumnValue(TotalQtdLyEntityColumn, value); } }
        public string TotalToday { get { return GetColumnValue<string>(TotalTodayEntityColumn); } set { SetColumnValue(TotalTodayEntityColumn, value); } }
        public string TotalTodayLy { get { return GetColumnValue<string>(TotalTodayLyEntityColumn); } set { SetColumnValue(TotalTodayLyEntityColumn, value); } }
        public string TotalYest { get { return GetColumnValue<string>(TotalYestEntityColumn); } set { SetColumnValue(TotalYestEntityColumn, value); } }
        public string TotalYestLy { get { return GetColumnValue<string>(TotalYestLyEntityColumn); } set { SetColumnValue(TotalYestLyEntityColumn, value); } }
        public string TotalYtd { get { return GetColumnValue<string>(TotalYtdEntityColumn); } set { SetColumnValue(TotalYtdEntityColumn, value); } }
        public string TotalYtdLy { get { return GetColumnValue<string>(TotalYtdLyEntityColumn); } set { SetColumnValue(TotalYtdLyEntityColumn, value); } }
        public int? TransactionCount { get { return GetColumnValue<int?>(TransactionCountEntityColumn); } set { SetColumnValue(TransactionCountEntityColumn, value); } }
        public decimal UnitPrice { get { return GetColumnValue<decimal>(UnitPriceEntityColumn); } set { SetColumnValue(UnitPriceEntityColumn, value); } }
        public decimal? UOMQty { get { return GetColumnValue<decimal?>(UOMQtyEntityColumn); } set { SetColumnValue(UOMQtyEntityColumn, value); } }
    }

    public class procDashboardSalesComp : procDashboardSalesCompDataRow
    {
        protected procDashboardSalesComp(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
