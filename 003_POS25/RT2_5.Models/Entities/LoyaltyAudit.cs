/*
 * Records one change to a customer's loyalty point balance as an audit row in the IdeaBlade
 * persistence layer. LoyaltyAuditDataRow maps the columns to typed properties. LoyaltyAudit.Create
 * copies a LoyaltyAuditParams into a new entity from the PersistenceManager, derives the balance
 * after the change, stamps the time and adds the entity to the manager. The factory takes no
 * logger and writes no log entry.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract base holding the column map, so LoyaltyAudit is the type that gets created.
    /// </summary>
    public abstract class LoyaltyAuditDataRow : Entity
    {
        /// <summary>
        /// Id alone carries the extra true flag, and each column names typeof(LoyaltyAudit) as its
        /// owner.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn AuditTypeEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "AuditType", typeof(string));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "CreatedBy", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "CustomerCode", typeof(long));
        public static readonly EntityColumn DollarsEarnedEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "DollarsEarned", typeof(decimal));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn PointsAfterEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "PointsAfter", typeof(decimal));
        public static readonly EntityColumn PointsBeforeEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "PointsBefore", typeof(decimal));
        public static readonly EntityColumn PointsChangedEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "PointsChanged", typeof(decimal));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(LoyaltyAudit), "WorkstationId", typeof(long));

        protected LoyaltyAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Pass-through accessors. CreatedBy and TransactionId are the nullable ones and are read
        /// as long?.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string AuditType { get { return GetColumnValue<string>(AuditTypeEntityColumn); } set { SetColumnValue(AuditTypeEntityColumn, value); } }
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public decimal DollarsEarned { get { return GetColumnValue<decimal>(DollarsEarnedEntityColumn); } set { SetColumnValue(DollarsEarnedEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public decimal PointsAfter { get { return GetColumnValue<decimal>(PointsAfterEntityColumn); } set { SetColumnValue(PointsAfterEntityColumn, value); } }
        public decimal PointsBefore { get { return GetColumnValue<decimal>(PointsBeforeEntityColumn); } set { SetColumnValue(PointsBeforeEntityColumn, value); } }
        public decimal PointsChanged { get { return GetColumnValue<decimal>(PointsChangedEntityColumn); } set { SetColumnValue(PointsChangedEntityColumn, value); } }
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public long? TransactionId { get { return GetColumnValue<long?>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class LoyaltyAudit : LoyaltyAuditDataRow
    {
        /// <summary>
        /// Protected, so entities come from pm.CreateEntity&lt;LoyaltyAudit&gt;() in Create.
        /// </summary>
        protected LoyaltyAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Copies the params field by field, so a null auditParams throws NullReferenceException on
        /// the first read, after CreateEntity has run but before AddEntity.
        /// </summary>
        public static LoyaltyAudit Create(PersistenceManager pm, LoyaltyAuditParams auditParams)
        {
            LoyaltyAudit entity = pm.CreateEntity<LoyaltyAudit>();
            entity.CompanyCode = auditParams.CompanyCode;
            entity.CustomerCode = auditParams.CustomerCode;
            entity.InvGroupId = auditParams.InvGroupId;
            entity.WorkstationId = auditParams.WorkstationId;
            entity.EmployeeId = auditParams.EmployeeId;
            entity.CreatedBy = auditParams.CreatedBy;
            entity.TransactionId = auditParams.TransactionId;
            entity.PointsBefore = auditParams.PointsBefore;
            entity.PointsChanged = auditParams.PointsChanged;
            // PointsChanged is signed and always added, with no increment flag. PointsBefore 100
            // and PointsChanged -25 give a PointsAfter of 75, while 100 and 40 give 140.
            entity.PointsAfter = auditParams.PointsBefore + auditParams.PointsChanged;
            // DollarsEarned is stored as given and plays no part in the point arithmetic.
            entity.DollarsEarned = auditParams.DollarsEarned;
            // AuditType is a free string copied without any check.
            entity.AuditType = auditParams.AuditType;
            // Local clock time from DateTime.Now.
            entity.TimeStamp = DateTime.Now;
            // Added last, once every column is set. Id is not assigned here.
            pm.AddEntity(entity);
            return entity;
        }
    }
}
