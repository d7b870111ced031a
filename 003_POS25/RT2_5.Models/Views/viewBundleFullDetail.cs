/*
 * Gives typed access to rows of the bundle detail view, each pairing bundle fields (BundleId,
 * BundleName, BundlePrice) with item fields (ProductId, Quantity, ItemPrice, SkuExtended,
 * Description). The abstract row class declares one EntityColumn per view column and routes each
 * property through GetColumnValue and SetColumnValue with it. The concrete class adds only a
 * protected constructor, so rows are built through a DataRowBuilder rather than with new by
 * outside callers.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewBundleFullDetailDataRow : Entity
    {
        /// <summary>
        /// Columns are registered against the concrete viewBundleFullDetail type. The name string,
        /// not the property name, picks the column, so it must match the view, and the declared CLR
        /// type must match the generic type its property reads with.
        /// </summary>
        public static readonly EntityColumn BundleIdEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "BundleId", typeof(long));
        public static readonly EntityColumn BundleNameEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "BundleName", typeof(string));
        public static readonly EntityColumn BundlePriceEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "BundlePrice", typeof(decimal));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "Description", typeof(string));
        public static readonly EntityColumn ItemPriceEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "ItemPrice", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "ProductId", typeof(long));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "Quantity", typeof(int));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "SkuExtended", typeof(string));

        /// <summary>
        /// Only passes the builder up to Entity; being protected, it runs only through the
        /// subclass.
        /// </summary>
        protected viewBundleFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long BundleId { get { return GetColumnValue<long>(BundleIdEntityColumn); } set { SetColumnValue(BundleIdEntityColumn, value); } }
        public string BundleName { get { return GetColumnValue<string>(BundleNameEntityColumn); } set { SetColumnValue(BundleNameEntityColumn, value); } }
        public decimal BundlePrice { get { return GetColumnValue<decimal>(BundlePriceEntityColumn); } set { SetColumnValue(BundlePriceEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public decimal ItemPrice { get { return GetColumnValue<decimal>(ItemPriceEntityColumn); } set { SetColumnValue(ItemPriceEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        /// <summary>
        /// Quantity is read as int, matching its column's typeof(int), unlike the decimal prices.
        /// </summary>
        public int Quantity { get { return GetColumnValue<int>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
    }

    /// <summary>
    /// Adds nothing but the constructor; every column above is typed to this class.
    /// </summary>
    public class viewBundleFullDetail : viewBundleFullDetailDataRow
    {
        protected viewBundleFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
