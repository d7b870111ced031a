/*
 * Maps one receipt tender row onto typed properties, gives two Create overloads for new rows, and
 * exposes the tender's parent transaction, its tender definition and its child charges. The full
 * Create fills the identifying columns, the amount and two clock readings, adds the entity to the
 * PersistenceManager and logs it. The short overload forwards to it with no logger and no
 * ExCoreInfo. The navigation properties resolve through the EntityColumn objects the data row
 * declares, and ReceiptCharges uses the column declared on ReceiptCharge.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    /// <summary>
    /// Follows the same pattern as the other data rows: static column objects owned by
    /// ReceiptTender, and typed accessors that pass straight through GetColumnValue and
    /// SetColumnValue.
    /// </summary>
    public abstract class ReceiptTenderDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptTender), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptTender), "CompanyCode", typeof(long));
        /// <summary>
        /// Amount and CashAdvantageAmt are decimal, so money keeps exact base-ten cents; for
        /// example, 0.10 + 0.20 gives exactly 0.30 rather than a binary approximation.
        /// </summary>
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(ReceiptTender), "Amount", typeof(decimal));
        public static readonly EntityColumn CashAdvantageAmtEntityColumn = new EntityColumn(typeof(ReceiptTender), "CashAdvantageAmt", typeof(decimal));
        public static readonly EntityColumn CheckNumberEntityColumn = new EntityColumn(typeof(ReceiptTender), "CheckNumber", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(ReceiptTender), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "EmployeeId", typeof(long));
        public static readonly EntityColumn ExpDateEntityColumn = new EntityColumn(typeof(ReceiptTender), "ExpDate", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "InvGroupId", typeof(long));
        /// <summary>
        /// Create never sets IsRefunded, so a new tender keeps the starting value until a caller
        /// changes it.
        /// </summary>
        public static readonly EntityColumn IsRefundedEntityColumn = new EntityColumn(typeof(ReceiptTender), "IsRefunded", typeof(bool));
        public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(ReceiptTender), "Reason", typeof(string));
        public static readonly EntityColumn TenderIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "TenderId", typeof(long));
        public static readonly EntityColumn TenderTimeStampEntityColumn = new EntityColumn(typeof(ReceiptTender), "TenderTimeStamp", typeof(DateTime));
        /// <summary>
        /// TenderType is a string column, distinct from the TenderType entity returned by Tender
        /// below.
        /// </summary>
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(ReceiptTender), "TenderType", typeof(string));
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(ReceiptTender), "Token", typeof(string));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "WorkstationId", typeof(long));

        protected ReceiptTenderDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal Amount { get { return GetColumnValue<decimal>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }
        public decimal CashAdvantageAmt { get { return GetColumnValue<decimal>(CashAdvantageAmtEntityColumn); } set { SetColumnValue(CashAdvantageAmtEntityColumn, value); } }
        public string CheckNumber { get { return GetColumnValue<string>(CheckNumberEntityColumn); } set { SetColumnValue(CheckNumberEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public string ExpDate { get { return GetColumnValue<string>(ExpDateEntityColumn); } set { SetColumnValue(ExpDateEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsRefunded { get { return GetColumnValue<bool>(IsRefundedEntityColumn); } set { SetColumnValue(IsRefundedEntityColumn, value); } }
        public string Reason { get { return GetColumnValue<string>(ReasonEntityColumn); } set { SetColumnValue(ReasonEntityColumn, value); } }
        public long TenderId { get { return GetColumnValue<long>(TenderIdEntityColumn); } set { SetColumnValue(TenderIdEntityColumn, value); } }
        public DateTime TenderTimeStamp { get { return GetColumnValue<DateTime>(TenderTimeStampEntityColumn); } set { SetColumnValue(TenderTimeStampEntityColumn, value); } }
        public string TenderType { get { return GetColumnValue<string>(TenderTypeEntityColumn); } set { SetColumnValue(TenderTypeEntityColumn, value); } }
        public string Token { get { return GetColumnValue<string>(TokenEntityColumn); } set { SetColumnValue(TokenEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class ReceiptTender : ReceiptTenderDataRow
    {
        protected ReceiptTender(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Needs a non-null pm. logger and exCoreInfo may be null, and a null exCoreInfo becomes a
        /// null logging level rather than an exception.
        /// </summary>
        public static ReceiptTender Create(PersistenceManager pm, long companyCode, long invGroupId, long workstationId, long employeeId, long transactionId, long tenderId, string tenderType, decimal amount, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            ReceiptTender entity = pm.CreateEntity<ReceiptTender>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.WorkstationId = workstationId;
            entity.EmployeeId = employeeId;
            entity.TransactionId = transactionId;
            entity.TenderId = tenderId;
            entity.TenderType = tenderType;
            entity.Amount = amount;
            // CreateDate and TenderTimeStamp read the clock separately, so they can differ by a
            // tick or more, for example 10:15:00.0000001 against 10:15:00.0000002; do not rely on
            // comparing them for equality.
            entity.CreateDate = DateTime.Now;
            entity.TenderTimeStamp = DateTime.Now;
            // Added only after every column is set, and logged after the add, so the log sees the
            // filled entity.
            pm.AddEntity(entity);
            // The ?. operator yields null when exCoreInfo is null, so ModelLog.Created always
            // receives a level argument, possibly null, and the short overload below relies on
            // this.
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }

        /// <summary>
        /// Forwards every value unchanged and passes null for both logger and exCoreInfo, so
        /// ModelLog.Created is called with a null logger and a null level.
        /// </summary>
        public static ReceiptTender Create(PersistenceManager pm, long companyCode, long invGroupId, long workstationId, long employeeId, long transactionId, long tenderId, string tenderType, decimal amount)
        {
            return Create(pm, companyCode, invGroupId, workstationId, employeeId, transactionId, tenderId, tenderType, amount, null, null);
        }

        /// <summary>
        /// Resolves the owning Transaction through TransactionId; the property is read-only, so
        /// moving the tender means setting TransactionId.
        /// </summary>
        public Transaction Transaction { get { return GetParent<Transaction>(TransactionIdEntityColumn); } }
        /// <summary>
        /// Resolves the TenderType entity through TenderId; Create sets the string TenderType
        /// column separately, and nothing here keeps the two in step.
        /// </summary>
        public TenderType Tender { get { return GetParent<TenderType>(TenderIdEntityColumn); } }
        /// <summary>
        /// Lists the ReceiptCharge rows whose ReceiptTenderId column points at this tender;
        /// ReceiptCharge.Create sets that column from its receiptTenderId argument.
        /// </summary>
        public EntityList<ReceiptCharge> ReceiptCharges { get { return GetChildren<ReceiptCharge>(ReceiptCharge.ReceiptTenderIdEntityColumn); } }
    }
}
