/*
 * Links a product to a vendor for one company, with the vendor's item number, style group, cost
 * and an inactive flag. The abstract base holds the static column descriptors and typed accessors.
 * The concrete class adds a factory and two navigation properties that follow the ProductId and
 * VendorId columns to the parent Product and Vendor entities. Create fills in the company,
 * product, vendor and item number, adds the entity to the persistence manager, then logs it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class ProductVendorDataRow : Entity
    {
        /// <summary>
        /// Descriptors are static and shared by every instance. ProductIdEntityColumn and
        /// VendorIdEntityColumn also serve as the keys that the navigation properties below pass to
        /// GetParent.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductVendor), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductVendor), "CompanyCode", typeof(long));
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(ProductVendor), "Cost", typeof(decimal));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(ProductVendor), "Inactive", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(ProductVendor), "ProductId", typeof(long));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(ProductVendor), "VendorId", typeof(long));
        public static readonly EntityColumn VendorItemNumEntityColumn = new EntityColumn(typeof(ProductVendor), "VendorItemNum", typeof(string));
        public static readonly EntityColumn VendorStyleGroupEntityColumn = new EntityColumn(typeof(ProductVendor), "VendorStyleGroup", typeof(string));

        protected ProductVendorDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long VendorId { get { return GetColumnValue<long>(VendorIdEntityColumn); } set { SetColumnValue(VendorIdEntityColumn, value); } }
        public string VendorItemNum { get { return GetColumnValue<string>(VendorItemNumEntityColumn); } set { SetColumnValue(VendorItemNumEntityColumn, value); } }
        public string VendorStyleGroup { get { return GetColumnValue<string>(VendorStyleGroupEntityColumn); } set { SetColumnValue(VendorStyleGroupEntityColumn, value); } }
    }

    public class ProductVendor : ProductVendorDataRow
    {
        protected ProductVendor(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Cost, VendorStyleGroup and Inactive are not set here, so a new link starts with the
        /// row's defaults for them until the caller assigns them.
        /// </summary>
        public static ProductVendor Create(PersistenceManager pm, long companyCode, long productId, long vendorId, string vendorItemNum, ILoggingService logger, string loggingLevel)
        {
            ProductVendor entity = pm.CreateEntity<ProductVendor>();
            entity.CompanyCode = companyCode;
            entity.ProductId = productId;
            entity.VendorId = vendorId;
            entity.VendorItemNum = vendorItemNum;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// Both navigation properties call GetParent on every read, going through the foreign-key
        /// column. They are read-only, so pointing the link at a different product or vendor means
        /// setting ProductId or VendorId.
        /// </summary>
        public Product Product { get { return GetParent<Product>(ProductIdEntityColumn); } }
        public Vendor Vendor { get { return GetParent<Vendor>(VendorIdEntityColumn); } }
    }
}
