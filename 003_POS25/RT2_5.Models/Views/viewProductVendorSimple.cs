using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductVendorSimpleDataRow : Entity
    {
        public static readonly EntityColumn AllowOnNormPoEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "AllowOnNormPo", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductId", typeof(long));
        public static readonly EntityColumn ProductInactiveEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductInactive", typeof(bool));
        public static readonly EntityColumn ProductSkuExtendedEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductSkuExtended", typeof(string));
        public static readonly EntityColumn ProductVendorInactiveEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductVendorInactive", typeof(bool));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "VendorId", typeof(long));

        protected viewProductVendorSimpleDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public bool AllowOnNormPo { get { return GetColumnValue<bool>(AllowOnNormPoEntityColumn); } set { SetColumnValue(AllowOnNormPoEntityColumn, value); } }
        public bool? IsNonInventory { get { return GetColumnValue<bool?>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public bool ProductInactive { get { return GetColumnValue<bool>(ProductInactiveEntityColumn); } set { SetColumnValue(ProductInactiveEntityColumn, value); } }
        public string ProductSkuExtended { get { return GetColumnValue<string>(ProductSkuExtendedEntityColumn); } set { SetColumnValue(ProductSkuExtendedEntityColumn, value); } }
        public bool ProductVendorInactive { get { return GetColumnValue<bool>(ProductVendorInactiveEntityColumn); } set { SetColumnValue(ProductVendorInactiveEntityColumn, value); } }
        public long VendorId { get { return GetColumnValue<long>(VendorIdEntityColumn); } set { SetColumnValue(VendorIdEntityColumn, value); } }
    }

    public class viewProductVendorSimple : viewProductVendorSimpleDataRow
    {
        protected viewProductVendorSimple(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
