/*
 * Turns a stored SMS text audit row into an entity. The abstract row class holds a static
 * EntityColumn for each column and typed properties that read and write through the base Entity's
 * GetColumnValue and SetColumnValue. The concrete class adds one factory. Create asks the
 * PersistenceManager for a new entity, stamps it with the company and the current local time, adds
 * it to the manager and logs it. Every other column is left for the caller to fill afterwards.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class SmsTextAuditDataRow : Entity
    {
        /// <summary>
        /// Only the Id column passes the extra true flag to EntityColumn. Each static column is
        /// built once per type, and every instance's getters and setters share it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SmsTextAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(SmsTextAudit), "CustomerCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn TextBodyEntityColumn = new EntityColumn(typeof(SmsTextAudit), "TextBody", typeof(string));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(SmsTextAudit), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn ToPhoneEntityColumn = new EntityColumn(typeof(SmsTextAudit), "ToPhone", typeof(string));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "WorkstationId", typeof(long));

        /// <summary>
        /// The constructors here and in the subclass are protected, so instances come from the
        /// PersistenceManager through Create rather than from new.
        /// </summary>
        protected SmsTextAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public string TextBody { get { return GetColumnValue<string>(TextBodyEntityColumn); } set { SetColumnValue(TextBodyEntityColumn, value); } }
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public string ToPhone { get { return GetColumnValue<string>(ToPhoneEntityColumn); } set { SetColumnValue(ToPhoneEntityColumn, value); } }
        /// <summary>
        /// TransactionId and WorkOrderId are declared as long columns but surface as long?, so an
        /// audit can carry neither link. The other ids are non-nullable properties.
        /// </summary>
        public long? TransactionId { get { return GetColumnValue<long?>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long? WorkOrderId { get { return GetColumnValue<long?>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class SmsTextAudit : SmsTextAuditDataRow
    {
        protected SmsTextAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// loggingLevel goes unchanged to ModelLog.Created, so creation is logged at whatever level
        /// the caller supplies.
        /// </summary>
        public static SmsTextAudit Create(PersistenceManager pm, long companyCode, ILoggingService logger, string loggingLevel)
        {
            SmsTextAudit entity = pm.CreateEntity<SmsTextAudit>();
            entity.CompanyCode = companyCode;
            // DateTime.Now is local time, not UTC, so the stamp follows the machine's time zone.
            entity.TimeStamp = DateTime.Now;
            // The company and time stamp are set before AddEntity, and logging comes after it, so
            // the log sees an attached entity that already holds both values.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
