/*
 * Maps the link between a work order and an employee, together with the hours recorded for that
 * employee. Create builds new links through the PersistenceManager, and each creation is logged.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class WorkOrderTechnicianDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderTechnician), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkOrderTechnician), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(WorkOrderTechnician), "EmployeeId", typeof(long));
        /// <summary>
        /// TotalHours is a decimal, so part hours are kept exactly, for example 1.25 for an hour
        /// and a quarter. Nothing here limits the value to positive numbers.
        /// </summary>
        public static readonly EntityColumn TotalHoursEntityColumn = new EntityColumn(typeof(WorkOrderTechnician), "TotalHours", typeof(decimal));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(WorkOrderTechnician), "WorkOrderId", typeof(long));

        protected WorkOrderTechnicianDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public decimal TotalHours { get { return GetColumnValue<decimal>(TotalHoursEntityColumn); } set { SetColumnValue(TotalHoursEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
    }

    public class WorkOrderTechnician : WorkOrderTechnicianDataRow
    {
        protected WorkOrderTechnician(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Sets the company, work order, employee and hours before AddEntity, then logs with the
        /// level from exCoreInfo, or with null if exCoreInfo is null. Nothing prevents two entries
        /// for the same employee and work order, because each call adds a new entity.
        /// </summary>
        public static WorkOrderTechnician Create(PersistenceManager pm, long companyCode, long workOrderId, long employeeId, decimal totalHours, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            WorkOrderTechnician entity = pm.CreateEntity<WorkOrderTechnician>();
            entity.CompanyCode = companyCode;
            entity.WorkOrderId = workOrderId;
            entity.EmployeeId = employeeId;
            entity.TotalHours = totalHours;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }
    }
}
