/*
 * Gives typed access to rows of the company product search view. Each row carries catalog price,
 * category, text fields, Sku and SkuExtended, plus flags for non-inventory, taxable, age
 * restriction, EnforceSN, variable price, UOM, AR payment and gift card, along with Id and
 * ProductId. The abstract row class holds one static EntityColumn per column and exposes each
 * through a property that calls GetColumnValue or SetColumnValue with it. The concrete class only
 * adds the protected constructor, so instances come through a DataRowBuilder, not from new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCompanyProductSearchDataRow : Entity
    {
        /// <summary>
        /// All columns are built once when the type initializes and are registered against
        /// viewCompanyProductSearch, the concrete subclass. The name string is what selects the
        /// column, so renaming a property does not rename its column, and the typeof given here
        /// must match the generic type its property reads with.
        /// </summary>
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "CategoryCode", typeof(long));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Description", typeof(string));
        /// <summary>
        /// Each flag is its own bool column read independently; nothing in this class ties one flag
        /// to another.
        /// </summary>
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsTaxable", typeof(bool));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "SkuExtended", typeof(string));
        /// <summary>
        /// IsAgeRestricted and MinAgeRestriction are separate columns, and nothing here links them,
        /// so a row may carry any MinAgeRestriction whatever the flag says.
        /// </summary>
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "EnforceSN", typeof(bool));
        /// <summary>
        /// IsVariablePrice and the two decimal bounds are likewise stored independently. They read
        /// back exactly as stored, and this class enforces no ordering between VariableMinPrice and
        /// VariableMaxPrice.
        /// </summary>
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "VariableMinPrice", typeof(decimal));
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "VariableMaxPrice", typeof(decimal));
        /// <summary>
        /// IsUOM is a bool and WeightUnit a free-text string; both are stored as given with no link
        /// between them here.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsUOM", typeof(bool));
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "WeightUnit", typeof(string));
        public static readonly EntityColumn IsArPaymentEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsArPayment", typeof(bool));
        public static readonly EntityColumn IsGiftCardEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsGiftCard", typeof(bool));
        /// <summary>
        /// Id and ProductId are two distinct long columns read independently, and nothing here
        /// makes them equal.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Id", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "ProductId", typeof(long));

        /// <summary>
        /// Passes the builder to Entity; being protected, it can only run through a subclass.
        /// </summary>
        protected viewCompanyProductSearchDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each getter asks the entity for its column's value, typed by the generic argument, and
        /// each setter writes it back through SetColumnValue. A property therefore holds no state
        /// of its own, and a set is seen by any later get on the same row.
        /// </summary>
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public long CategoryCode { get { return GetColumnValue<long>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public bool IsAgeRestricted { get { return GetColumnValue<bool>(IsAgeRestrictedEntityColumn); } set { SetColumnValue(IsAgeRestrictedEntityColumn, value); } }
        /// <summary>
        /// Read as int, matching the typeof(int) given for its column.
        /// </summary>
        public int MinAgeRestriction { get { return GetColumnValue<int>(MinAgeRestrictionEntityColumn); } set { SetColumnValue(MinAgeRestrictionEntityColumn, value); } }
        public bool EnforceSN { get { return GetColumnValue<bool>(EnforceSNEntityColumn); } set { SetColumnValue(EnforceSNEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        public decimal VariableMinPrice { get { return GetColumnValue<decimal>(VariableMinPriceEntityColumn); } set { SetColumnValue(VariableMinPriceEntityColumn, value); } }
        public decimal VariableMaxPrice { get { return GetColumnValue<decimal>(VariableMaxPriceEntityColumn); } set { SetColumnValue(VariableMaxPriceEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public string WeightUnit { get { return GetColumnValue<string>(WeightUnitEntityColumn); } set { SetColumnValue(WeightUnitEntityColumn, value); } }
        public bool IsArPayment { get { return GetColumnValue<bool>(IsArPaymentEntityColumn); } set { SetColumnValue(IsArPaymentEntityColumn, value); } }
        public bool IsGiftCard { get { return GetColumnValue<bool>(IsGiftCardEntityColumn); } set { SetColumnValue(IsGiftCardEntityColumn, value); } }
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete entity type every EntityColumn above names; it adds no members, only the
    /// protected constructor taking a DataRowBuilder.
    /// </summary>
    public class viewCompanyProductSearch : viewCompanyProductSearchDataRow
    {
        protected viewCompanyProductSearch(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
