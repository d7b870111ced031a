/*
 * Holds one product row with sku text, color, two sizes, a description, the product id and a From
 * and a To store quantity. Each property maps by name to a static EntityColumn descriptor and
 * reads or writes through GetColumnValue and SetColumnValue. The concrete class only forwards the
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetTransferStyleItemDataRow : Entity
    {
        /// <summary>
        /// The string given here is what ties the property to its result column.
        /// </summary>
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(procGetTransferStyleItem), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procGetTransferStyleItem), "Description", typeof(string));
        public static readonly EntityColumn FromStoreQtyEntityColumn = new EntityColumn(typeof(procGetTransferStyleItem), "FromStoreQty", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(procGetTransferStyleItem), "ProductId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(procGetTransferStyleItem), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(procGetTransferStyleItem), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procGetTransferStyleItem), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(procGetTransferStyleItem), "SkuExtended", typeof(string));
        /// <summary>
        /// The descriptor type is decimal but the property is decimal?, so nullability lives only
        /// in the property. Callers of ToStoreQty get a nullable value and must handle null, while
        /// FromStoreQty is read as a plain decimal.
        /// </summary>
        public static readonly EntityColumn ToStoreQtyEntityColumn = new EntityColumn(typeof(procGetTransferStyleItem), "ToStoreQty", typeof(decimal));

        protected procGetTransferStyleItemDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public decimal FromStoreQty { get { return GetColumnValue<decimal>(FromStoreQtyEntityColumn); } set { SetColumnValue(FromStoreQtyEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        /// <summary>
        /// A row with no ToStoreQty value can read as null here. Treating that as zero is left to
        /// the caller, for example with GetValueOrDefault().
        /// </summary>
        public decimal? ToStoreQty { get { return GetColumnValue<decimal?>(ToStoreQtyEntityColumn); } set { SetColumnValue(ToStoreQtyEntityColumn, value); } }
    }

    public class procGetTransferStyleItem : procGetTransferStyleItemDataRow
    {
        protected procGetTransferStyleItem(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
