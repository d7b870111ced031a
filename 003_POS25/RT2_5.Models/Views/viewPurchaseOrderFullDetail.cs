using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPurchaseOrderFullDetailDataRow : Entity
    {
        public static readonly EntityColumn POBillToInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrderFullDetail), "POBillToInvGroupId", typeof(long));
        public static readonly EntityColumn POCreatingInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrderFullDetail), "POCreatingInvGroupId", typeof(long));
        public static readonly EntityColumn POCreatingWorkstationIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrderFullDetail), "POCreatingWorkstationId", typeof(long));
        public static readonly EntityColumn PODestInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrderFullDetail), "PODestInvGroupId", typeof(long));
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrderFullDetail), "PurchaseOrderId", typeof(long));

        protected viewPurchaseOrderFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long POBillToInvGroupId { get { return GetColumnValue<long>(POBillToInvGroupIdEntityColumn); } set { SetColumnValue(POBillToInvGroupIdEntityColumn, value); } }
        public long POCreatingInvGroupId { get { return GetColumnValue<long>(POCreatingInvGroupIdEntityColumn); } set { SetColumnValue(POCreatingInvGroupIdEntityColumn, value); } }
        public long POCreatingWorkstationId { get { return GetColumnValue<long>(POCreatingWorkstationIdEntityColumn); } set { SetColumnValue(POCreatingWorkstationIdEntityColumn, value); } }
        public long PODestInvGroupId { get { return GetColumnValue<long>(PODestInvGroupIdEntityColumn); } set { SetColumnValue(PODestInvGroupIdEntityColumn, value); } }
        public long PurchaseOrderId { get { return GetColumnValue<long>(PurchaseOrderIdEntityColumn); } set { SetColumnValue(PurchaseOrderIdEntityColumn, value); } }
    }

    public class viewPurchaseOrderFullDetail : viewPurchaseOrderFullDetailDataRow
    {
        protected viewPurchaseOrderFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
