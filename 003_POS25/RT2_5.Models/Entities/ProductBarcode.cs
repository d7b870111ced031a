/*
 * Maps one barcode to a product and a company as an IdeaBlade entity. The abstract base holds the
 * static column descriptors and the typed accessors, and the concrete class adds a factory. Create
 * asks the persistence manager for a new instance, fills in the company, product and barcode, adds
 * it to the manager, and only then logs it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class ProductBarcodeDataRow : Entity
    {
        /// <summary>
        /// Each descriptor ties a column name and a CLR type to the concrete ProductBarcode type.
        /// Id is the only one built with the trailing true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductBarcode), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductBarcode), "CompanyCode", typeof(long));
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(ProductBarcode), "Barcode", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(ProductBarcode), "ProductId", typeof(long));

        protected ProductBarcodeDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Barcode { get { return GetColumnValue<string>(BarcodeEntityColumn); } set { SetColumnValue(BarcodeEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
    }

    public class ProductBarcode : ProductBarcodeDataRow
    {
        protected ProductBarcode(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// The barcode is stored exactly as passed, with no trimming or duplicate check here, and
        /// Id is not assigned.
        /// </summary>
        public static ProductBarcode Create(PersistenceManager pm, long companyCode, long productId, string barcode, ILoggingService logger, string loggingLevel)
        {
            ProductBarcode entity = pm.CreateEntity<ProductBarcode>();
            entity.CompanyCode = companyCode;
            entity.ProductId = productId;
            entity.Barcode = barcode;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
