/*
 * Maps viewCustomerSalesStat rows, a CustomerCode with LastTwelveMonths and Lifetime decimal
 * amounts, to typed properties. None of its descriptors takes the extra true argument, and the
 * concrete class only forwards the DataRowBuilder to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerSalesStatDataRow : Entity
    {
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerSalesStat), "CustomerCode", typeof(long));
        /// <summary>
        /// Both amounts are non-nullable decimal properties, so a reader gets a decimal directly,
        /// with no HasValue check like the one the dashboard rows need.
        /// </summary>
        public static readonly EntityColumn LastTwelveMonthsEntityColumn = new EntityColumn(typeof(viewCustomerSalesStat), "LastTwelveMonths", typeof(decimal));
        public static readonly EntityColumn LifetimeEntityColumn = new EntityColumn(typeof(viewCustomerSalesStat), "Lifetime", typeof(decimal));

        protected viewCustomerSalesStatDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public decimal LastTwelveMonths { get { return GetColumnValue<decimal>(LastTwelveMonthsEntityColumn); } set { SetColumnValue(LastTwelveMonthsEntityColumn, value); } }
        public decimal Lifetime { get { return GetColumnValue<decimal>(LifetimeEntityColumn); } set { SetColumnValue(LifetimeEntityColumn, value); } }
    }

    public class viewCustomerSalesStat : viewCustomerSalesStatDataRow
    {
        protected viewCustomerSalesStat(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
