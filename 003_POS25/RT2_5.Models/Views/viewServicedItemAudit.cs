/*
 * Exposes one audit entry for a serviced item as typed properties on an IdeaBlade Entity. The
 * entry holds the item id, an optional work order, an int action code, a DateTime, and store,
 * workstation and user names. The abstract base declares the nine descriptors and accessors, and
 * the empty viewServicedItemAudit subclass is the type they name. Rows are created only through
 * the protected DataRowBuilder constructors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewServicedItemAuditDataRow : Entity
    {
        /// <summary>
        /// Id is built with the fourth argument true.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "Id", typeof(long), true);
        /// <summary>
        /// ServicedItemId is read as a non-nullable long, while WorkOrderId is read as long?. An
        /// entry therefore always carries an item id but may lack a work order id.
        /// </summary>
        public static readonly EntityColumn ServicedItemIdEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "ServicedItemId", typeof(long));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "WorkOrderNum", typeof(string));
        /// <summary>
        /// ActionType is a bare int, and no values are defined in this class, so its meaning is
        /// fixed by whatever code writes it.
        /// </summary>
        public static readonly EntityColumn ActionTypeEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "ActionType", typeof(int));
        /// <summary>
        /// CreateDate is a non-nullable DateTime. This class sets no time zone or Kind, so callers
        /// must treat it consistently with how it was stored.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "StoreName", typeof(string));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "WorkstationName", typeof(string));
        public static readonly EntityColumn UsernameEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "Username", typeof(string));

        protected viewServicedItemAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long ServicedItemId { get { return GetColumnValue<long>(ServicedItemIdEntityColumn); } set { SetColumnValue(ServicedItemIdEntityColumn, value); } }
        /// <summary>
        /// Because this is long?, check for null before using the value, unlike ServicedItemId.
        /// </summary>
        public long? WorkOrderId { get { return GetColumnValue<long?>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public string WorkOrderNum { get { return GetColumnValue<string>(WorkOrderNumEntityColumn); } set { SetColumnValue(WorkOrderNumEntityColumn, value); } }
        public int ActionType { get { return GetColumnValue<int>(ActionTypeEntityColumn); } set { SetColumnValue(ActionTypeEntityColumn, value); } }
        /// <summary>
        /// Returned as DateTime with no conversion here.
        /// </summary>
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public string StoreName { get { return GetColumnValue<string>(StoreNameEntityColumn); } set { SetColumnValue(StoreNameEntityColumn, value); } }
        public string WorkstationName { get { return GetColumnValue<string>(WorkstationNameEntityColumn); } set { SetColumnValue(WorkstationNameEntityColumn, value); } }
        public string Username { get { return GetColumnValue<string>(UsernameEntityColumn); } set { SetColumnValue(UsernameEntityColumn, value); } }
    }

    public class viewServicedItemAudit : viewServicedItemAuditDataRow
    {
        protected viewServicedItemAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
