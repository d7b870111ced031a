/*
 * Typed entity for a row of viewPurchaseOrderFullDetail, holding only PODestInvGroupId and
 * PurchaseOrderId as long properties backed by static EntityColumn descriptors. The abstract base
 * declares the columns and accessors, and the concrete class only forwards the DataRowBuilder
 * supplied when the row is created.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPurchaseOrderFullDetailDataRow : Entity
    {
        public static readonly EntityColumn PODestInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrderFullDetail), "PODestInvGroupId", typeof(long));
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrderFullDetail), "PurchaseOrderId", typeof(long));

        protected viewPurchaseOrderFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Getters and setters go straight to the row through the descriptors, so there is no
        /// cached copy to go stale.
        /// </summary>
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
