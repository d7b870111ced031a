/*
 * Maps each row of the viewHeldSalesDetail view onto an entity: an id, a transaction number,
 * status and type, an inventory group, a transaction id and a total. Static descriptors fix each
 * column's name and type once. The typed properties route every read and write through
 * GetColumnValue and SetColumnValue. The concrete class only forwards the DataRowBuilder from its
 * protected constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewHeldSalesDetailDataRow : Entity
    {
        /// <summary>
        /// Id and TransactionId are separate long columns, and nothing here ties one to the other.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewHeldSalesDetail), "Id", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewHeldSalesDetail), "TransactionNumber", typeof(string));
        /// <summary>
        /// TransactionStatus and TransactionType are plain strings, so any comparison against them
        /// depends on the exact stored text; nothing here normalizes case or whitespace.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewHeldSalesDetail), "TransactionStatus", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewHeldSalesDetail), "InvGroupId", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewHeldSalesDetail), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewHeldSalesDetail), "TransactionType", typeof(string));
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(viewHeldSalesDetail), "Total", typeof(decimal));

        protected viewHeldSalesDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string TransactionNumber { get { return GetColumnValue<string>(TransactionNumberEntityColumn); } set { SetColumnValue(TransactionNumberEntityColumn, value); } }
        public string TransactionStatus { get { return GetColumnValue<string>(TransactionStatusEntityColumn); } set { SetColumnValue(TransactionStatusEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public string TransactionType { get { return GetColumnValue<string>(TransactionTypeEntityColumn); } set { SetColumnValue(TransactionTypeEntityColumn, value); } }
        /// <summary>
        /// Total is a decimal, matching its descriptor, and is returned as stored; no sum over
        /// other rows is computed here.
        /// </summary>
        public decimal Total { get { return GetColumnValue<decimal>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
    }

    public class viewHeldSalesDetail : viewHeldSalesDetailDataRow
    {
        protected viewHeldSalesDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
