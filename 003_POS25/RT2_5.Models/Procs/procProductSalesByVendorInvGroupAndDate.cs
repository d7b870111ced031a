/*
 * Holds one row per product with a quantity sold. ProductId is a plain long, while QuantitySold is
 * exposed as decimal? although its descriptor says decimal. A row can therefore carry no sold
 * quantity, and callers must treat null apart from zero. The concrete class only forwards the
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procProductSalesByVendorInvGroupAndDateDataRow : Entity
    {
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(procProductSalesByVendorInvGroupAndDate), "ProductId", typeof(long));
        public static readonly EntityColumn QuantitySoldEntityColumn = new EntityColumn(typeof(procProductSalesByVendorInvGroupAndDate), "QuantitySold", typeof(decimal));

        protected procProductSalesByVendorInvGroupAndDateDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public decimal? QuantitySold { get { return GetColumnValue<decimal?>(QuantitySoldEntityColumn); } set { SetColumnValue(QuantitySoldEntityColumn, value); } }
    }

    public class procProductSalesByVendorInvGroupAndDate : procProductSalesByVendorInvGroupAndDateDataRow
    {
        protected procProductSalesByVendorInvGroupAndDate(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
