/*
 * Maps viewDashboardByHour rows, which hold per-line figures (Cost, DiscountAmount, OrigPrice,
 * UnitPrice, Quantity, UOMQty, Tax and TotalLineItemPrice) along with InvGroupId, a sale date and
 * a string SaleDateHour. Static EntityColumn descriptors give each column its name and CLR type,
 * and every property reads or writes through its descriptor. Every money and quantity property is
 * nullable. The concrete class only forwards its DataRowBuilder to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewDashboardByHourDataRow : Entity
    {
        /// <summary>
        /// TransactionDetailId is the only descriptor here built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "TransactionDetailId", typeof(long), true);
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "Cost", typeof(decimal));
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "InvGroupId", typeof(long));
        public static readonly EntityColumn OrigPriceEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "OrigPrice", typeof(decimal));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "Quantity", typeof(decimal));
        public static readonly EntityColumn SaleDateEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "SaleDate", typeof(DateTime));
        /// <summary>
        /// SaleDateHour is a string column, not a number, so ordering it as text can misorder
        /// unpadded values: "9" sorts after "10" in an ordinal comparison.
        /// </summary>
        public static readonly EntityColumn SaleDateHourEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "SaleDateHour", typeof(string));
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "Tax", typeof(decimal));
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "TotalLineItemPrice", typeof(decimal));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "UOMQty", typeof(decimal));

        protected viewDashboardByHourDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every decimal property below is nullable while its descriptor is typeof(decimal).
        /// GetValueOrDefault() gives 0 for a null, so summing Cost over rows of 2.50, null and 1.25
        /// yields 3.75.
        /// </summary>
        public decimal? Cost { get { return GetColumnValue<decimal?>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public decimal? DiscountAmount { get { return GetColumnValue<decimal?>(DiscountAmountEntityColumn); } set { SetColumnValue(DiscountAmountEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public decimal? OrigPrice { get { return GetColumnValue<decimal?>(OrigPriceEntityColumn); } set { SetColumnValue(OrigPriceEntityColumn, value); } }
        /// <summary>
        /// Quantity and UOMQty are decimal? rather than an integer type, so fractional amounts such
        /// as 0.5 are representable.
        /// </summary>
        public decimal? Quantity { get { return GetColumnValue<decimal?>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        /// <summary>
        /// SaleDate is a nullable DateTime even though its descriptor is typeof(DateTime). Check
        /// HasValue before reading .Value, which throws InvalidOperationException on null.
        /// </summary>
        public DateTime? SaleDate { get { return GetColumnValue<DateTime?>(SaleDateEntityColumn); } set { SetColumnValue(SaleDateEntityColumn, value); } }
        public string SaleDateHour { get { return GetColumnValue<string>(SaleDateHourEntityColumn); } set { SetColumnValue(SaleDateHourEntityColumn, value); } }
        public decimal? Tax { get { return GetColumnValue<decimal?>(TaxEntityColumn); } set { SetColumnValue(TaxEntityColumn, value); } }
        public decimal? TotalLineItemPrice { get { return GetColumnValue<decimal?>(TotalLineItemPriceEntityColumn); } set { SetColumnValue(TotalLineItemPriceEntityColumn, value); } }
        public decimal? UnitPrice { get { return GetColumnValue<decimal?>(UnitPriceEntityColumn); } set { SetColumnValue(UnitPriceEntityColumn, value); } }
        public decimal? UOMQty { get { return GetColumnValue<decimal?>(UOMQtyEntityColumn); } set { SetColumnValue(UOMQtyEntityColumn, value); } }
    }

    public class viewDashboardByHour : viewDashboardByHourDataRow
    {
        protected viewDashboardByHour(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
