/*
 * Records one change to a customer's store credit as an entity. It holds the company, customer,
 * group and workstation ids, the old value, the amount, an Increment flag and a change type
 * string. The row class exposes typed properties over static EntityColumn descriptors. There are
 * two factories. The first fills the four ids and the current time and adds the entity to the
 * PersistenceManager. The second calls the first and then copies the rest of a
 * StoreCreditAuditParams onto the result, so both paths return an entity that is already attached.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class StoreCreditAuditDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "Amount", typeof(decimal));
        public static readonly EntityColumn ChangeTypeEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "ChangeType", typeof(string));
        /// <summary>
        /// CreatedBy and TransactionId are declared as long columns but read as long?, so an audit
        /// may name no creator and no transaction.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "CreatedBy", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "CustomerCode", typeof(long));
        public static readonly EntityColumn IncrementEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "Increment", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn OldValueEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "OldValue", typeof(decimal));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "WorkstationId", typeof(long));

        protected StoreCreditAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal Amount { get { return GetColumnValue<decimal>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }
        public string ChangeType { get { return GetColumnValue<string>(ChangeTypeEntityColumn); } set { SetColumnValue(ChangeTypeEntityColumn, value); } }
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public bool Increment { get { return GetColumnValue<bool>(IncrementEntityColumn); } set { SetColumnValue(IncrementEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public decimal OldValue { get { return GetColumnValue<decimal>(OldValueEntityColumn); } set { SetColumnValue(OldValueEntityColumn, value); } }
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public long? TransactionId { get { return GetColumnValue<long?>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class StoreCreditAudit : StoreCreditAuditDataRow
    {
        protected StoreCreditAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// This overload leaves Amount, OldValue, Increment, ChangeType, CreatedBy and
        /// TransactionId at the new entity's defaults. Unlike the SMS audit and timecard factories,
        /// neither overload here writes a log entry.
        /// </summary>
        public static StoreCreditAudit Create(PersistenceManager pm, long companyCode, long customerCode, long invGroupId, long workstationId)
        {
            StoreCreditAudit entity = pm.CreateEntity<StoreCreditAudit>();
            entity.CompanyCode = companyCode;
            entity.CustomerCode = customerCode;
            entity.InvGroupId = invGroupId;
            entity.WorkstationId = workstationId;
            // Set to local time here, but the params overload replaces it afterwards with the
            // caller's value.
            entity.TimeStamp = DateTime.Now;
            pm.AddEntity(entity);
            return entity;
        }

        /// <summary>
        /// auditParams must not be null, since its members are read without a check. Its CustomerId
        /// is stored in CustomerCode. The inner Create has already called AddEntity, so the fields
        /// below are written onto an entity that is attached with only its ids and time stamp
        /// filled.
        /// </summary>
        public static StoreCreditAudit Create(PersistenceManager pm, StoreCreditAuditParams auditParams)
        {
            StoreCreditAudit entity = Create(pm, auditParams.CompanyCode, auditParams.CustomerId, auditParams.InvGroupId, auditParams.WorkstationId);
            entity.TransactionId = auditParams.TransactionId;
            entity.CreatedBy = auditParams.CreatedBy;
            // Replaces the DateTime.Now set by the inner Create, so the stored time is whatever
            // the params carry.
            entity.TimeStamp = auditParams.TimeStamp;
            entity.OldValue = auditParams.OldValue;
            entity.Amount = auditParams.Amount;
            // Increment, OldValue and Amount are copied as given. The code does not work out
            // OldValue from any current balance, and it does not check Amount's sign against
            // Increment.
            entity.Increment = auditParams.Increment;
            entity.ChangeType = auditParams.ChangeType;
            return entity;
        }
    }
}
