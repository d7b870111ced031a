/*
 * Maps one row of the viewProductSkuExtendedList view onto a typed entity with Inactive, Sku and
 * SkuExtended properties. The abstract base holds the static column descriptors and the property
 * accessors. The concrete class adds only the protected constructor, which the persistence layer
 * calls with a DataRowBuilder when it materializes a row.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductSkuExtendedListDataRow : Entity
    {
        /// <summary>
        /// All rows share these static descriptors. The quoted string, not the property name, ties
        /// each property to its view column, so renaming a property leaves the mapping unchanged.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductSkuExtendedList), "Inactive", typeof(bool));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductSkuExtendedList), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductSkuExtendedList), "SkuExtended", typeof(string));

        protected viewProductSkuExtendedListDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
    }

    public class viewProductSkuExtendedList : viewProductSkuExtendedListDataRow
    {
        protected viewProductSkuExtendedList(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
