using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCashierSalesStatDataRow : Entity
    {
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "EmployeeId", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "InvGroupId", typeof(string));
        public static readonly EntityColumn MonthCountEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "MonthCount", typeof(int));
        public static readonly EntityColumn MonthSalesEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "MonthSales", typeof(string));
        public static readonly EntityColumn TodayCountEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "TodayCount", typeof(int));
        public static readonly EntityColumn TodaySalesEntityColumn = new EntityColumn(typeof(viewCashierSalesStat), "TodaySales", typeof(string));

        protected viewCashierSalesStatDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string EmployeeId { get { return GetColumnValue<string>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public string InvGroupId { get { return GetColumnValue<string>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public int MonthCount { get { return GetColumnValue<int>(MonthCountEntityColumn); } set { SetColumnValue(MonthCountEntityColumn, value); } }
        public string MonthSales { get { return GetColumnValue<string>(MonthSalesEntityColumn); } set { SetColumnValue(MonthSalesEntityColumn, value); } }
        public int TodayCount { get { return GetColumnValue<int>(TodayCountEntityColumn); } set { SetColumnValue(TodayCountEntityColumn, value); } }
        public string TodaySales { get { return GetColumnValue<string>(TodaySalesEntityColumn); } set { SetColumnValue(TodaySalesEntityColumn, value); } }
    }

    public class viewCashierSalesStat : viewCashierSalesStatDataRow
    {
        protected viewCashierSalesStat(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
