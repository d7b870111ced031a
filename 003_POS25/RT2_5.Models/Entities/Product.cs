/*
 * Represents a sellable item row with its identity, catalog placement, pricing, vendor,
 * serial-number, tax, age, unit-of-measure and free-form fields. The abstract row class declares
 * one typed descriptor per stored column and a property that reads and writes through it with no
 * validation. The concrete class adds a factory that sets identity, style and audit fields, plus
 * four parent lookups that follow ID or code columns to Department, Category, SubCategory and
 * ProductStatus. Related flags and values, such as the variable-price bounds or the
 * unit-of-measure base, are independent columns here, so any rule linking them is kept by the code
 * that sets them.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// All descriptors are bound to typeof(Product), the concrete subclass, and the string names
    /// identify the stored columns. Renaming a property does not rename its column, and changing a
    /// string does not rename its property.
    /// </summary>
    public abstract class ProductDataRow : Entity
    {
        /// <summary>
        /// Id is the only descriptor built with the trailing true argument. ProductId further down
        /// is a separate long column, and Create sets neither of them, so the two identifiers are
        /// not linked by this class.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Product), "Id", typeof(long), true);
        /// <summary>
        /// CompanyCode is set by Create, but the parent lookups are keyed only by their own ID or
        /// code columns, not by CompanyCode.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Product), "CompanyCode", typeof(long));
        /// <summary>
        /// AllowPriceLevels is only stored here; this class neither reads it nor relates it to any
        /// price-level rows.
        /// </summary>
        public static readonly EntityColumn AllowPriceLevelsEntityColumn = new EntityColumn(typeof(Product), "AllowPriceLevels", typeof(bool));
        /// <summary>
        /// The return-related flags (ApplyRestockingFee, NonReturnable and ReturnRequiresManager)
        /// are independent columns. This class does not stop NonReturnable from being set together
        /// with the other two.
        /// </summary>
        public static readonly EntityColumn ApplyRestockingFeeEntityColumn = new EntityColumn(typeof(Product), "ApplyRestockingFee", typeof(bool));
        /// <summary>
        /// The cost and price columns (AverageCost, LastCost, LastPrice, InitialPrice, Msrp,
        /// MinAdvertisedPrice, Price, PrimaryVendorCost, WholesalePrice and SpiffAmount) are
        /// independent decimals. None is derived from another here, and no ordering, such as Price
        /// being at or above MinAdvertisedPrice, is enforced.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(Product), "AverageCost", typeof(decimal));
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(Product), "Barcode", typeof(string));
        public static readonly EntityColumn BrandIdEntityColumn = new EntityColumn(typeof(Product), "BrandId", typeof(long));
        /// <summary>
        /// Department and category are each stored twice, as a nullable ...Code and a non-nullable
        /// ...Id. Changing one does not change the other, so code that moves a product must set
        /// both if both are used.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(Product), "CategoryCode", typeof(long));
        public static readonly EntityColumn CategoryIdEntityColumn = new EntityColumn(typeof(Product), "CategoryId", typeof(long));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(Product), "Color", typeof(string));
        /// <summary>
        /// CreateDate and ModifyDate are both stamped by Create. Nothing in this class refreshes
        /// ModifyDate or ModifiedBy when a setter later changes a column.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(Product), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Product), "CreatedBy", typeof(long));
        /// <summary>
        /// DefaultMax and DefaultMin are stored independently, and nothing here keeps DefaultMin at
        /// or below DefaultMax.
        /// </summary>
        public static readonly EntityColumn DefaultMaxEntityColumn = new EntityColumn(typeof(Product), "DefaultMax", typeof(decimal));
        public static readonly EntityColumn DefaultMinEntityColumn = new EntityColumn(typeof(Product), "DefaultMin", typeof(decimal));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Product), "DepartmentCode", typeof(long));
        public static readonly EntityColumn DepartmentIdEntityColumn = new EntityColumn(typeof(Product), "DepartmentId", typeof(long));
        /// <summary>
        /// The four description columns are separate strings with no fallback from one to another,
        /// and Create fills only Description.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Product), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(Product), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(Product), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(Product), "Description4", typeof(string));
        /// <summary>
        /// The serial-number flags are independent columns. The three prompt flags and EnforceSN
        /// can be set while EnableSN is false, because this class does not tie them together.
        /// </summary>
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(Product), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnableSNPromptAddItemEntityColumn = new EntityColumn(typeof(Product), "EnableSNPromptAddItem", typeof(bool));
        public static readonly EntityColumn EnableSNPromptCompleteEntityColumn = new EntityColumn(typeof(Product), "EnableSNPromptComplete", typeof(bool));
        public static readonly EntityColumn EnableSNPromptTenderEntityColumn = new EntityColumn(typeof(Product), "EnableSNPromptTender", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(Product), "EnforceSN", typeof(bool));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Product), "Inactive", typeof(bool));
        public static readonly EntityColumn InitialPriceEntityColumn = new EntityColumn(typeof(Product), "InitialPrice", typeof(decimal));
        /// <summary>
        /// IsAgeRestricted and MinAgeRestriction are separate columns: setting the flag does not
        /// set an age, and a nonzero age does not set the flag.
        /// </summary>
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(Product), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn IsArPaymentEntityColumn = new EntityColumn(typeof(Product), "IsArPayment", typeof(bool));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(Product), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn IsFoodEntityColumn = new EntityColumn(typeof(Product), "IsFood", typeof(bool));
        /// <summary>
        /// Each Is... flag is a plain bool column that is read and written as is. None excludes
        /// another in this class, so, for example, IsGiftCard and IsNonInventory may both be true.
        /// </summary>
        public static readonly EntityColumn IsGiftCardEntityColumn = new EntityColumn(typeof(Product), "IsGiftCard", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(Product), "IsNonInventory", typeof(bool));
        /// <summary>
        /// IsStyleItem and StyleId are both set by Create from its arguments, so a non-style
        /// product still receives whatever styleId the caller passes.
        /// </summary>
        public static readonly EntityColumn IsStyleItemEntityColumn = new EntityColumn(typeof(Product), "IsStyleItem", typeof(bool));
        /// <summary>
        /// Tax behavior is spread over IsTaxable, UseAltTaxRate and SupplementalTaxRequired, each a
        /// separate bool. The alternate-rate and supplemental flags are stored even when IsTaxable
        /// is false.
        /// </summary>
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(Product), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsTobaccoEntityColumn = new EntityColumn(typeof(Product), "IsTobacco", typeof(bool));
        /// <summary>
        /// IsUOM, UomBaseProductId and UomBaseQtyMultiplier together describe a unit-of-measure
        /// link but are not kept consistent here. UomBaseProductId is read as long?, while the
        /// multiplier is read as a plain decimal.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(Product), "IsUOM", typeof(bool));
        /// <summary>
        /// IsVariablePrice stands apart from VariableMinPrice and VariableMaxPrice, which are read
        /// as decimal?, so either bound can be absent. No check keeps the minimum at or below the
        /// maximum.
        /// </summary>
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(Product), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn IsWebItemEntityColumn = new EntityColumn(typeof(Product), "IsWebItem", typeof(bool));
        /// <summary>
        /// ItemDimensions and WeightUnit are free-text strings; nothing here parses them or checks
        /// their units.
        /// </summary>
        public static readonly EntityColumn ItemDimensionsEntityColumn = new EntityColumn(typeof(Product), "ItemDimensions", typeof(string));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(Product), "LastCost", typeof(decimal));
        public static readonly EntityColumn LastPriceEntityColumn = new EntityColumn(typeof(Product), "LastPrice", typeof(decimal));
        public static readonly EntityColumn LastRcvdEntityColumn = new EntityColumn(typeof(Product), "LastRcvd", typeof(DateTime));
        public static readonly EntityColumn MfgPartNumEntityColumn = new EntityColumn(typeof(Product), "MfgPartNum", typeof(string));
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(Product), "MinAdvertisedPrice", typeof(decimal));
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(Product), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Product), "ModifiedBy", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Product), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(Product), "Msrp", typeof(decimal));
        /// <summary>
        /// NonCommission and SpiffAmount are separate columns, so a nonzero spiff can be stored on
        /// a non-commission item.
        /// </summary>
        public static readonly EntityColumn NonCommissionEntityColumn = new EntityColumn(typeof(Product), "NonCommission", typeof(bool));
        public static readonly EntityColumn NondiscountEntityColumn = new EntityColumn(typeof(Product), "Nondiscount", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(Product), "NonReturnable", typeof(bool));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Product), "Notes", typeof(string));
        public static readonly EntityColumn NotesInternalEntityColumn = new EntityColumn(typeof(Product), "NotesInternal", typeof(string));
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(Product), "Price", typeof(decimal));
        /// <summary>
        /// PrimaryImageUrl is a plain string with no format check in this class.
        /// </summary>
        public static readonly EntityColumn PrimaryImageUrlEntityColumn = new EntityColumn(typeof(Product), "PrimaryImageUrl", typeof(string));
        /// <summary>
        /// PrimaryVendor (a name string), PrimaryVendorId (read as long?) and PrimaryVendorItemNum
        /// are separate columns. Setting PrimaryVendorId does not update the PrimaryVendor text, so
        /// the two can disagree unless the caller sets both.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(Product), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn PrimaryVendorCostEntityColumn = new EntityColumn(typeof(Product), "PrimaryVendorCost", typeof(decimal));
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(Product), "PrimaryVendorId", typeof(long));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(Product), "PrimaryVendorItemNum", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(Product), "ProductId", typeof(long));
        /// <summary>
        /// ProductStatusId drives the ProductStatus parent lookup, while ProductStatusName is its
        /// own stored string and is not refreshed when the ID changes.
        /// </summary>
        public static readonly EntityColumn ProductStatusIdEntityColumn = new EntityColumn(typeof(Product), "ProductStatusId", typeof(long));
        public static readonly EntityColumn ProductStatusNameEntityColumn = new EntityColumn(typeof(Product), "ProductStatusName", typeof(string));
        public static readonly EntityColumn PromoTagEntityColumn = new EntityColumn(typeof(Product), "PromoTag", typeof(string));
        public static readonly EntityColumn ReturnRequiresManagerEntityColumn = new EntityColumn(typeof(Product), "ReturnRequiresManager", typeof(bool));
        /// <summary>
        /// Size1 and Size2 each pair a value column with a description column, and each column of a
        /// pair is stored independently.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(Product), "Size1", typeof(string));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(Product), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(Product), "Size2", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(Product), "Size2Description", typeof(string));
        /// <summary>
        /// Sku and SkuExtended are plain strings with no uniqueness or format check here.
        /// SkuGenerationType is a raw int with no enum or range check in this class.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(Product), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(Product), "SkuExtended", typeof(string));
        public static readonly EntityColumn SkuGenerationTypeEntityColumn = new EntityColumn(typeof(Product), "SkuGenerationType", typeof(int));
        public static readonly EntityColumn SoldAsEntityColumn = new EntityColumn(typeof(Product), "SoldAs", typeof(string));
        public static readonly EntityColumn SpiffAmountEntityColumn = new EntityColumn(typeof(Product), "SpiffAmount", typeof(decimal));
        public static readonly EntityColumn StyleIdEntityColumn = new EntityColumn(typeof(Product), "StyleId", typeof(long));
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(Product), "SubCategoryCode", typeof(long));
        public static readonly EntityColumn SupplementalTaxRequiredEntityColumn = new EntityColumn(typeof(Product), "SupplementalTaxRequired", typeof(bool));
        /// <summary>
        /// UDF1 through UDF8 are eight free-form string columns with no meaning or validation
        /// assigned in this class.
        /// </summary>
        public static readonly EntityColumn UDF1EntityColumn = new EntityColumn(typeof(Product), "UDF1", typeof(string));
        public static readonly EntityColumn UDF2EntityColumn = new EntityColumn(typeof(Product), "UDF2", typeof(string));
        public static readonly EntityColumn UDF3EntityColumn = new EntityColumn(typeof(Product), "UDF3", typeof(string));
        public static readonly EntityColumn UDF4EntityColumn = new EntityColumn(typeof(Product), "UDF4", typeof(string));
        public static readonly EntityColumn UDF5EntityColumn = new EntityColumn(typeof(Product), "UDF5", typeof(string));
        public static readonly EntityColumn UDF6EntityColumn = new EntityColumn(typeof(Product), "UDF6", typeof(string));
        public static readonly EntityColumn UDF7EntityColumn = new EntityColumn(typeof(Product), "UDF7", typeof(string));
        public static readonly EntityColumn UDF8EntityColumn = new EntityColumn(typeof(Product), "UDF8", typeof(string));
        public static readonly EntityColumn UomBaseProductIdEntityColumn = new EntityColumn(typeof(Product), "UomBaseProductId", typeof(long));
        public static readonly EntityColumn UomBaseQtyMultiplierEntityColumn = new EntityColumn(typeof(Product), "UomBaseQtyMultiplier", typeof(decimal));
        public static readonly EntityColumn UseAltTaxRateEntityColumn = new EntityColumn(typeof(Product), "UseAltTaxRate", typeof(bool));
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(Product), "VariableMaxPrice", typeof(decimal));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(Product), "VariableMinPrice", typeof(decimal));
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(Product), "WeightUnit", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(Product), "WholesalePrice", typeof(decimal));

        /// <summary>
        /// Protected, so only derived classes call it; Product instances themselves are obtained
        /// through the persistence manager, as in Create.
        /// </summary>
        protected ProductDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every property below follows one pattern: GetColumnValue&lt;T&gt; with the matching
        /// descriptor for reading and SetColumnValue for writing, with no validation or defaulting
        /// of its own.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool AllowPriceLevels { get { return GetColumnValue<bool>(AllowPriceLevelsEntityColumn); } set { SetColumnValue(AllowPriceLevelsEntityColumn, value); } }
        public bool ApplyRestockingFee { get { return GetColumnValue<bool>(ApplyRestockingFeeEntityColumn); } set { SetColumnValue(ApplyRestockingFeeEntityColumn, value); } }
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public string Barcode { get { return GetColumnValue<string>(BarcodeEntityColumn); } set { SetColumnValue(BarcodeEntityColumn, value); } }
        public long BrandId { get { return GetColumnValue<long>(BrandIdEntityColumn); } set { SetColumnValue(BrandIdEntityColumn, value); } }
        /// <summary>
        /// CategoryCode is one of several columns that are declared with a non-nullable type but
        /// read as a nullable one (long? or decimal?). These are the properties callers must treat
        /// as possibly null.
        /// </summary>
        public long? CategoryCode { get { return GetColumnValue<long?>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public long CategoryId { get { return GetColumnValue<long>(CategoryIdEntityColumn); } set { SetColumnValue(CategoryIdEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public decimal DefaultMax { get { return GetColumnValue<decimal>(DefaultMaxEntityColumn); } set { SetColumnValue(DefaultMaxEntityColumn, value); } }
        public decimal DefaultMin { get { return GetColumnValue<decimal>(DefaultMinEntityColumn); } set { SetColumnValue(DefaultMinEntityColumn, value); } }
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public long DepartmentId { get { return GetColumnValue<long>(DepartmentIdEntityColumn); } set { SetColumnValue(DepartmentIdEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        public bool EnableSN { get { return GetColumnValue<bool>(EnableSNEntityColumn); } set { SetColumnValue(EnableSNEntityColumn, value); } }
        public bool EnableSNPromptAddItem { get { return GetColumnValue<bool>(EnableSNPromptAddItemEntityColumn); } set { SetColumnValue(EnableSNPromptAddItemEntityColumn, value); } }
        public bool EnableSNPromptComplete { get { return GetColumnValue<bool>(EnableSNPromptCompleteEntityColumn); } set { SetColumnValue(EnableSNPromptCompleteEntityColumn, value); } }
        public bool EnableSNPromptTender { get { return GetColumnValue<bool>(EnableSNPromptTenderEntityColumn); } set { SetColumnValue(EnableSNPromptTenderEntityColumn, value); } }
        public bool EnforceSN { get { return GetColumnValue<bool>(EnforceSNEntityColumn); } set { SetColumnValue(EnforceSNEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public decimal InitialPrice { get { return GetColumnValue<decimal>(InitialPriceEntityColumn); } set { SetColumnValue(InitialPriceEntityColumn, value); } }
        public bool IsAgeRestricted { get { return GetColumnValue<bool>(IsAgeRestrictedEntityColumn); } set { SetColumnValue(IsAgeRestrictedEntityColumn, value); } }
        public bool IsArPayment { get { return GetColumnValue<bool>(IsArPaymentEntityColumn); } set { SetColumnValue(IsArPaymentEntityColumn, value); } }
        public bool IsFlashItem { get { return GetColumnValue<bool>(IsFlashItemEntityColumn); } set { SetColumnValue(IsFlashItemEntityColumn, value); } }
        public bool IsFood { get { return GetColumnValue<bool>(IsFoodEntityColumn); } set { SetColumnValue(IsFoodEntityColumn, value); } }
        public bool IsGiftCard { get { return GetColumnValue<bool>(IsGiftCardEntityColumn); } set { SetColumnValue(IsGiftCardEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsStyleItem { get { return GetColumnValue<bool>(IsStyleItemEntityColumn); } set { SetColumnValue(IsStyleItemEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public bool IsTobacco { get { return GetColumnValue<bool>(IsTobaccoEntityColumn); } set { SetColumnValue(IsTobaccoEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        public bool IsWebItem { get { return GetColumnValue<bool>(IsWebItemEntityColumn); } set { SetColumnValue(IsWebItemEntityColumn, value); } }
        public string ItemDimensions { get { return GetColumnValue<string>(ItemDimensionsEntityColumn); } set { SetColumnValue(ItemDimensionsEntityColumn, value); } }
        public decimal LastCost { get { return GetColumnValue<decimal>(LastCostEntityColumn); } set { SetColumnValue(LastCostEntityColumn, value); } }
        public decimal LastPrice { get { return GetColumnValue<decimal>(LastPriceEntityColumn); } set { SetColumnValue(LastPriceEntityColumn, value); } }
        /// <summary>
        /// LastRcvd is a non-nullable DateTime that Create never sets, so a new product carries
        /// whatever value the persistence layer gives the column.
        /// </summary>
        public DateTime LastRcvd { get { return GetColumnValue<DateTime>(LastRcvdEntityColumn); } set { SetColumnValue(LastRcvdEntityColumn, value); } }
        public string MfgPartNum { get { return GetColumnValue<string>(MfgPartNumEntityColumn); } set { SetColumnValue(MfgPartNumEntityColumn, value); } }
        public decimal MinAdvertisedPrice { get { return GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); } set { SetColumnValue(MinAdvertisedPriceEntityColumn, value); } }
        /// <summary>
        /// MinAgeRestriction is a plain int with no range check, so zero or negative values are
        /// passed to the column as given.
        /// </summary>
        public int MinAgeRestriction { get { return GetColumnValue<int>(MinAgeRestrictionEntityColumn); } set { SetColumnValue(MinAgeRestrictionEntityColumn, value); } }
        public long? ModifiedBy { get { return GetColumnValue<long?>(ModifiedByEntityColumn); } set { SetColumnValue(ModifiedByEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public decimal Msrp { get { return GetColumnValue<decimal>(MsrpEntityColumn); } set { SetColumnValue(MsrpEntityColumn, value); } }
        public bool NonCommission { get { return GetColumnValue<bool>(NonCommissionEntityColumn); } set { SetColumnValue(NonCommissionEntityColumn, value); } }
        public bool Nondiscount { get { return GetColumnValue<bool>(NondiscountEntityColumn); } set { SetColumnValue(NondiscountEntityColumn, value); } }
        public bool NonReturnable { get { return GetColumnValue<bool>(NonReturnableEntityColumn); } set { SetColumnValue(NonReturnableEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public string NotesInternal { get { return GetColumnValue<string>(NotesInternalEntityColumn); } set { SetColumnValue(NotesInternalEntityColumn, value); } }
        /// <summary>
        /// Create sets no price or cost, so a new product has only the values the persistence layer
        /// gives these columns until the caller assigns them.
        /// </summary>
        public decimal Price { get { return GetColumnValue<decimal>(PriceEntityColumn); } set { SetColumnValue(PriceEntityColumn, value); } }
        public string PrimaryImageUrl { get { return GetColumnValue<string>(PrimaryImageUrlEntityColumn); } set { SetColumnValue(PrimaryImageUrlEntityColumn, value); } }
        public string PrimaryVendor { get { return GetColumnValue<string>(PrimaryVendorEntityColumn); } set { SetColumnValue(PrimaryVendorEntityColumn, value); } }
        public decimal PrimaryVendorCost { get { return GetColumnValue<decimal>(PrimaryVendorCostEntityColumn); } set { SetColumnValue(PrimaryVendorCostEntityColumn, value); } }
        public long? PrimaryVendorId { get { return GetColumnValue<long?>(PrimaryVendorIdEntityColumn); } set { SetColumnValue(PrimaryVendorIdEntityColumn, value); } }
        public string PrimaryVendorItemNum { get { return GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); } set { SetColumnValue(PrimaryVendorItemNumEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long ProductStatusId { get { return GetColumnValue<long>(ProductStatusIdEntityColumn); } set { SetColumnValue(ProductStatusIdEntityColumn, value); } }
        public string ProductStatusName { get { return GetColumnValue<string>(ProductStatusNameEntityColumn); } set { SetColumnValue(ProductStatusNameEntityColumn, value); } }
        public string PromoTag { get { return GetColumnValue<string>(PromoTagEntityColumn); } set { SetColumnValue(PromoTagEntityColumn, value); } }
        public bool ReturnRequiresManager { get { return GetColumnValue<bool>(ReturnRequiresManagerEntityColumn); } set { SetColumnValue(ReturnRequiresManagerEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size1Description { get { return GetColumnValue<string>(Size1DescriptionEntityColumn); } set { SetColumnValue(Size1DescriptionEntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Size2Description { get { return GetColumnValue<string>(Size2DescriptionEntityColumn); } set { SetColumnValue(Size2DescriptionEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public int SkuGenerationType { get { return GetColumnValue<int>(SkuGenerationTypeEntityColumn); } set { SetColumnValue(SkuGenerationTypeEntityColumn, value); } }
        public string SoldAs { get { return GetColumnValue<string>(SoldAsEntityColumn); } set { SetColumnValue(SoldAsEntityColumn, value); } }
        public decimal SpiffAmount { get { return GetColumnValue<decimal>(SpiffAmountEntityColumn); } set { SetColumnValue(SpiffAmountEntityColumn, value); } }
        public long StyleId { get { return GetColumnValue<long>(StyleIdEntityColumn); } set { SetColumnValue(StyleIdEntityColumn, value); } }
        public long? SubCategoryCode { get { return GetColumnValue<long?>(SubCategoryCodeEntityColumn); } set { SetColumnValue(SubCategoryCodeEntityColumn, value); } }
        public bool SupplementalTaxRequired { get { return GetColumnValue<bool>(SupplementalTaxRequiredEntityColumn); } set { SetColumnValue(SupplementalTaxRequiredEntityColumn, value); } }
        public string UDF1 { get { return GetColumnValue<string>(UDF1EntityColumn); } set { SetColumnValue(UDF1EntityColumn, value); } }
        public string UDF2 { get { return GetColumnValue<string>(UDF2EntityColumn); } set { SetColumnValue(UDF2EntityColumn, value); } }
        public string UDF3 { get { return GetColumnValue<string>(UDF3EntityColumn); } set { SetColumnValue(UDF3EntityColumn, value); } }
        public string UDF4 { get { return GetColumnValue<string>(UDF4EntityColumn); } set { SetColumnValue(UDF4EntityColumn, value); } }
        public string UDF5 { get { return GetColumnValue<string>(UDF5EntityColumn); } set { SetColumnValue(UDF5EntityColumn, value); } }
        public string UDF6 { get { return GetColumnValue<string>(UDF6EntityColumn); } set { SetColumnValue(UDF6EntityColumn, value); } }
        public string UDF7 { get { return GetColumnValue<string>(UDF7EntityColumn); } set { SetColumnValue(UDF7EntityColumn, value); } }
        public string UDF8 { get { return GetColumnValue<string>(UDF8EntityColumn); } set { SetColumnValue(UDF8EntityColumn, value); } }
        public long? UomBaseProductId { get { return GetColumnValue<long?>(UomBaseProductIdEntityColumn); } set { SetColumnValue(UomBaseProductIdEntityColumn, value); } }
        public decimal UomBaseQtyMultiplier { get { return GetColumnValue<decimal>(UomBaseQtyMultiplierEntityColumn); } set { SetColumnValue(UomBaseQtyMultiplierEntityColumn, value); } }
        public bool UseAltTaxRate { get { return GetColumnValue<bool>(UseAltTaxRateEntityColumn); } set { SetColumnValue(UseAltTaxRateEntityColumn, value); } }
        /// <summary>
        /// VariableMaxPrice and VariableMinPrice are the only decimal? properties, so a null bound
        /// is distinct from a bound of zero.
        /// </summary>
        public decimal? VariableMaxPrice { get { return GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); } set { SetColumnValue(VariableMaxPriceEntityColumn, value); } }
        public decimal? VariableMinPrice { get { return GetColumnValue<decimal?>(VariableMinPriceEntityColumn); } set { SetColumnValue(VariableMinPriceEntityColumn, value); } }
        public string WeightUnit { get { return GetColumnValue<string>(WeightUnitEntityColumn); } set { SetColumnValue(WeightUnitEntityColumn, value); } }
        public decimal WholesalePrice { get { return GetColumnValue<decimal>(WholesalePriceEntityColumn); } set { SetColumnValue(WholesalePriceEntityColumn, value); } }
    }

    /// <summary>
    /// Adds the factory and parent lookups to the column layout; its constructor is protected like
    /// the base class's.
    /// </summary>
    public class Product : ProductDataRow
    {
        protected Product(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Creates a product with only its identity, style and audit fields set: description and
        /// both SKUs, companyCode, employeeId as both creator and modifier, the style flag and ID,
        /// and the creation and modify times. Unlike the audit and label factories, it takes no
        /// logger and writes no creation log. No argument is checked, so a null description or SKU
        /// goes straight to the setters, and duplicate SKUs are not detected here.
        /// </summary>
        public static Product Create(PersistenceManager pm, string description, string sku, string skuExtended, long companyCode, long employeeId, bool isStyleItem, long styleId)
        {
            // If CreateEntity succeeds but a later setter throws, AddEntity is never reached and
            // the new entity is not added.
            Product entity = pm.CreateEntity<Product>();
            entity.Description = description;
            entity.Sku = sku;
            entity.SkuExtended = skuExtended;
            entity.CompanyCode = companyCode;
            // employeeId is a plain long assigned to nullable properties, so a product made here
            // never has a null CreatedBy or ModifiedBy.
            entity.CreatedBy = employeeId;
            entity.ModifiedBy = employeeId;
            entity.IsStyleItem = isStyleItem;
            entity.StyleId = styleId;
            // DateTime.Now is read twice, so CreateDate and ModifyDate come from separate clock
            // reads and can differ slightly; both are in local time.
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            pm.AddEntity(entity);
            return entity;
        }

        /// <summary>
        /// Each parent lookup passes the descriptor of a local key column to GetParent, so which
        /// parent is returned depends only on that column's current value.
        /// </summary>
        public Department Department { get { return GetParent<Department>(DepartmentIdEntityColumn); } }
        public Category Category { get { return GetParent<Category>(CategoryIdEntityColumn); } }
        /// <summary>
        /// SubCategory is the one parent found through a code column, the nullable SubCategoryCode,
        /// because Product stores no SubCategoryId. Department and Category use their ID columns,
        /// not DepartmentCode or CategoryCode.
        /// </summary>
        public SubCategory SubCategory { get { return GetParent<SubCategory>(SubCategoryCodeEntityColumn); } }
        public ProductStatus ProductStatus { get { return GetParent<ProductStatus>(ProductStatusIdEntityColumn); } }
    }
}
