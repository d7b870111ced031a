/*
 * Typed entity for a row of viewProductsForTransfer, exposing Id, CatalogPrice and SkuExtended
 * through static EntityColumn descriptors and GetColumnValue/SetColumnValue accessors. The
 * abstract base holds the columns and properties, and the concrete class only forwards the
 * DataRowBuilder it is given.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductsForTransferDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Id", typeof(long));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "SkuExtended", typeof(string));

        protected viewProductsForTransferDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// CatalogPrice is decimal, so a value like 19.99 is stored exactly and sums of prices keep
        /// their cents without binary rounding.
        /// </summary>
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
    }

    public class viewProductsForTransfer : viewProductsForTransferDataRow
    {
        /// <summary>
        /// The constructor is protected, so rows come from the table machinery that owns the
        /// DataRowBuilder rather than from new.
        /// </summary>
        protected viewProductsForTransfer(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
