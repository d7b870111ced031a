/*
 * Records an audit entry that ties a customer, employee, workstation, transaction and invoice
 * group to four decimal amounts and a local timestamp, stored through IdeaBlade entity columns.
 * The abstract base maps each column to a typed property. The concrete ArAudit adds the Create
 * factory, which is the shown way to get a new instance because the constructors are protected.
 * Create sets the company and time, adds the entity to the given PersistenceManager and logs it.
 * Every other column is left for the caller to fill.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class ArAuditDataRow : Entity
    {
        /// <summary>
        /// Only Id gets the extra true argument. All descriptors point at the concrete ArAudit type
        /// rather than the abstract base.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ArAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ArAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn ChargeAmountEntityColumn = new EntityColumn(typeof(ArAudit), "ChargeAmount", typeof(decimal));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(ArAudit), "CustomerCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ArAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn InitialBalanceEntityColumn = new EntityColumn(typeof(ArAudit), "InitialBalance", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ArAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn LocalTimeStampEntityColumn = new EntityColumn(typeof(ArAudit), "LocalTimeStamp", typeof(DateTime));
        public static readonly EntityColumn PaymentAmountEntityColumn = new EntityColumn(typeof(ArAudit), "PaymentAmount", typeof(decimal));
        public static readonly EntityColumn ResultingBalanceEntityColumn = new EntityColumn(typeof(ArAudit), "ResultingBalance", typeof(decimal));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(ArAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(ArAudit), "WorkstationId", typeof(long));

        protected ArAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// The four decimal amounts are independent columns. Nothing here derives ResultingBalance
        /// from InitialBalance, ChargeAmount or PaymentAmount, so callers must set each one and
        /// keep them consistent.
        /// </summary>
        public decimal ChargeAmount { get { return GetColumnValue<decimal>(ChargeAmountEntityColumn); } set { SetColumnValue(ChargeAmountEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public decimal InitialBalance { get { return GetColumnValue<decimal>(InitialBalanceEntityColumn); } set { SetColumnValue(InitialBalanceEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// Create fills this from DateTime.Now, so it holds the local clock time of the machine
        /// running Create, not UTC.
        /// </summary>
        public DateTime LocalTimeStamp { get { return GetColumnValue<DateTime>(LocalTimeStampEntityColumn); } set { SetColumnValue(LocalTimeStampEntityColumn, value); } }
        public decimal PaymentAmount { get { return GetColumnValue<decimal>(PaymentAmountEntityColumn); } set { SetColumnValue(PaymentAmountEntityColumn, value); } }
        public decimal ResultingBalance { get { return GetColumnValue<decimal>(ResultingBalanceEntityColumn); } set { SetColumnValue(ResultingBalanceEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class ArAudit : ArAuditDataRow
    {
        protected ArAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Builds, stamps, adds and logs a new audit row. The caller must still set the customer,
        /// employee, workstation, invoice group, transaction and amounts afterwards. Example:
        /// Create(pm, 12, logger, level) returns an ArAudit with CompanyCode 12 and LocalTimeStamp
        /// at the moment of the call, already added to pm.
        /// </summary>
        public static ArAudit Create(PersistenceManager pm, long companyCode, ILoggingService logger, string loggingLevel)
        {
            // The entity is obtained from the persistence manager instead of with new, which the
            // protected constructor requires.
            ArAudit entity = pm.CreateEntity<ArAudit>();
            entity.CompanyCode = companyCode;
            entity.LocalTimeStamp = DateTime.Now;
            // CompanyCode and LocalTimeStamp are assigned before AddEntity, so the row already
            // carries them when it is added to pm.
            pm.AddEntity(entity);
            // Logging runs last, after the entity has been added, and passes loggingLevel through
            // unchanged.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
