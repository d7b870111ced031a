/*
 * Records one stock-quantity change as an audit row on the IdeaBlade persistence layer.
 * InvStoreQtyAuditDataRow maps each column to a static EntityColumn and a typed property that
 * reads and writes the row through GetColumnValue and SetColumnValue. InvStoreQtyAudit adds the
 * Create factories. Every Create path ends in the decimal overload, which asks the
 * PersistenceManager for a new entity, fills it, derives the resulting quantity from the increment
 * flag, adds it to the manager and hands it to ModelLog.Created. The params overload then adds
 * unit-of-measure quantities to that same entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract base that holds the column map and the typed accessors, so InvStoreQtyAudit is the
    /// only type that gets instantiated.
    /// </summary>
    public abstract class InvStoreQtyAuditDataRow : Entity
    {
        /// <summary>
        /// Id is the only column declared with the extra true flag. Every column names
        /// typeof(InvStoreQtyAudit) as its owner even though it is declared on the base row.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "CreatedBy", typeof(long));
        public static readonly EntityColumn DocTypeEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "DocType", typeof(string));
        public static readonly EntityColumn IncrementEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "Increment", typeof(bool));
        public static readonly EntityColumn InitialQtyEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "InitialQty", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn POIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "POId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "ProductId", typeof(long));
        public static readonly EntityColumn ProductVendorIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "ProductVendorId", typeof(long));
        public static readonly EntityColumn QtyChangedEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "QtyChanged", typeof(decimal));
        public static readonly EntityColumn QtyTypeEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "QtyType", typeof(long));
        public static readonly EntityColumn ReasonIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "ReasonId", typeof(long));
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "ReceivingId", typeof(long));
        public static readonly EntityColumn ResultingQtyEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "ResultingQty", typeof(decimal));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "TransferId", typeof(long));
        public static readonly EntityColumn UOMInitialQtyEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "UOMInitialQty", typeof(decimal));
        public static readonly EntityColumn UOMQtyChangedEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "UOMQtyChanged", typeof(decimal));
        public static readonly EntityColumn UOMResultingQTYEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "UOMResultingQTY", typeof(decimal));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "WorkstationId", typeof(long));

        /// <summary>
        /// Protected, so rows come from pm.CreateEntity&lt;InvStoreQtyAudit&gt;() in Create rather
        /// than from new.
        /// </summary>
        protected InvStoreQtyAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property passes straight through to its static column. CreatedBy, POId,
        /// ProductVendorId, ReceivingId and TransactionId are read as long?, while the rest use
        /// non-nullable types.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public string DocType { get { return GetColumnValue<string>(DocTypeEntityColumn); } set { SetColumnValue(DocTypeEntityColumn, value); } }
        public bool Increment { get { return GetColumnValue<bool>(IncrementEntityColumn); } set { SetColumnValue(IncrementEntityColumn, value); } }
        public decimal InitialQty { get { return GetColumnValue<decimal>(InitialQtyEntityColumn); } set { SetColumnValue(InitialQtyEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long InvStoreQtyId { get { return GetColumnValue<long>(InvStoreQtyIdEntityColumn); } set { SetColumnValue(InvStoreQtyIdEntityColumn, value); } }
        public long? POId { get { return GetColumnValue<long?>(POIdEntityColumn); } set { SetColumnValue(POIdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long? ProductVendorId { get { return GetColumnValue<long?>(ProductVendorIdEntityColumn); } set { SetColumnValue(ProductVendorIdEntityColumn, value); } }
        public decimal QtyChanged { get { return GetColumnValue<decimal>(QtyChangedEntityColumn); } set { SetColumnValue(QtyChangedEntityColumn, value); } }
        public long QtyType { get { return GetColumnValue<long>(QtyTypeEntityColumn); } set { SetColumnValue(QtyTypeEntityColumn, value); } }
        public long ReasonId { get { return GetColumnValue<long>(ReasonIdEntityColumn); } set { SetColumnValue(ReasonIdEntityColumn, value); } }
        public long? ReceivingId { get { return GetColumnValue<long?>(ReceivingIdEntityColumn); } set { SetColumnValue(ReceivingIdEntityColumn, value); } }
        public decimal ResultingQty { get { return GetColumnValue<decimal>(ResultingQtyEntityColumn); } set { SetColumnValue(ResultingQtyEntityColumn, value); } }
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public long? TransactionId { get { return GetColumnValue<long?>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long TransferId { get { return GetColumnValue<long>(TransferIdEntityColumn); } set { SetColumnValue(TransferIdEntityColumn, value); } }
        public decimal UOMInitialQty { get { return GetColumnValue<decimal>(UOMInitialQtyEntityColumn); } set { SetColumnValue(UOMInitialQtyEntityColumn, value); } }
        public decimal UOMQtyChanged { get { return GetColumnValue<decimal>(UOMQtyChangedEntityColumn); } set { SetColumnValue(UOMQtyChangedEntityColumn, value); } }
        public decimal UOMResultingQTY { get { return GetColumnValue<decimal>(UOMResultingQTYEntityColumn); } set { SetColumnValue(UOMResultingQTYEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    /// <summary>
    /// Adds only the factory methods and has no columns of its own.
    /// </summary>
    public class InvStoreQtyAudit : InvStoreQtyAuditDataRow
    {
        protected InvStoreQtyAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Core factory that the other overloads reach. Quantity and previousQty are stored as
        /// given and ResultingQty is derived from them, so the caller must pass the quantity as it
        /// was before the change.
        /// </summary>
        public static InvStoreQtyAudit Create(PersistenceManager pm, long companyCode, long invGroupId, long workstationId, long productId, long? productVendorId, long invStoreQtyId, decimal quantity, decimal previousQty, bool increment, long qtyType, long createdBy, long reasonId, string docType, decimal averageCost, decimal catalogPrice, ILoggingService logger, string loggingLevel)
        {
            InvStoreQtyAudit entity = pm.CreateEntity<InvStoreQtyAudit>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.WorkstationId = workstationId;
            entity.ProductId = productId;
            entity.ProductVendorId = productVendorId;
            entity.InvStoreQtyId = invStoreQtyId;
            entity.QtyChanged = quantity;
            entity.InitialQty = previousQty;
            // The direction comes from increment, not from the sign of quantity. With previousQty
            // 10 and quantity 3, the result is 13 when increment is true and 7 when it is false. A
            // negative quantity reverses the effect, and a decimal overflow throws
            // OverflowException before the entity is added.
            entity.ResultingQty = increment ? previousQty + quantity : previousQty - quantity;
            entity.Increment = increment;
            entity.QtyType = qtyType;
            entity.CreatedBy = createdBy;
            entity.ReasonId = reasonId;
            entity.DocType = docType;
            entity.AverageCost = averageCost;
            entity.CatalogPrice = catalogPrice;
            // Local clock time from DateTime.Now, not UTC.
            entity.TimeStamp = DateTime.Now;
            // Added only after every column above is set. POId, ReceivingId, TransactionId,
            // TransferId, WorkOrderId and the UOM columns are not touched here and keep the values
            // the new entity started with.
            pm.AddEntity(entity);
            // Logging runs after AddEntity, so if ModelLog.Created throws, the entity stays added
            // to pm but is never returned to the caller.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// Converts the double costs and forwards everything else unchanged. The explicit
        /// double-to-decimal cast throws OverflowException for NaN, infinity or values outside
        /// decimal range, and it can round the value; for example, 0.1 becomes 0.1m.
        /// </summary>
        public static InvStoreQtyAudit Create(PersistenceManager pm, long companyCode, long invGroupId, long workstationId, long productId, long? productVendorId, long invStoreQtyId, decimal quantity, decimal previousQty, bool increment, long qtyType, long createdBy, long reasonId, string docType, double averageCost, double catalogPrice, ILoggingService logger, string loggingLevel)
        {
            return Create(pm, companyCode, invGroupId, workstationId, productId, productVendorId, invStoreQtyId, quantity, previousQty, increment, qtyType, createdBy, reasonId, docType, (decimal)averageCost, (decimal)catalogPrice, logger, loggingLevel);
        }

        /// <summary>An audit row from the values of the params, whole and UOM quantities both.</summary>
        public static InvStoreQtyAudit Create(PersistenceManager pm, InvStoreQtyAuditParams auditParams, ILoggingService logger, string loggingLevel)
        {
            // Which of the two overloads above runs depends on the declared types of AverageCost
            // and CatalogPrice in the params. Either way, the entity has already been added and
            // logged when this call returns.
            InvStoreQtyAudit entity = Create(pm, auditParams.CompanyCode, auditParams.InvGroupId, auditParams.WorkstationId, auditParams.ProductId, auditParams.ProductVendorId,
                auditParams.InvStoreQtyId, auditParams.Quantity, auditParams.PreviousQty, auditParams.Increment, auditParams.QtyType, auditParams.CreatedBy,
                auditParams.ReasonId, auditParams.DocType, auditParams.AverageCost, auditParams.CatalogPrice, logger, loggingLevel);
            // The UOM columns are filled only on this path and only after ModelLog.Created has
            // already run on the entity.
            entity.UOMInitialQty = auditParams.UOM_PreviousQty;
            entity.UOMQtyChanged = auditParams.UOM_Quantity;
            // Same rule as ResultingQty, using the same Increment flag: UOM_PreviousQty 2 and
            // UOM_Quantity 1 give 3 when incrementing and 1 otherwise.
            entity.UOMResultingQTY = auditParams.Increment ? auditParams.UOM_PreviousQty + auditParams.UOM_Quantity : auditParams.UOM_PreviousQty - auditParams.UOM_Quantity;
            return entity;
        }
    }
}
