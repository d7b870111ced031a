/*
 * Maps one work order line item row onto typed properties and provides a factory for new lines.
 * The abstract data-row class declares one static EntityColumn per stored column and routes every
 * property read and write through GetColumnValue and SetColumnValue with that column. The concrete
 * class adds the Create factory and navigation to the parent Product, TransactionDetail and
 * WorkOrder rows. A new line is built by the PersistenceManager, filled with its keys, quantity
 * and a local creation time, added to the manager and then logged. Rows themselves are constructed
 * by the persistence layer through the protected DataRowBuilder constructors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    /// <summary>
    /// Holds the column table and typed accessors. Because it is abstract, rows exist only as
    /// WorkOrderDetail instances. Every EntityColumn names typeof(WorkOrderDetail) as its owner, so
    /// the columns describe the concrete entity rather than this base class.
    /// </summary>
    public abstract class WorkOrderDetailDataRow : Entity
    {
        /// <summary>
        /// Only the Id column passes the extra true argument, and Create never assigns Id.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "Id", typeof(long), true);
        /// <summary>
        /// Each property reaches its value only through its EntityColumn, so the name string and
        /// CLR type given here decide what that property reads and writes.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// CityTaxRate, CountyTaxRate, StateTaxRate, FoodTaxRate and TobaccoTaxRate are stored
        /// separately from RecordedTaxRate and the Tax amount. Nothing here recomputes Tax or
        /// RecordedTaxRate when one of these rates changes.
        /// </summary>
        public static readonly EntityColumn CityTaxRateEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "CityTaxRate", typeof(decimal));
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "Cost", typeof(decimal));
        public static readonly EntityColumn CountyTaxRateEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "CountyTaxRate", typeof(decimal));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "CreateDate", typeof(DateTime));
        /// <summary>
        /// DiscountAmount, DiscPerc and TransDiscPortion are independent stored decimals. Setting
        /// one changes neither the others nor TotalLineItemPrice.
        /// </summary>
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn DiscountReasonEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "DiscountReason", typeof(string));
        public static readonly EntityColumn DiscPercEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "DiscPerc", typeof(decimal));
        /// <summary>
        /// The Flash-prefixed columns and IsFlashItem are stored on the line itself, next to
        /// ProductId. Nothing here copies them from the Product parent or checks them against it.
        /// </summary>
        public static readonly EntityColumn FlashBarcodeEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashBarcode", typeof(string));
        public static readonly EntityColumn FlashColorEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashColor", typeof(string));
        public static readonly EntityColumn FlashCommissionableEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashCommissionable", typeof(bool));
        public static readonly EntityColumn FlashCostEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashCost", typeof(decimal));
        public static readonly EntityColumn FlashDepartmentEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashDepartment", typeof(string));
        public static readonly EntityColumn FlashDescriptionEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashDescription", typeof(string));
        public static readonly EntityColumn FlashPriceEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashPrice", typeof(decimal));
        public static readonly EntityColumn FlashReturnableEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashReturnable", typeof(bool));
        public static readonly EntityColumn FlashSize1EntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashSize1", typeof(string));
        public static readonly EntityColumn FlashSize2EntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashSize2", typeof(string));
        public static readonly EntityColumn FlashTaxableEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashTaxable", typeof(bool));
        /// <summary>
        /// FlashVendorId is declared as long here but read as long? by its property, so that
        /// property can report a missing vendor as null. LineItemCustomerCode, TransactionDetailId
        /// and WorkOrderTechId follow the same pattern.
        /// </summary>
        public static readonly EntityColumn FlashVendorIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FlashVendorId", typeof(long));
        public static readonly EntityColumn FoodTaxRateEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "FoodTaxRate", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "LineItemCustomerCode", typeof(long));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "Notes", typeof(string));
        public static readonly EntityColumn OrigPriceEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "OrigPrice", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "ProductId", typeof(long));
        /// <summary>
        /// Quantity is an int while UOMQty is a decimal, so only UOMQty can hold a fractional
        /// amount.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "Quantity", typeof(int));
        public static readonly EntityColumn RecordedTaxRateEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "RecordedTaxRate", typeof(decimal));
        public static readonly EntityColumn StateTaxRateEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "StateTaxRate", typeof(decimal));
        public static readonly EntityColumn StatusEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "Status", typeof(string));
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "Tax", typeof(decimal));
        public static readonly EntityColumn TaxRateIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "TaxRateId", typeof(long));
        public static readonly EntityColumn TobaccoTaxRateEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "TobaccoTaxRate", typeof(decimal));
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "TotalLineItemPrice", typeof(decimal));
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn TransDiscPortionEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "TransDiscPortion", typeof(decimal));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "UOMQty", typeof(decimal));
        /// <summary>
        /// This column is also the key behind the WorkOrder navigation property below. ProductId
        /// and TransactionDetailId play the same role for their parents.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "WorkOrderId", typeof(long));
        /// <summary>
        /// The WorkOrderTech text and WorkOrderTechId are two separate columns, so writing one
        /// leaves the other unchanged.
        /// </summary>
        public static readonly EntityColumn WorkOrderTechEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "WorkOrderTech", typeof(string));
        public static readonly EntityColumn WorkOrderTechIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "WorkOrderTechId", typeof(long));

        /// <summary>
        /// The constructor is protected and takes a System.Data DataRowBuilder, so rows are built
        /// by the persistence layer rather than with new. Code that needs a fresh line goes through
        /// WorkOrderDetail.Create.
        /// </summary>
        protected WorkOrderDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each accessor is a thin typed wrapper. The getter converts the stored value with
        /// GetColumnValue&lt;T&gt;, and the setter hands the value to SetColumnValue with the
        /// matching static column. Where the property type differs from the declared column type,
        /// as with the long? properties, that generic call does the conversion.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal CityTaxRate { get { return GetColumnValue<decimal>(CityTaxRateEntityColumn); } set { SetColumnValue(CityTaxRateEntityColumn, value); } }
        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public decimal CountyTaxRate { get { return GetColumnValue<decimal>(CountyTaxRateEntityColumn); } set { SetColumnValue(CountyTaxRateEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public decimal DiscountAmount { get { return GetColumnValue<decimal>(DiscountAmountEntityColumn); } set { SetColumnValue(DiscountAmountEntityColumn, value); } }
        public string DiscountReason { get { return GetColumnValue<string>(DiscountReasonEntityColumn); } set { SetColumnValue(DiscountReasonEntityColumn, value); } }
        public decimal DiscPerc { get { return GetColumnValue<decimal>(DiscPercEntityColumn); } set { SetColumnValue(DiscPercEntityColumn, value); } }
        public string FlashBarcode { get { return GetColumnValue<string>(FlashBarcodeEntityColumn); } set { SetColumnValue(FlashBarcodeEntityColumn, value); } }
        public string FlashColor { get { return GetColumnValue<string>(FlashColorEntityColumn); } set { SetColumnValue(FlashColorEntityColumn, value); } }
        public bool FlashCommissionable { get { return GetColumnValue<bool>(FlashCommissionableEntityColumn); } set { SetColumnValue(FlashCommissionableEntityColumn, value); } }
        public decimal FlashCost { get { return GetColumnValue<decimal>(FlashCostEntityColumn); } set { SetColumnValue(FlashCostEntityColumn, value); } }
        public string FlashDepartment { get { return GetColumnValue<string>(FlashDepartmentEntityColumn); } set { SetColumnValue(FlashDepartmentEntityColumn, value); } }
        public string FlashDescription { get { return GetColumnValue<string>(FlashDescriptionEntityColumn); } set { SetColumnValue(FlashDescriptionEntityColumn, value); } }
        public decimal FlashPrice { get { return GetColumnValue<decimal>(FlashPriceEntityColumn); } set { SetColumnValue(FlashPriceEntityColumn, value); } }
        public bool FlashReturnable { get { return GetColumnValue<bool>(FlashReturnableEntityColumn); } set { SetColumnValue(FlashReturnableEntityColumn, value); } }
        public string FlashSize1 { get { return GetColumnValue<string>(FlashSize1EntityColumn); } set { SetColumnValue(FlashSize1EntityColumn, value); } }
        public string FlashSize2 { get { return GetColumnValue<string>(FlashSize2EntityColumn); } set { SetColumnValue(FlashSize2EntityColumn, value); } }
        public bool FlashTaxable { get { return GetColumnValue<bool>(FlashTaxableEntityColumn); } set { SetColumnValue(FlashTaxableEntityColumn, value); } }
        public long? FlashVendorId { get { return GetColumnValue<long?>(FlashVendorIdEntityColumn); } set { SetColumnValue(FlashVendorIdEntityColumn, value); } }
        public decimal FoodTaxRate { get { return GetColumnValue<decimal>(FoodTaxRateEntityColumn); } set { SetColumnValue(FoodTaxRateEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsFlashItem { get { return GetColumnValue<bool>(IsFlashItemEntityColumn); } set { SetColumnValue(IsFlashItemEntityColumn, value); } }
        public long? LineItemCustomerCode { get { return GetColumnValue<long?>(LineItemCustomerCodeEntityColumn); } set { SetColumnValue(LineItemCustomerCodeEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public decimal OrigPrice { get { return GetColumnValue<decimal>(OrigPriceEntityColumn); } set { SetColumnValue(OrigPriceEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public int Quantity { get { return GetColumnValue<int>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public decimal RecordedTaxRate { get { return GetColumnValue<decimal>(RecordedTaxRateEntityColumn); } set { SetColumnValue(RecordedTaxRateEntityColumn, value); } }
        public decimal StateTaxRate { get { return GetColumnValue<decimal>(StateTaxRateEntityColumn); } set { SetColumnValue(StateTaxRateEntityColumn, value); } }
        public string Status { get { return GetColumnValue<string>(StatusEntityColumn); } set { SetColumnValue(StatusEntityColumn, value); } }
        public decimal Tax { get { return GetColumnValue<decimal>(TaxEntityColumn); } set { SetColumnValue(TaxEntityColumn, value); } }
        public long TaxRateId { get { return GetColumnValue<long>(TaxRateIdEntityColumn); } set { SetColumnValue(TaxRateIdEntityColumn, value); } }
        public decimal TobaccoTaxRate { get { return GetColumnValue<decimal>(TobaccoTaxRateEntityColumn); } set { SetColumnValue(TobaccoTaxRateEntityColumn, value); } }
        public decimal TotalLineItemPrice { get { return GetColumnValue<decimal>(TotalLineItemPriceEntityColumn); } set { SetColumnValue(TotalLineItemPriceEntityColumn, value); } }
        /// <summary>
        /// TransactionDetailId is nullable, so a line can exist without a linked transaction
        /// detail. The TransactionDetail property below reads its key from this column.
        /// </summary>
        public long? TransactionDetailId { get { return GetColumnValue<long?>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
        public decimal TransDiscPortion { get { return GetColumnValue<decimal>(TransDiscPortionEntityColumn); } set { SetColumnValue(TransDiscPortionEntityColumn, value); } }
        public decimal UnitPrice { get { return GetColumnValue<decimal>(UnitPriceEntityColumn); } set { SetColumnValue(UnitPriceEntityColumn, value); } }
        public decimal UOMQty { get { return GetColumnValue<decimal>(UOMQtyEntityColumn); } set { SetColumnValue(UOMQtyEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public string WorkOrderTech { get { return GetColumnValue<string>(WorkOrderTechEntityColumn); } set { SetColumnValue(WorkOrderTechEntityColumn, value); } }
        public long? WorkOrderTechId { get { return GetColumnValue<long?>(WorkOrderTechIdEntityColumn); } set { SetColumnValue(WorkOrderTechIdEntityColumn, value); } }
    }

    /// <summary>
    /// Adds construction and parent navigation on top of the column layout.
    /// </summary>
    public class WorkOrderDetail : WorkOrderDetailDataRow
    {
        protected WorkOrderDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Builds a new line with its keys and quantity set, then adds it to pm. Example:
        /// Create(pm, 3, 10, 2, 500, 77, 4, logger, info) yields a row with TaxRateId 3,
        /// CompanyCode 10, InvGroupId 2, WorkOrderId 500, ProductId 77, Quantity 4 and CreateDate
        /// set to now. Every price, tax, discount and Flash column is left as the new entity starts
        /// it.
        /// </summary>
        public static WorkOrderDetail Create(PersistenceManager pm, long taxRateId, long companyCode, long invGroupId, long workOrderId, long productId, int quantity, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // CreateEntity only constructs the instance. The values are assigned before AddEntity,
            // so the entity enters the manager already tied to its work order and product.
            WorkOrderDetail entity = pm.CreateEntity<WorkOrderDetail>();
            entity.TaxRateId = taxRateId;
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.WorkOrderId = workOrderId;
            entity.ProductId = productId;
            entity.Quantity = quantity;
            // DateTime.Now is the local clock of the machine running this code, not UTC.
            entity.CreateDate = DateTime.Now;
            pm.AddEntity(entity);
            // Logging happens only after AddEntity, so the logged entity is the one the manager
            // holds. When exCoreInfo is null, the ?. operator passes a null logging level instead
            // of throwing.
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }

        /// <summary>
        /// Resolves the parent on each read from the current ProductId column value rather than
        /// from a stored reference. Changing ProductId therefore changes which Product this
        /// returns.
        /// </summary>
        public Product Product { get { return GetParent<Product>(ProductIdEntityColumn); } }
        /// <summary>
        /// The key for this lookup is the nullable TransactionDetailId, which is empty when the
        /// line has no linked transaction detail.
        /// </summary>
        public TransactionDetail TransactionDetail { get { return GetParent<TransactionDetail>(TransactionDetailIdEntityColumn); } }
        public WorkOrder WorkOrder { get { return GetParent<WorkOrder>(WorkOrderIdEntityColumn); } }
    }
}
