/*
 * Holds one line of a purchase order. It records which product-vendor link is ordered, the
 * quantity in plain and unit-of-measure terms, the unit cost, how much has been received so far,
 * and audit fields. The abstract base defines the static column descriptors and typed accessors.
 * The concrete class adds a factory that copies a PurchaseOrderDetailParams bundle into a new
 * entity, plus navigation to the parent ProductVendor and to the child ReceivingDetail rows.
 * Create sets the fields, stamps ModifyDate, adds the entity to the persistence manager and logs
 * it, in that order.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class PurchaseOrderDetailDataRow : Entity
    {
        /// <summary>
        /// Descriptors are static, shared by every instance, and name the concrete
        /// PurchaseOrderDetail type. Id is the only one built with the trailing true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "CreatedBy", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "Description", typeof(string));
        public static readonly EntityColumn ItemNotesEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "ItemNotes", typeof(string));
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "ModifiedBy", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// OrderQuantity is declared int, while UOMOrderQuantity and both received quantities are
        /// decimal. The plain order count therefore holds whole numbers only, and fractional
        /// amounts can appear only in the decimal columns.
        /// </summary>
        public static readonly EntityColumn OrderQuantityEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "OrderQuantity", typeof(int));
        public static readonly EntityColumn PONumberEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "PONumber", typeof(string));
        public static readonly EntityColumn ProductVendorIdEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "ProductVendorId", typeof(long));
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "PurchaseOrderId", typeof(long));
        /// <summary>
        /// Create never writes QuantityReceived or UOMQtyReceived, so a new line starts with the
        /// row's defaults for them. Nothing here derives these values from ReceivingDetails.
        /// </summary>
        public static readonly EntityColumn QuantityReceivedEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "QuantityReceived", typeof(decimal));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "SkuExtended", typeof(string));
        public static readonly EntityColumn UnitCostEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "UnitCost", typeof(decimal));
        public static readonly EntityColumn UOMOrderQuantityEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "UOMOrderQuantity", typeof(decimal));
        public static readonly EntityColumn UOMQtyReceivedEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "UOMQtyReceived", typeof(decimal));
        public static readonly EntityColumn VendorItemNumEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "VendorItemNum", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "WorkstationId", typeof(long));

        protected PurchaseOrderDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string ItemNotes { get { return GetColumnValue<string>(ItemNotesEntityColumn); } set { SetColumnValue(ItemNotesEntityColumn, value); } }
        public long? ModifiedBy { get { return GetColumnValue<long?>(ModifiedByEntityColumn); } set { SetColumnValue(ModifiedByEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public int OrderQuantity { get { return GetColumnValue<int>(OrderQuantityEntityColumn); } set { SetColumnValue(OrderQuantityEntityColumn, value); } }
        public string PONumber { get { return GetColumnValue<string>(PONumberEntityColumn); } set { SetColumnValue(PONumberEntityColumn, value); } }
        public long ProductVendorId { get { return GetColumnValue<long>(ProductVendorIdEntityColumn); } set { SetColumnValue(ProductVendorIdEntityColumn, value); } }
        public long PurchaseOrderId { get { return GetColumnValue<long>(PurchaseOrderIdEntityColumn); } set { SetColumnValue(PurchaseOrderIdEntityColumn, value); } }
        public decimal QuantityReceived { get { return GetColumnValue<decimal>(QuantityReceivedEntityColumn); } set { SetColumnValue(QuantityReceivedEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public decimal UnitCost { get { return GetColumnValue<decimal>(UnitCostEntityColumn); } set { SetColumnValue(UnitCostEntityColumn, value); } }
        public decimal UOMOrderQuantity { get { return GetColumnValue<decimal>(UOMOrderQuantityEntityColumn); } set { SetColumnValue(UOMOrderQuantityEntityColumn, value); } }
        public decimal UOMQtyReceived { get { return GetColumnValue<decimal>(UOMQtyReceivedEntityColumn); } set { SetColumnValue(UOMQtyReceivedEntityColumn, value); } }
        public string VendorItemNum { get { return GetColumnValue<string>(VendorItemNumEntityColumn); } set { SetColumnValue(VendorItemNumEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class PurchaseOrderDetail : PurchaseOrderDetailDataRow
    {
        protected PurchaseOrderDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each field is copied unchanged from detailParams, and detailParams must not be null
        /// because the first member access would throw NullReferenceException. For example, Qty 12,
        /// UomQty 1.5, Cost 4.20 and CreatedBy 7 give OrderQuantity 12, UOMOrderQuantity 1.5,
        /// UnitCost 4.20, CreatedBy 7 and ModifiedBy 7.
        /// </summary>
        public static PurchaseOrderDetail Create(PersistenceManager pm, PurchaseOrderDetailParams detailParams, ILoggingService logger, string loggingLevel)
        {
            PurchaseOrderDetail entity = pm.CreateEntity<PurchaseOrderDetail>();
            entity.CompanyCode = detailParams.CompanyCode;
            entity.PurchaseOrderId = detailParams.PurchaseOrderId;
            entity.ProductVendorId = detailParams.ProductVendorId;
            entity.WorkstationId = detailParams.WorkstationId;
            // SkuExtended, Description and VendorItemNum are copied from the params rather than
            // read from the linked ProductVendor. The line keeps the values given at creation even
            // if the vendor link changes later.
            entity.SkuExtended = detailParams.SkuExtended;
            entity.Description = detailParams.Description;
            entity.VendorItemNum = detailParams.VendorItemNum;
            entity.OrderQuantity = detailParams.Qty;
            entity.UOMOrderQuantity = detailParams.UomQty;
            entity.UnitCost = detailParams.Cost;
            entity.CreatedBy = detailParams.CreatedBy;
            // ModifiedBy also takes the creator's id, so a fresh line reads as last modified by
            // whoever created it. ModifyDate is then stamped with local DateTime.Now.
            entity.ModifiedBy = detailParams.CreatedBy;
            entity.ModifyDate = DateTime.Now;
            // AddEntity and logging run only after every field is set, so the logged entity
            // already shows its final values. PONumber and ItemNotes stay unset.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// ProductVendor follows ProductVendorId to its parent on each read. ReceivingDetails
        /// returns the ReceivingDetail rows found through their PurchaseOrderDetailId column. Both
        /// are read-only views of related rows.
        /// </summary>
        public ProductVendor ProductVendor { get { return GetParent<ProductVendor>(ProductVendorIdEntityColumn); } }
        public EntityList<ReceivingDetail> ReceivingDetails { get { return GetChildren<ReceivingDetail>(ReceivingDetail.PurchaseOrderDetailIdEntityColumn); } }
    }
}
