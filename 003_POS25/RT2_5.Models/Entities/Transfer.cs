/*
 * Maps one inventory transfer between a source and a destination inventory group. The row carries
 * status flags for requested, shipped, received and canceled, ship and receive stamps, notes and
 * cost totals. The abstract data-row class declares one static EntityColumn per database column
 * and wraps each in a typed property over GetColumnValue and SetColumnValue. The concrete Transfer
 * class adds a Create factory, which fills only the identifying fields, the date and two status
 * flags. It also adds TransferDetails, which returns the child TransferDetail rows linked to this
 * transfer. Shipping, receiving, request state and costs are left for callers to set through the
 * properties.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class TransferDataRow : Entity
    {
        /// <summary>
        /// Columns are declared against the concrete Transfer type rather than this abstract class,
        /// and only Id passes the extra true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Transfer), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Transfer), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Transfer), "CreatedBy", typeof(long));
        public static readonly EntityColumn DestinationInvGroupIdEntityColumn = new EntityColumn(typeof(Transfer), "DestinationInvGroupId", typeof(long));
        public static readonly EntityColumn FreightCostEntityColumn = new EntityColumn(typeof(Transfer), "FreightCost", typeof(decimal));
        public static readonly EntityColumn IsCanceledEntityColumn = new EntityColumn(typeof(Transfer), "IsCanceled", typeof(bool));
        public static readonly EntityColumn IsReceivedEntityColumn = new EntityColumn(typeof(Transfer), "IsReceived", typeof(bool));
        public static readonly EntityColumn IsRequestedEntityColumn = new EntityColumn(typeof(Transfer), "IsRequested", typeof(bool));
        public static readonly EntityColumn IsShippedEntityColumn = new EntityColumn(typeof(Transfer), "IsShipped", typeof(bool));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Transfer), "Notes", typeof(string));
        public static readonly EntityColumn OrderCostEntityColumn = new EntityColumn(typeof(Transfer), "OrderCost", typeof(decimal));
        public static readonly EntityColumn ReceiveTimeStampEntityColumn = new EntityColumn(typeof(Transfer), "ReceiveTimeStamp", typeof(DateTime));
        public static readonly EntityColumn ReceiveUserEntityColumn = new EntityColumn(typeof(Transfer), "ReceiveUser", typeof(long));
        public static readonly EntityColumn ShipTimeStampEntityColumn = new EntityColumn(typeof(Transfer), "ShipTimeStamp", typeof(DateTime));
        public static readonly EntityColumn ShipUserEntityColumn = new EntityColumn(typeof(Transfer), "ShipUser", typeof(long));
        public static readonly EntityColumn SourceInvGroupIdEntityColumn = new EntityColumn(typeof(Transfer), "SourceInvGroupId", typeof(long));
        public static readonly EntityColumn TotalCostsEntityColumn = new EntityColumn(typeof(Transfer), "TotalCosts", typeof(decimal));
        public static readonly EntityColumn TransferDateTimeEntityColumn = new EntityColumn(typeof(Transfer), "TransferDateTime", typeof(DateTime));
        public static readonly EntityColumn TransferNumEntityColumn = new EntityColumn(typeof(Transfer), "TransferNum", typeof(string));
        public static readonly EntityColumn TransferTypeIdEntityColumn = new EntityColumn(typeof(Transfer), "TransferTypeId", typeof(long));

        /// <summary>
        /// Only the persistence layer supplies the DataRowBuilder; subclasses pass it straight
        /// through.
        /// </summary>
        protected TransferDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// CreatedBy is nullable, unlike ShipUser and ReceiveUser, yet Create never leaves it null
        /// because it stores 0 when no employee is passed.
        /// </summary>
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public long DestinationInvGroupId { get { return GetColumnValue<long>(DestinationInvGroupIdEntityColumn); } set { SetColumnValue(DestinationInvGroupIdEntityColumn, value); } }
        public decimal FreightCost { get { return GetColumnValue<decimal>(FreightCostEntityColumn); } set { SetColumnValue(FreightCostEntityColumn, value); } }
        public bool IsCanceled { get { return GetColumnValue<bool>(IsCanceledEntityColumn); } set { SetColumnValue(IsCanceledEntityColumn, value); } }
        public bool IsReceived { get { return GetColumnValue<bool>(IsReceivedEntityColumn); } set { SetColumnValue(IsReceivedEntityColumn, value); } }
        public bool IsRequested { get { return GetColumnValue<bool>(IsRequestedEntityColumn); } set { SetColumnValue(IsRequestedEntityColumn, value); } }
        public bool IsShipped { get { return GetColumnValue<bool>(IsShippedEntityColumn); } set { SetColumnValue(IsShippedEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public decimal OrderCost { get { return GetColumnValue<decimal>(OrderCostEntityColumn); } set { SetColumnValue(OrderCostEntityColumn, value); } }
        /// <summary>
        /// The ship and receive columns are never touched by Create; they are filled only through
        /// these setters.
        /// </summary>
        public DateTime ReceiveTimeStamp { get { return GetColumnValue<DateTime>(ReceiveTimeStampEntityColumn); } set { SetColumnValue(ReceiveTimeStampEntityColumn, value); } }
        public long ReceiveUser { get { return GetColumnValue<long>(ReceiveUserEntityColumn); } set { SetColumnValue(ReceiveUserEntityColumn, value); } }
        public DateTime ShipTimeStamp { get { return GetColumnValue<DateTime>(ShipTimeStampEntityColumn); } set { SetColumnValue(ShipTimeStampEntityColumn, value); } }
        public long ShipUser { get { return GetColumnValue<long>(ShipUserEntityColumn); } set { SetColumnValue(ShipUserEntityColumn, value); } }
        public long SourceInvGroupId { get { return GetColumnValue<long>(SourceInvGroupIdEntityColumn); } set { SetColumnValue(SourceInvGroupIdEntityColumn, value); } }
        /// <summary>
        /// TotalCosts is a stored column and is not computed here from OrderCost and FreightCost.
        /// Keeping the three consistent is up to whoever sets these properties.
        /// </summary>
        public decimal TotalCosts { get { return GetColumnValue<decimal>(TotalCostsEntityColumn); } set { SetColumnValue(TotalCostsEntityColumn, value); } }
        public DateTime TransferDateTime { get { return GetColumnValue<DateTime>(TransferDateTimeEntityColumn); } set { SetColumnValue(TransferDateTimeEntityColumn, value); } }
        public string TransferNum { get { return GetColumnValue<string>(TransferNumEntityColumn); } set { SetColumnValue(TransferNumEntityColumn, value); } }
        public long TransferTypeId { get { return GetColumnValue<long>(TransferTypeIdEntityColumn); } set { SetColumnValue(TransferTypeIdEntityColumn, value); } }
    }

    public class Transfer : TransferDataRow
    {
        protected Transfer(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Creates a transfer through the persistence manager. It fills company, number, both
        /// inventory groups and creator, stamps TransferDateTime with local time and marks the
        /// transfer neither received nor canceled. It then adds the row to the manager and logs it.
        /// Source and destination are not compared, so the same group can be passed for both.
        /// transferNum is stored as given, including null. IsShipped, IsRequested, notes and costs
        /// are not set here.
        /// </summary>
        public static Transfer Create(PersistenceManager pm, long companyCode, string transferNum, long sourceInvGroupId, long destinationInvGroupId, Employee employee, ILoggingService logger, string loggingLevel)
        {
            Transfer entity = pm.CreateEntity<Transfer>();
            entity.CompanyCode = companyCode;
            entity.TransferNum = transferNum;
            entity.SourceInvGroupId = sourceInvGroupId;
            entity.DestinationInvGroupId = destinationInvGroupId;
            // A null employee yields 0 rather than null. For example, employee = null stores 0,
            // and an employee whose EmployeeId is 42 stores 42.
            entity.CreatedBy = employee?.EmployeeId ?? 0;
            entity.TransferDateTime = DateTime.Now;
            entity.IsReceived = false;
            entity.IsCanceled = false;
            // All values are assigned before AddEntity, and logging runs last, so the log sees the
            // completed row.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// Children are matched on TransferDetail's TransferId column against this transfer; with
        /// no matching rows the list is empty.
        /// </summary>
        public EntityList<TransferDetail> TransferDetails { get { return GetChildren<TransferDetail>(TransferDetail.TransferIdEntityColumn); } }
    }
}
