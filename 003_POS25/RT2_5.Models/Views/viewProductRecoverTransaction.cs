/*
 * Gives typed access to a wide product row: identity, cost and price figures, brand, category and
 * department labels with their codes, descriptive text, size fields, eight free-form Udf strings
 * and a set of bool flags. The abstract base holds one static EntityColumn per column, created
 * once and shared by every instance, and one property per column. Each getter calls GetColumnValue
 * and each setter calls SetColumnValue on that same descriptor. Four properties are read as
 * nullable although their descriptors declare the plain type. The concrete class adds only a
 * protected constructor, so rows are built from a DataRowBuilder rather than with new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Holds the column descriptors and accessors so the concrete class stays empty. Being
    /// abstract, it is never instantiated directly; every descriptor names
    /// viewProductRecoverTransaction as its owning type.
    /// </summary>
    public abstract class viewProductRecoverTransactionDataRow : Entity
    {
        /// <summary>
        /// The second argument is the column name the descriptor stands for, and the third is its
        /// CLR type. Renaming either here changes what the matching property reads and writes, so
        /// the property's type argument must be changed with it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Id", typeof(long));
        /// <summary>
        /// AverageCost, LastCost, LastPrice and WholesalePrice are separate decimal columns. No
        /// property derives one from another, so setting LastCost leaves AverageCost as it was.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "AverageCost", typeof(decimal));
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Brand", typeof(string));
        public static readonly EntityColumn BrandIdEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "BrandId", typeof(long));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Category", typeof(string));
        /// <summary>
        /// Declared as long, but the CategoryCode property reads it as long?, so callers must
        /// handle a null value. BrandId, by contrast, is read as plain long and never yields null.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "CategoryCode", typeof(long));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Color", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Department", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "DepartmentCode", typeof(long));
        /// <summary>
        /// Declared decimal yet read as decimal? by its property. A caller multiplying by it must
        /// first test HasValue or supply a default, for example value ?? 1m.
        /// </summary>
        public static readonly EntityColumn DeptLoyaltyMultiplierEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "DeptLoyaltyMultiplier", typeof(decimal));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Description4", typeof(string));
        /// <summary>
        /// EnableSN and EnforceSN are two independent bool columns. Nothing in this class ties one
        /// to the other, so each can be set true or false without regard to the other.
        /// </summary>
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "EnforceSN", typeof(bool));
        public static readonly EntityColumn IsCaseProductEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "IsCaseProduct", typeof(bool));
        public static readonly EntityColumn IsFoodEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "IsFood", typeof(bool));
        public static readonly EntityColumn IsTobaccoEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "IsTobacco", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "IsUOM", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "LastCost", typeof(decimal));
        public static readonly EntityColumn LastPriceEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "LastPrice", typeof(decimal));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Notes", typeof(string));
        public static readonly EntityColumn NotesInternalEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "NotesInternal", typeof(string));
        public static readonly EntityColumn ProductStatusIdEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "ProductStatusId", typeof(long));
        public static readonly EntityColumn PromoTagEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "PromoTag", typeof(string));
        /// <summary>
        /// Size1 and Size2 each come with a separate description column. They are plain strings
        /// with no link between a size and its description beyond their names.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Size1", typeof(string));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Size2", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Size2Description", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "SkuExtended", typeof(string));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "SubCategory", typeof(string));
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "SubCategoryCode", typeof(long));
        /// <summary>
        /// Eight free-text user-defined string columns with no typing or validation here; each
        /// getter returns whatever string the row holds.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Udf8", typeof(string));
        public static readonly EntityColumn UseAltTaxRateEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "UseAltTaxRate", typeof(bool));
        /// <summary>
        /// WeightUnit is a string rather than an enumeration, so any text the row holds is accepted
        /// as is.
        /// </summary>
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "WeightUnit", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "WholesalePrice", typeof(decimal));

        /// <summary>
        /// Passes the builder straight to Entity; being protected, it can be reached only from
        /// derived constructors such as the one in viewProductRecoverTransaction.
        /// </summary>
        protected viewProductRecoverTransactionDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Getter and setter both go through IdEntityColumn, so reading after a set returns the
        /// value just written to this row, with no caching in the property itself.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// Decimal is used for money columns, which keeps values such as 0.10 exact instead of
        /// rounding as binary floating point would.
        /// </summary>
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public string Brand { get { return GetColumnValue<string>(BrandEntityColumn); } set { SetColumnValue(BrandEntityColumn, value); } }
        /// <summary>
        /// BrandId is read as a plain long while the Brand text sits beside it. Both are held on
        /// the row, and nothing here keeps them in step when one is set.
        /// </summary>
        public long BrandId { get { return GetColumnValue<long>(BrandIdEntityColumn); } set { SetColumnValue(BrandIdEntityColumn, value); } }
        public string Category { get { return GetColumnValue<string>(CategoryEntityColumn); } set { SetColumnValue(CategoryEntityColumn, value); } }
        /// <summary>
        /// Nullable at the property although the descriptor says long. A null here means no
        /// category code, which differs from a code of 0.
        /// </summary>
        public long? CategoryCode { get { return GetColumnValue<long?>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public string Department { get { return GetColumnValue<string>(DepartmentEntityColumn); } set { SetColumnValue(DepartmentEntityColumn, value); } }
        /// <summary>
        /// DepartmentCode follows the same nullable pattern as CategoryCode and SubCategoryCode.
        /// The matching Department text property is a separate string that may disagree with it.
        /// </summary>
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        /// <summary>
        /// Returns decimal?, so arithmetic with it lifts to nullable. For example, 2m *
        /// DeptLoyaltyMultiplier gives null when the column holds no value, rather than 0.
        /// </summary>
        public decimal? DeptLoyaltyMultiplier { get { return GetColumnValue<decimal?>(DeptLoyaltyMultiplierEntityColumn); } set { SetColumnValue(DeptLoyaltyMultiplierEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        /// <summary>
        /// The bool properties from EnableSN through IsVariablePrice are plain bool, not bool?, so
        /// a caller cannot tell an unset flag from false through these accessors.
        /// </summary>
        public bool EnableSN { get { return GetColumnValue<bool>(EnableSNEntityColumn); } set { SetColumnValue(EnableSNEntityColumn, value); } }
        public bool EnforceSN { get { return GetColumnValue<bool>(EnforceSNEntityColumn); } set { SetColumnValue(EnforceSNEntityColumn, value); } }
        public bool IsCaseProduct { get { return GetColumnValue<bool>(IsCaseProductEntityColumn); } set { SetColumnValue(IsCaseProductEntityColumn, value); } }
        public bool IsFood { get { return GetColumnValue<bool>(IsFoodEntityColumn); } set { SetColumnValue(IsFoodEntityColumn, value); } }
        public bool IsTobacco { get { return GetColumnValue<bool>(IsTobaccoEntityColumn); } set { SetColumnValue(IsTobaccoEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        /// <summary>
        /// LastCost and LastPrice are kept as separate decimals. Any margin between them must be
        /// computed by the caller, e.g. 12.50 minus 8.00 gives 4.50.
        /// </summary>
        public decimal LastCost { get { return GetColumnValue<decimal>(LastCostEntityColumn); } set { SetColumnValue(LastCostEntityColumn, value); } }
        public decimal LastPrice { get { return GetColumnValue<decimal>(LastPriceEntityColumn); } set { SetColumnValue(LastPriceEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public string NotesInternal { get { return GetColumnValue<string>(NotesInternalEntityColumn); } set { SetColumnValue(NotesInternalEntityColumn, value); } }
        /// <summary>
        /// ProductStatusId is a non-nullable long, unlike the three code properties above it, so a
        /// status is expected to be present on every row.
        /// </summary>
        public long ProductStatusId { get { return GetColumnValue<long>(ProductStatusIdEntityColumn); } set { SetColumnValue(ProductStatusIdEntityColumn, value); } }
        public string PromoTag { get { return GetColumnValue<string>(PromoTagEntityColumn); } set { SetColumnValue(PromoTagEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size1Description { get { return GetColumnValue<string>(Size1DescriptionEntityColumn); } set { SetColumnValue(Size1DescriptionEntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Size2Description { get { return GetColumnValue<string>(Size2DescriptionEntityColumn); } set { SetColumnValue(Size2DescriptionEntityColumn, value); } }
        /// <summary>
        /// Sku and SkuExtended are independent strings. Neither is derived from the other here, so
        /// updating one does not touch the other.
        /// </summary>
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public string SubCategory { get { return GetColumnValue<string>(SubCategoryEntityColumn); } set { SetColumnValue(SubCategoryEntityColumn, value); } }
        /// <summary>
        /// The third nullable code property; as with CategoryCode, compare against null before
        /// using it as a key.
        /// </summary>
        public long? SubCategoryCode { get { return GetColumnValue<long?>(SubCategoryCodeEntityColumn); } set { SetColumnValue(SubCategoryCodeEntityColumn, value); } }
        /// <summary>
        /// Udf1 to Udf8 map one-to-one to the eight Udf descriptors. Swapping a descriptor name in
        /// a setter would write the value into the wrong column without any error here.
        /// </summary>
        public string Udf1 { get { return GetColumnValue<string>(Udf1EntityColumn); } set { SetColumnValue(Udf1EntityColumn, value); } }
        public string Udf2 { get { return GetColumnValue<string>(Udf2EntityColumn); } set { SetColumnValue(Udf2EntityColumn, value); } }
        public string Udf3 { get { return GetColumnValue<string>(Udf3EntityColumn); } set { SetColumnValue(Udf3EntityColumn, value); } }
        public string Udf4 { get { return GetColumnValue<string>(Udf4EntityColumn); } set { SetColumnValue(Udf4EntityColumn, value); } }
        public string Udf5 { get { return GetColumnValue<string>(Udf5EntityColumn); } set { SetColumnValue(Udf5EntityColumn, value); } }
        public string Udf6 { get { return GetColumnValue<string>(Udf6EntityColumn); } set { SetColumnValue(Udf6EntityColumn, value); } }
        public string Udf7 { get { return GetColumnValue<string>(Udf7EntityColumn); } set { SetColumnValue(Udf7EntityColumn, value); } }
        public string Udf8 { get { return GetColumnValue<string>(Udf8EntityColumn); } set { SetColumnValue(Udf8EntityColumn, value); } }
        /// <summary>
        /// UseAltTaxRate is only a flag; which rate it selects is not decided in this class.
        /// </summary>
        public bool UseAltTaxRate { get { return GetColumnValue<bool>(UseAltTaxRateEntityColumn); } set { SetColumnValue(UseAltTaxRateEntityColumn, value); } }
        public string WeightUnit { get { return GetColumnValue<string>(WeightUnitEntityColumn); } set { SetColumnValue(WeightUnitEntityColumn, value); } }
        public decimal WholesalePrice { get { return GetColumnValue<decimal>(WholesalePriceEntityColumn); } set { SetColumnValue(WholesalePriceEntityColumn, value); } }
    }

    /// <summary>
    /// Concrete type named by every descriptor above. It adds nothing but the protected builder
    /// constructor, so all behaviour is inherited.
    /// </summary>
    public class viewProductRecoverTransaction : viewProductRecoverTransactionDataRow
    {
        protected viewProductRecoverTransaction(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
