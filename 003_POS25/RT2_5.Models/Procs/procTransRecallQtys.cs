/*
 * Holds one row with a UOM flag, whole-unit and UOM store quantities, a store price and a
 * UseStorePrice flag. Each property maps by name to a static EntityColumn descriptor and is a
 * non-nullable bool or decimal. The concrete class only forwards the DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procTransRecallQtysDataRow : Entity
    {
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(procTransRecallQtys), "IsUOM", typeof(bool));
        /// <summary>
        /// StorePrice and UseStorePrice come as separate columns, and this row does not apply one
        /// to the other. Choosing between the store price and any other price is up to the caller.
        /// </summary>
        public static readonly EntityColumn StorePriceEntityColumn = new EntityColumn(typeof(procTransRecallQtys), "StorePrice", typeof(decimal));
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(procTransRecallQtys), "StoreQuantity", typeof(decimal));
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(procTransRecallQtys), "UOMStoreQty", typeof(decimal));
        public static readonly EntityColumn UseStorePriceEntityColumn = new EntityColumn(typeof(procTransRecallQtys), "UseStorePrice", typeof(bool));

        protected procTransRecallQtysDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// IsUOM sits beside both quantity columns, but the row itself does not choose between
        /// StoreQuantity and UOMStoreQty by it.
        /// </summary>
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public decimal StorePrice { get { return GetColumnValue<decimal>(StorePriceEntityColumn); } set { SetColumnValue(StorePriceEntityColumn, value); } }
        public decimal StoreQuantity { get { return GetColumnValue<decimal>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
        public decimal UOMStoreQty { get { return GetColumnValue<decimal>(UOMStoreQtyEntityColumn); } set { SetColumnValue(UOMStoreQtyEntityColumn, value); } }
        public bool UseStorePrice { get { return GetColumnValue<bool>(UseStorePriceEntityColumn); } set { SetColumnValue(UseStorePriceEntityColumn, value); } }
    }

    public class procTransRecallQtys : procTransRecallQtysDataRow
    {
        protected procTransRecallQtys(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
