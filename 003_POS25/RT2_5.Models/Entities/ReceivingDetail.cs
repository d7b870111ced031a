/*
 * Maps one receiving line onto typed properties, creates new lines either from raw values or from
 * a PurchaseOrderDetail, and resolves the line's product vendor and purchase order line. The
 * purchase order overload passes its values to the raw one and then records the order line's Id.
 * The raw one fills the columns, adds the entity to the PersistenceManager and logs it.
 * Receiving.ReceivingDetails gathers its lines through the ReceivingId column.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract holder of the column objects and typed accessors; values pass through
    /// GetColumnValue and SetColumnValue without checks.
    /// </summary>
    public abstract class ReceivingDetailDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceivingDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn CommentEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Comment", typeof(string));
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Cost", typeof(decimal));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Description", typeof(string));
        /// <summary>
        /// The discount and freight spread columns, both amount and percent, are plain decimals
        /// that neither Create sets. Nothing in this type computes one from the other or from the
        /// parent receiving's totals.
        /// </summary>
        public static readonly EntityColumn DiscountSpreadAmountEntityColumn = new EntityColumn(typeof(ReceivingDetail), "DiscountSpreadAmount", typeof(decimal));
        public static readonly EntityColumn DiscountSpreadPercentEntityColumn = new EntityColumn(typeof(ReceivingDetail), "DiscountSpreadPercent", typeof(decimal));
        public static readonly EntityColumn FreightSpreadAmountEntityColumn = new EntityColumn(typeof(ReceivingDetail), "FreightSpreadAmount", typeof(decimal));
        public static readonly EntityColumn FreightSpreadPercentEntityColumn = new EntityColumn(typeof(ReceivingDetail), "FreightSpreadPercent", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "InvGroupId", typeof(long));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Notes", typeof(string));
        /// <summary>
        /// Neither Create sets PreviousOnHand or UOMPreviousOnHand, so both hold starting values
        /// until a caller fills them.
        /// </summary>
        public static readonly EntityColumn PreviousOnHandEntityColumn = new EntityColumn(typeof(ReceivingDetail), "PreviousOnHand", typeof(decimal));
        public static readonly EntityColumn ProductVendorIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "ProductVendorId", typeof(long));
        /// <summary>
        /// The column is declared as long, but the property reads and writes it as long?, so a line
        /// not tied to a purchase order line can hold null.
        /// </summary>
        public static readonly EntityColumn PurchaseOrderDetailIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "PurchaseOrderDetailId", typeof(long));
        /// <summary>
        /// Quantity is an int while UOMQuantity is a decimal, so only UOMQuantity can hold a
        /// fraction such as 2.5; the two are set independently.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Quantity", typeof(int));
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "ReceivingId", typeof(long));
        public static readonly EntityColumn UOMPreviousOnHandEntityColumn = new EntityColumn(typeof(ReceivingDetail), "UOMPreviousOnHand", typeof(decimal));
        public static readonly EntityColumn UOMQuantityEntityColumn = new EntityColumn(typeof(ReceivingDetail), "UOMQuantity", typeof(decimal));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "WorkstationId", typeof(long));

        protected ReceivingDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Comment { get { return GetColumnValue<string>(CommentEntityColumn); } set { SetColumnValue(CommentEntityColumn, value); } }
        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public decimal DiscountSpreadAmount { get { return GetColumnValue<decimal>(DiscountSpreadAmountEntityColumn); } set { SetColumnValue(DiscountSpreadAmountEntityColumn, value); } }
        public decimal DiscountSpreadPercent { get { return GetColumnValue<decimal>(DiscountSpreadPercentEntityColumn); } set { SetColumnValue(DiscountSpreadPercentEntityColumn, value); } }
        public decimal FreightSpreadAmount { get { return GetColumnValue<decimal>(FreightSpreadAmountEntityColumn); } set { SetColumnValue(FreightSpreadAmountEntityColumn, value); } }
        public decimal FreightSpreadPercent { get { return GetColumnValue<decimal>(FreightSpreadPercentEntityColumn); } set { SetColumnValue(FreightSpreadPercentEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public decimal PreviousOnHand { get { return GetColumnValue<decimal>(PreviousOnHandEntityColumn); } set { SetColumnValue(PreviousOnHandEntityColumn, value); } }
        public long ProductVendorId { get { return GetColumnValue<long>(ProductVendorIdEntityColumn); } set { SetColumnValue(ProductVendorIdEntityColumn, value); } }
        public long? PurchaseOrderDetailId { get { return GetColumnValue<long?>(PurchaseOrderDetailIdEntityColumn); } set { SetColumnValue(PurchaseOrderDetailIdEntityColumn, value); } }
        public int Quantity { get { return GetColumnValue<int>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public long ReceivingId { get { return GetColumnValue<long>(ReceivingIdEntityColumn); } set { SetColumnValue(ReceivingIdEntityColumn, value); } }
        public decimal UOMPreviousOnHand { get { return GetColumnValue<decimal>(UOMPreviousOnHandEntityColumn); } set { SetColumnValue(UOMPreviousOnHandEntityColumn, value); } }
        public decimal UOMQuantity { get { return GetColumnValue<decimal>(UOMQuantityEntityColumn); } set { SetColumnValue(UOMQuantityEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class ReceivingDetail : ReceivingDetailDataRow
    {
        protected ReceivingDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Takes productVendorId before quantity, the reverse of the purchase order overload below.
        /// pm must be non-null, and logger and loggingLevel go to ModelLog.Created unchanged.
        /// Unlike Receiving.Create, no creation time is stamped here.
        /// </summary>
        public static ReceivingDetail Create(PersistenceManager pm, long companyCode, long invGroupId, long workstationId, long receivingId, long productVendorId, int quantity, decimal uomQuantity, decimal cost, string notes, ILoggingService logger, string loggingLevel)
        {
            ReceivingDetail entity = pm.CreateEntity<ReceivingDetail>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.WorkstationId = workstationId;
            entity.ReceivingId = receivingId;
            entity.ProductVendorId = productVendorId;
            // quantity and uomQuantity are stored as given, with no conversion between them and no
            // check for zero or negative values.
            entity.Quantity = quantity;
            entity.UOMQuantity = uomQuantity;
            entity.Cost = cost;
            // notes fills Notes; the separate Comment and Description columns stay untouched.
            entity.Notes = notes;
            // Added only once every column is set, then logged, so the log record sees them.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>A receiving line for a purchase order line: its product vendor and cost, with the quantity given.</summary>
        public static ReceivingDetail Create(PersistenceManager pm, long companyCode, long invGroupId, long workstationId, long receivingId, int quantity, long productVendorId, PurchaseOrderDetail purchaseOrderDetail, string notes, ILoggingService logger, string loggingLevel)
        {
            // The arguments are put back into the raw overload's order, productVendorId then
            // quantity, with UOMQuantity fixed at 0 and Cost taken from the order line's UnitCost.
            // A null purchaseOrderDetail gives Cost 0 and, on the next line, a null
            // PurchaseOrderDetailId; an order line with a UnitCost of 3.25 gives Cost 3.25.
            // Quantity does not come from the order line.
            ReceivingDetail entity = Create(pm, companyCode, invGroupId, workstationId, receivingId, productVendorId, quantity, 0, purchaseOrderDetail?.UnitCost ?? 0, notes, logger, loggingLevel);
            // Set after the inner Create has added and logged the entity, so that log record
            // predates this link.
            entity.PurchaseOrderDetailId = purchaseOrderDetail?.Id;
            return entity;
        }

        /// <summary>
        /// Resolves the ProductVendor through ProductVendorId; the property is read-only, so
        /// changing the vendor means setting that column.
        /// </summary>
        public ProductVendor ProductVendor { get { return GetParent<ProductVendor>(ProductVendorIdEntityColumn); } }
        /// <summary>
        /// Resolves the order line through the nullable PurchaseOrderDetailId, the link that the
        /// purchase order overload of Create fills.
        /// </summary>
        public PurchaseOrderDetail PurchaseOrderDetail { get { return GetParent<PurchaseOrderDetail>(PurchaseOrderDetailIdEntityColumn); } }
    }
}
