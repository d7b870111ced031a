/*
 * Maps a text-heavy product row onto typed properties: four description columns, department,
 * category and vendor as strings, several price and cost columns, flags and eight UDF text
 * columns. As in the other entity rows, the abstract base keeps one static EntityColumn per
 * column, and every property reads and writes only that column through GetColumnValue and
 * SetColumnValue. All value-type properties are non-nullable, and no accessor computes or
 * validates anything. The concrete viewProductListHO class adds no members and is the type all the
 * descriptors name.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductListHODataRow : Entity
    {
        /// <summary>
        /// Id and ProductId are two separate long columns, as in viewProductCatalog, with nothing
        /// here relating them.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductListHO), "Id", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductListHO), "ProductId", typeof(long));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductListHO), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductListHO), "SkuExtended", typeof(string));
        /// <summary>
        /// The four description columns are independent strings, and none is filled from another.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductListHO), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductListHO), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductListHO), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductListHO), "Description4", typeof(string));
        /// <summary>
        /// Size1, Size2 and Color match the string columns of the same names in viewProductCatalog.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductListHO), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductListHO), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductListHO), "Color", typeof(string));
        /// <summary>
        /// Department and Category are strings here, whereas viewProductCatalog uses long? codes
        /// plus a DepartmentName, so code moving between the two types cannot copy these across
        /// directly.
        /// </summary>
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewProductListHO), "Department", typeof(string));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewProductListHO), "Category", typeof(string));
        /// <summary>
        /// The four price and cost columns are decimal, keeping amounts exact. Nothing here checks
        /// one against another, such as a price against LastCost.
        /// </summary>
        public static readonly EntityColumn MSRPEntityColumn = new EntityColumn(typeof(viewProductListHO), "MSRP", typeof(decimal));
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(viewProductListHO), "MinAdvertisedPrice", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductListHO), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewProductListHO), "LastCost", typeof(decimal));
        /// <summary>
        /// The vendor is a string column here, unlike the long? PrimaryVendorId in
        /// viewProductCatalog.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductListHO), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn MfgPartNumEntityColumn = new EntityColumn(typeof(viewProductListHO), "MfgPartNum", typeof(string));
        /// <summary>
        /// IsTaxable and IsVariablePrice have the same names and bool type as in
        /// viewProductCatalog, but this type has no variable price bound columns to pair with
        /// IsVariablePrice.
        /// </summary>
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewProductListHO), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewProductListHO), "IsVariablePrice", typeof(bool));
        /// <summary>
        /// UDF1 to UDF8 are eight separate string columns, each reached only through its own
        /// property. There is no index-based access, so adding a ninth means a new descriptor and a
        /// new property.
        /// </summary>
        public static readonly EntityColumn UDF1EntityColumn = new EntityColumn(typeof(viewProductListHO), "UDF1", typeof(string));
        public static readonly EntityColumn UDF2EntityColumn = new EntityColumn(typeof(viewProductListHO), "UDF2", typeof(string));
        public static readonly EntityColumn UDF3EntityColumn = new EntityColumn(typeof(viewProductListHO), "UDF3", typeof(string));
        public static readonly EntityColumn UDF4EntityColumn = new EntityColumn(typeof(viewProductListHO), "UDF4", typeof(string));
        public static readonly EntityColumn UDF5EntityColumn = new EntityColumn(typeof(viewProductListHO), "UDF5", typeof(string));
        public static readonly EntityColumn UDF6EntityColumn = new EntityColumn(typeof(viewProductListHO), "UDF6", typeof(string));
        public static readonly EntityColumn UDF7EntityColumn = new EntityColumn(typeof(viewProductListHO), "UDF7", typeof(string));
        public static readonly EntityColumn UDF8EntityColumn = new EntityColumn(typeof(viewProductListHO), "UDF8", typeof(string));
        /// <summary>
        /// Inactive and ModifyDate close the column list, and both are read as non-nullable types.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductListHO), "Inactive", typeof(bool));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewProductListHO), "ModifyDate", typeof(DateTime));

        /// <summary>
        /// The constructor is protected, so rows come only through a DataRowBuilder, which is
        /// passed to Entity unchanged.
        /// </summary>
        protected viewProductListHODataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each accessor pair below must name the same descriptor; a mismatch would read one column
        /// and write another.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        /// <summary>
        /// Description2 to Description4 are read and written exactly like Description, each through
        /// its own column only.
        /// </summary>
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        /// <summary>
        /// Department returns the stored text as it is; no lookup against a code happens here.
        /// </summary>
        public string Department { get { return GetColumnValue<string>(DepartmentEntityColumn); } set { SetColumnValue(DepartmentEntityColumn, value); } }
        public string Category { get { return GetColumnValue<string>(CategoryEntityColumn); } set { SetColumnValue(CategoryEntityColumn, value); } }
        /// <summary>
        /// MSRP and MinAdvertisedPrice are non-nullable decimal, so their property types give
        /// callers no null to check.
        /// </summary>
        public decimal MSRP { get { return GetColumnValue<decimal>(MSRPEntityColumn); } set { SetColumnValue(MSRPEntityColumn, value); } }
        public decimal MinAdvertisedPrice { get { return GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); } set { SetColumnValue(MinAdvertisedPriceEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        /// <summary>
        /// LastCost is non-nullable here but decimal? in viewProductCatalog, so shared code must
        /// convert between the two.
        /// </summary>
        public decimal LastCost { get { return GetColumnValue<decimal>(LastCostEntityColumn); } set { SetColumnValue(LastCostEntityColumn, value); } }
        public string PrimaryVendor { get { return GetColumnValue<string>(PrimaryVendorEntityColumn); } set { SetColumnValue(PrimaryVendorEntityColumn, value); } }
        /// <summary>
        /// MfgPartNum has no counterpart column in viewProductCatalog.
        /// </summary>
        public string MfgPartNum { get { return GetColumnValue<string>(MfgPartNumEntityColumn); } set { SetColumnValue(MfgPartNumEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        /// <summary>
        /// The setters for the UDF columns store whatever string is given, with no trimming or
        /// length checks in this class.
        /// </summary>
        public string UDF1 { get { return GetColumnValue<string>(UDF1EntityColumn); } set { SetColumnValue(UDF1EntityColumn, value); } }
        public string UDF2 { get { return GetColumnValue<string>(UDF2EntityColumn); } set { SetColumnValue(UDF2EntityColumn, value); } }
        public string UDF3 { get { return GetColumnValue<string>(UDF3EntityColumn); } set { SetColumnValue(UDF3EntityColumn, value); } }
        public string UDF4 { get { return GetColumnValue<string>(UDF4EntityColumn); } set { SetColumnValue(UDF4EntityColumn, value); } }
        public string UDF5 { get { return GetColumnValue<string>(UDF5EntityColumn); } set { SetColumnValue(UDF5EntityColumn, value); } }
        public string UDF6 { get { return GetColumnValue<string>(UDF6EntityColumn); } set { SetColumnValue(UDF6EntityColumn, value); } }
        public string UDF7 { get { return GetColumnValue<string>(UDF7EntityColumn); } set { SetColumnValue(UDF7EntityColumn, value); } }
        public string UDF8 { get { return GetColumnValue<string>(UDF8EntityColumn); } set { SetColumnValue(UDF8EntityColumn, value); } }
        /// <summary>
        /// Inactive is only stored; no accessor here hides or filters inactive rows.
        /// </summary>
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        /// <summary>
        /// ModifyDate changes only through its setter; no accessor here stamps it.
        /// </summary>
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
    }

    /// <summary>
    /// This class adds nothing to the base; it is the type every descriptor above names.
    /// </summary>
    public class viewProductListHO : viewProductListHODataRow
    {
        protected viewProductListHO(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
