using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerSalesStatDataRow : Entity
    {
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerSalesStat), "CustomerCode", typeof(string));
        public static readonly EntityColumn LastTwelveMonthsEntityColumn = new EntityColumn(typeof(viewCustomerSalesStat), "LastTwelveMonths", typeof(string));
        public static readonly EntityColumn LifetimeEntityColumn = new EntityColumn(typeof(viewCustomerSalesStat), "Lifetime", typeof(string));

        protected viewCustomerSalesStatDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string CustomerCode { get { return GetColumnValue<string>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public string LastTwelveMonths { get { return GetColumnValue<string>(LastTwelveMonthsEntityColumn); } set { SetColumnValue(LastTwelveMonthsEntityColumn, value); } }
        public string Lifetime { get { return GetColumnValue<string>(LifetimeEntityColumn); } set { SetColumnValue(LifetimeEntityColumn, value); } }
    }

    public class viewCustomerSalesStat : viewCustomerSalesStatDataRow
    {
        protected viewCustomerSalesStat(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
