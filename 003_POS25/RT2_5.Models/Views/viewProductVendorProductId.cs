/*
 * Typed entity for a row of viewProductVendorProductId, exposing IsPrimaryVendor and
 * ProductVendorInactive as bool properties that are read and written through static column
 * descriptors. The abstract base carries the columns and accessors, and the concrete class only
 * forwards the DataRowBuilder it is given when the row is created.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductVendorProductIdDataRow : Entity
    {
        public static readonly EntityColumn IsPrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductVendorProductId), "IsPrimaryVendor", typeof(bool));
        public static readonly EntityColumn ProductVendorInactiveEntityColumn = new EntityColumn(typeof(viewProductVendorProductId), "ProductVendorInactive", typeof(bool));

        protected viewProductVendorProductIdDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Both properties are plain bool, so callers never see a null state for either flag.
        /// </summary>
        public bool IsPrimaryVendor { get { return GetColumnValue<bool>(IsPrimaryVendorEntityColumn); } set { SetColumnValue(IsPrimaryVendorEntityColumn, value); } }
        public bool ProductVendorInactive { get { return GetColumnValue<bool>(ProductVendorInactiveEntityColumn); } set { SetColumnValue(ProductVendorInactiveEntityColumn, value); } }
    }

    public class viewProductVendorProductId : viewProductVendorProductIdDataRow
    {
        protected viewProductVendorProductId(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
