/*
 * Maps a work order print setting row that holds only an Id, CompanyCode and InvGroupId. Create
 * builds a new one through the PersistenceManager and logs the creation.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class WorkOrderPrintSettingDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderPrintSetting), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkOrderPrintSetting), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(WorkOrderPrintSetting), "InvGroupId", typeof(long));

        protected WorkOrderPrintSettingDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
    }

    public class WorkOrderPrintSetting : WorkOrderPrintSettingDataRow
    {
        protected WorkOrderPrintSetting(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Only CompanyCode is assigned, so InvGroupId keeps the new entity's default. A caller
        /// that needs InvGroupId sets it on the returned entity, which is already in pm by then. Id
        /// is not assigned here.
        /// </summary>
        public static WorkOrderPrintSetting Create(PersistenceManager pm, long companyCode, ILoggingService logger, string loggingLevel)
        {
            WorkOrderPrintSetting entity = pm.CreateEntity<WorkOrderPrintSetting>();
            entity.CompanyCode = companyCode;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
