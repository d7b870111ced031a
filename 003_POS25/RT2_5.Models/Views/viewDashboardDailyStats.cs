/*
 * Maps viewDashboardDailyStats rows: CompanyCode and InvGroupId with a string EndDate and figures
 * for quantity sold, the line-total sum, transaction count and UOMQty. Each property reads or
 * writes through a static EntityColumn descriptor, and the concrete class only forwards the
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewDashboardDailyStatsDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "CompanyCode", typeof(long));
        /// <summary>
        /// EndDate is a string column, so it needs parsing before any date arithmetic. Comparing it
        /// as text orders correctly only if every value uses one fixed-width format.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "EndDate", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "InvGroupId", typeof(long));
        public static readonly EntityColumn QuantitySoldEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "QuantitySold", typeof(int));
        public static readonly EntityColumn SumTotalLineItemPriceEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "SumTotalLineItemPrice", typeof(decimal));
        public static readonly EntityColumn TransactionCountEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "TransactionCount", typeof(int));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "UOMQty", typeof(decimal));

        protected viewDashboardDailyStatsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string EndDate { get { return GetColumnValue<string>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// QuantitySold and TransactionCount are int columns read as int?, and the two decimals are
        /// read as decimal?. A null stays null, not 0, until GetValueOrDefault() turns it into 0.
        /// </summary>
        public int? QuantitySold { get { return GetColumnValue<int?>(QuantitySoldEntityColumn); } set { SetColumnValue(QuantitySoldEntityColumn, value); } }
        /// <summary>
        /// An average line value of SumTotalLineItemPrice / TransactionCount gives 25.00 for 500.00
        /// over 20. A null in either operand makes the lifted result null, and a count of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public decimal? SumTotalLineItemPrice { get { return GetColumnValue<decimal?>(SumTotalLineItemPriceEntityColumn); } set { SetColumnValue(SumTotalLineItemPriceEntityColumn, value); } }
        public int? TransactionCount { get { return GetColumnValue<int?>(TransactionCountEntityColumn); } set { SetColumnValue(TransactionCountEntityColumn, value); } }
        public decimal? UOMQty { get { return GetColumnValue<decimal?>(UOMQtyEntityColumn); } set { SetColumnValue(UOMQtyEntityColumn, value); } }
    }

    public class viewDashboardDailyStats : viewDashboardDailyStatsDataRow
    {
        protected viewDashboardDailyStats(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
