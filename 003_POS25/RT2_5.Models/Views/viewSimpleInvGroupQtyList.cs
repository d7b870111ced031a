/*
 * Exposes per-product quantity limits within an inventory group as typed properties on an
 * IdeaBlade Entity. The abstract base holds seven EntityColumn descriptors named against
 * viewSimpleInvGroupQtyList, each reached through GetColumnValue and SetColumnValue. An empty
 * concrete subclass is built from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewSimpleInvGroupQtyListDataRow : Entity
    {
        /// <summary>
        /// Id here is built with three arguments, like viewQtyAdjust and unlike the views that pass
        /// true.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewSimpleInvGroupQtyList), "Id", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewSimpleInvGroupQtyList), "InvGroupId", typeof(long));
        /// <summary>
        /// Max and Min are independent decimal columns, and nothing in this class relates them to
        /// each other or to the quantities.
        /// </summary>
        public static readonly EntityColumn MaxEntityColumn = new EntityColumn(typeof(viewSimpleInvGroupQtyList), "Max", typeof(decimal));
        public static readonly EntityColumn MinEntityColumn = new EntityColumn(typeof(viewSimpleInvGroupQtyList), "Min", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewSimpleInvGroupQtyList), "ProductId", typeof(long));
        /// <summary>
        /// StoreQuantity is int here, while UOMStoreQty is decimal. A quantity such as 4.5 fits
        /// only in UOMStoreQty; casting it to the int column gives 4.
        /// </summary>
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewSimpleInvGroupQtyList), "StoreQuantity", typeof(int));
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(viewSimpleInvGroupQtyList), "UOMStoreQty", typeof(decimal));

        protected viewSimpleInvGroupQtyListDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public decimal Max { get { return GetColumnValue<decimal>(MaxEntityColumn); } set { SetColumnValue(MaxEntityColumn, value); } }
        public decimal Min { get { return GetColumnValue<decimal>(MinEntityColumn); } set { SetColumnValue(MinEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        /// <summary>
        /// The int getter matches the descriptor; viewQtyAdjust exposes a column of the same name
        /// as decimal.
        /// </summary>
        public int StoreQuantity { get { return GetColumnValue<int>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
        public decimal UOMStoreQty { get { return GetColumnValue<decimal>(UOMStoreQtyEntityColumn); } set { SetColumnValue(UOMStoreQtyEntityColumn, value); } }
    }

    public class viewSimpleInvGroupQtyList : viewSimpleInvGroupQtyListDataRow
    {
        protected viewSimpleInvGroupQtyList(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
