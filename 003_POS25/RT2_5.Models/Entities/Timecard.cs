/*
 * Tracks one employee's clock-in period as an entity: the clock-in and optional clock-out times,
 * the group worked in, total seconds, and who last changed the card and when. The row class
 * exposes typed properties over static EntityColumn descriptors. Create opens a card from an
 * Employee: it copies the company and id, sets the clock-in time and records the same employee as
 * modifier, then adds the card to the PersistenceManager and logs it. The InvGroup property leads
 * from the card to its parent group through InvGroupId.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class TimecardDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Timecard), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Timecard), "CompanyCode", typeof(long));
        public static readonly EntityColumn ClockInDateTimeEntityColumn = new EntityColumn(typeof(Timecard), "ClockInDateTime", typeof(DateTime));
        public static readonly EntityColumn ClockOutDateTimeEntityColumn = new EntityColumn(typeof(Timecard), "ClockOutDateTime", typeof(DateTime));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Timecard), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Timecard), "InvGroupId", typeof(long));
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Timecard), "ModifiedBy", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Timecard), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// TotalSeconds is a stored double. Create never sets it, and nothing here works it out
        /// from the clock-in and clock-out times.
        /// </summary>
        public static readonly EntityColumn TotalSecondsEntityColumn = new EntityColumn(typeof(Timecard), "TotalSeconds", typeof(double));

        protected TimecardDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public DateTime ClockInDateTime { get { return GetColumnValue<DateTime>(ClockInDateTimeEntityColumn); } set { SetColumnValue(ClockInDateTimeEntityColumn, value); } }
        /// <summary>
        /// ClockOutDateTime reads as DateTime? even though its column is declared as DateTime.
        /// Create never sets it, so a new card starts without a clock-out written by this code.
        /// </summary>
        public DateTime? ClockOutDateTime { get { return GetColumnValue<DateTime?>(ClockOutDateTimeEntityColumn); } set { SetColumnValue(ClockOutDateTimeEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long? ModifiedBy { get { return GetColumnValue<long?>(ModifiedByEntityColumn); } set { SetColumnValue(ModifiedByEntityColumn, value); } }
        public DateTime? ModifyDate { get { return GetColumnValue<DateTime?>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public double TotalSeconds { get { return GetColumnValue<double>(TotalSecondsEntityColumn); } set { SetColumnValue(TotalSecondsEntityColumn, value); } }
    }

    public class Timecard : TimecardDataRow
    {
        protected Timecard(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// employee must not be null, because its CompanyCode and EmployeeId are read without a
        /// check. exCoreInfo may be null; the ?. operator then passes a null logging level to
        /// ModelLog.Created.
        /// </summary>
        public static Timecard Create(PersistenceManager pm, Employee employee, long invGroupId, DateTime clockInDateTime, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            Timecard entity = pm.CreateEntity<Timecard>();
            entity.CompanyCode = employee.CompanyCode;
            entity.EmployeeId = employee.EmployeeId;
            entity.InvGroupId = invGroupId;
            // The clock-in time comes from the caller, while ModifyDate below uses DateTime.Now. A
            // card created with an earlier clock-in time therefore still records the real moment
            // of creation as its modify date.
            entity.ClockInDateTime = clockInDateTime;
            entity.ModifiedBy = employee.EmployeeId;
            entity.ModifyDate = DateTime.Now;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }

        /// <summary>
        /// GetParent follows InvGroupId to the matching InvGroup. The property is read-only, so
        /// moving a card to another group means setting InvGroupId itself.
        /// </summary>
        public InvGroup InvGroup { get { return GetParent<InvGroup>(InvGroupIdEntityColumn); } }
    }
}
