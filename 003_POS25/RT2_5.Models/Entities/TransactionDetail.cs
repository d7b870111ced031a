/*
 * Models one line of a transaction as a wide row of price, discount, tax-rate, work-order, pickup,
 * return and flag columns. TransactionDetailDataRow declares an EntityColumn for each column and a
 * typed property that reads and writes through it. TransactionDetail adds two Create factories and
 * navigation to the owning transaction, product and return type, as well as to child commission,
 * spiff and work-order rows. The short Create sets the keys and timestamps and adds the row to the
 * PersistenceManager, while the long one calls it, copies in seven tax rates and logs. Nothing
 * here calculates totals or tax: every amount is stored as the caller sets it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract column-backed base for TransactionDetail. Each static field pairs a column name
    /// with the CLR type it is registered under, and each property forwards that field to
    /// GetColumnValue or SetColumnValue. The field's string is therefore the only place each column
    /// name appears.
    /// </summary>
    public abstract class TransactionDetailDataRow : Entity
    {
        /// <summary>
        /// Columns are registered against the concrete TransactionDetail type, not this base. Id
        /// alone carries the extra true argument, and neither Create assigns it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn AllowAllocateEntityColumn = new EntityColumn(typeof(TransactionDetail), "AllowAllocate", typeof(bool));
        /// <summary>
        /// AltTaxRate sits beside the named rates but is not among the seven the long Create copies
        /// in, so a new line keeps whatever value it starts with until a caller assigns it.
        /// </summary>
        public static readonly EntityColumn AltTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "AltTaxRate", typeof(decimal));
        /// <summary>
        /// BundleGUID is a string column, not a Guid, and is separate from the numeric BundleId.
        /// The two are stored independently, and nothing here keeps them in step.
        /// </summary>
        public static readonly EntityColumn BundleGUIDEntityColumn = new EntityColumn(typeof(TransactionDetail), "BundleGUID", typeof(string));
        public static readonly EntityColumn BundleIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "BundleId", typeof(long));
        /// <summary>
        /// CapturedDL and CapturedDOB are plain string columns with no format check in this class.
        /// </summary>
        public static readonly EntityColumn CapturedDLEntityColumn = new EntityColumn(typeof(TransactionDetail), "CapturedDL", typeof(string));
        public static readonly EntityColumn CapturedDOBEntityColumn = new EntityColumn(typeof(TransactionDetail), "CapturedDOB", typeof(string));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(TransactionDetail), "CatalogPrice", typeof(decimal));
        /// <summary>
        /// CityTaxRate is one of the seven rates the long Create copies in: State, County, City,
        /// Special, Food, Tobacco and Supplemental.
        /// </summary>
        public static readonly EntityColumn CityTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "CityTaxRate", typeof(decimal));
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(TransactionDetail), "Cost", typeof(decimal));
        public static readonly EntityColumn CountyTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "CountyTaxRate", typeof(decimal));
        public static readonly EntityColumn CouponIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "CouponId", typeof(long));
        /// <summary>
        /// CreateDate and ModifyDate are the only columns the short Create fills besides the three
        /// keys.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(TransactionDetail), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CustomerPriceBookUsedEntityColumn = new EntityColumn(typeof(TransactionDetail), "CustomerPriceBookUsed", typeof(bool));
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(TransactionDetail), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn DiscountReasonEntityColumn = new EntityColumn(typeof(TransactionDetail), "DiscountReason", typeof(string));
        public static readonly EntityColumn DiscPercEntityColumn = new EntityColumn(typeof(TransactionDetail), "DiscPerc", typeof(decimal));
        /// <summary>
        /// The Flash columns, from FlashBarcode down to FlashVendorId, hold their own barcode,
        /// description, department, sizes, price, vendor and flag values on the line. IsFlashItem
        /// is a separate flag, and nothing in this class reads it or requires these fields to be
        /// present.
        /// </summary>
        public static readonly EntityColumn FlashBarcodeEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashBarcode", typeof(string));
        public static readonly EntityColumn FlashCategoryCodeEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashCategoryCode", typeof(long));
        public static readonly EntityColumn FlashColorEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashColor", typeof(string));
        public static readonly EntityColumn FlashDepartmentEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashDepartment", typeof(string));
        public static readonly EntityColumn FlashDepartmentCodeEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashDepartmentCode", typeof(long));
        public static readonly EntityColumn FlashDescriptionEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashDescription", typeof(string));
        /// <summary>
        /// FlashIsNonCommission is only stored here. Nothing in this class checks it before
        /// TransactionCommission rows are created for the line.
        /// </summary>
        public static readonly EntityColumn FlashIsNonCommissionEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashIsNonCommission", typeof(bool));
        public static readonly EntityColumn FlashIsNonReturnableEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashIsNonReturnable", typeof(bool));
        public static readonly EntityColumn FlashIsTaxableEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashIsTaxable", typeof(bool));
        public static readonly EntityColumn FlashPriceEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashPrice", typeof(decimal));
        public static readonly EntityColumn FlashSize1EntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashSize1", typeof(string));
        public static readonly EntityColumn FlashSize2EntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashSize2", typeof(string));
        public static readonly EntityColumn FlashVendorIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "FlashVendorId", typeof(long));
        public static readonly EntityColumn FoodTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "FoodTaxRate", typeof(decimal));
        public static readonly EntityColumn InventoryMasterIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "InventoryMasterId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "InvGroupId", typeof(long));
        /// <summary>
        /// IsAllocated and AllowAllocate are independent flags. Either may be true without the
        /// other, because nothing links them here.
        /// </summary>
        public static readonly EntityColumn IsAllocatedEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsAllocated", typeof(bool));
        public static readonly EntityColumn IsArPaymentEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsArPayment", typeof(bool));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn IsGiftItemEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsGiftItem", typeof(bool));
        public static readonly EntityColumn IsLaborEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsLabor", typeof(bool));
        public static readonly EntityColumn IsPriceLevelUsedEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsPriceLevelUsed", typeof(bool));
        public static readonly EntityColumn IsReturnedEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsReturned", typeof(bool));
        public static readonly EntityColumn IsShippedEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsShipped", typeof(bool));
        public static readonly EntityColumn IsSpecialOrderEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsSpecialOrder", typeof(bool));
        /// <summary>
        /// Voiding and returning are flags on the row. Setting IsVoided or IsReturned neither
        /// removes the line nor clears its amounts.
        /// </summary>
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(TransactionDetail), "IsVoided", typeof(bool));
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(TransactionDetail), "LineItemCustomerCode", typeof(long));
        /// <summary>
        /// ManagerOverrideId is a plain long, not nullable, unlike several other id columns in this
        /// row.
        /// </summary>
        public static readonly EntityColumn ManagerOverrideIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "ManagerOverrideId", typeof(long));
        /// <summary>
        /// ManualPriceChange, VariablePriceUsed, IsPriceLevelUsed and CustomerPriceBookUsed are
        /// each separate flags. Nothing here requires that only one of them be set.
        /// </summary>
        public static readonly EntityColumn ManualPriceChangeEntityColumn = new EntityColumn(typeof(TransactionDetail), "ManualPriceChange", typeof(bool));
        /// <summary>
        /// ModifyDate is stamped only by the short Create. Later edits through the setters do not
        /// refresh it, so code that changes a line must set it itself.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(TransactionDetail), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(TransactionDetail), "Notes", typeof(string));
        public static readonly EntityColumn OnWorkOrderEntityColumn = new EntityColumn(typeof(TransactionDetail), "OnWorkOrder", typeof(bool));
        /// <summary>
        /// OrigPrice, CatalogPrice, FlashPrice and UnitPrice are four separate decimal columns, and
        /// none is derived from another here. A price change must therefore say which of them it
        /// means.
        /// </summary>
        public static readonly EntityColumn OrigPriceEntityColumn = new EntityColumn(typeof(TransactionDetail), "OrigPrice", typeof(decimal));
        /// <summary>
        /// OrigTransactionDetailId is a nullable id column, and no navigation property in this
        /// class resolves it.
        /// </summary>
        public static readonly EntityColumn OrigTransactionDetailIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "OrigTransactionDetailId", typeof(long));
        public static readonly EntityColumn PickedUpEntityColumn = new EntityColumn(typeof(TransactionDetail), "PickedUp", typeof(bool));
        public static readonly EntityColumn PickedUpChangedEntityColumn = new EntityColumn(typeof(TransactionDetail), "PickedUpChanged", typeof(bool));
        public static readonly EntityColumn PickedUpOnEntityColumn = new EntityColumn(typeof(TransactionDetail), "PickedUpOn", typeof(DateTime));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(TransactionDetail), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "ProductId", typeof(long));
        public static readonly EntityColumn PromotionIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "PromotionId", typeof(long));
        public static readonly EntityColumn PurchaseOrderDetailIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "PurchaseOrderDetailId", typeof(long));
        /// <summary>
        /// Quantity is registered as int, while UOMQty is decimal, so a fractional count can only
        /// be held in UOMQty.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(TransactionDetail), "Quantity", typeof(int));
        public static readonly EntityColumn ReceivedEntityColumn = new EntityColumn(typeof(TransactionDetail), "Received", typeof(bool));
        public static readonly EntityColumn ReceivedOnEntityColumn = new EntityColumn(typeof(TransactionDetail), "ReceivedOn", typeof(DateTime));
        /// <summary>
        /// RecordedTaxRate is set by neither Create and is not derived from the seven component
        /// rates here.
        /// </summary>
        public static readonly EntityColumn RecordedTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "RecordedTaxRate", typeof(decimal));
        public static readonly EntityColumn ReturnReasonEntityColumn = new EntityColumn(typeof(TransactionDetail), "ReturnReason", typeof(string));
        public static readonly EntityColumn ReturnTypeIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "ReturnTypeId", typeof(long));
        public static readonly EntityColumn SerialNumberEntityColumn = new EntityColumn(typeof(TransactionDetail), "SerialNumber", typeof(string));
        public static readonly EntityColumn SpecialFillReqDetailIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "SpecialFillReqDetailId", typeof(long));
        /// <summary>
        /// SpecialPOId and SpecialFillReqDetailId are plain long columns, kept apart from the
        /// IsSpecialOrder flag and not tied to it by any code here.
        /// </summary>
        public static readonly EntityColumn SpecialPOIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "SpecialPOId", typeof(long));
        public static readonly EntityColumn SpecialTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "SpecialTaxRate", typeof(decimal));
        public static readonly EntityColumn SpiffAmountEntityColumn = new EntityColumn(typeof(TransactionDetail), "SpiffAmount", typeof(decimal));
        public static readonly EntityColumn StateTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "StateTaxRate", typeof(decimal));
        public static readonly EntityColumn SupplementalTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "SupplementalTaxRate", typeof(decimal));
        /// <summary>
        /// Tax is exposed as decimal? over a decimal column, so a line can carry no tax value at
        /// all, which is distinct from zero. Code that sums Tax across lines must treat null
        /// separately.
        /// </summary>
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(TransactionDetail), "Tax", typeof(decimal));
        public static readonly EntityColumn TaxRateIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "TaxRateId", typeof(long));
        public static readonly EntityColumn TobaccoTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "TobaccoTaxRate", typeof(decimal));
        /// <summary>
        /// TotalLineItemPrice is stored, not computed. Nothing here ties it to UnitPrice, Quantity,
        /// DiscountAmount or Tax, and it is not recalculated when they change.
        /// </summary>
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(TransactionDetail), "TotalLineItemPrice", typeof(decimal));
        /// <summary>
        /// This table has its own TransactionDetailId column, distinct from Id. The navigation
        /// properties at the end qualify the same-named field with the child class, because an
        /// unqualified TransactionDetailIdEntityColumn would resolve to this column instead.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionShippingDetailIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "TransactionShippingDetailId", typeof(long));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(TransactionDetail), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(TransactionDetail), "UOMQty", typeof(decimal));
        /// <summary>
        /// UOMUsed is a flag kept apart from the UOMQty value, so setting one does not set the
        /// other.
        /// </summary>
        public static readonly EntityColumn UOMUsedEntityColumn = new EntityColumn(typeof(TransactionDetail), "UOMUsed", typeof(bool));
        public static readonly EntityColumn VariablePriceUsedEntityColumn = new EntityColumn(typeof(TransactionDetail), "VariablePriceUsed", typeof(bool));
        public static readonly EntityColumn WholesaleTaxRateEntityColumn = new EntityColumn(typeof(TransactionDetail), "WholesaleTaxRate", typeof(decimal));
        /// <summary>
        /// WorkOrderId, WorkOrderNum, WorkOrderStatus, WorkOrderTechId and the OnWorkOrder flag are
        /// each stored independently. WorkOrderNum and WorkOrderStatus are free strings, and
        /// nothing here keeps these five fields consistent.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(TransactionDetail), "WorkOrderNum", typeof(string));
        public static readonly EntityColumn WorkOrderStatusEntityColumn = new EntityColumn(typeof(TransactionDetail), "WorkOrderStatus", typeof(string));
        public static readonly EntityColumn WorkOrderTechIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "WorkOrderTechId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "WorkstationId", typeof(long));

        /// <summary>
        /// The constructor is protected and takes a DataRowBuilder, as DataRow-derived types
        /// require, so rows are made by the PersistenceManager rather than with new.
        /// </summary>
        protected TransactionDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool AllowAllocate { get { return GetColumnValue<bool>(AllowAllocateEntityColumn); } set { SetColumnValue(AllowAllocateEntityColumn, value); } }
        public decimal AltTaxRate { get { return GetColumnValue<decimal>(AltTaxRateEntityColumn); } set { SetColumnValue(AltTaxRateEntityColumn, value); } }
        public string BundleGUID { get { return GetColumnValue<string>(BundleGUIDEntityColumn); } set { SetColumnValue(BundleGUIDEntityColumn, value); } }
        /// <summary>
        /// Several columns registered as typeof(long) are exposed as long?, among them BundleId,
        /// CouponId, FlashCategoryCode, PromotionId, TaxRateId, WorkOrderId and WorkOrderTechId.
        /// Others such as ProductId and ReturnTypeId stay plain long. The property type is what
        /// callers see, so nullable ones must be checked before use.
        /// </summary>
        public long? BundleId { get { return GetColumnValue<long?>(BundleIdEntityColumn); } set { SetColumnValue(BundleIdEntityColumn, value); } }
        public string CapturedDL { get { return GetColumnValue<string>(CapturedDLEntityColumn); } set { SetColumnValue(CapturedDLEntityColumn, value); } }
        public string CapturedDOB { get { return GetColumnValue<string>(CapturedDOBEntityColumn); } set { SetColumnValue(CapturedDOBEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public decimal CityTaxRate { get { return GetColumnValue<decimal>(CityTaxRateEntityColumn); } set { SetColumnValue(CityTaxRateEntityColumn, value); } }
        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public decimal CountyTaxRate { get { return GetColumnValue<decimal>(CountyTaxRateEntityColumn); } set { SetColumnValue(CountyTaxRateEntityColumn, value); } }
        public long? CouponId { get { return GetColumnValue<long?>(CouponIdEntityColumn); } set { SetColumnValue(CouponIdEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public bool CustomerPriceBookUsed { get { return GetColumnValue<bool>(CustomerPriceBookUsedEntityColumn); } set { SetColumnValue(CustomerPriceBookUsedEntityColumn, value); } }
        public decimal DiscountAmount { get { return GetColumnValue<decimal>(DiscountAmountEntityColumn); } set { SetColumnValue(DiscountAmountEntityColumn, value); } }
        public string DiscountReason { get { return GetColumnValue<string>(DiscountReasonEntityColumn); } set { SetColumnValue(DiscountReasonEntityColumn, value); } }
        /// <summary>
        /// DiscPerc is nullable and DiscountAmount is not. The two are stored independently, and
        /// neither is derived from the other here.
        /// </summary>
        public decimal? DiscPerc { get { return GetColumnValue<decimal?>(DiscPercEntityColumn); } set { SetColumnValue(DiscPercEntityColumn, value); } }
        public string FlashBarcode { get { return GetColumnValue<string>(FlashBarcodeEntityColumn); } set { SetColumnValue(FlashBarcodeEntityColumn, value); } }
        public long? FlashCategoryCode { get { return GetColumnValue<long?>(FlashCategoryCodeEntityColumn); } set { SetColumnValue(FlashCategoryCodeEntityColumn, value); } }
        public string FlashColor { get { return GetColumnValue<string>(FlashColorEntityColumn); } set { SetColumnValue(FlashColorEntityColumn, value); } }
        public string FlashDepartment { get { return GetColumnValue<string>(FlashDepartmentEntityColumn); } set { SetColumnValue(FlashDepartmentEntityColumn, value); } }
        public long? FlashDepartmentCode { get { return GetColumnValue<long?>(FlashDepartmentCodeEntityColumn); } set { SetColumnValue(FlashDepartmentCodeEntityColumn, value); } }
        public string FlashDescription { get { return GetColumnValue<string>(FlashDescriptionEntityColumn); } set { SetColumnValue(FlashDescriptionEntityColumn, value); } }
        public bool FlashIsNonCommission { get { return GetColumnValue<bool>(FlashIsNonCommissionEntityColumn); } set { SetColumnValue(FlashIsNonCommissionEntityColumn, value); } }
        public bool FlashIsNonReturnable { get { return GetColumnValue<bool>(FlashIsNonReturnableEntityColumn); } set { SetColumnValue(FlashIsNonReturnableEntityColumn, value); } }
        public bool FlashIsTaxable { get { return GetColumnValue<bool>(FlashIsTaxableEntityColumn); } set { SetColumnValue(FlashIsTaxableEntityColumn, value); } }
        public decimal FlashPrice { get { return GetColumnValue<decimal>(FlashPriceEntityColumn); } set { SetColumnValue(FlashPriceEntityColumn, value); } }
        public string FlashSize1 { get { return GetColumnValue<string>(FlashSize1EntityColumn); } set { SetColumnValue(FlashSize1EntityColumn, value); } }
        public string FlashSize2 { get { return GetColumnValue<string>(FlashSize2EntityColumn); } set { SetColumnValue(FlashSize2EntityColumn, value); } }
        public long? FlashVendorId { get { return GetColumnValue<long?>(FlashVendorIdEntityColumn); } set { SetColumnValue(FlashVendorIdEntityColumn, value); } }
        public decimal FoodTaxRate { get { return GetColumnValue<decimal>(FoodTaxRateEntityColumn); } set { SetColumnValue(FoodTaxRateEntityColumn, value); } }
        public long InventoryMasterId { get { return GetColumnValue<long>(InventoryMasterIdEntityColumn); } set { SetColumnValue(InventoryMasterIdEntityColumn, value); } }
        /// <summary>
        /// InvGroupId is one of the three values the short Create requires, together with
        /// CompanyCode and TransactionId.
        /// </summary>
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsAllocated { get { return GetColumnValue<bool>(IsAllocatedEntityColumn); } set { SetColumnValue(IsAllocatedEntityColumn, value); } }
        public bool IsArPayment { get { return GetColumnValue<bool>(IsArPaymentEntityColumn); } set { SetColumnValue(IsArPaymentEntityColumn, value); } }
        public bool IsFlashItem { get { return GetColumnValue<bool>(IsFlashItemEntityColumn); } set { SetColumnValue(IsFlashItemEntityColumn, value); } }
        public bool IsGiftItem { get { return GetColumnValue<bool>(IsGiftItemEntityColumn); } set { SetColumnValue(IsGiftItemEntityColumn, value); } }
        public bool IsLabor { get { return GetColumnValue<bool>(IsLaborEntityColumn); } set { SetColumnValue(IsLaborEntityColumn, value); } }
        public bool IsPriceLevelUsed { get { return GetColumnValue<bool>(IsPriceLevelUsedEntityColumn); } set { SetColumnValue(IsPriceLevelUsedEntityColumn, value); } }
        public bool IsReturned { get { return GetColumnValue<bool>(IsReturnedEntityColumn); } set { SetColumnValue(IsReturnedEntityColumn, value); } }
        public bool IsShipped { get { return GetColumnValue<bool>(IsShippedEntityColumn); } set { SetColumnValue(IsShippedEntityColumn, value); } }
        public bool IsSpecialOrder { get { return GetColumnValue<bool>(IsSpecialOrderEntityColumn); } set { SetColumnValue(IsSpecialOrderEntityColumn, value); } }
        public bool IsVoided { get { return GetColumnValue<bool>(IsVoidedEntityColumn); } set { SetColumnValue(IsVoidedEntityColumn, value); } }
        public long? LineItemCustomerCode { get { return GetColumnValue<long?>(LineItemCustomerCodeEntityColumn); } set { SetColumnValue(LineItemCustomerCodeEntityColumn, value); } }
        public long ManagerOverrideId { get { return GetColumnValue<long>(ManagerOverrideIdEntityColumn); } set { SetColumnValue(ManagerOverrideIdEntityColumn, value); } }
        public bool ManualPriceChange { get { return GetColumnValue<bool>(ManualPriceChangeEntityColumn); } set { SetColumnValue(ManualPriceChangeEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public bool OnWorkOrder { get { return GetColumnValue<bool>(OnWorkOrderEntityColumn); } set { SetColumnValue(OnWorkOrderEntityColumn, value); } }
        public decimal OrigPrice { get { return GetColumnValue<decimal>(OrigPriceEntityColumn); } set { SetColumnValue(OrigPriceEntityColumn, value); } }
        public long? OrigTransactionDetailId { get { return GetColumnValue<long?>(OrigTransactionDetailIdEntityColumn); } set { SetColumnValue(OrigTransactionDetailIdEntityColumn, value); } }
        /// <summary>
        /// PickedUp is bool?, so it has three states. PickedUpOn is DateTime? and PickedUpChanged
        /// is a plain bool, and setting PickedUp does not touch the other two.
        /// </summary>
        public bool? PickedUp { get { return GetColumnValue<bool?>(PickedUpEntityColumn); } set { SetColumnValue(PickedUpEntityColumn, value); } }
        public bool PickedUpChanged { get { return GetColumnValue<bool>(PickedUpChangedEntityColumn); } set { SetColumnValue(PickedUpChangedEntityColumn, value); } }
        public DateTime? PickedUpOn { get { return GetColumnValue<DateTime?>(PickedUpOnEntityColumn); } set { SetColumnValue(PickedUpOnEntityColumn, value); } }
        public string PrimaryVendor { get { return GetColumnValue<string>(PrimaryVendorEntityColumn); } set { SetColumnValue(PrimaryVendorEntityColumn, value); } }
        /// <summary>
        /// ProductId is the column the Product navigation property resolves through.
        /// </summary>
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long? PromotionId { get { return GetColumnValue<long?>(PromotionIdEntityColumn); } set { SetColumnValue(PromotionIdEntityColumn, value); } }
        public int Quantity { get { return GetColumnValue<int>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public bool Received { get { return GetColumnValue<bool>(ReceivedEntityColumn); } set { SetColumnValue(ReceivedEntityColumn, value); } }
        /// <summary>
        /// Unlike PickedUpOn, ReceivedOn is a non-nullable DateTime. The Received flag has its own
        /// column, and nothing here sets the two together.
        /// </summary>
        public DateTime ReceivedOn { get { return GetColumnValue<DateTime>(ReceivedOnEntityColumn); } set { SetColumnValue(ReceivedOnEntityColumn, value); } }
        public decimal RecordedTaxRate { get { return GetColumnValue<decimal>(RecordedTaxRateEntityColumn); } set { SetColumnValue(RecordedTaxRateEntityColumn, value); } }
        public string ReturnReason { get { return GetColumnValue<string>(ReturnReasonEntityColumn); } set { SetColumnValue(ReturnReasonEntityColumn, value); } }
        /// <summary>
        /// ReturnTypeId is the column the ReturnType navigation property resolves through.
        /// </summary>
        public long ReturnTypeId { get { return GetColumnValue<long>(ReturnTypeIdEntityColumn); } set { SetColumnValue(ReturnTypeIdEntityColumn, value); } }
        public string SerialNumber { get { return GetColumnValue<string>(SerialNumberEntityColumn); } set { SetColumnValue(SerialNumberEntityColumn, value); } }
        public long SpecialFillReqDetailId { get { return GetColumnValue<long>(SpecialFillReqDetailIdEntityColumn); } set { SetColumnValue(SpecialFillReqDetailIdEntityColumn, value); } }
        public long SpecialPOId { get { return GetColumnValue<long>(SpecialPOIdEntityColumn); } set { SetColumnValue(SpecialPOIdEntityColumn, value); } }
        public decimal SpecialTaxRate { get { return GetColumnValue<decimal>(SpecialTaxRateEntityColumn); } set { SetColumnValue(SpecialTaxRateEntityColumn, value); } }
        public decimal SpiffAmount { get { return GetColumnValue<decimal>(SpiffAmountEntityColumn); } set { SetColumnValue(SpiffAmountEntityColumn, value); } }
        public decimal StateTaxRate { get { return GetColumnValue<decimal>(StateTaxRateEntityColumn); } set { SetColumnValue(StateTaxRateEntityColumn, value); } }
        public decimal SupplementalTaxRate { get { return GetColumnValue<decimal>(SupplementalTaxRateEntityColumn); } set { SetColumnValue(SupplementalTaxRateEntityColumn, value); } }
        public decimal? Tax { get { return GetColumnValue<decimal?>(TaxEntityColumn); } set { SetColumnValue(TaxEntityColumn, value); } }
        public long? TaxRateId { get { return GetColumnValue<long?>(TaxRateIdEntityColumn); } set { SetColumnValue(TaxRateIdEntityColumn, value); } }
        public decimal TobaccoTaxRate { get { return GetColumnValue<decimal>(TobaccoTaxRateEntityColumn); } set { SetColumnValue(TobaccoTaxRateEntityColumn, value); } }
        public decimal TotalLineItemPrice { get { return GetColumnValue<decimal>(TotalLineItemPriceEntityColumn); } set { SetColumnValue(TotalLineItemPriceEntityColumn, value); } }
        public long TransactionDetailId { get { return GetColumnValue<long>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long TransactionShippingDetailId { get { return GetColumnValue<long>(TransactionShippingDetailIdEntityColumn); } set { SetColumnValue(TransactionShippingDetailIdEntityColumn, value); } }
        public decimal UnitPrice { get { return GetColumnValue<decimal>(UnitPriceEntityColumn); } set { SetColumnValue(UnitPriceEntityColumn, value); } }
        /// <summary>
        /// UOMQty is the decimal quantity column, separate from the int Quantity. Neither is
        /// derived from the other here.
        /// </summary>
        public decimal UOMQty { get { return GetColumnValue<decimal>(UOMQtyEntityColumn); } set { SetColumnValue(UOMQtyEntityColumn, value); } }
        public bool UOMUsed { get { return GetColumnValue<bool>(UOMUsedEntityColumn); } set { SetColumnValue(UOMUsedEntityColumn, value); } }
        public bool VariablePriceUsed { get { return GetColumnValue<bool>(VariablePriceUsedEntityColumn); } set { SetColumnValue(VariablePriceUsedEntityColumn, value); } }
        public decimal WholesaleTaxRate { get { return GetColumnValue<decimal>(WholesaleTaxRateEntityColumn); } set { SetColumnValue(WholesaleTaxRateEntityColumn, value); } }
        public long? WorkOrderId { get { return GetColumnValue<long?>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public string WorkOrderNum { get { return GetColumnValue<string>(WorkOrderNumEntityColumn); } set { SetColumnValue(WorkOrderNumEntityColumn, value); } }
        public string WorkOrderStatus { get { return GetColumnValue<string>(WorkOrderStatusEntityColumn); } set { SetColumnValue(WorkOrderStatusEntityColumn, value); } }
        public long? WorkOrderTechId { get { return GetColumnValue<long?>(WorkOrderTechIdEntityColumn); } set { SetColumnValue(WorkOrderTechIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class TransactionDetail : TransactionDetailDataRow
    {
        protected TransactionDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Creates the row through the manager and sets the three required keys and both
        /// timestamps. It then calls AddEntity, so the row enters the manager already carrying
        /// them. Every other column, including prices, quantity and tax rates, is left for the
        /// caller, and this overload writes no log entry.
        /// </summary>
        public static TransactionDetail Create(PersistenceManager pm, long companyCode, long invGroupId, long transactionId)
        {
            TransactionDetail entity = pm.CreateEntity<TransactionDetail>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.TransactionId = transactionId;
            // DateTime.Now is read twice on the local clock. If it ticks between the two reads,
            // ModifyDate comes out slightly later than CreateDate.
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            // AddEntity comes after the fields are set, so the manager never holds this row
            // without its company, group and transaction keys.
            pm.AddEntity(entity);
            return entity;
        }

        /// <summary>A line of the transaction carrying the tax rates in force where it is sold.</summary>
        public static TransactionDetail Create(PersistenceManager pm, long companyCode, long invGroupId, long transactionId, decimal stateTaxRate, decimal countyTaxRate, decimal cityTaxRate, decimal specialTaxRate, decimal foodTaxRate, decimal tobaccoTaxRate, decimal supplementalTaxRate, ILoggingService logger, string loggingLevel)
        {
            // Reusing the short Create means the row has already been added to the manager before
            // the rates below are assigned.
            TransactionDetail entity = Create(pm, companyCode, invGroupId, transactionId);
            // Rates are copied as given, with no check of range or sum. For example, 0.06, 0.01
            // and 0.005 for state, county and city are stored as three separate values, and
            // nothing here adds them into RecordedTaxRate or computes Tax from them.
            entity.StateTaxRate = stateTaxRate;
            entity.CountyTaxRate = countyTaxRate;
            entity.CityTaxRate = cityTaxRate;
            entity.SpecialTaxRate = specialTaxRate;
            entity.FoodTaxRate = foodTaxRate;
            entity.TobaccoTaxRate = tobaccoTaxRate;
            entity.SupplementalTaxRate = supplementalTaxRate;
            // Logging runs only after all seven rates are set, so the entity passed to
            // ModelLog.Created already carries them.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// The navigation properties call GetParent or GetChildren on every access instead of
        /// holding a reference, so they follow the current column values. Transaction resolves
        /// through TransactionId.
        /// </summary>
        public Transaction Transaction { get { return GetParent<Transaction>(TransactionIdEntityColumn); } }
        /// <summary>
        /// Product resolves through ProductId, a plain long column.
        /// </summary>
        public Product Product { get { return GetParent<Product>(ProductIdEntityColumn); } }
        /// <summary>
        /// ReturnType resolves through ReturnTypeId, also a plain long column.
        /// </summary>
        public ReturnType ReturnType { get { return GetParent<ReturnType>(ReturnTypeIdEntityColumn); } }
        /// <summary>
        /// Lists the commission rows whose own TransactionDetailId column points at this line, such
        /// as those made by TransactionCommission.Create. The list is fetched again each time the
        /// property is read.
        /// </summary>
        public EntityList<TransactionCommission> TransactionCommissions { get { return GetChildren<TransactionCommission>(TransactionCommission.TransactionDetailIdEntityColumn); } }
        /// <summary>
        /// TransactionDetailSpiffs are linked the same way, through the child's TransactionDetailId
        /// column. They are kept apart from the SpiffAmount column on this row, and nothing here
        /// sums them into it.
        /// </summary>
        public EntityList<TransactionDetailSpiff> TransactionDetailSpiffs { get { return GetChildren<TransactionDetailSpiff>(TransactionDetailSpiff.TransactionDetailIdEntityColumn); } }
        /// <summary>
        /// WorkOrderDetails are linked through the child's TransactionDetailId column, not through
        /// this row's WorkOrderId.
        /// </summary>
        public EntityList<WorkOrderDetail> WorkOrderDetails { get { return GetChildren<WorkOrderDetail>(WorkOrderDetail.TransactionDetailIdEntityColumn); } }
    }
}
