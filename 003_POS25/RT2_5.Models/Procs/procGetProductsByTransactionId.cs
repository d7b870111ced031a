/*
 * Maps one product row onto an Entity, covering identity, prices and costs, descriptive text,
 * classification codes, vendor data, sizes, eight user text fields and a long set of boolean
 * flags. The abstract base declares a static EntityColumn per column, each naming
 * procGetProductsByTransactionId as owner with a column name string and a CLR type. It pairs each
 * descriptor with a typed property that reads through GetColumnValue and writes through
 * SetColumnValue. The concrete class only forwards the DataRowBuilder through its protected
 * constructor. Nullability is decided by each property's type, not by the descriptor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// All columns live here, and the concrete subclass adds no members, so adding, removing or
    /// retyping a column means editing both its descriptor and its property in this class.
    /// </summary>
    public abstract class procGetProductsByTransactionIdDataRow : Entity
    {
        /// <summary>
        /// Id is built without the trailing true argument that procGetGeneralLookup passes for its
        /// Id, so the two mappings differ on this column.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Id", typeof(long));
        /// <summary>
        /// Only the name string ties a descriptor to data, so editing it changes which column is
        /// read, while the field and property names can change freely. When retyping a column,
        /// change the typeof argument and the property's type argument together.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "AverageCost", typeof(decimal));
        /// <summary>
        /// CatalogPrice, LastPrice, WholesalePrice, Msrp and MinAdvertisedPrice are all read as
        /// non-nullable decimals, so their properties never return null.
        /// </summary>
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "CatalogPrice", typeof(decimal));
        /// <summary>
        /// CategoryCode and DepartmentCode are long columns read as long?, so a product can lack
        /// either code. PrimaryVendorId, LabelLayoutId and ProductStatusId, also long, are read as
        /// plain long and never return null.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "CategoryCode", typeof(long));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Color", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "DepartmentCode", typeof(long));
        /// <summary>
        /// DeptLoyaltyMultiplier is read as decimal?, so multiplying by it is lifted: 40m * 1.5m is
        /// 60m, but 40m * a null multiplier is null rather than 40m or 0m. Use GetValueOrDefault
        /// with the intended fallback where a missing multiplier should not wipe out the result.
        /// </summary>
        public static readonly EntityColumn DeptLoyaltyMultiplierEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "DeptLoyaltyMultiplier", typeof(decimal));
        /// <summary>
        /// Four separate description strings; nothing in this class combines them.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Description4", typeof(string));
        /// <summary>
        /// EnableSN and EnforceSN are independent booleans, and the mapping does not tie one to the
        /// other, so any rule linking them must be checked by the caller.
        /// </summary>
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "EnforceSN", typeof(bool));
        /// <summary>
        /// IsAgeRestricted and MinAgeRestriction are separate columns. MinAgeRestriction is a
        /// non-nullable int that returns a number even when the flag is false, so read both when
        /// deciding a restriction.
        /// </summary>
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsAgeRestricted", typeof(bool));
        /// <summary>
        /// This and the following flag columns through IsWebPublished are declared bool and read as
        /// non-nullable bool, so each yields only true or false.
        /// </summary>
        public static readonly EntityColumn IsARPaymentEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsARPayment", typeof(bool));
        public static readonly EntityColumn IsCaseProductEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsCaseProduct", typeof(bool));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn IsFoodEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsFood", typeof(bool));
        public static readonly EntityColumn IsGiftCardEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsGiftCard", typeof(bool));
        public static readonly EntityColumn IsLaborEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsLabor", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsStyleItemEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsStyleItem", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsTobaccoEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsTobacco", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsUOM", typeof(bool));
        /// <summary>
        /// IsVariablePrice is independent of the VariableMinPrice and VariableMaxPrice bounds, and
        /// nothing here requires a bound when the flag is set.
        /// </summary>
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn IsWebFeaturedEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsWebFeatured", typeof(bool));
        public static readonly EntityColumn IsWebItemEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsWebItem", typeof(bool));
        public static readonly EntityColumn IsWebPublishedEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "IsWebPublished", typeof(bool));
        /// <summary>
        /// ItemDimensions is text, not numeric, so any size arithmetic has to parse it first.
        /// </summary>
        public static readonly EntityColumn ItemDimensionsEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "ItemDimensions", typeof(string));
        public static readonly EntityColumn LabelLayoutIdEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "LabelLayoutId", typeof(long));
        /// <summary>
        /// LastCost is the only cost read as decimal?, while AverageCost is non-nullable. LastPrice
        /// - LastCost with LastPrice 12m and a null LastCost gives null, not 12m.
        /// </summary>
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "LastCost", typeof(decimal));
        public static readonly EntityColumn LastPriceEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "LastPrice", typeof(decimal));
        /// <summary>
        /// Margin is a stored column. No setter in this class touches it, so setting CatalogPrice,
        /// LastCost or AverageCost leaves Margin as it was.
        /// </summary>
        public static readonly EntityColumn MarginEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Margin", typeof(decimal));
        public static readonly EntityColumn MfgPartNumEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "MfgPartNum", typeof(string));
        /// <summary>
        /// Nothing here compares MinAdvertisedPrice with CatalogPrice, LastPrice or Msrp; each
        /// setter writes only its own column.
        /// </summary>
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "MinAdvertisedPrice", typeof(decimal));
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Msrp", typeof(decimal));
        /// <summary>
        /// NonCommission, Nondiscount and NonReturnable are plain bool flags. Search for
        /// Nondiscount with its lower-case d, since its spelling differs from the other two.
        /// </summary>
        public static readonly EntityColumn NonCommissionEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "NonCommission", typeof(bool));
        public static readonly EntityColumn NondiscountEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Nondiscount", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "NonReturnable", typeof(bool));
        /// <summary>
        /// Notes and NotesInternal are separate strings, so code that shows product text must
        /// choose between them explicitly.
        /// </summary>
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Notes", typeof(string));
        public static readonly EntityColumn NotesInternalEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "NotesInternal", typeof(string));
        /// <summary>
        /// PrimaryImageUrl is held as a plain string, and nothing here checks its format.
        /// </summary>
        public static readonly EntityColumn PrimaryImageUrlEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "PrimaryImageUrl", typeof(string));
        /// <summary>
        /// PrimaryVendor is text and PrimaryVendorId is a non-nullable long; the mapping keeps both
        /// and does not check that they agree.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "PrimaryVendorId", typeof(long));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "PrimaryVendorItemNum", typeof(string));
        /// <summary>
        /// ProductInactive and ProductStatusId are stored separately, and this class does not keep
        /// them in step.
        /// </summary>
        public static readonly EntityColumn ProductInactiveEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "ProductInactive", typeof(bool));
        public static readonly EntityColumn ProductStatusIdEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "ProductStatusId", typeof(long));
        public static readonly EntityColumn PromoTagEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "PromoTag", typeof(string));
        /// <summary>
        /// Size1 and Size2 each pair with a description column, giving four independent strings.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Size1", typeof(string));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Size2", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Size2Description", typeof(string));
        /// <summary>
        /// Sku and SkuExtended are both text. Under ordinal comparison, case and leading zeros
        /// matter, so "007" and "7" are different values.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "SkuExtended", typeof(string));
        public static readonly EntityColumn SpiffAmountEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "SpiffAmount", typeof(decimal));
        /// <summary>
        /// SupplementalTaxRequired and UseAltTaxRate are independent bool flags alongside
        /// IsTaxable, and nothing here stops a row from setting them in any combination.
        /// </summary>
        public static readonly EntityColumn SupplementalTaxRequiredEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "SupplementalTaxRequired", typeof(bool));
        /// <summary>
        /// Udf1 to Udf8 are eight interchangeable string columns, and this mapping gives them no
        /// type or meaning beyond text.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "Udf8", typeof(string));
        public static readonly EntityColumn UseAltTaxRateEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "UseAltTaxRate", typeof(bool));
        /// <summary>
        /// VariableMaxPrice and VariableMinPrice are read as decimal?, so either bound can be
        /// absent. Lifted comparisons return false when one side is null: with VariableMinPrice
        /// null, both 5m &lt; VariableMinPrice and 5m &gt;= VariableMinPrice are false, so a range
        /// check should test HasValue first.
        /// </summary>
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "VariableMaxPrice", typeof(decimal));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "VariableMinPrice", typeof(decimal));
        /// <summary>
        /// WeightUnit is free text, and nothing here restricts its values.
        /// </summary>
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "WeightUnit", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(procGetProductsByTransactionId), "WholesalePrice", typeof(decimal));

        /// <summary>
        /// Protected, so only this hierarchy or reflection constructs a row; the builder goes
        /// straight to Entity.
        /// </summary>
        protected procGetProductsByTransactionIdDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property is a direct pass-through. The getter asks GetColumnValue for its
        /// descriptor's value as the property type, and the setter hands the value to
        /// SetColumnValue with the same descriptor. A copied line left pointing at the wrong
        /// descriptor would therefore read or write another column.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public long? CategoryCode { get { return GetColumnValue<long?>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public decimal? DeptLoyaltyMultiplier { get { return GetColumnValue<decimal?>(DeptLoyaltyMultiplierEntityColumn); } set { SetColumnValue(DeptLoyaltyMultiplierEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        public bool EnableSN { get { return GetColumnValue<bool>(EnableSNEntityColumn); } set { SetColumnValue(EnableSNEntityColumn, value); } }
        public bool EnforceSN { get { return GetColumnValue<bool>(EnforceSNEntityColumn); } set { SetColumnValue(EnforceSNEntityColumn, value); } }
        public bool IsAgeRestricted { get { return GetColumnValue<bool>(IsAgeRestrictedEntityColumn); } set { SetColumnValue(IsAgeRestrictedEntityColumn, value); } }
        public bool IsARPayment { get { return GetColumnValue<bool>(IsARPaymentEntityColumn); } set { SetColumnValue(IsARPaymentEntityColumn, value); } }
        public bool IsCaseProduct { get { return GetColumnValue<bool>(IsCaseProductEntityColumn); } set { SetColumnValue(IsCaseProductEntityColumn, value); } }
        public bool IsFlashItem { get { return GetColumnValue<bool>(IsFlashItemEntityColumn); } set { SetColumnValue(IsFlashItemEntityColumn, value); } }
        public bool IsFood { get { return GetColumnValue<bool>(IsFoodEntityColumn); } set { SetColumnValue(IsFoodEntityColumn, value); } }
        public bool IsGiftCard { get { return GetColumnValue<bool>(IsGiftCardEntityColumn); } set { SetColumnValue(IsGiftCardEntityColumn, value); } }
        public bool IsLabor { get { return GetColumnValue<bool>(IsLaborEntityColumn); } set { SetColumnValue(IsLaborEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsStyleItem { get { return GetColumnValue<bool>(IsStyleItemEntityColumn); } set { SetColumnValue(IsStyleItemEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public bool IsTobacco { get { return GetColumnValue<bool>(IsTobaccoEntityColumn); } set { SetColumnValue(IsTobaccoEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        public bool IsWebFeatured { get { return GetColumnValue<bool>(IsWebFeaturedEntityColumn); } set { SetColumnValue(IsWebFeaturedEntityColumn, value); } }
        public bool IsWebItem { get { return GetColumnValue<bool>(IsWebItemEntityColumn); } set { SetColumnValue(IsWebItemEntityColumn, value); } }
        public bool IsWebPublished { get { return GetColumnValue<bool>(IsWebPublishedEntityColumn); } set { SetColumnValue(IsWebPublishedEntityColumn, value); } }
        public string ItemDimensions { get { return GetColumnValue<string>(ItemDimensionsEntityColumn); } set { SetColumnValue(ItemDimensionsEntityColumn, value); } }
        public long LabelLayoutId { get { return GetColumnValue<long>(LabelLayoutIdEntityColumn); } set { SetColumnValue(LabelLayoutIdEntityColumn, value); } }
        /// <summary>
        /// Returns decimal?, so callers receive null for a missing last cost, which the AverageCost
        /// and LastPrice properties cannot return.
        /// </summary>
        public decimal? LastCost { get { return GetColumnValue<decimal?>(LastCostEntityColumn); } set { SetColumnValue(LastCostEntityColumn, value); } }
        public decimal LastPrice { get { return GetColumnValue<decimal>(LastPriceEntityColumn); } set { SetColumnValue(LastPriceEntityColumn, value); } }
        public decimal Margin { get { return GetColumnValue<decimal>(MarginEntityColumn); } set { SetColumnValue(MarginEntityColumn, value); } }
        public string MfgPartNum { get { return GetColumnValue<string>(MfgPartNumEntityColumn); } set { SetColumnValue(MfgPartNumEntityColumn, value); } }
        public decimal MinAdvertisedPrice { get { return GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); } set { SetColumnValue(MinAdvertisedPriceEntityColumn, value); } }
        public int MinAgeRestriction { get { return GetColumnValue<int>(MinAgeRestrictionEntityColumn); } set { SetColumnValue(MinAgeRestrictionEntityColumn, value); } }
        public decimal Msrp { get { return GetColumnValue<decimal>(MsrpEntityColumn); } set { SetColumnValue(MsrpEntityColumn, value); } }
        public bool NonCommission { get { return GetColumnValue<bool>(NonCommissionEntityColumn); } set { SetColumnValue(NonCommissionEntityColumn, value); } }
        public bool Nondiscount { get { return GetColumnValue<bool>(NondiscountEntityColumn); } set { SetColumnValue(NondiscountEntityColumn, value); } }
        public bool NonReturnable { get { return GetColumnValue<bool>(NonReturnableEntityColumn); } set { SetColumnValue(NonReturnableEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public string NotesInternal { get { return GetColumnValue<string>(NotesInternalEntityColumn); } set { SetColumnValue(NotesInternalEntityColumn, value); } }
        public string PrimaryImageUrl { get { return GetColumnValue<string>(PrimaryImageUrlEntityColumn); } set { SetColumnValue(PrimaryImageUrlEntityColumn, value); } }
        public string PrimaryVendor { get { return GetColumnValue<string>(PrimaryVendorEntityColumn); } set { SetColumnValue(PrimaryVendorEntityColumn, value); } }
        public long PrimaryVendorId { get { return GetColumnValue<long>(PrimaryVendorIdEntityColumn); } set { SetColumnValue(PrimaryVendorIdEntityColumn, value); } }
        public string PrimaryVendorItemNum { get { return GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); } set { SetColumnValue(PrimaryVendorItemNumEntityColumn, value); } }
        public bool ProductInactive { get { return GetColumnValue<bool>(ProductInactiveEntityColumn); } set { SetColumnValue(ProductInactiveEntityColumn, value); } }
        public long ProductStatusId { get { return GetColumnValue<long>(ProductStatusIdEntityColumn); } set { SetColumnValue(ProductStatusIdEntityColumn, value); } }
        public string PromoTag { get { return GetColumnValue<string>(PromoTagEntityColumn); } set { SetColumnValue(PromoTagEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size1Description { get { return GetColumnValue<string>(Size1DescriptionEntityColumn); } set { SetColumnValue(Size1DescriptionEntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Size2Description { get { return GetColumnValue<string>(Size2DescriptionEntityColumn); } set { SetColumnValue(Size2DescriptionEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public decimal SpiffAmount { get { return GetColumnValue<decimal>(SpiffAmountEntityColumn); } set { SetColumnValue(SpiffAmountEntityColumn, value); } }
        public bool SupplementalTaxRequired { get { return GetColumnValue<bool>(SupplementalTaxRequiredEntityColumn); } set { SetColumnValue(SupplementalTaxRequiredEntityColumn, value); } }
        public string Udf1 { get { return GetColumnValue<string>(Udf1EntityColumn); } set { SetColumnValue(Udf1EntityColumn, value); } }
        public string Udf2 { get { return GetColumnValue<string>(Udf2EntityColumn); } set { SetColumnValue(Udf2EntityColumn, value); } }
        public string Udf3 { get { return GetColumnValue<string>(Udf3EntityColumn); } set { SetColumnValue(Udf3EntityColumn, value); } }
        public string Udf4 { get { return GetColumnValue<string>(Udf4EntityColumn); } set { SetColumnValue(Udf4EntityColumn, value); } }
        public string Udf5 { get { return GetColumnValue<string>(Udf5EntityColumn); } set { SetColumnValue(Udf5EntityColumn, value); } }
        public string Udf6 { get { return GetColumnValue<string>(Udf6EntityColumn); } set { SetColumnValue(Udf6EntityColumn, value); } }
        public string Udf7 { get { return GetColumnValue<string>(Udf7EntityColumn); } set { SetColumnValue(Udf7EntityColumn, value); } }
        public string Udf8 { get { return GetColumnValue<string>(Udf8EntityColumn); } set { SetColumnValue(Udf8EntityColumn, value); } }
        public bool UseAltTaxRate { get { return GetColumnValue<bool>(UseAltTaxRateEntityColumn); } set { SetColumnValue(UseAltTaxRateEntityColumn, value); } }
        public decimal? VariableMaxPrice { get { return GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); } set { SetColumnValue(VariableMaxPriceEntityColumn, value); } }
        public decimal? VariableMinPrice { get { return GetColumnValue<decimal?>(VariableMinPriceEntityColumn); } set { SetColumnValue(VariableMinPriceEntityColumn, value); } }
        public string WeightUnit { get { return GetColumnValue<string>(WeightUnitEntityColumn); } set { SetColumnValue(WeightUnitEntityColumn, value); } }
        public decimal WholesalePrice { get { return GetColumnValue<decimal>(WholesalePriceEntityColumn); } set { SetColumnValue(WholesalePriceEntityColumn, value); } }
    }

    /// <summary>
    /// Concrete type named as owner by every descriptor above; it adds only the protected
    /// constructor.
    /// </summary>
    public class procGetProductsByTransactionId : procGetProductsByTransactionIdDataRow
    {
        protected procGetProductsByTransactionId(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
