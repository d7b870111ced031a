/*
 * Exposes one row of a store's product list as typed properties over the IdeaBlade persistence
 * layer. Each static EntityColumn names a column of viewStoreProductListItems along with its .NET
 * type. Each property reads through GetColumnValue and writes through SetColumnValue using that
 * column. The abstract data-row class holds all the columns and accessors. The concrete class only
 * adds a constructor, and it is the type the columns are registered against.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Column metadata and accessors live here and the concrete subclass stays empty, so columns
    /// can be added or retyped in one place without touching the type that callers use.
    /// </summary>
    public abstract class viewStoreProductListItemsDataRow : Entity
    {
        /// <summary>
        /// Every column is keyed on the concrete viewStoreProductListItems type, not on this
        /// abstract class. The name string has to match the view's column exactly, because the
        /// property accessors only ever refer to the column through this object.
        /// </summary>
        public static readonly EntityColumn AllowOnSalesEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "AllowOnSales", typeof(bool));
        public static readonly EntityColumn AllowOnSalesOrderEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "AllowOnSalesOrder", typeof(bool));
        public static readonly EntityColumn AvailableQuantityEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "AvailableQuantity", typeof(decimal));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "Description", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "NonReturnable", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "ProductId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "SkuExtended", typeof(string));
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "StoreQuantity", typeof(decimal));
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "VariableMaxPrice", typeof(decimal));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "VariableMinPrice", typeof(decimal));

        /// <summary>
        /// Protected, so rows can't be made with new from outside the hierarchy. The DataRowBuilder
        /// is passed unchanged to Entity, which owns the row's storage.
        /// </summary>
        protected viewStoreProductListItemsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public bool AllowOnSales { get { return GetColumnValue<bool>(AllowOnSalesEntityColumn); } set { SetColumnValue(AllowOnSalesEntityColumn, value); } }
        public bool AllowOnSalesOrder { get { return GetColumnValue<bool>(AllowOnSalesOrderEntityColumn); } set { SetColumnValue(AllowOnSalesOrderEntityColumn, value); } }
        /// <summary>
        /// Quantities are decimal rather than integer, so fractional stock such as 2.5 units passes
        /// through without rounding. AvailableQuantity and StoreQuantity are separate columns and
        /// nothing in this class links them.
        /// </summary>
        public decimal AvailableQuantity { get { return GetColumnValue<decimal>(AvailableQuantityEntityColumn); } set { SetColumnValue(AvailableQuantityEntityColumn, value); } }
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public bool NonReturnable { get { return GetColumnValue<bool>(NonReturnableEntityColumn); } set { SetColumnValue(NonReturnableEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public decimal StoreQuantity { get { return GetColumnValue<decimal>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
        /// <summary>
        /// VariableMaxPrice and VariableMinPrice are read as decimal? although their columns are
        /// declared as decimal. Callers have to test HasValue before doing arithmetic, because a
        /// lifted operation such as 10m + null yields null.
        /// </summary>
        public decimal? VariableMaxPrice { get { return GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); } set { SetColumnValue(VariableMaxPriceEntityColumn, value); } }
        public decimal? VariableMinPrice { get { return GetColumnValue<decimal?>(VariableMinPriceEntityColumn); } set { SetColumnValue(VariableMinPriceEntityColumn, value); } }
    }

    /// <summary>
    /// Only a constructor; every column and property is inherited. This is the type named in each
    /// EntityColumn above.
    /// </summary>
    public class viewStoreProductListItems : viewStoreProductListItemsDataRow
    {
        protected viewStoreProductListItems(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
