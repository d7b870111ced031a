/*
 * Exposes the columns CustomerCode, InvGroupId, IsReturned, TransactionId, TransactionStatus and
 * TransactionTypeId as typed properties. Static EntityColumn descriptors in the abstract base pair
 * with the properties, and each getter and setter goes through GetColumnValue or SetColumnValue
 * for its own column. The concrete viewPOSFindTransaction class only relays its DataRowBuilder to
 * the base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPOSFindTransactionDataRow : Entity
    {
        /// <summary>
        /// CustomerCode is read as non-nullable long, unlike the LineItemCustomerCode properties of
        /// viewLineItemCustomer and viewPOSCustomerTransactions, which are long?.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "CustomerCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsReturnedEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "IsReturned", typeof(bool));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "TransactionStatus", typeof(string));
        /// <summary>
        /// The transaction type is a long id here, while viewPOSCustomerTransactions carries a
        /// TransactionType string instead.
        /// </summary>
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "TransactionTypeId", typeof(long));

        protected viewPOSFindTransactionDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// IsReturned is a plain bool column, and nothing here ties it to TransactionStatus, so
        /// setting one leaves the other as it was.
        /// </summary>
        public bool IsReturned { get { return GetColumnValue<bool>(IsReturnedEntityColumn); } set { SetColumnValue(IsReturnedEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public string TransactionStatus { get { return GetColumnValue<string>(TransactionStatusEntityColumn); } set { SetColumnValue(TransactionStatusEntityColumn, value); } }
        public long TransactionTypeId { get { return GetColumnValue<long>(TransactionTypeIdEntityColumn); } set { SetColumnValue(TransactionTypeIdEntityColumn, value); } }
    }

    public class viewPOSFindTransaction : viewPOSFindTransactionDataRow
    {
        protected viewPOSFindTransaction(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
