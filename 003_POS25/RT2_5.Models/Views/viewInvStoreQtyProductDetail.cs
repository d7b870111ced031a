/*
 * Maps each row of the viewInvStoreQtyProductDetail view onto an entity. Each row combines product
 * text, prices, age and return rules, tax and vendor data with a store quantity. Thirty
 * descriptors are created once and shared by all rows, and every property passes its descriptor to
 * GetColumnValue or SetColumnValue. Four properties, CategoryCode, DepartmentCode,
 * VariableMaxPrice and VariableMinPrice, read their columns as nullable types while the
 * descriptors declare long or decimal, so callers must handle null there. The concrete class only
 * forwards the DataRowBuilder through a protected constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewInvStoreQtyProductDetailDataRow : Entity
    {
        /// <summary>
        /// Id, InvGroupId and PrimaryVendorId are distinct long columns, and nothing in this class
        /// relates them, so none can stand in for another.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Id", typeof(long));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "CatalogPrice", typeof(decimal));
        /// <summary>
        /// CategoryCode and DepartmentCode are declared as long here but exposed below as long?, so
        /// callers must check HasValue before using either.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "CategoryCode", typeof(long));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Color", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "DepartmentCode", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Description", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "InvGroupId", typeof(long));
        /// <summary>
        /// IsAgeRestricted and MinAgeRestriction are separate columns with nothing here tying the
        /// age value to the flag, so a caller should consult the flag before relying on the age.
        /// </summary>
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn IsArPaymentEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsArPayment", typeof(bool));
        /// <summary>
        /// IsArPayment, IsGiftCard, IsNonInventory and IsTaxable are independent bool columns;
        /// nothing here stops more than one from being true on the same row.
        /// </summary>
        public static readonly EntityColumn IsGiftCardEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsGiftCard", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsUOM", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn NonCommissionEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "NonCommission", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "NonReturnable", typeof(bool));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Notes", typeof(string));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "PrimaryVendorId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "SkuExtended", typeof(string));
        /// <summary>
        /// This view declares StoreQuantity as decimal, unlike the int of the same name in
        /// viewInvStoreQty, so the two values are not interchangeable without conversion.
        /// </summary>
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "StoreQuantity", typeof(decimal));
        /// <summary>
        /// VariableMaxPrice and VariableMinPrice are read below as decimal?, and IsVariablePrice is
        /// a separate bool column, so a null bound can occur whatever the flag says. For example,
        /// with a min of 5.00 and a max of null, only the lower limit can be checked.
        /// </summary>
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "VariableMaxPrice", typeof(decimal));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "VariableMinPrice", typeof(decimal));
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "WeightUnit", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "WholesalePrice", typeof(decimal));

        /// <summary>
        /// Protected, so only the derived class passes the builder on; the base Entity finishes
        /// binding the row before any property here can run.
        /// </summary>
        protected viewInvStoreQtyProductDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every property is a direct pass-through with no caching or validation, so setting Sku
        /// does not update SkuExtended or any other column; each column keeps its own stored value.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        /// <summary>
        /// Reads with long? to match the nullable property; check HasValue before converting,
        /// because casting a null long? to long throws InvalidOperationException.
        /// </summary>
        public long? CategoryCode { get { return GetColumnValue<long?>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsAgeRestricted { get { return GetColumnValue<bool>(IsAgeRestrictedEntityColumn); } set { SetColumnValue(IsAgeRestrictedEntityColumn, value); } }
        public bool IsArPayment { get { return GetColumnValue<bool>(IsArPaymentEntityColumn); } set { SetColumnValue(IsArPaymentEntityColumn, value); } }
        public bool IsGiftCard { get { return GetColumnValue<bool>(IsGiftCardEntityColumn); } set { SetColumnValue(IsGiftCardEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        /// <summary>
        /// A plain int read straight from the row with no range check, so zero or a negative age is
        /// returned as stored.
        /// </summary>
        public int MinAgeRestriction { get { return GetColumnValue<int>(MinAgeRestrictionEntityColumn); } set { SetColumnValue(MinAgeRestrictionEntityColumn, value); } }
        public bool NonCommission { get { return GetColumnValue<bool>(NonCommissionEntityColumn); } set { SetColumnValue(NonCommissionEntityColumn, value); } }
        public bool NonReturnable { get { return GetColumnValue<bool>(NonReturnableEntityColumn); } set { SetColumnValue(NonReturnableEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        /// <summary>
        /// PrimaryVendor holds text and PrimaryVendorId holds the long key in separate columns;
        /// setting one does not change the other.
        /// </summary>
        public string PrimaryVendor { get { return GetColumnValue<string>(PrimaryVendorEntityColumn); } set { SetColumnValue(PrimaryVendorEntityColumn, value); } }
        public long PrimaryVendorId { get { return GetColumnValue<long>(PrimaryVendorIdEntityColumn); } set { SetColumnValue(PrimaryVendorIdEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        /// <summary>
        /// Decimal, so a fractional quantity such as 0.75 is kept exactly, matching the decimal
        /// descriptor above.
        /// </summary>
        public decimal StoreQuantity { get { return GetColumnValue<decimal>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
        /// <summary>
        /// Both bounds come back as decimal?, and in C# a &lt; or &gt; comparison with a null
        /// operand yields false, so an unchecked comparison treats a missing limit as a failed
        /// check rather than an absent one.
        /// </summary>
        public decimal? VariableMaxPrice { get { return GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); } set { SetColumnValue(VariableMaxPriceEntityColumn, value); } }
        public decimal? VariableMinPrice { get { return GetColumnValue<decimal?>(VariableMinPriceEntityColumn); } set { SetColumnValue(VariableMinPriceEntityColumn, value); } }
        public string WeightUnit { get { return GetColumnValue<string>(WeightUnitEntityColumn); } set { SetColumnValue(WeightUnitEntityColumn, value); } }
        /// <summary>
        /// WholesalePrice, CatalogPrice and AverageCost are independent decimals, and this class
        /// keeps no ordering between them.
        /// </summary>
        public decimal WholesalePrice { get { return GetColumnValue<decimal>(WholesalePriceEntityColumn); } set { SetColumnValue(WholesalePriceEntityColumn, value); } }
    }

    public class viewInvStoreQtyProductDetail : viewInvStoreQtyProductDetailDataRow
    {
        /// <summary>
        /// Only forwards the builder; all columns and properties come from
        /// viewInvStoreQtyProductDetailDataRow.
        /// </summary>
        protected viewInvStoreQtyProductDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
