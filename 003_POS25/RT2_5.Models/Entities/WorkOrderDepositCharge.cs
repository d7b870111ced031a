/*
 * Maps the stored result of a charge against a work-order deposit. The row holds many string
 * fields, plus creation times, a voided flag and the owning deposit and workstation ids. The
 * DataRow base declares one descriptor and one pass-through property per column.
 * WorkOrderDepositCharge adds a Create factory that links the row to a deposit and a workstation,
 * stamps two times, registers the row with the PersistenceManager and logs it. Every other field
 * keeps its new-row default after Create and must be assigned on the returned entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class WorkOrderDepositChargeDataRow : Entity
    {
        /// <summary>
        /// Id is the only descriptor given the extra true argument; the others differ only in name
        /// and type.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Id", typeof(long), true);
        /// <summary>
        /// Most columns from here on are strings, stored exactly as assigned. This class parses,
        /// trims and validates none of them, and because Create leaves them unset, null is a
        /// possible value.
        /// </summary>
        public static readonly EntityColumn AcqRefDataEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "AcqRefData", typeof(string));
        public static readonly EntityColumn AidEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Aid", typeof(string));
        public static readonly EntityColumn AppLabelEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "AppLabel", typeof(string));
        public static readonly EntityColumn ApprovalCodeEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "ApprovalCode", typeof(string));
        public static readonly EntityColumn ArcEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Arc", typeof(string));
        public static readonly EntityColumn CardHolderNameEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "CardHolderName", typeof(string));
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "CardType", typeof(string));
        /// <summary>
        /// CreateDate is one of three DateTime columns, together with TimeStamp and TimeStampUTC.
        /// Create fills the first two and leaves TimeStampUTC unset.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CvmEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Cvm", typeof(string));
        /// <summary>
        /// Date and Time are text columns, separate from the DateTime columns. Nothing here
        /// converts between them or keeps them consistent with TimeStamp.
        /// </summary>
        public static readonly EntityColumn DateEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Date", typeof(string));
        /// <summary>
        /// EmvJson is held as an unparsed string; this class never reads its contents.
        /// </summary>
        public static readonly EntityColumn EmvJsonEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "EmvJson", typeof(string));
        public static readonly EntityColumn EntryMethodEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "EntryMethod", typeof(string));
        public static readonly EntityColumn IadEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Iad", typeof(string));
        public static readonly EntityColumn InvoiceNumberEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "InvoiceNumber", typeof(string));
        public static readonly EntityColumn MaskedCardNumberEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "MaskedCardNumber", typeof(string));
        public static readonly EntityColumn MerchantIdEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "MerchantId", typeof(string));
        public static readonly EntityColumn OriginalProcessorEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "OriginalProcessor", typeof(string));
        public static readonly EntityColumn ProcessDataEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "ProcessData", typeof(string));
        public static readonly EntityColumn RefIdEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "RefId", typeof(string));
        public static readonly EntityColumn TerminalIdEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "TerminalId", typeof(string));
        public static readonly EntityColumn TextResponseEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "TextResponse", typeof(string));
        public static readonly EntityColumn TimeEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Time", typeof(string));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn TimeStampUTCEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "TimeStampUTC", typeof(DateTime));
        /// <summary>
        /// Token is a plain string column with no special handling in this class.
        /// </summary>
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Token", typeof(string));
        public static readonly EntityColumn TransNumEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "TransNum", typeof(string));
        public static readonly EntityColumn TsiEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Tsi", typeof(string));
        public static readonly EntityColumn TvrEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Tvr", typeof(string));
        /// <summary>
        /// Create never sets Voided, so it keeps whatever a new row holds. Unlike WorkOrderDeposit,
        /// this row records only the flag, with no who or when alongside it.
        /// </summary>
        public static readonly EntityColumn VoidedEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Voided", typeof(bool));
        /// <summary>
        /// Links the charge to a WorkOrderDeposit's Id. The id is a plain long, and this class
        /// offers no typed parent accessor, so finding the deposit goes through this value.
        /// </summary>
        public static readonly EntityColumn WorkOrderDepositIdEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "WorkOrderDepositId", typeof(long));
        /// <summary>
        /// Create takes this as its own argument, separate from the deposit's own WorkstationId, so
        /// the two values can differ.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "WorkstationId", typeof(long));

        protected WorkOrderDepositChargeDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// As in the other entities, each getter reads the underlying row through the shared static
        /// descriptor. All instances use the same column map, while each keeps its own values.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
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
        public string Iad { get { return GetColumnValue<string>(IadEntityColumn); } set { SetColumnValue(IadEntityColumn, value); } }
        public string InvoiceNumber { get { return GetColumnValue<string>(InvoiceNumberEntityColumn); } set { SetColumnValue(InvoiceNumberEntityColumn, value); } }
        public string MaskedCardNumber { get { return GetColumnValue<string>(MaskedCardNumberEntityColumn); } set { SetColumnValue(MaskedCardNumberEntityColumn, value); } }
        public string MerchantId { get { return GetColumnValue<string>(MerchantIdEntityColumn); } set { SetColumnValue(MerchantIdEntityColumn, value); } }
        public string OriginalProcessor { get { return GetColumnValue<string>(OriginalProcessorEntityColumn); } set { SetColumnValue(OriginalProcessorEntityColumn, value); } }
        public string ProcessData { get { return GetColumnValue<string>(ProcessDataEntityColumn); } set { SetColumnValue(ProcessDataEntityColumn, value); } }
        public string RefId { get { return GetColumnValue<string>(RefIdEntityColumn); } set { SetColumnValue(RefIdEntityColumn, value); } }
        public string TerminalId { get { return GetColumnValue<string>(TerminalIdEntityColumn); } set { SetColumnValue(TerminalIdEntityColumn, value); } }
        public string TextResponse { get { return GetColumnValue<string>(TextResponseEntityColumn); } set { SetColumnValue(TextResponseEntityColumn, value); } }
        public string Time { get { return GetColumnValue<string>(TimeEntityColumn); } set { SetColumnValue(TimeEntityColumn, value); } }
        /// <summary>
        /// Create fills TimeStamp and CreateDate with DateTime.Now from two separate calls, so they
        /// can differ by a few ticks and should not be compared for equality.
        /// </summary>
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        /// <summary>
        /// TimeStampUTC is independent of TimeStamp; assigning one leaves the other unchanged.
        /// </summary>
        public DateTime TimeStampUTC { get { return GetColumnValue<DateTime>(TimeStampUTCEntityColumn); } set { SetColumnValue(TimeStampUTCEntityColumn, value); } }
        public string Token { get { return GetColumnValue<string>(TokenEntityColumn); } set { SetColumnValue(TokenEntityColumn, value); } }
        public string TransNum { get { return GetColumnValue<string>(TransNumEntityColumn); } set { SetColumnValue(TransNumEntityColumn, value); } }
        public string Tsi { get { return GetColumnValue<string>(TsiEntityColumn); } set { SetColumnValue(TsiEntityColumn, value); } }
        public string Tvr { get { return GetColumnValue<string>(TvrEntityColumn); } set { SetColumnValue(TvrEntityColumn, value); } }
        public bool Voided { get { return GetColumnValue<bool>(VoidedEntityColumn); } set { SetColumnValue(VoidedEntityColumn, value); } }
        public long WorkOrderDepositId { get { return GetColumnValue<long>(WorkOrderDepositIdEntityColumn); } set { SetColumnValue(WorkOrderDepositIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class WorkOrderDepositCharge : WorkOrderDepositChargeDataRow
    {
        protected WorkOrderDepositCharge(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Creates a charge row tied to a deposit and a workstation. The ids are taken as given
        /// with no existence check, so a 0 or stale id is stored unchanged. exCoreInfo is used only
        /// for its logging level and may be null.
        /// </summary>
        public static WorkOrderDepositCharge Create(PersistenceManager pm, long workOrderDepositId, long workstationId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            WorkOrderDepositCharge entity = pm.CreateEntity<WorkOrderDepositCharge>();
            entity.WorkOrderDepositId = workOrderDepositId;
            entity.WorkstationId = workstationId;
            // Both times here are local machine time; TimeStampUTC is not set.
            entity.TimeStamp = DateTime.Now;
            entity.CreateDate = DateTime.Now;
            // Added to the manager only after the links and times are in place. ModelLog.Created
            // runs last, so an exception from AddEntity means no creation is logged.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }
    }
}
