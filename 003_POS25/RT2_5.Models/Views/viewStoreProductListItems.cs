using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewStoreProductListItemsDataRow : Entity
    {
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "AverageCost", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "InvGroupId", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "ProductId", typeof(long));

        protected viewStoreProductListItemsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
    }

    public class viewStoreProductListItems : viewStoreProductListItemsDataRow
    {
        protected viewStoreProductListItems(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
