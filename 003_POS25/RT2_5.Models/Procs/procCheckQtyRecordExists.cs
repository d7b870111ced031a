/*
 * Maps a wide row to typed properties, combining product details such as SKU, description, prices,
 * flags, sizes, vendor, department and category codes with a store quantity, its record id and
 * min/max defaults. The base class holds the column descriptors and accessors, and the concrete
 * class adds only the builder constructor. Unlike the other row types, no column here is built
 * with the extra true argument, so neither ProductId nor InvStoreQtyId is set apart.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procCheckQtyRecordExistsDataRow : Entity
    {
        /// <summary>
        /// Every descriptor is registered against the concrete procCheckQtyRecordExists type, and
        /// the name string rather than the property name identifies the column, so renaming a
        /// property leaves the column unchanged.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "AverageCost", typeof(decimal));
        public static readonly EntityColumn DefaultMaxEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "DefaultMax", typeof(decimal));
        public static readonly EntityColumn DefaultMinEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "DefaultMin", typeof(decimal));
        /// <summary>
        /// InvStoreQtyId and ProductId are both plain long columns, and neither is marked as the
        /// row's key.
        /// </summary>
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "SkuExtended", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "ProductId", typeof(long));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "CategoryCode", typeof(long));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "Color", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "DepartmentCode", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "Description", typeof(string));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "IsUOM", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "IsVariablePrice", typeof(bool));
        /// <summary>
        /// MinAgeRestriction is a plain int that is independent of IsAgeRestricted, and nothing in
        /// this type checks that the two agree.
        /// </summary>
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn NonCommissionEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "NonCommission", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "NonReturnable", typeof(bool));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "Notes", typeof(string));
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "PrimaryVendorId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "Size2", typeof(string));
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "StoreQuantity", typeof(decimal));
        /// <summary>
        /// The variable price bounds are separate columns from IsVariablePrice, and no code here
        /// enforces that the minimum does not exceed the maximum.
        /// </summary>
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "VariableMaxPrice", typeof(decimal));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "VariableMinPrice", typeof(decimal));
        /// <summary>
        /// WeightUnit is free text, and no list of allowed units appears here.
        /// </summary>
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "WeightUnit", typeof(string));

        /// <summary>
        /// The constructor is protected, so only the persistence layer's DataRowBuilder path
        /// creates rows.
        /// </summary>
        protected procCheckQtyRecordExistsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// The accessors read and write through the static descriptors, so values live in the row's
        /// column storage.
        /// </summary>
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        /// <summary>
        /// DefaultMax and DefaultMin are stored as given, and nothing here checks their order.
        /// </summary>
        public decimal DefaultMax { get { return GetColumnValue<decimal>(DefaultMaxEntityColumn); } set { SetColumnValue(DefaultMaxEntityColumn, value); } }
        public decimal DefaultMin { get { return GetColumnValue<decimal>(DefaultMinEntityColumn); } set { SetColumnValue(DefaultMinEntityColumn, value); } }
        public long InvStoreQtyId { get { return GetColumnValue<long>(InvStoreQtyIdEntityColumn); } set { SetColumnValue(InvStoreQtyIdEntityColumn, value); } }
        public bool IsAgeRestricted { get { return GetColumnValue<bool>(IsAgeRestrictedEntityColumn); } set { SetColumnValue(IsAgeRestrictedEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        /// <summary>
        /// CatalogPrice and AverageCost are separate non-nullable decimals, and nothing here
        /// derives one from the other.
        /// </summary>
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        /// <summary>
        /// CategoryCode and DepartmentCode are nullable, so a product row may have neither, while
        /// PrimaryVendorId below is non-nullable.
        /// </summary>
        public long? CategoryCode { get { return GetColumnValue<long?>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        /// <summary>
        /// IsNonInventory, IsTaxable, IsUOM and the other flags are plain non-nullable bools, so
        /// each one reads as true or false.
        /// </summary>
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        public int MinAgeRestriction { get { return GetColumnValue<int>(MinAgeRestrictionEntityColumn); } set { SetColumnValue(MinAgeRestrictionEntityColumn, value); } }
        public bool NonCommission { get { return GetColumnValue<bool>(NonCommissionEntityColumn); } set { SetColumnValue(NonCommissionEntityColumn, value); } }
        public bool NonReturnable { get { return GetColumnValue<bool>(NonReturnableEntityColumn); } set { SetColumnValue(NonReturnableEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public long PrimaryVendorId { get { return GetColumnValue<long>(PrimaryVendorIdEntityColumn); } set { SetColumnValue(PrimaryVendorIdEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        /// <summary>
        /// This is a decimal, so a fractional quantity such as 2.5 is held exactly rather than
        /// rounded to a whole count.
        /// </summary>
        public decimal StoreQuantity { get { return GetColumnValue<decimal>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
        /// <summary>
        /// This is nullable, so a row can carry no maximum or minimum, and readers must handle null
        /// before comparing against a price.
        /// </summary>
        public decimal? VariableMaxPrice { get { return GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); } set { SetColumnValue(VariableMaxPriceEntityColumn, value); } }
        public decimal? VariableMinPrice { get { return GetColumnValue<decimal?>(VariableMinPriceEntityColumn); } set { SetColumnValue(VariableMinPriceEntityColumn, value); } }
        public string WeightUnit { get { return GetColumnValue<string>(WeightUnitEntityColumn); } set { SetColumnValue(WeightUnitEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete type adds no members, and the descriptors above name it as their owner type.
    /// </summary>
    public class procCheckQtyRecordExists : procCheckQtyRecordExistsDataRow
    {
        protected procCheckQtyRecordExists(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
