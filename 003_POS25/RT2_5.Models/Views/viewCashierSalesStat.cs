/*
 * Gives typed access to the cashier sales statistics view. Rows carry EmployeeId and InvGroupId
 * with today's and the month's sale count and sales amount. Column descriptors and property
 * accessors follow the same pattern as the other views, and the concrete class only supplies the
 * protected constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCashierSalesStatDataRow : Entity
    {
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "InvGroupId", typeof(long));
        /// <summary>
        /// Counts are int and amounts decimal, and each property reads with the same type its
        /// column declares.
        /// </summary>
        public static readonly EntityColumn MonthCountEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "MonthCount", typeof(int));
        public static readonly EntityColumn MonthSalesEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "MonthSales", typeof(decimal));
        public static readonly EntityColumn TodayCountEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "TodayCount", typeof(int));
        public static readonly EntityColumn TodaySalesEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "TodaySales", typeof(decimal));

        /// <summary>
        /// Forwards the builder to Entity unchanged.
        /// </summary>
        protected viewCashierSalesStatDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every property reads and writes its column through the shared EntityColumn, so a set
        /// changes the entity's row, not a field in this class.
        /// </summary>
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public int MonthCount { get { return GetColumnValue<int>(MonthCountEntityColumn); } set { SetColumnValue(MonthCountEntityColumn, value); } }
        public decimal MonthSales { get { return GetColumnValue<decimal>(MonthSalesEntityColumn); } set { SetColumnValue(MonthSalesEntityColumn, value); } }
        public int TodayCount { get { return GetColumnValue<int>(TodayCountEntityColumn); } set { SetColumnValue(TodayCountEntityColumn, value); } }
        public decimal TodaySales { get { return GetColumnValue<decimal>(TodaySalesEntityColumn); } set { SetColumnValue(TodaySalesEntityColumn, value); } }
    }

    public class viewCashierSalesStat : viewCashierSalesStatDataRow
    {
        protected viewCashierSalesStat(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
