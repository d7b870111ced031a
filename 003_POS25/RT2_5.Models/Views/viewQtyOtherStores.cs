/*
 * Exposes a four-column row of Id, ProductId, StoreName and StoreQuantity as typed properties on
 * an IdeaBlade Entity. An abstract base holds the descriptors and accessors, and an empty concrete
 * subclass, viewQtyOtherStores, is the type every descriptor names.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewQtyOtherStoresDataRow : Entity
    {
        /// <summary>
        /// Id is the only descriptor in this file built with the fourth argument true.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewQtyOtherStores), "Id", typeof(long), true);
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewQtyOtherStores), "ProductId", typeof(long));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewQtyOtherStores), "StoreName", typeof(string));
        /// <summary>
        /// StoreQuantity is int here but decimal in viewQtyAdjust. A decimal value such as 3.5 has
        /// to be cast and becomes 3 before it can be stored here.
        /// </summary>
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewQtyOtherStores), "StoreQuantity", typeof(int));

        protected viewQtyOtherStoresDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string StoreName { get { return GetColumnValue<string>(StoreNameEntityColumn); } set { SetColumnValue(StoreNameEntityColumn, value); } }
        /// <summary>
        /// The getter's int type matches the descriptor, so the two must change together if the
        /// column type ever differs.
        /// </summary>
        public int StoreQuantity { get { return GetColumnValue<int>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
    }

    public class viewQtyOtherStores : viewQtyOtherStoresDataRow
    {
        protected viewQtyOtherStores(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
