/*
 * Describes one image attached to a product: where the image is found (ImageUrl and S3Key), its
 * caption and name, who created it and whether it is inactive. An abstract base carries the static
 * column descriptors and typed accessors. The concrete class adds a factory that only stamps the
 * creation time, adds the row to the persistence manager and logs it. Every other column is left
 * for the caller to fill in afterwards.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class ProductImageDataRow : Entity
    {
        /// <summary>
        /// Descriptors are shared statics that name the concrete ProductImage type, and only Id has
        /// the trailing true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductImage), "Id", typeof(long), true);
        public static readonly EntityColumn CaptionEntityColumn = new EntityColumn(typeof(ProductImage), "Caption", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(ProductImage), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ProductImage), "CreatedBy", typeof(long));
        public static readonly EntityColumn ImageUrlEntityColumn = new EntityColumn(typeof(ProductImage), "ImageUrl", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(ProductImage), "Inactive", typeof(bool));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ProductImage), "Name", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(ProductImage), "ProductId", typeof(long));
        /// <summary>
        /// S3Key and ImageUrl are independent string columns, and nothing here derives one from the
        /// other.
        /// </summary>
        public static readonly EntityColumn S3KeyEntityColumn = new EntityColumn(typeof(ProductImage), "S3Key", typeof(string));

        protected ProductImageDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Caption { get { return GetColumnValue<string>(CaptionEntityColumn); } set { SetColumnValue(CaptionEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        /// <summary>
        /// CreatedBy is exposed as long?, so callers can assign null to it as well as an employee
        /// id.
        /// </summary>
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public string ImageUrl { get { return GetColumnValue<string>(ImageUrlEntityColumn); } set { SetColumnValue(ImageUrlEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public string Name { get { return GetColumnValue<string>(NameEntityColumn); } set { SetColumnValue(NameEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string S3Key { get { return GetColumnValue<string>(S3KeyEntityColumn); } set { SetColumnValue(S3KeyEntityColumn, value); } }
    }

    public class ProductImage : ProductImageDataRow
    {
        protected ProductImage(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Create takes no product id or image location. ProductId, ImageUrl, S3Key, Name, Caption
        /// and CreatedBy therefore stay unset on the returned entity, and the caller has to assign
        /// them.
        /// </summary>
        public static ProductImage Create(PersistenceManager pm, ILoggingService logger, string loggingLevel)
        {
            ProductImage entity = pm.CreateEntity<ProductImage>();
            // CreateDate is set before AddEntity and before logging, so the logged entity already
            // carries its timestamp. The value is local time from DateTime.Now.
            entity.CreateDate = DateTime.Now;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
