/*
 * Gives typed access to a short product row through IdeaBlade entity columns. The abstract base
 * declares one static EntityColumn per column and a property that reads and writes through it. The
 * concrete class adds only a protected constructor, so rows are built from a DataRowBuilder rather
 * than with new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductListLiteDataRow : Entity
    {
        /// <summary>
        /// Each descriptor is registered against the concrete viewProductListLite type, not this
        /// abstract base, and pairs a column name with a CLR type. The property below must read it
        /// with the same type argument, long here.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductListLite), "Id", typeof(long));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductListLite), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsUOM", typeof(bool));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductListLite), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductListLite), "SkuExtended", typeof(string));

        protected viewProductListLiteDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
    }

    /// <summary>
    /// Adds no members; the protected constructor means only a subclass or the framework, through a
    /// DataRowBuilder, creates instances.
    /// </summary>
    public class viewProductListLite : viewProductListLiteDataRow
    {
        protected viewProductListLite(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
