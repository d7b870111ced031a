/*
 * Maps one receipt charge row onto typed properties and offers a single factory for new rows.
 * ReceiptChargeDataRow holds one static EntityColumn per column, each owned by ReceiptCharge, and
 * every property reads or writes its value through GetColumnValue and SetColumnValue with that
 * column object. ReceiptCharge adds only a protected constructor and Create. Create obtains the
 * entity from a PersistenceManager, fills the company, workstation, tender link, processor name
 * and creation time, adds the entity to the manager and logs it. ReceiptTender reaches its charges
 * through ReceiptTenderIdEntityColumn, which makes that column the join between the two types.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Being abstract, it is never built on its own; the concrete ReceiptCharge is what the manager
    /// creates, and this layer carries only column metadata and accessors, with no behaviour of its
    /// own.
    /// </summary>
    public abstract class ReceiptChargeDataRow : Entity
    {
        /// <summary>
        /// The columns are static and built once per type, and each accessor passes the same
        /// instance, so the text column name appears only here and never in a property. Id is the
        /// one column built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CompanyCode", typeof(long));
        public static readonly EntityColumn AcqRefDataEntityColumn = new EntityColumn(typeof(ReceiptCharge), "AcqRefData", typeof(string));
        public static readonly EntityColumn AidEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Aid", typeof(string));
        public static readonly EntityColumn AppLabelEntityColumn = new EntityColumn(typeof(ReceiptCharge), "AppLabel", typeof(string));
        public static readonly EntityColumn ApprovalCodeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ApprovalCode", typeof(string));
        public static readonly EntityColumn ArcEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Arc", typeof(string));
        public static readonly EntityColumn CardHolderNameEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CardHolderName", typeof(string));
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CardType", typeof(string));
        /// <summary>
        /// CreateDate is the only DateTime column that Create fills, from the local clock;
        /// TimeStamp and TimeStampUTC further down are left for callers to set.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CvmEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Cvm", typeof(string));
        /// <summary>
        /// Date and Time are plain strings, kept apart from the DateTime columns; nothing in this
        /// type parses or formats them, so whatever text a caller stores is read back unchanged.
        /// </summary>
        public static readonly EntityColumn DateEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Date", typeof(string));
        public static readonly EntityColumn EmvJsonEntityColumn = new EntityColumn(typeof(ReceiptCharge), "EmvJson", typeof(string));
        public static readonly EntityColumn EntryMethodEntityColumn = new EntityColumn(typeof(ReceiptCharge), "EntryMethod", typeof(string));
        public static readonly EntityColumn ExpDateEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ExpDate", typeof(string));
        /// <summary>
        /// GCTenderId, ServiceTenderId and SOPaymentId, like ReceiptTenderId, are typed as
        /// non-nullable long, so these properties cannot express a missing link as null the way
        /// Receiving.PurchaseOrderId can.
        /// </summary>
        public static readonly EntityColumn GCTenderIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "GCTenderId", typeof(long));
        public static readonly EntityColumn IadEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Iad", typeof(string));
        public static readonly EntityColumn InvoiceNumberEntityColumn = new EntityColumn(typeof(ReceiptCharge), "InvoiceNumber", typeof(string));
        public static readonly EntityColumn MaskedCardNumberEntityColumn = new EntityColumn(typeof(ReceiptCharge), "MaskedCardNumber", typeof(string));
        public static readonly EntityColumn MerchantIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "MerchantId", typeof(string));
        public static readonly EntityColumn OriginalProcessorEntityColumn = new EntityColumn(typeof(ReceiptCharge), "OriginalProcessor", typeof(string));
        public static readonly EntityColumn ProcessDataEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ProcessData", typeof(string));
        /// <summary>
        /// ReceiptTender.ReceiptCharges passes this column to GetChildren, so this value is what
        /// ties a charge to a tender's charge list.
        /// </summary>
        public static readonly EntityColumn ReceiptTenderIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ReceiptTenderId", typeof(long));
        public static readonly EntityColumn RefIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "RefId", typeof(string));
        public static readonly EntityColumn ServiceTenderIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ServiceTenderId", typeof(long));
        public static readonly EntityColumn SOPaymentIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "SOPaymentId", typeof(long));
        public static readonly EntityColumn TerminalIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TerminalId", typeof(string));
        public static readonly EntityColumn TextResponseEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TextResponse", typeof(string));
        public static readonly EntityColumn TimeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Time", typeof(string));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn TimeStampUTCEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TimeStampUTC", typeof(DateTime));
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Token", typeof(string));
        public static readonly EntityColumn TranCodeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TranCode", typeof(string));
        public static readonly EntityColumn TransNumEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TransNum", typeof(string));
        public static readonly EntityColumn TsiEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Tsi", typeof(string));
        public static readonly EntityColumn TvrEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Tvr", typeof(string));
        /// <summary>
        /// Voided is a plain bool column that Create never sets, so a new charge keeps the row's
        /// starting value here until a caller changes it.
        /// </summary>
        public static readonly EntityColumn VoidedEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Voided", typeof(bool));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "WorkstationId", typeof(long));

        /// <summary>
        /// Protected, and it only forwards the DataRowBuilder to Entity, so outside code never
        /// builds a row with new.
        /// </summary>
        protected ReceiptChargeDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every accessor is a thin typed pass-through: the getter asks for the column value as the
        /// property's type and the setter hands the value over as given, with no validation,
        /// trimming or range checks in this type.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string AcqRefData { get { return GetColumnValue<string>(AcqRefDataEntityColumn); } set { SetColumnValue(AcqRefDataEntityColumn, value); } }
        public string Aid { get { return GetColumnValue<string>(AidEntityColumn); } set { SetColumnValue(AidEntityColumn, value); } }
        public string AppLabel { get { return GetColumnValue<string>(AppLabelEntityColumn); } set { SetColumnValue(AppLabelEntityColumn, value); } }
        public string ApprovalCode { get { return GetColumnValue<string>(ApprovalCodeEntityColumn); } set { SetColumnValue(ApprovalCodeEntityColumn, value); } }
        public string Arc { get { return GetColumnValue<string>(ArcEntityColumn); } set { SetColumnValue(ArcEntityColumn, value); } }
        public string CardHolderName { get { return GetColumnValue<string>(CardHolderNameEntityColumn); } set { SetColumnValue(CardHolderNameEntityColumn, value); } }
        public string CardType { get { return GetColumnValue<string>(CardTypeEntityColumn); } set { SetColumnValue(CardTypeEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public string Cvm { get { return GetColumnValue<string>(CvmEntityColumn); } set { SetColumnValue(CvmEntityColumn, value); } }
        public string Date { get { return GetColumnValue<string>(DateEntityColumn); } set { SetColumnValue(DateEntityColumn, value); } }
        public string EmvJson { get { return GetColumnValue<string>(EmvJsonEntityColumn); } set { SetColumnValue(EmvJsonEntityColumn, value); } }
        public string EntryMethod { get { return GetColumnValue<string>(EntryMethodEntityColumn); } set { SetColumnValue(EntryMethodEntityColumn, value); } }
        public string ExpDate { get { return GetColumnValue<string>(ExpDateEntityColumn); } set { SetColumnValue(ExpDateEntityColumn, value); } }
        public long GCTenderId { get { return GetColumnValue<long>(GCTenderIdEntityColumn); } set { SetColumnValue(GCTenderIdEntityColumn, value); } }
        public string Iad { get { return GetColumnValue<string>(IadEntityColumn); } set { SetColumnValue(IadEntityColumn, value); } }
        public string InvoiceNumber { get { return GetColumnValue<string>(InvoiceNumberEntityColumn); } set { SetColumnValue(InvoiceNumberEntityColumn, value); } }
        public string MaskedCardNumber { get { return GetColumnValue<string>(MaskedCardNumberEntityColumn); } set { SetColumnValue(MaskedCardNumberEntityColumn, value); } }
        public string MerchantId { get { return GetColumnValue<string>(MerchantIdEntityColumn); } set { SetColumnValue(MerchantIdEntityColumn, value); } }
        public string OriginalProcessor { get { return GetColumnValue<string>(OriginalProcessorEntityColumn); } set { SetColumnValue(OriginalProcessorEntityColumn, value); } }
        public string ProcessData { get { return GetColumnValue<string>(ProcessDataEntityColumn); } set { SetColumnValue(ProcessDataEntityColumn, value); } }
        public long ReceiptTenderId { get { return GetColumnValue<long>(ReceiptTenderIdEntityColumn); } set { SetColumnValue(ReceiptTenderIdEntityColumn, value); } }
        public string RefId { get { return GetColumnValue<string>(RefIdEntityColumn); } set { SetColumnValue(RefIdEntityColumn, value); } }
        public long ServiceTenderId { get { return GetColumnValue<long>(ServiceTenderIdEntityColumn); } set { SetColumnValue(ServiceTenderIdEntityColumn, value); } }
        public long SOPaymentId { get { return GetColumnValue<long>(SOPaymentIdEntityColumn); } set { SetColumnValue(SOPaymentIdEntityColumn, value); } }
        public string TerminalId { get { return GetColumnValue<string>(TerminalIdEntityColumn); } set { SetColumnValue(TerminalIdEntityColumn, value); } }
        public string TextResponse { get { return GetColumnValue<string>(TextResponseEntityColumn); } set { SetColumnValue(TextResponseEntityColumn, value); } }
        public string Time { get { return GetColumnValue<string>(TimeEntityColumn); } set { SetColumnValue(TimeEntityColumn, value); } }
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public DateTime TimeStampUTC { get { return GetColumnValue<DateTime>(TimeStampUTCEntityColumn); } set { SetColumnValue(TimeStampUTCEntityColumn, value); } }
        public string Token { get { return GetColumnValue<string>(TokenEntityColumn); } set { SetColumnValue(TokenEntityColumn, value); } }
        public string TranCode { get { return GetColumnValue<string>(TranCodeEntityColumn); } set { SetColumnValue(TranCodeEntityColumn, value); } }
        public string TransNum { get { return GetColumnValue<string>(TransNumEntityColumn); } set { SetColumnValue(TransNumEntityColumn, value); } }
        public string Tsi { get { return GetColumnValue<string>(TsiEntityColumn); } set { SetColumnValue(TsiEntityColumn, value); } }
        public string Tvr { get { return GetColumnValue<string>(TvrEntityColumn); } set { SetColumnValue(TvrEntityColumn, value); } }
        public bool Voided { get { return GetColumnValue<bool>(VoidedEntityColumn); } set { SetColumnValue(VoidedEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete entity type named by every EntityColumn above; it adds the factory but no
    /// further columns.
    /// </summary>
    public class ReceiptCharge : ReceiptChargeDataRow
    {
        /// <summary>
        /// Protected like the base constructor, so code outside the model obtains instances through
        /// Create rather than new.
        /// </summary>
        protected ReceiptCharge(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Needs a non-null pm, since pm is used on the first line. logger and loggingLevel are not
        /// inspected here and go straight to ModelLog.Created, so the handling of a null logger or
        /// level rests there. Columns not named in the parameters keep their starting values.
        /// </summary>
        public static ReceiptCharge Create(PersistenceManager pm, long companyCode, long workstationId, long receiptTenderId, string originalProcessor, ILoggingService logger, string loggingLevel)
        {
            // The entity comes from the manager because the constructor is protected.
            ReceiptCharge entity = pm.CreateEntity<ReceiptCharge>();
            entity.CompanyCode = companyCode;
            entity.WorkstationId = workstationId;
            entity.ReceiptTenderId = receiptTenderId;
            entity.OriginalProcessor = originalProcessor;
            // DateTime.Now is local machine time, not UTC, so CreateDate follows the machine's
            // time zone and daylight saving setting.
            entity.CreateDate = DateTime.Now;
            // Every field is filled before the entity is added, so it reaches the manager already
            // carrying them; moving this line up would add it while those columns still hold their
            // starting values.
            pm.AddEntity(entity);
            // Logged after the add, so the record describes the entity in the state Create returns
            // it.
            ModelLog.Created(logger, entity, loggingLevel);
            // Returned so the caller can fill the remaining columns, such as the card fields,
            // Voided and the timestamps.
            return entity;
        }
    }
}
