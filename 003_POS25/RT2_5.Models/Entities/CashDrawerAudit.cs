/*
 * Holds one audit row tied to a cash drawer: an amount, whether the drawer was opened, an
 * adjustment type as text, and the company, employee and workstation ids with a time stamp. The
 * abstract data-row class declares one static column descriptor per stored column and a property
 * that reads and writes that column on the row. The concrete class adds Create, which builds the
 * entity through the persistence manager, fills in the company and time, adds it to the manager
 * and then logs it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract, so a row of this shape only exists as a CashDrawerAudit; every descriptor below
    /// names typeof(CashDrawerAudit) for that reason.
    /// </summary>
    public abstract class CashDrawerAuditDataRow : Entity
    {
        /// <summary>
        /// Only this column passes true as the fourth constructor argument; every other descriptor
        /// here omits it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "Id", typeof(long), true);
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "Amount", typeof(decimal));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn DrawerOpenedEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "DrawerOpened", typeof(bool));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn TillAdjustTypeEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "TillAdjustType", typeof(string));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "WorkstationId", typeof(long));

        /// <summary>
        /// Protected, so outside code cannot call new; entities come from the persistence manager,
        /// as Create does with CreateEntity.
        /// </summary>
        protected CashDrawerAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property keeps no field of its own: the getter reads the row through its descriptor
        /// and the setter writes back, so the generic type must match the type the descriptor
        /// declares.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal Amount { get { return GetColumnValue<decimal>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool DrawerOpened { get { return GetColumnValue<bool>(DrawerOpenedEntityColumn); } set { SetColumnValue(DrawerOpenedEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public string TillAdjustType { get { return GetColumnValue<string>(TillAdjustTypeEntityColumn); } set { SetColumnValue(TillAdjustTypeEntityColumn, value); } }
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class CashDrawerAudit : CashDrawerAuditDataRow
    {
        protected CashDrawerAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Only CompanyCode and TimeStamp are set here; Amount, DrawerOpened, EmployeeId,
        /// TillAdjustType and WorkstationId are left for the caller to set on the returned entity.
        /// </summary>
        public static CashDrawerAudit Create(PersistenceManager pm, long companyCode, ILoggingService logger, string loggingLevel)
        {
            CashDrawerAudit entity = pm.CreateEntity<CashDrawerAudit>();
            entity.CompanyCode = companyCode;
            // DateTime.Now is local clock time, not UTC, read once per call.
            entity.TimeStamp = DateTime.Now;
            // Both values are assigned before AddEntity, so the entity is added already carrying
            // its company and time.
            pm.AddEntity(entity);
            // Logging comes last, after the entity has been added, so the log call receives the
            // entity with its assigned values.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
