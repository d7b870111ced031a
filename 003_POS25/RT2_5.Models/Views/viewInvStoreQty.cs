/*
 * Maps each row of the viewInvStoreQty view onto an entity. Each row holds quantity and price
 * fields keyed by InvGroupId and ProductId. Static descriptors give each column's name and type,
 * each property passes its descriptor to GetColumnValue or SetColumnValue, and the concrete class
 * only forwards the DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewInvStoreQtyDataRow : Entity
    {
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "InvGroupId", typeof(long));
        /// <summary>
        /// IsUOM sits beside two quantity columns of different types, an int StoreQuantity and a
        /// decimal UOMStoreQty. Nothing here switches on the flag, so the caller decides which
        /// quantity to read.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "IsUOM", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "ProductId", typeof(long));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "SkuExtended", typeof(string));
        public static readonly EntityColumn StorePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "StorePrice", typeof(decimal));
        /// <summary>
        /// StoreQuantity is int here but decimal in viewInvStoreQtyProductDetail, so a value like
        /// 2.5 fits only the other view; moving values between the two needs an explicit
        /// conversion.
        /// </summary>
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "StoreQuantity", typeof(int));
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "UOMStoreQty", typeof(decimal));
        /// <summary>
        /// UseStorePrice is a separate flag next to StorePrice; both getters return their columns
        /// unchanged, and no price is chosen in this class.
        /// </summary>
        public static readonly EntityColumn UseStorePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "UseStorePrice", typeof(bool));

        protected viewInvStoreQtyDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public decimal StorePrice { get { return GetColumnValue<decimal>(StorePriceEntityColumn); } set { SetColumnValue(StorePriceEntityColumn, value); } }
        public int StoreQuantity { get { return GetColumnValue<int>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
        public decimal UOMStoreQty { get { return GetColumnValue<decimal>(UOMStoreQtyEntityColumn); } set { SetColumnValue(UOMStoreQtyEntityColumn, value); } }
        public bool UseStorePrice { get { return GetColumnValue<bool>(UseStorePriceEntityColumn); } set { SetColumnValue(UseStorePriceEntityColumn, value); } }
    }

    public class viewInvStoreQty : viewInvStoreQtyDataRow
    {
        protected viewInvStoreQty(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
