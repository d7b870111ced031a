/*
 * Gives typed access to seven columns of a transaction summary view. The abstract base registers
 * one static EntityColumn per column, each binding the concrete viewTransactionSummary type, a
 * column name and a CLR type. Every property reads or writes through GetColumnValue or
 * SetColumnValue with its descriptor, so the row's values live in the Entity base and this class
 * keeps no fields. The concrete class adds only a protected constructor, so rows come from the
 * persistence layer's row-building path rather than from outside code calling new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransactionSummaryDataRow : Entity
    {
        /// <summary>
        /// Descriptors are static and shared by every row of this type; the string must match the
        /// view's column name, and each property must pass its own descriptor, or it will read or
        /// write the wrong column.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "Id", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "IsVoided", typeof(bool));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "StartDate", typeof(DateTime));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "TransactionTypeId", typeof(long));

        protected viewTransactionSummaryDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsVoided { get { return GetColumnValue<bool>(IsVoidedEntityColumn); } set { SetColumnValue(IsVoidedEntityColumn, value); } }
        /// <summary>
        /// The column is registered with DateTime but the property is DateTime?, so a summary row
        /// can carry no start date; check HasValue before using Value, which throws
        /// InvalidOperationException when empty.
        /// </summary>
        public DateTime? StartDate { get { return GetColumnValue<DateTime?>(StartDateEntityColumn); } set { SetColumnValue(StartDateEntityColumn, value); } }
        public string TransactionStatus { get { return GetColumnValue<string>(TransactionStatusEntityColumn); } set { SetColumnValue(TransactionStatusEntityColumn, value); } }
        public long TransactionTypeId { get { return GetColumnValue<long>(TransactionTypeIdEntityColumn); } set { SetColumnValue(TransactionTypeIdEntityColumn, value); } }
    }

    public class viewTransactionSummary : viewTransactionSummaryDataRow
    {
        protected viewTransactionSummary(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
