/*
 * Maps viewCustomerSalesHistoryTotal rows, which hold an Id, two decimal sales totals and an int
 * transaction count, onto typed properties. Each property goes through its static EntityColumn
 * descriptor with GetColumnValue and SetColumnValue. The concrete class just forwards its
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerSalesHistoryTotalDataRow : Entity
    {
        /// <summary>
        /// Id is the only descriptor in this class built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewCustomerSalesHistoryTotal), "Id", typeof(long), true);
        public static readonly EntityColumn LastTwelveMonthsEntityColumn = new EntityColumn(typeof(viewCustomerSalesHistoryTotal), "LastTwelveMonths", typeof(decimal));
        public static readonly EntityColumn LifetimeEntityColumn = new EntityColumn(typeof(viewCustomerSalesHistoryTotal), "Lifetime", typeof(decimal));
        public static readonly EntityColumn TransactionCountEntityColumn = new EntityColumn(typeof(viewCustomerSalesHistoryTotal), "TransactionCount", typeof(int));

        protected viewCustomerSalesHistoryTotalDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal LastTwelveMonths { get { return GetColumnValue<decimal>(LastTwelveMonthsEntityColumn); } set { SetColumnValue(LastTwelveMonthsEntityColumn, value); } }
        public decimal Lifetime { get { return GetColumnValue<decimal>(LifetimeEntityColumn); } set { SetColumnValue(LifetimeEntityColumn, value); } }
        /// <summary>
        /// TransactionCount is an int while the totals are decimal. Dividing Lifetime by it
        /// converts the int implicitly: 300.00m over 4 gives 75.00m, while a count of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public int TransactionCount { get { return GetColumnValue<int>(TransactionCountEntityColumn); } set { SetColumnValue(TransactionCountEntityColumn, value); } }
    }

    public class viewCustomerSalesHistoryTotal : viewCustomerSalesHistoryTotalDataRow
    {
        protected viewCustomerSalesHistoryTotal(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
