/*
 * Logs one action on a serviced item as its own entity row. The row holds the item, employee,
 * workstation and inventory group ids, optional transaction and work order ids, an int action
 * type, a comment and a time stamp. The abstract base maps these columns to typed properties
 * through static descriptors. Create takes a ServicedItemAuditParams bundle, copies every field
 * from it, stamps the current time, adds the entity to the persistence manager and logs it, then
 * returns the same entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class ServicedItemAuditDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "Id", typeof(long), true);
        /// <summary>
        /// ActionType is an int column, and the code here attaches no meaning to particular
        /// numbers.
        /// </summary>
        public static readonly EntityColumn ActionTypeEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "ActionType", typeof(int));
        public static readonly EntityColumn CommentEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "Comment", typeof(string));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn ServicedItemIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "ServicedItemId", typeof(long));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "WorkstationId", typeof(long));

        protected ServicedItemAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public int ActionType { get { return GetColumnValue<int>(ActionTypeEntityColumn); } set { SetColumnValue(ActionTypeEntityColumn, value); } }
        public string Comment { get { return GetColumnValue<string>(CommentEntityColumn); } set { SetColumnValue(CommentEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long ServicedItemId { get { return GetColumnValue<long>(ServicedItemIdEntityColumn); } set { SetColumnValue(ServicedItemIdEntityColumn, value); } }
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        /// <summary>
        /// TransactionId and WorkOrderId are long? over typeof(long) descriptors, so an audit can
        /// point to a transaction, a work order, both or neither.
        /// </summary>
        public long? TransactionId { get { return GetColumnValue<long?>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long? WorkOrderId { get { return GetColumnValue<long?>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class ServicedItemAudit : ServicedItemAuditDataRow
    {
        protected ServicedItemAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Unlike SerialNumberAudit.Create, every column except Id comes from the caller or the
        /// clock, so the caller fixes action type, employee and comment up front. A null
        /// auditParams throws at its first read, after CreateEntity but before AddEntity.
        /// </summary>
        public static ServicedItemAudit Create(PersistenceManager pm, ServicedItemAuditParams auditParams, ILoggingService logger, string loggingLevel)
        {
            ServicedItemAudit entity = pm.CreateEntity<ServicedItemAudit>();
            entity.ServicedItemId = auditParams.ServicedItemId;
            entity.TransactionId = auditParams.TransactionId;
            entity.WorkOrderId = auditParams.WorkOrderId;
            entity.InvGroupId = auditParams.InvGroupId;
            entity.WorkstationId = auditParams.WorkstationId;
            entity.EmployeeId = auditParams.EmployeeId;
            entity.ActionType = auditParams.ActionType;
            entity.Comment = auditParams.Comment;
            // TimeStamp is local time from DateTime.Now at creation, and nothing in auditParams
            // can override it.
            entity.TimeStamp = DateTime.Now;
            // AddEntity follows all the copies, so the manager receives a fully filled entity.
            // Logging then runs last on that same state.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
