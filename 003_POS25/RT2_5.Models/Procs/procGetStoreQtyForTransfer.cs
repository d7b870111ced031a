/*
 * Holds one result row with a UOM flag and two decimal quantities, StoreQuantity and UOMStoreQty.
 * Each property reads and writes its column through GetColumnValue and SetColumnValue on a static
 * EntityColumn descriptor. The concrete class only forwards its DataRowBuilder, and both
 * constructors are protected, so rows are built by the persistence framework rather than with new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetStoreQtyForTransferDataRow : Entity
    {
        /// <summary>
        /// The descriptors name the concrete subclass, not this base, so the columns belong to the
        /// type the rows are built as.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(procGetStoreQtyForTransfer), "IsUOM", typeof(bool));
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(procGetStoreQtyForTransfer), "StoreQuantity", typeof(decimal));
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(procGetStoreQtyForTransfer), "UOMStoreQty", typeof(decimal));

        protected procGetStoreQtyForTransferDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public decimal StoreQuantity { get { return GetColumnValue<decimal>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
        public decimal UOMStoreQty { get { return GetColumnValue<decimal>(UOMStoreQtyEntityColumn); } set { SetColumnValue(UOMStoreQtyEntityColumn, value); } }
    }

    public class procGetStoreQtyForTransfer : procGetStoreQtyForTransferDataRow
    {
        protected procGetStoreQtyForTransfer(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
