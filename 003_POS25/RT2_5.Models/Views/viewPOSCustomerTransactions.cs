/*
 * Exposes transaction rows carrying a LineItemCustomerCode, start and end dates, number, status
 * and type as typed properties. The abstract base declares a static EntityColumn for each column,
 * and every property reads and writes only its own column through GetColumnValue and
 * SetColumnValue. The concrete viewPOSCustomerTransactions class adds no members; its protected
 * constructor passes the DataRowBuilder up the base chain.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPOSCustomerTransactionsDataRow : Entity
    {
        /// <summary>
        /// Every descriptor names the concrete viewPOSCustomerTransactions type rather than this
        /// base. Its string must match the column name exactly, because renaming a property does
        /// not rename the column it reads.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "EndDate", typeof(DateTime));
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "LineItemCustomerCode", typeof(long));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "StartDate", typeof(DateTime));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "TransactionNumber", typeof(string));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "TransactionType", typeof(string));

        protected viewPOSCustomerTransactionsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Both dates are read as non-nullable DateTime, while LineItemCustomerCode is read as
        /// long? although its column is declared long.
        /// </summary>
        public DateTime EndDate { get { return GetColumnValue<DateTime>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public long? LineItemCustomerCode { get { return GetColumnValue<long?>(LineItemCustomerCodeEntityColumn); } set { SetColumnValue(LineItemCustomerCodeEntityColumn, value); } }
        public DateTime StartDate { get { return GetColumnValue<DateTime>(StartDateEntityColumn); } set { SetColumnValue(StartDateEntityColumn, value); } }
        /// <summary>
        /// The setters for these four values write the given value straight to the column with no
        /// parsing or checks.
        /// </summary>
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public string TransactionNumber { get { return GetColumnValue<string>(TransactionNumberEntityColumn); } set { SetColumnValue(TransactionNumberEntityColumn, value); } }
        public string TransactionStatus { get { return GetColumnValue<string>(TransactionStatusEntityColumn); } set { SetColumnValue(TransactionStatusEntityColumn, value); } }
        public string TransactionType { get { return GetColumnValue<string>(TransactionTypeEntityColumn); } set { SetColumnValue(TransactionTypeEntityColumn, value); } }
    }

    public class viewPOSCustomerTransactions : viewPOSCustomerTransactionsDataRow
    {
        protected viewPOSCustomerTransactions(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
