using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPurchaseOrdersFullDetailDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn DropShippedEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "DropShipped", typeof(bool));
        public static readonly EntityColumn POBillToInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POBillToInvGroupId", typeof(long));
        public static readonly EntityColumn POCreatingInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POCreatingInvGroupId", typeof(long));
        public static readonly EntityColumn POCreatingWorkstationIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POCreatingWorkstationId", typeof(long));
        public static readonly EntityColumn PODestInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODestInvGroupId", typeof(long));
        public static readonly EntityColumn PODIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODId", typeof(long));
        public static readonly EntityColumn POIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POId", typeof(long));
        public static readonly EntityColumn POLockedByEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POLockedBy", typeof(long));
        public static readonly EntityColumn POLockingWorkstationIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POLockingWorkstationId", typeof(long));
        public static readonly EntityColumn POOrderStatusIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POOrderStatusId", typeof(long));

        protected viewPurchaseOrdersFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool DropShipped { get { return GetColumnValue<bool>(DropShippedEntityColumn); } set { SetColumnValue(DropShippedEntityColumn, value); } }
        public long POBillToInvGroupId { get { return GetColumnValue<long>(POBillToInvGroupIdEntityColumn); } set { SetColumnValue(POBillToInvGroupIdEntityColumn, value); } }
        public long POCreatingInvGroupId { get { return GetColumnValue<long>(POCreatingInvGroupIdEntityColumn); } set { SetColumnValue(POCreatingInvGroupIdEntityColumn, value); } }
        public long POCreatingWorkstationId { get { return GetColumnValue<long>(POCreatingWorkstationIdEntityColumn); } set { SetColumnValue(POCreatingWorkstationIdEntityColumn, value); } }
        public long PODestInvGroupId { get { return GetColumnValue<long>(PODestInvGroupIdEntityColumn); } set { SetColumnValue(PODestInvGroupIdEntityColumn, value); } }
        public long PODId { get { return GetColumnValue<long>(PODIdEntityColumn); } set { SetColumnValue(PODIdEntityColumn, value); } }
        public long POId { get { return GetColumnValue<long>(POIdEntityColumn); } set { SetColumnValue(POIdEntityColumn, value); } }
        public long? POLockedBy { get { return GetColumnValue<long?>(POLockedByEntityColumn); } set { SetColumnValue(POLockedByEntityColumn, value); } }
        public long? POLockingWorkstationId { get { return GetColumnValue<long?>(POLockingWorkstationIdEntityColumn); } set { SetColumnValue(POLockingWorkstationIdEntityColumn, value); } }
        public long POOrderStatusId { get { return GetColumnValue<long>(POOrderStatusIdEntityColumn); } set { SetColumnValue(POOrderStatusIdEntityColumn, value); } }
    }

    public class viewPurchaseOrdersFullDetail : viewPurchaseOrdersFullDetailDataRow
    {
        protected viewPurchaseOrdersFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
