/*
 * Maps one row of a quantity-adjust result onto typed C# properties through the IdeaBlade
 * persistence Entity base. The abstract viewQtyAdjustDataRow declares one static EntityColumn per
 * column. Each descriptor names the concrete viewQtyAdjust type, the column's name and its CLR
 * type, and every property reads and writes through that descriptor with GetColumnValue and
 * SetColumnValue. The concrete viewQtyAdjust adds nothing of its own. Rows are built only from a
 * DataRowBuilder passed down the protected constructors, so code outside the class hierarchy
 * cannot create one with new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Holds all column descriptors and typed accessors for the row. It is abstract, so every
    /// instance is a viewQtyAdjust or some other subclass.
    /// </summary>
    public abstract class viewQtyAdjustDataRow : Entity
    {
        /// <summary>
        /// Every descriptor passes typeof(viewQtyAdjust) rather than this abstract class, so the
        /// columns are registered against the concrete type. A new column should follow the same
        /// form, with a name string that matches the column exactly. Unlike the Id descriptors in
        /// viewQtyOtherStores, viewSerialNumberAudit, viewServicedItem and viewServicedItemAudit,
        /// this one is built without the fourth true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Id", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "CompanyCode", typeof(long));
        /// <summary>
        /// AverageCost and CatalogPrice are declared decimal, so sums and products of prices keep
        /// exact base-ten results. For example, 0.10 + 0.20 gives exactly 0.30.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Category", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Color", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Department", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Description4", typeof(string));
        /// <summary>
        /// Inactive and IsUOM are bool columns, and their properties are non-nullable bool, so a
        /// caller only ever sees true or false through them.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "IsUOM", typeof(bool));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "ProductId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "SkuExtended", typeof(string));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "StoreName", typeof(string));
        /// <summary>
        /// StoreQuantity is decimal here, while viewQtyOtherStores and viewSimpleInvGroupQtyList
        /// declare a column of the same name as int. Copying a value from this view into one of
        /// those needs an explicit cast, which drops the fraction toward zero. For example, 2.75
        /// becomes 2 and -2.75 becomes -2.
        /// </summary>
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "StoreQuantity", typeof(decimal));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "SubCategory", typeof(string));
        /// <summary>
        /// Udf1 through Udf8 are eight string columns of identical shape. Each has its own
        /// descriptor and its own property, so adding another means adding both.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Udf8", typeof(string));
        /// <summary>
        /// UOMStoreQty is a separate decimal column next to StoreQuantity. Nothing in this class
        /// derives one from the other, so each must be read or set on its own.
        /// </summary>
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "UOMStoreQty", typeof(decimal));

        /// <summary>
        /// Protected, so only subclasses can call it. It hands the DataRowBuilder unchanged to the
        /// Entity base and does no setup of its own.
        /// </summary>
        protected viewQtyAdjustDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property is a thin pass-through: the getter calls GetColumnValue with the matching
        /// descriptor, and the setter hands the value to SetColumnValue. No field in this class
        /// caches a value and nothing validates it, so every read reflects the row's current column
        /// value. The generic type must match the type given to the descriptor; here both use long.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public string Category { get { return GetColumnValue<string>(CategoryEntityColumn); } set { SetColumnValue(CategoryEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public string Department { get { return GetColumnValue<string>(DepartmentEntityColumn); } set { SetColumnValue(DepartmentEntityColumn, value); } }
        /// <summary>
        /// The set here is Description, Description2, Description3 and Description4, with the first
        /// unnumbered. viewServicedItem names its set Description1 to Description4, so code mapping
        /// between the two must pair Description with Description1.
        /// </summary>
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public string PrimaryVendor { get { return GetColumnValue<string>(PrimaryVendorEntityColumn); } set { SetColumnValue(PrimaryVendorEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public string StoreName { get { return GetColumnValue<string>(StoreNameEntityColumn); } set { SetColumnValue(StoreNameEntityColumn, value); } }
        /// <summary>
        /// Returned as decimal, matching its descriptor. Assigning it to an int needs a cast and
        /// loses any fraction.
        /// </summary>
        public decimal StoreQuantity { get { return GetColumnValue<decimal>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
        public string SubCategory { get { return GetColumnValue<string>(SubCategoryEntityColumn); } set { SetColumnValue(SubCategoryEntityColumn, value); } }
        public string Udf1 { get { return GetColumnValue<string>(Udf1EntityColumn); } set { SetColumnValue(Udf1EntityColumn, value); } }
        public string Udf2 { get { return GetColumnValue<string>(Udf2EntityColumn); } set { SetColumnValue(Udf2EntityColumn, value); } }
        public string Udf3 { get { return GetColumnValue<string>(Udf3EntityColumn); } set { SetColumnValue(Udf3EntityColumn, value); } }
        public string Udf4 { get { return GetColumnValue<string>(Udf4EntityColumn); } set { SetColumnValue(Udf4EntityColumn, value); } }
        public string Udf5 { get { return GetColumnValue<string>(Udf5EntityColumn); } set { SetColumnValue(Udf5EntityColumn, value); } }
        public string Udf6 { get { return GetColumnValue<string>(Udf6EntityColumn); } set { SetColumnValue(Udf6EntityColumn, value); } }
        public string Udf7 { get { return GetColumnValue<string>(Udf7EntityColumn); } set { SetColumnValue(Udf7EntityColumn, value); } }
        public string Udf8 { get { return GetColumnValue<string>(Udf8EntityColumn); } set { SetColumnValue(Udf8EntityColumn, value); } }
        /// <summary>
        /// Written through SetColumnValue independently of StoreQuantity. Setting one leaves the
        /// other unchanged.
        /// </summary>
        public decimal UOMStoreQty { get { return GetColumnValue<decimal>(UOMStoreQtyEntityColumn); } set { SetColumnValue(UOMStoreQtyEntityColumn, value); } }
    }

    /// <summary>
    /// Concrete row type named by every descriptor above. It adds no members, so all columns come
    /// from the inherited properties.
    /// </summary>
    public class viewQtyAdjust : viewQtyAdjustDataRow
    {
        /// <summary>
        /// Protected like the base constructor, so rows are created only where a DataRowBuilder is
        /// supplied, never with a public new.
        /// </summary>
        protected viewQtyAdjust(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
