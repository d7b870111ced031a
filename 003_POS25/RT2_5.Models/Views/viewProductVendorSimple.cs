/*
 * Typed entity for a row of viewProductVendorSimple with fifteen columns: long ids, two SKU
 * strings, a description, a decimal cost and several bool flags. Every property reads through
 * GetColumnValue and writes through SetColumnValue against a static EntityColumn, so the row holds
 * all the state and the class has no fields of its own. The abstract base declares the descriptors
 * and accessors. The concrete subclass only passes along the DataRowBuilder supplied when a row is
 * materialized.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductVendorSimpleDataRow : Entity
    {
        /// <summary>
        /// Each descriptor records the owning concrete type, the view column name and its CLR type.
        /// The instances are built once when the type initializes and are shared by every row.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "CompanyCode", typeof(long));
        public static readonly EntityColumn AllowOnNormPoEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "AllowOnNormPo", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductId", typeof(long));
        public static readonly EntityColumn ProductInactiveEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductInactive", typeof(bool));
        public static readonly EntityColumn ProductSkuExtendedEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductSkuExtended", typeof(string));
        public static readonly EntityColumn ProductVendorInactiveEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductVendorInactive", typeof(bool));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "VendorId", typeof(long));
        /// <summary>
        /// Cost is decimal, so amounts such as 0.1 are held exactly: ten additions of 0.1 give
        /// exactly 1.0, which a double would not.
        /// </summary>
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "Cost", typeof(decimal));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "Description", typeof(string));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "EnforceSN", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "IsUOM", typeof(bool));
        public static readonly EntityColumn ProductVendorIdEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductVendorId", typeof(long));
        /// <summary>
        /// SkuExtended and ProductSkuExtended are separate columns. Nothing in this class copies
        /// one to the other, so each reflects only what the row holds under its own name.
        /// </summary>
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "SkuExtended", typeof(string));
        public static readonly EntityColumn UomBaseProductIdEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "UomBaseProductId", typeof(long));

        /// <summary>
        /// The constructor is protected, so outside code cannot create rows with new. The
        /// DataRowBuilder comes from the ADO.NET table that creates the row.
        /// </summary>
        protected viewProductVendorSimpleDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool AllowOnNormPo { get { return GetColumnValue<bool>(AllowOnNormPoEntityColumn); } set { SetColumnValue(AllowOnNormPoEntityColumn, value); } }
        /// <summary>
        /// The column is declared as bool, but the property reads it as bool?, so callers must
        /// handle a null value rather than assume false.
        /// </summary>
        public bool? IsNonInventory { get { return GetColumnValue<bool?>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public bool ProductInactive { get { return GetColumnValue<bool>(ProductInactiveEntityColumn); } set { SetColumnValue(ProductInactiveEntityColumn, value); } }
        public string ProductSkuExtended { get { return GetColumnValue<string>(ProductSkuExtendedEntityColumn); } set { SetColumnValue(ProductSkuExtendedEntityColumn, value); } }
        public bool ProductVendorInactive { get { return GetColumnValue<bool>(ProductVendorInactiveEntityColumn); } set { SetColumnValue(ProductVendorInactiveEntityColumn, value); } }
        public long VendorId { get { return GetColumnValue<long>(VendorIdEntityColumn); } set { SetColumnValue(VendorIdEntityColumn, value); } }
        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public bool EnforceSN { get { return GetColumnValue<bool>(EnforceSNEntityColumn); } set { SetColumnValue(EnforceSNEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public long ProductVendorId { get { return GetColumnValue<long>(ProductVendorIdEntityColumn); } set { SetColumnValue(ProductVendorIdEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        /// <summary>
        /// UomBaseProductId is long in its descriptor but long? here, so a null result has to be
        /// handled before the value is used as an id.
        /// </summary>
        public long? UomBaseProductId { get { return GetColumnValue<long?>(UomBaseProductIdEntityColumn); } set { SetColumnValue(UomBaseProductIdEntityColumn, value); } }
    }

    /// <summary>
    /// Every descriptor above names this concrete type as its owner, so column lookups are keyed to
    /// it rather than to the abstract base.
    /// </summary>
    public class viewProductVendorSimple : viewProductVendorSimpleDataRow
    {
        protected viewProductVendorSimple(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
