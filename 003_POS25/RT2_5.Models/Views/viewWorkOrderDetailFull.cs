/*
 * Maps one row of the viewWorkOrderDetailFull view onto a typed IdeaBlade entity. Each row is a
 * work-order line that carries its product, pricing, vendor, category, technician and customer
 * fields side by side. The abstract data-row class declares one static EntityColumn per column and
 * one property per column. Each getter and setter goes through the inherited GetColumnValue and
 * SetColumnValue, keyed by that property's descriptor. The concrete class adds nothing of its own,
 * but it is the type every descriptor names, so it is the type the framework builds, always
 * through a DataRowBuilder since both constructors are protected.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Holds every column descriptor and typed accessor. It is abstract, so the only type that can
    /// be instantiated is viewWorkOrderDetailFull below, which each descriptor names as its owning
    /// entity. Any custom behaviour therefore belongs in the subclass, not in this class.
    /// </summary>
    public abstract class viewWorkOrderDetailFullDataRow : Entity
    {
        /// <summary>
        /// Each descriptor pairs the owning entity type, the column name string and the declared
        /// column type. The string is what ties the descriptor to the row's column, so renaming a
        /// property leaves the mapping intact, but editing this string retargets or breaks it.
        /// These static readonly fields are created once, in declaration order, when the type is
        /// first used.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Id", typeof(long));
        /// <summary>
        /// The descriptor declares bool, but the AllowOn properties below read and write bool?, so
        /// those accessors can report a missing value while the plain bool flags cannot. The same
        /// split applies to CategoryCode, DepartmentCode, DiscPerc, LastCost, LineItemCustomerCode,
        /// SubCategoryCode, TransactionDetailId and the two variable price bounds.
        /// </summary>
        public static readonly EntityColumn AllowOnNormPoEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "AllowOnNormPo", typeof(bool));
        public static readonly EntityColumn AllowOnSalesEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "AllowOnSales", typeof(bool));
        public static readonly EntityColumn AllowOnSalesOrderEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "AllowOnSalesOrder", typeof(bool));
        public static readonly EntityColumn AllowOnSalesPoEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "AllowOnSalesPo", typeof(bool));
        public static readonly EntityColumn AllowOnServiceOrderEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "AllowOnServiceOrder", typeof(bool));
        public static readonly EntityColumn AllowOnTransferEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "AllowOnTransfer", typeof(bool));
        /// <summary>
        /// Brand name and BrandId arrive as separate columns, and nothing here keeps them in step,
        /// so setting one leaves the other unchanged. The same holds for the category, department,
        /// subcategory and primary vendor name and code pairs.
        /// </summary>
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Brand", typeof(string));
        public static readonly EntityColumn BrandIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "BrandId", typeof(long));
        /// <summary>
        /// Several price columns (CatalogPrice, Cost, LastCost, Msrp, OrigPrice, UnitPrice,
        /// FlashPrice) are exposed independently, and this class derives none of them from another.
        /// </summary>
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "CategoryCode", typeof(long));
        public static readonly EntityColumn CategoryNameEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "CategoryName", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Color", typeof(string));
        /// <summary>
        /// Cost is a non-nullable decimal, while LastCost further down is nullable, so only
        /// LastCost can report that no value is present.
        /// </summary>
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Cost", typeof(decimal));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "CustomerCode", typeof(long));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "DepartmentCode", typeof(long));
        public static readonly EntityColumn DepartmentNameEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "DepartmentName", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Description4", typeof(string));
        /// <summary>
        /// DiscountAmount and DiscPerc are stored, not computed. For example, setting DiscPerc to
        /// 10 on a line with UnitPrice 50.00 leaves DiscountAmount at whatever it held, not 5.00.
        /// Any caller that changes one must update the other itself.
        /// </summary>
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn DiscPercEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "DiscPerc", typeof(decimal));
        /// <summary>
        /// EnableSN and EnforceSN are two independent flags, and this class does not stop EnforceSN
        /// being true while EnableSN is false.
        /// </summary>
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "EnforceSN", typeof(bool));
        /// <summary>
        /// The Flash columns form a second set of product fields (barcode, color, department,
        /// description, the three flags, price, the two sizes and a vendor id) alongside the
        /// regular ones. This class exposes both sets as stored and never picks between them,
        /// whatever IsFlashItem holds.
        /// </summary>
        public static readonly EntityColumn FlashBarcodeEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashBarcode", typeof(string));
        public static readonly EntityColumn FlashColorEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashColor", typeof(string));
        public static readonly EntityColumn FlashDepartmentEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashDepartment", typeof(string));
        public static readonly EntityColumn FlashDescriptionEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashDescription", typeof(string));
        public static readonly EntityColumn FlashIsNonCommissionEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashIsNonCommission", typeof(bool));
        public static readonly EntityColumn FlashIsNonReturnableEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashIsNonReturnable", typeof(bool));
        public static readonly EntityColumn FlashIsTaxableEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashIsTaxable", typeof(bool));
        public static readonly EntityColumn FlashPriceEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashPrice", typeof(decimal));
        public static readonly EntityColumn FlashSize1EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashSize1", typeof(string));
        public static readonly EntityColumn FlashSize2EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashSize2", typeof(string));
        public static readonly EntityColumn FlashVendorIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "FlashVendorId", typeof(long));
        /// <summary>
        /// IsAgeRestricted and the int MinAgeRestriction are separate columns, and no rule here
        /// ties a nonzero age to the flag being true.
        /// </summary>
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn IsCaseProductEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "IsCaseProduct", typeof(bool));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn IsFoodEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "IsFood", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsTobaccoEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "IsTobacco", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "IsUOM", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "IsVariablePrice", typeof(bool));
        /// <summary>
        /// The only nullable cost column. Its descriptor still declares decimal, and the property's
        /// decimal? type is what lets null through.
        /// </summary>
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "LastCost", typeof(decimal));
        /// <summary>
        /// LineItemCustomerCode and LineItemCustomerFullName sit beside the non-nullable
        /// CustomerCode, so a line can carry a customer value distinct from the one in
        /// CustomerCode.
        /// </summary>
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "LineItemCustomerCode", typeof(long));
        public static readonly EntityColumn LineItemCustomerFullNameEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "LineItemCustomerFullName", typeof(string));
        /// <summary>
        /// Margin is read as stored. Changing Cost or UnitPrice through the setters below does not
        /// recompute it.
        /// </summary>
        public static readonly EntityColumn MarginEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Margin", typeof(decimal));
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Msrp", typeof(decimal));
        public static readonly EntityColumn NonCommissionEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "NonCommission", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "NonReturnable", typeof(bool));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Notes", typeof(string));
        public static readonly EntityColumn OrigPriceEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "OrigPrice", typeof(decimal));
        /// <summary>
        /// PrimaryImage and PrimaryImageUrl are two separate string columns, and neither accessor
        /// builds one from the other.
        /// </summary>
        public static readonly EntityColumn PrimaryImageEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "PrimaryImage", typeof(string));
        public static readonly EntityColumn PrimaryImageUrlEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "PrimaryImageUrl", typeof(string));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "PrimaryVendorId", typeof(long));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "PrimaryVendorItemNum", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "ProductId", typeof(long));
        public static readonly EntityColumn ProductNotesEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "ProductNotes", typeof(string));
        public static readonly EntityColumn ProductStatusIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "ProductStatusId", typeof(long));
        /// <summary>
        /// Quantity is a decimal, so fractional amounts pass through. UOMQty and IsUOM are further,
        /// independent columns.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Quantity", typeof(decimal));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Size1", typeof(string));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Size2", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Size2Description", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "SkuExtended", typeof(string));
        public static readonly EntityColumn StatusEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Status", typeof(string));
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "SubCategoryCode", typeof(long));
        public static readonly EntityColumn SubCategoryNameEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "SubCategoryName", typeof(string));
        public static readonly EntityColumn SupplementalTaxRequiredEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "SupplementalTaxRequired", typeof(bool));
        public static readonly EntityColumn TechnicianEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Technician", typeof(string));
        /// <summary>
        /// Declared long here, but the property below reads it as long?. viewWorkOrderDetailsLite
        /// maps a column of the same name with a non-nullable property, so values moved between the
        /// two types must handle null.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "TransactionDetailId", typeof(long));
        /// <summary>
        /// Eight free-form string columns, Udf1 to Udf8, are mapped one to one with no parsing or
        /// length check in this class.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "Udf8", typeof(string));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "UOMQty", typeof(decimal));
        /// <summary>
        /// VariableMaxPrice and VariableMinPrice are nullable bounds. Nothing here checks that the
        /// minimum does not exceed the maximum, or that UnitPrice falls between them.
        /// </summary>
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "VariableMaxPrice", typeof(decimal));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "VariableMinPrice", typeof(decimal));
        /// <summary>
        /// WorkOrderId and WorkOrderTechId are non-nullable longs, so each accessor always yields a
        /// number.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkOrderTechIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailFull), "WorkOrderTechId", typeof(long));

        /// <summary>
        /// Protected, so only derived types and the framework can create instances, always from a
        /// DataRowBuilder that the base Entity constructor consumes.
        /// </summary>
        protected viewWorkOrderDetailFullDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every property below has this shape. The getter asks the base entity for its
        /// descriptor's column value as the property's type, and the setter passes the value to the
        /// base with no validation, rounding or range check. The generic argument, not the
        /// descriptor's declared type, decides whether the accessor can carry null.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// The six AllowOn flags are bool?, so a caller testing them must treat null separately
        /// from false. For example, "if (row.AllowOnSales == true)" skips both null and false.
        /// </summary>
        public bool? AllowOnNormPo { get { return GetColumnValue<bool?>(AllowOnNormPoEntityColumn); } set { SetColumnValue(AllowOnNormPoEntityColumn, value); } }
        public bool? AllowOnSales { get { return GetColumnValue<bool?>(AllowOnSalesEntityColumn); } set { SetColumnValue(AllowOnSalesEntityColumn, value); } }
        public bool? AllowOnSalesOrder { get { return GetColumnValue<bool?>(AllowOnSalesOrderEntityColumn); } set { SetColumnValue(AllowOnSalesOrderEntityColumn, value); } }
        public bool? AllowOnSalesPo { get { return GetColumnValue<bool?>(AllowOnSalesPoEntityColumn); } set { SetColumnValue(AllowOnSalesPoEntityColumn, value); } }
        public bool? AllowOnServiceOrder { get { return GetColumnValue<bool?>(AllowOnServiceOrderEntityColumn); } set { SetColumnValue(AllowOnServiceOrderEntityColumn, value); } }
        public bool? AllowOnTransfer { get { return GetColumnValue<bool?>(AllowOnTransferEntityColumn); } set { SetColumnValue(AllowOnTransferEntityColumn, value); } }
        public string Brand { get { return GetColumnValue<string>(BrandEntityColumn); } set { SetColumnValue(BrandEntityColumn, value); } }
        public long BrandId { get { return GetColumnValue<long>(BrandIdEntityColumn); } set { SetColumnValue(BrandIdEntityColumn, value); } }
        /// <summary>
        /// CatalogPrice is non-nullable, so this accessor has no way to report an absent catalog
        /// price.
        /// </summary>
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        /// <summary>
        /// CategoryCode, DepartmentCode and SubCategoryCode are long?, while BrandId and
        /// PrimaryVendorId are plain long. Only the first group can report that no code is present.
        /// </summary>
        public long? CategoryCode { get { return GetColumnValue<long?>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public string CategoryName { get { return GetColumnValue<string>(CategoryNameEntityColumn); } set { SetColumnValue(CategoryNameEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        /// <summary>
        /// CustomerCode is non-nullable, while LineItemCustomerCode further down is long?. Code
        /// that reads both must expect only the latter to be null.
        /// </summary>
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public string DepartmentName { get { return GetColumnValue<string>(DepartmentNameEntityColumn); } set { SetColumnValue(DepartmentNameEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        public decimal DiscountAmount { get { return GetColumnValue<decimal>(DiscountAmountEntityColumn); } set { SetColumnValue(DiscountAmountEntityColumn, value); } }
        /// <summary>
        /// DiscPerc is nullable while DiscountAmount above is not, so a line can hold an amount
        /// with no percentage.
        /// </summary>
        public decimal? DiscPerc { get { return GetColumnValue<decimal?>(DiscPercEntityColumn); } set { SetColumnValue(DiscPercEntityColumn, value); } }
        public bool EnableSN { get { return GetColumnValue<bool>(EnableSNEntityColumn); } set { SetColumnValue(EnableSNEntityColumn, value); } }
        public bool EnforceSN { get { return GetColumnValue<bool>(EnforceSNEntityColumn); } set { SetColumnValue(EnforceSNEntityColumn, value); } }
        public string FlashBarcode { get { return GetColumnValue<string>(FlashBarcodeEntityColumn); } set { SetColumnValue(FlashBarcodeEntityColumn, value); } }
        public string FlashColor { get { return GetColumnValue<string>(FlashColorEntityColumn); } set { SetColumnValue(FlashColorEntityColumn, value); } }
        public string FlashDepartment { get { return GetColumnValue<string>(FlashDepartmentEntityColumn); } set { SetColumnValue(FlashDepartmentEntityColumn, value); } }
        public string FlashDescription { get { return GetColumnValue<string>(FlashDescriptionEntityColumn); } set { SetColumnValue(FlashDescriptionEntityColumn, value); } }
        public bool FlashIsNonCommission { get { return GetColumnValue<bool>(FlashIsNonCommissionEntityColumn); } set { SetColumnValue(FlashIsNonCommissionEntityColumn, value); } }
        public bool FlashIsNonReturnable { get { return GetColumnValue<bool>(FlashIsNonReturnableEntityColumn); } set { SetColumnValue(FlashIsNonReturnableEntityColumn, value); } }
        public bool FlashIsTaxable { get { return GetColumnValue<bool>(FlashIsTaxableEntityColumn); } set { SetColumnValue(FlashIsTaxableEntityColumn, value); } }
        /// <summary>
        /// FlashPrice is written and read independently of UnitPrice, so setting one never changes
        /// the other.
        /// </summary>
        public decimal FlashPrice { get { return GetColumnValue<decimal>(FlashPriceEntityColumn); } set { SetColumnValue(FlashPriceEntityColumn, value); } }
        public string FlashSize1 { get { return GetColumnValue<string>(FlashSize1EntityColumn); } set { SetColumnValue(FlashSize1EntityColumn, value); } }
        public string FlashSize2 { get { return GetColumnValue<string>(FlashSize2EntityColumn); } set { SetColumnValue(FlashSize2EntityColumn, value); } }
        public long FlashVendorId { get { return GetColumnValue<long>(FlashVendorIdEntityColumn); } set { SetColumnValue(FlashVendorIdEntityColumn, value); } }
        public bool IsAgeRestricted { get { return GetColumnValue<bool>(IsAgeRestrictedEntityColumn); } set { SetColumnValue(IsAgeRestrictedEntityColumn, value); } }
        public bool IsCaseProduct { get { return GetColumnValue<bool>(IsCaseProductEntityColumn); } set { SetColumnValue(IsCaseProductEntityColumn, value); } }
        /// <summary>
        /// IsFlashItem is only stored here. The Flash fields keep their values whether it is true
        /// or false.
        /// </summary>
        public bool IsFlashItem { get { return GetColumnValue<bool>(IsFlashItemEntityColumn); } set { SetColumnValue(IsFlashItemEntityColumn, value); } }
        public bool IsFood { get { return GetColumnValue<bool>(IsFoodEntityColumn); } set { SetColumnValue(IsFoodEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public bool IsTobacco { get { return GetColumnValue<bool>(IsTobaccoEntityColumn); } set { SetColumnValue(IsTobaccoEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        public decimal? LastCost { get { return GetColumnValue<decimal?>(LastCostEntityColumn); } set { SetColumnValue(LastCostEntityColumn, value); } }
        public long? LineItemCustomerCode { get { return GetColumnValue<long?>(LineItemCustomerCodeEntityColumn); } set { SetColumnValue(LineItemCustomerCodeEntityColumn, value); } }
        public string LineItemCustomerFullName { get { return GetColumnValue<string>(LineItemCustomerFullNameEntityColumn); } set { SetColumnValue(LineItemCustomerFullNameEntityColumn, value); } }
        public decimal Margin { get { return GetColumnValue<decimal>(MarginEntityColumn); } set { SetColumnValue(MarginEntityColumn, value); } }
        /// <summary>
        /// MinAgeRestriction is an int, while the other numeric columns use long or decimal.
        /// </summary>
        public int MinAgeRestriction { get { return GetColumnValue<int>(MinAgeRestrictionEntityColumn); } set { SetColumnValue(MinAgeRestrictionEntityColumn, value); } }
        public decimal Msrp { get { return GetColumnValue<decimal>(MsrpEntityColumn); } set { SetColumnValue(MsrpEntityColumn, value); } }
        public bool NonCommission { get { return GetColumnValue<bool>(NonCommissionEntityColumn); } set { SetColumnValue(NonCommissionEntityColumn, value); } }
        public bool NonReturnable { get { return GetColumnValue<bool>(NonReturnableEntityColumn); } set { SetColumnValue(NonReturnableEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        /// <summary>
        /// OrigPrice, UnitPrice, Msrp and CatalogPrice stay separate. Lowering UnitPrice, for
        /// instance from 20.00 to 15.00, leaves OrigPrice at 20.00 unless it is set as well.
        /// </summary>
        public decimal OrigPrice { get { return GetColumnValue<decimal>(OrigPriceEntityColumn); } set { SetColumnValue(OrigPriceEntityColumn, value); } }
        public string PrimaryImage { get { return GetColumnValue<string>(PrimaryImageEntityColumn); } set { SetColumnValue(PrimaryImageEntityColumn, value); } }
        public string PrimaryImageUrl { get { return GetColumnValue<string>(PrimaryImageUrlEntityColumn); } set { SetColumnValue(PrimaryImageUrlEntityColumn, value); } }
        public string PrimaryVendor { get { return GetColumnValue<string>(PrimaryVendorEntityColumn); } set { SetColumnValue(PrimaryVendorEntityColumn, value); } }
        public long PrimaryVendorId { get { return GetColumnValue<long>(PrimaryVendorIdEntityColumn); } set { SetColumnValue(PrimaryVendorIdEntityColumn, value); } }
        public string PrimaryVendorItemNum { get { return GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); } set { SetColumnValue(PrimaryVendorItemNumEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string ProductNotes { get { return GetColumnValue<string>(ProductNotesEntityColumn); } set { SetColumnValue(ProductNotesEntityColumn, value); } }
        /// <summary>
        /// ProductStatusId is a long key, while Status further down is a string. They are separate
        /// columns, and neither setter updates the other.
        /// </summary>
        public long ProductStatusId { get { return GetColumnValue<long>(ProductStatusIdEntityColumn); } set { SetColumnValue(ProductStatusIdEntityColumn, value); } }
        /// <summary>
        /// Quantity keeps full decimal precision, and this setter does not round it.
        /// </summary>
        public decimal Quantity { get { return GetColumnValue<decimal>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size1Description { get { return GetColumnValue<string>(Size1DescriptionEntityColumn); } set { SetColumnValue(Size1DescriptionEntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Size2Description { get { return GetColumnValue<string>(Size2DescriptionEntityColumn); } set { SetColumnValue(Size2DescriptionEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public string Status { get { return GetColumnValue<string>(StatusEntityColumn); } set { SetColumnValue(StatusEntityColumn, value); } }
        public long? SubCategoryCode { get { return GetColumnValue<long?>(SubCategoryCodeEntityColumn); } set { SetColumnValue(SubCategoryCodeEntityColumn, value); } }
        public string SubCategoryName { get { return GetColumnValue<string>(SubCategoryNameEntityColumn); } set { SetColumnValue(SubCategoryNameEntityColumn, value); } }
        public bool SupplementalTaxRequired { get { return GetColumnValue<bool>(SupplementalTaxRequiredEntityColumn); } set { SetColumnValue(SupplementalTaxRequiredEntityColumn, value); } }
        public string Technician { get { return GetColumnValue<string>(TechnicianEntityColumn); } set { SetColumnValue(TechnicianEntityColumn, value); } }
        /// <summary>
        /// Nullable here, unlike the long property of the same column in viewWorkOrderDetailsLite.
        /// Assigning this value there needs an explicit null check or cast.
        /// </summary>
        public long? TransactionDetailId { get { return GetColumnValue<long?>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
        public string Udf1 { get { return GetColumnValue<string>(Udf1EntityColumn); } set { SetColumnValue(Udf1EntityColumn, value); } }
        public string Udf2 { get { return GetColumnValue<string>(Udf2EntityColumn); } set { SetColumnValue(Udf2EntityColumn, value); } }
        public string Udf3 { get { return GetColumnValue<string>(Udf3EntityColumn); } set { SetColumnValue(Udf3EntityColumn, value); } }
        public string Udf4 { get { return GetColumnValue<string>(Udf4EntityColumn); } set { SetColumnValue(Udf4EntityColumn, value); } }
        public string Udf5 { get { return GetColumnValue<string>(Udf5EntityColumn); } set { SetColumnValue(Udf5EntityColumn, value); } }
        public string Udf6 { get { return GetColumnValue<string>(Udf6EntityColumn); } set { SetColumnValue(Udf6EntityColumn, value); } }
        public string Udf7 { get { return GetColumnValue<string>(Udf7EntityColumn); } set { SetColumnValue(Udf7EntityColumn, value); } }
        public string Udf8 { get { return GetColumnValue<string>(Udf8EntityColumn); } set { SetColumnValue(Udf8EntityColumn, value); } }
        /// <summary>
        /// UnitPrice is stored as given, with no bound check against VariableMinPrice or
        /// VariableMaxPrice.
        /// </summary>
        public decimal UnitPrice { get { return GetColumnValue<decimal>(UnitPriceEntityColumn); } set { SetColumnValue(UnitPriceEntityColumn, value); } }
        public decimal UOMQty { get { return GetColumnValue<decimal>(UOMQtyEntityColumn); } set { SetColumnValue(UOMQtyEntityColumn, value); } }
        /// <summary>
        /// Both bounds are decimal?, so either can be absent on its own. A caller must handle null
        /// on each side separately.
        /// </summary>
        public decimal? VariableMaxPrice { get { return GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); } set { SetColumnValue(VariableMaxPriceEntityColumn, value); } }
        public decimal? VariableMinPrice { get { return GetColumnValue<decimal?>(VariableMinPriceEntityColumn); } set { SetColumnValue(VariableMinPriceEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        /// <summary>
        /// The last accessor. Adding a column means adding both a descriptor above and a property
        /// here, with matching name string and type.
        /// </summary>
        public long WorkOrderTechId { get { return GetColumnValue<long>(WorkOrderTechIdEntityColumn); } set { SetColumnValue(WorkOrderTechIdEntityColumn, value); } }
    }

    /// <summary>
    /// This is the concrete entity type that every descriptor above refers to, so it is the type
    /// the framework materializes. Its body is empty, leaving the generated-style mapping in the
    /// base apart from any added logic.
    /// </summary>
    public class viewWorkOrderDetailFull : viewWorkOrderDetailFullDataRow
    {
        /// <summary>
        /// Protected like the base constructor. It only forwards the DataRowBuilder, so
        /// construction still goes through the framework.
        /// </summary>
        protected viewWorkOrderDetailFull(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
