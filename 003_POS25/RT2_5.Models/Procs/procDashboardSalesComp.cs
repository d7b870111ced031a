/*
 * Maps one row of a dashboard sales result onto an Entity. The abstract base declares a static
 * EntityColumn for each result column, pairing a column name string with a CLR type and naming the
 * concrete procDashboardSalesComp as owner. It also exposes a typed property per column that reads
 * through GetColumnValue and writes through SetColumnValue. The concrete class only forwards the
 * DataRowBuilder through a protected constructor, so rows are built inside this hierarchy rather
 * than by outside callers. Property names and data are linked only by each descriptor's name
 * string.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Holds every column descriptor and accessor; procDashboardSalesComp adds no members, so any
    /// change to the shape of the row is made here.
    /// </summary>
    public abstract class procDashboardSalesCompDataRow : Entity
    {
        /// <summary>
        /// Every descriptor names the derived procDashboardSalesComp as its owner, not this base,
        /// so copying this pattern for another result means changing all of these typeof references
        /// together. The name string selects the column: renaming a field or property leaves the
        /// mapping unchanged, while editing the string changes what is read.
        /// </summary>
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "Cost", typeof(decimal));
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "EndDate", typeof(DateTime));
        public static readonly EntityColumn OrigPriceEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "OrigPrice", typeof(decimal));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "Quantity", typeof(decimal));
        public static readonly EntityColumn QuantitySoldEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "QuantitySold", typeof(decimal));
        /// <summary>
        /// SaleDateHour is the only text column, so ordering by it is string ordering rather than
        /// time ordering; under ordinal comparison "10" sorts before "9" unless the values are
        /// padded.
        /// </summary>
        public static readonly EntityColumn SaleDateHourEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "SaleDateHour", typeof(string));
        public static readonly EntityColumn SumTotalLineItemPriceEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "SumTotalLineItemPrice", typeof(decimal));
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "Tax", typeof(decimal));
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalLineItemPrice", typeof(decimal));
        public static readonly EntityColumn TotalMtdEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalMtd", typeof(decimal));
        public static readonly EntityColumn TotalMtdLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalMtdLy", typeof(decimal));
        public static readonly EntityColumn TotalQtdEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalQtd", typeof(decimal));
        public static readonly EntityColumn TotalQtdLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalQtdLy", typeof(decimal));
        public static readonly EntityColumn TotalTodayEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalToday", typeof(decimal));
        public static readonly EntityColumn TotalTodayLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalTodayLy", typeof(decimal));
        public static readonly EntityColumn TotalYestEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalYest", typeof(decimal));
        public static readonly EntityColumn TotalYestLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalYestLy", typeof(decimal));
        public static readonly EntityColumn TotalYtdEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalYtd", typeof(decimal));
        public static readonly EntityColumn TotalYtdLyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TotalYtdLy", typeof(decimal));
        /// <summary>
        /// TransactionCount is the only integer column; every other numeric column here is decimal.
        /// </summary>
        public static readonly EntityColumn TransactionCountEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "TransactionCount", typeof(int));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(procDashboardSalesComp), "UOMQty", typeof(decimal));

        /// <summary>
        /// Protected, so only this hierarchy or reflection can construct a row; the builder is
        /// handed straight to Entity.
        /// </summary>
        protected procDashboardSalesCompDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// The property type, not the descriptor, decides nullability for callers: Cost, EndDate,
        /// OrigPrice, Quantity, Tax and UnitPrice are non-nullable and never return null, while the
        /// decimal? properties can.
        /// </summary>
        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        /// <summary>
        /// The descriptor declares decimal but the getter asks for decimal?, so callers can receive
        /// null from DiscountAmount.
        /// </summary>
        public decimal? DiscountAmount { get { return GetColumnValue<decimal?>(DiscountAmountEntityColumn); } set { SetColumnValue(DiscountAmountEntityColumn, value); } }
        public DateTime EndDate { get { return GetColumnValue<DateTime>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public decimal OrigPrice { get { return GetColumnValue<decimal>(OrigPriceEntityColumn); } set { SetColumnValue(OrigPriceEntityColumn, value); } }
        public decimal Quantity { get { return GetColumnValue<decimal>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public decimal? QuantitySold { get { return GetColumnValue<decimal?>(QuantitySoldEntityColumn); } set { SetColumnValue(QuantitySoldEntityColumn, value); } }
        public string SaleDateHour { get { return GetColumnValue<string>(SaleDateHourEntityColumn); } set { SetColumnValue(SaleDateHourEntityColumn, value); } }
        public decimal? SumTotalLineItemPrice { get { return GetColumnValue<decimal?>(SumTotalLineItemPriceEntityColumn); } set { SetColumnValue(SumTotalLineItemPriceEntityColumn, value); } }
        public decimal Tax { get { return GetColumnValue<decimal>(TaxEntityColumn); } set { SetColumnValue(TaxEntityColumn, value); } }
        public decimal? TotalLineItemPrice { get { return GetColumnValue<decimal?>(TotalLineItemPriceEntityColumn); } set { SetColumnValue(TotalLineItemPriceEntityColumn, value); } }
        /// <summary>
        /// Each Total property has a Ly counterpart, and all of them are decimal?. Arithmetic on
        /// them is therefore lifted: TotalMtd - TotalMtdLy with 1500m and null gives null, not
        /// 1500m. Use GetValueOrDefault() where a missing value should count as 0.
        /// </summary>
        public decimal? TotalMtd { get { return GetColumnValue<decimal?>(TotalMtdEntityColumn); } set { SetColumnValue(TotalMtdEntityColumn, value); } }
        public decimal? TotalMtdLy { get { return GetColumnValue<decimal?>(TotalMtdLyEntityColumn); } set { SetColumnValue(TotalMtdLyEntityColumn, value); } }
        public decimal? TotalQtd { get { return GetColumnValue<decimal?>(TotalQtdEntityColumn); } set { SetColumnValue(TotalQtdEntityColumn, value); } }
        public decimal? TotalQtdLy { get { return GetColumnValue<decimal?>(TotalQtdLyEntityColumn); } set { SetColumnValue(TotalQtdLyEntityColumn, value); } }
        public decimal? TotalToday { get { return GetColumnValue<decimal?>(TotalTodayEntityColumn); } set { SetColumnValue(TotalTodayEntityColumn, value); } }
        public decimal? TotalTodayLy { get { return GetColumnValue<decimal?>(TotalTodayLyEntityColumn); } set { SetColumnValue(TotalTodayLyEntityColumn, value); } }
        public decimal? TotalYest { get { return GetColumnValue<decimal?>(TotalYestEntityColumn); } set { SetColumnValue(TotalYestEntityColumn, value); } }
        public decimal? TotalYestLy { get { return GetColumnValue<decimal?>(TotalYestLyEntityColumn); } set { SetColumnValue(TotalYestLyEntityColumn, value); } }
        public decimal? TotalYtd { get { return GetColumnValue<decimal?>(TotalYtdEntityColumn); } set { SetColumnValue(TotalYtdEntityColumn, value); } }
        public decimal? TotalYtdLy { get { return GetColumnValue<decimal?>(TotalYtdLyEntityColumn); } set { SetColumnValue(TotalYtdLyEntityColumn, value); } }
        /// <summary>
        /// Read as int? from an int column, and division by it follows lifted rules. 250m / a null
        /// TransactionCount gives null, but 250m / 0 throws DivideByZeroException, so check for
        /// both null and zero before dividing.
        /// </summary>
        public int? TransactionCount { get { return GetColumnValue<int?>(TransactionCountEntityColumn); } set { SetColumnValue(TransactionCountEntityColumn, value); } }
        public decimal UnitPrice { get { return GetColumnValue<decimal>(UnitPriceEntityColumn); } set { SetColumnValue(UnitPriceEntityColumn, value); } }
        /// <summary>
        /// UOMQty is nullable while Quantity is not, so code that reads both must handle a null
        /// UOMQty on its own.
        /// </summary>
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
