/*
 * Gives typed access to a transaction tender view whose rows carry tender columns (amount, type,
 * card type, check number, timestamp, reason) next to transaction columns (number, status, type,
 * total, date) and store, user and workstation names. Descriptors are static fields on the
 * abstract base, each bound to the concrete viewTransactionTender type, a column name and a CLR
 * type. Each property hands its descriptor to GetColumnValue or SetColumnValue, so a property and
 * its descriptor must always be changed together.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransactionTenderDataRow : Entity
    {
        /// <summary>
        /// Id, CompanyCode and InvGroupId are read as non-nullable long, while the two timestamp
        /// columns below surface as DateTime? on the property side.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "Id", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "InvGroupId", typeof(long));
        /// <summary>
        /// Registered with DateTime but read and written as DateTime?, so a row without a
        /// transaction date can still be represented; test HasValue before reading Value.
        /// </summary>
        public static readonly EntityColumn TransactionDateEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionDate", typeof(DateTime));
        /// <summary>
        /// Money columns use decimal, so summing Amount or CashAdvantageAmt over many rows keeps
        /// exact cents: 0.10 added three times gives exactly 0.30, which double arithmetic would
        /// not.
        /// </summary>
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(viewTransactionTender), "Amount", typeof(decimal));
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CardType", typeof(string));
        public static readonly EntityColumn CashAdvantageAmtEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CashAdvantageAmt", typeof(decimal));
        /// <summary>
        /// CheckNumber, like TransactionNumber, is a string, so leading zeros are kept and equality
        /// is textual: "0012" and "12" are different values.
        /// </summary>
        public static readonly EntityColumn CheckNumberEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CheckNumber", typeof(string));
        public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(viewTransactionTender), "Reason", typeof(string));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewTransactionTender), "StoreName", typeof(string));
        /// <summary>
        /// Nullable on the property side like TransactionDate; a missing timestamp must be handled
        /// before ordering tenders by time.
        /// </summary>
        public static readonly EntityColumn TenderTimeStampEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TenderTimeStamp", typeof(DateTime));
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TenderType", typeof(string));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionNumber", typeof(string));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionStatus", typeof(string));
        /// <summary>
        /// TransactionTotal and Amount are separate columns; nothing in this class derives one from
        /// the other, so any check that tender amounts add up to the total must be done by the
        /// caller.
        /// </summary>
        public static readonly EntityColumn TransactionTotalEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionTotal", typeof(decimal));
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionType", typeof(string));
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionTypeId", typeof(long));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewTransactionTender), "UserName", typeof(string));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewTransactionTender), "WorkstationName", typeof(string));

        /// <summary>
        /// Protected and only forwards the builder, so outside code cannot create rows with new;
        /// any setup placed here would run for every row the data layer builds.
        /// </summary>
        protected viewTransactionTenderDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every accessor goes through the Entity base rather than a backing field, so this class
        /// holds no per-row state and the setters rely entirely on the base for storing values.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime? TransactionDate { get { return GetColumnValue<DateTime?>(TransactionDateEntityColumn); } set { SetColumnValue(TransactionDateEntityColumn, value); } }
        public decimal Amount { get { return GetColumnValue<decimal>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }
        public string CardType { get { return GetColumnValue<string>(CardTypeEntityColumn); } set { SetColumnValue(CardTypeEntityColumn, value); } }
        public decimal CashAdvantageAmt { get { return GetColumnValue<decimal>(CashAdvantageAmtEntityColumn); } set { SetColumnValue(CashAdvantageAmtEntityColumn, value); } }
        public string CheckNumber { get { return GetColumnValue<string>(CheckNumberEntityColumn); } set { SetColumnValue(CheckNumberEntityColumn, value); } }
        public string Reason { get { return GetColumnValue<string>(ReasonEntityColumn); } set { SetColumnValue(ReasonEntityColumn, value); } }
        public string StoreName { get { return GetColumnValue<string>(StoreNameEntityColumn); } set { SetColumnValue(StoreNameEntityColumn, value); } }
        public DateTime? TenderTimeStamp { get { return GetColumnValue<DateTime?>(TenderTimeStampEntityColumn); } set { SetColumnValue(TenderTimeStampEntityColumn, value); } }
        public string TenderType { get { return GetColumnValue<string>(TenderTypeEntityColumn); } set { SetColumnValue(TenderTypeEntityColumn, value); } }
        public string TransactionNumber { get { return GetColumnValue<string>(TransactionNumberEntityColumn); } set { SetColumnValue(TransactionNumberEntityColumn, value); } }
        public string TransactionStatus { get { return GetColumnValue<string>(TransactionStatusEntityColumn); } set { SetColumnValue(TransactionStatusEntityColumn, value); } }
        public decimal TransactionTotal { get { return GetColumnValue<decimal>(TransactionTotalEntityColumn); } set { SetColumnValue(TransactionTotalEntityColumn, value); } }
        public string TransactionType { get { return GetColumnValue<string>(TransactionTypeEntityColumn); } set { SetColumnValue(TransactionTypeEntityColumn, value); } }
        public long TransactionTypeId { get { return GetColumnValue<long>(TransactionTypeIdEntityColumn); } set { SetColumnValue(TransactionTypeIdEntityColumn, value); } }
        public string UserName { get { return GetColumnValue<string>(UserNameEntityColumn); } set { SetColumnValue(UserNameEntityColumn, value); } }
        public string WorkstationName { get { return GetColumnValue<string>(WorkstationNameEntityColumn); } set { SetColumnValue(WorkstationNameEntityColumn, value); } }
    }

    /// <summary>
    /// Adds no members; the descriptors above name this type, not the abstract base, as their
    /// owner.
    /// </summary>
    public class viewTransactionTender : viewTransactionTenderDataRow
    {
        protected viewTransactionTender(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
