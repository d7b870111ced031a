/*
 * Represents one counted cash-drawer amount for a company, with the count date, the employee,
 * workstation and InvGroupId it belongs to, and a flag for whether it is an opening count. The
 * abstract data-row class maps each stored column to a static descriptor and a property that reads
 * and writes the row; the concrete class adds Create, which makes the entity through the
 * persistence manager, sets the company code, adds it and logs it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract; its descriptors name typeof(CashDrawerCount), so rows of this shape are always
    /// materialized as that concrete type.
    /// </summary>
    public abstract class CashDrawerCountDataRow : Entity
    {
        /// <summary>
        /// Id is the one descriptor built with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CashDrawerCount), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CashDrawerCount), "CompanyCode", typeof(long));
        /// <summary>
        /// Held as decimal, so counted money keeps exact base-10 values; 0.10 added ten times gives
        /// exactly 1.00.
        /// </summary>
        public static readonly EntityColumn CountAmountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "CountAmount", typeof(decimal));
        public static readonly EntityColumn CountDateEntityColumn = new EntityColumn(typeof(CashDrawerCount), "CountDate", typeof(DateTime));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(CashDrawerCount), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(CashDrawerCount), "InvGroupId", typeof(long));
        /// <summary>
        /// A single bool separates opening counts from other counts; Create does not assign it.
        /// </summary>
        public static readonly EntityColumn IsOpeningCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "IsOpeningCount", typeof(bool));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(CashDrawerCount), "WorkstationId", typeof(long));

        /// <summary>
        /// Protected, so instances come only through the persistence manager or a subclass, never
        /// through new from outside.
        /// </summary>
        protected CashDrawerCountDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Getter and setter go straight to the row through the descriptor; there is no backing
        /// field or validation.
        /// </summary>
        public decimal CountAmount { get { return GetColumnValue<decimal>(CountAmountEntityColumn); } set { SetColumnValue(CountAmountEntityColumn, value); } }
        public DateTime CountDate { get { return GetColumnValue<DateTime>(CountDateEntityColumn); } set { SetColumnValue(CountDateEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsOpeningCount { get { return GetColumnValue<bool>(IsOpeningCountEntityColumn); } set { SetColumnValue(IsOpeningCountEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class CashDrawerCount : CashDrawerCountDataRow
    {
        protected CashDrawerCount(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Only CompanyCode is set before the entity is added; every other column, including the
        /// amount and count date, is assigned by the caller on the returned entity.
        /// </summary>
        public static CashDrawerCount Create(PersistenceManager pm, long companyCode, ILoggingService logger, string loggingLevel)
        {
            CashDrawerCount entity = pm.CreateEntity<CashDrawerCount>();
            entity.CompanyCode = companyCode;
            // Adding happens after CompanyCode is assigned, so the entity enters the manager
            // already tied to its company.
            pm.AddEntity(entity);
            // Called after AddEntity, so the logged entity is the one the manager now holds.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
