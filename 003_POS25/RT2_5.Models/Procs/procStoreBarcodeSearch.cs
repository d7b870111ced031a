/*
 * Holds one barcode match: the barcode text, the product id, an optional store quantity id, and
 * flags for sales, sales orders and an inactive product. Properties map by name to static
 * EntityColumn descriptors and read or write through GetColumnValue and SetColumnValue. The
 * concrete class only forwards the DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procStoreBarcodeSearchDataRow : Entity
    {
        public static readonly EntityColumn AllowOnSalesEntityColumn = new EntityColumn(typeof(procStoreBarcodeSearch), "AllowOnSales", typeof(bool));
        public static readonly EntityColumn AllowOnSalesOrderEntityColumn = new EntityColumn(typeof(procStoreBarcodeSearch), "AllowOnSalesOrder", typeof(bool));
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(procStoreBarcodeSearch), "Barcode", typeof(string));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(procStoreBarcodeSearch), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(procStoreBarcodeSearch), "ProductId", typeof(long));
        public static readonly EntityColumn ProductInactiveEntityColumn = new EntityColumn(typeof(procStoreBarcodeSearch), "ProductInactive", typeof(bool));

        protected procStoreBarcodeSearchDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// The three flags are plain bool, so a row gives no null state for them.
        /// </summary>
        public bool AllowOnSales { get { return GetColumnValue<bool>(AllowOnSalesEntityColumn); } set { SetColumnValue(AllowOnSalesEntityColumn, value); } }
        public bool AllowOnSalesOrder { get { return GetColumnValue<bool>(AllowOnSalesOrderEntityColumn); } set { SetColumnValue(AllowOnSalesOrderEntityColumn, value); } }
        public string Barcode { get { return GetColumnValue<string>(BarcodeEntityColumn); } set { SetColumnValue(BarcodeEntityColumn, value); } }
        /// <summary>
        /// Nullable, unlike ProductId: the descriptor says long but the property returns long?. A
        /// match can come without an InvStoreQtyId, and callers must check for that before using it
        /// to look up a store quantity row.
        /// </summary>
        public long? InvStoreQtyId { get { return GetColumnValue<long?>(InvStoreQtyIdEntityColumn); } set { SetColumnValue(InvStoreQtyIdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public bool ProductInactive { get { return GetColumnValue<bool>(ProductInactiveEntityColumn); } set { SetColumnValue(ProductInactiveEntityColumn, value); } }
    }

    public class procStoreBarcodeSearch : procStoreBarcodeSearchDataRow
    {
        protected procStoreBarcodeSearch(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
