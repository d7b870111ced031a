/*
 * Maps a wide product row onto typed properties: identifiers, pricing and cost, department and
 * category codes, sizes and color, flags, age limits and vendor. The abstract base declares one
 * static EntityColumn per column, shared by every row, and each property reads and writes through
 * GetColumnValue and SetColumnValue against the descriptor of the same name. No property derives a
 * value from another or checks one against another, so related columns such as IsVariablePrice and
 * its price bounds agree only if callers set them together. The concrete viewProductCatalog type
 * adds no members.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductCatalogDataRow : Entity
    {
        /// <summary>
        /// Id and ProductId are separate long columns, and nothing in this class ties them
        /// together, so code must not assume they hold the same value.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductCatalog), "Id", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductCatalog), "ProductId", typeof(long));
        /// <summary>
        /// Money columns use decimal, so amounts stay exact in base ten. AverageCost and
        /// CatalogPrice are read as plain decimal, whereas LastCost and both variable price bounds
        /// are read as decimal? further down.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewProductCatalog), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductCatalog), "CatalogPrice", typeof(decimal));
        /// <summary>
        /// CategoryCode, DepartmentCode and PrimaryVendorId are declared long but read as long?, so
        /// callers must allow a row with no code.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewProductCatalog), "CategoryCode", typeof(long));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductCatalog), "Color", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewProductCatalog), "DepartmentCode", typeof(long));
        /// <summary>
        /// DepartmentName is its own column beside DepartmentCode, and writing one never updates
        /// the other.
        /// </summary>
        public static readonly EntityColumn DepartmentNameEntityColumn = new EntityColumn(typeof(viewProductCatalog), "DepartmentName", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductCatalog), "Description", typeof(string));
        /// <summary>
        /// The flags from Inactive through IsVariablePrice are bool columns read as non-nullable
        /// bool, each independent of the rest.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductCatalog), "Inactive", typeof(bool));
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(viewProductCatalog), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(viewProductCatalog), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewProductCatalog), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewProductCatalog), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductCatalog), "IsUOM", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewProductCatalog), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewProductCatalog), "LastCost", typeof(decimal));
        /// <summary>
        /// MinAgeRestriction is the only int column. It is separate from IsAgeRestricted, and
        /// nothing here checks that the two agree.
        /// </summary>
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(viewProductCatalog), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewProductCatalog), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn NonCommissionEntityColumn = new EntityColumn(typeof(viewProductCatalog), "NonCommission", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewProductCatalog), "NonReturnable", typeof(bool));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewProductCatalog), "Notes", typeof(string));
        /// <summary>
        /// Here the vendor is a long key, whereas viewProductListHO carries a PrimaryVendor string
        /// column instead.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewProductCatalog), "PrimaryVendorId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductCatalog), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductCatalog), "Size2", typeof(string));
        /// <summary>
        /// Sku and SkuExtended are distinct string columns with no link between them in this class.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductCatalog), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductCatalog), "SkuExtended", typeof(string));
        /// <summary>
        /// The variable price bounds are decimal columns read as decimal?, and nothing here
        /// enforces that VariableMinPrice is at most VariableMaxPrice.
        /// </summary>
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewProductCatalog), "VariableMaxPrice", typeof(decimal));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewProductCatalog), "VariableMinPrice", typeof(decimal));
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(viewProductCatalog), "WeightUnit", typeof(string));

        /// <summary>
        /// The constructor is protected, so only this class chain can build a row, and only by
        /// passing a DataRowBuilder, which goes to Entity unchanged.
        /// </summary>
        protected viewProductCatalogDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property below must use the descriptor with its own name in both accessors; pairing
        /// a getter with one column and a setter with another would read and write different data.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        /// <summary>
        /// Being long?, the result can be null, and reading .Value without checking HasValue throws
        /// InvalidOperationException when it is.
        /// </summary>
        public long? CategoryCode { get { return GetColumnValue<long?>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public string DepartmentName { get { return GetColumnValue<string>(DepartmentNameEntityColumn); } set { SetColumnValue(DepartmentNameEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        /// <summary>
        /// Inactive is read and written through the same column on get and set, and nothing in this
        /// class filters inactive rows out.
        /// </summary>
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public bool IsAgeRestricted { get { return GetColumnValue<bool>(IsAgeRestrictedEntityColumn); } set { SetColumnValue(IsAgeRestrictedEntityColumn, value); } }
        public bool IsFlashItem { get { return GetColumnValue<bool>(IsFlashItemEntityColumn); } set { SetColumnValue(IsFlashItemEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        /// <summary>
        /// LastCost is decimal? here but non-nullable in viewProductListHO, so the LastCost of one
        /// type needs a null check and the other does not.
        /// </summary>
        public decimal? LastCost { get { return GetColumnValue<decimal?>(LastCostEntityColumn); } set { SetColumnValue(LastCostEntityColumn, value); } }
        public int MinAgeRestriction { get { return GetColumnValue<int>(MinAgeRestrictionEntityColumn); } set { SetColumnValue(MinAgeRestrictionEntityColumn, value); } }
        /// <summary>
        /// No code here sets ModifyDate automatically; it changes only when its setter is called.
        /// </summary>
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public bool NonCommission { get { return GetColumnValue<bool>(NonCommissionEntityColumn); } set { SetColumnValue(NonCommissionEntityColumn, value); } }
        public bool NonReturnable { get { return GetColumnValue<bool>(NonReturnableEntityColumn); } set { SetColumnValue(NonReturnableEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public long? PrimaryVendorId { get { return GetColumnValue<long?>(PrimaryVendorIdEntityColumn); } set { SetColumnValue(PrimaryVendorIdEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        /// <summary>
        /// Both bounds are nullable, so a row may carry either bound, both or neither.
        /// </summary>
        public decimal? VariableMaxPrice { get { return GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); } set { SetColumnValue(VariableMaxPriceEntityColumn, value); } }
        public decimal? VariableMinPrice { get { return GetColumnValue<decimal?>(VariableMinPriceEntityColumn); } set { SetColumnValue(VariableMinPriceEntityColumn, value); } }
        public string WeightUnit { get { return GetColumnValue<string>(WeightUnitEntityColumn); } set { SetColumnValue(WeightUnitEntityColumn, value); } }
    }

    /// <summary>
    /// This class adds nothing to the base; its name is the type every descriptor above refers to.
    /// </summary>
    public class viewProductCatalog : viewProductCatalogDataRow
    {
        protected viewProductCatalog(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
