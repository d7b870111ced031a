/*
 * Maps a label name and value pair attached to a work order, and creates new pairs. Properties go
 * through the static EntityColumn objects. Create fills in the company, work order, label name and
 * value, adds the entity to the PersistenceManager and then logs it, taking the level from
 * exCoreInfo.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class WorkOrderPropertyDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderProperty), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkOrderProperty), "CompanyCode", typeof(long));
        /// <summary>
        /// LabelName and LabelValue are free strings. Nothing here rejects a repeated LabelName on
        /// the same work order.
        /// </summary>
        public static readonly EntityColumn LabelNameEntityColumn = new EntityColumn(typeof(WorkOrderProperty), "LabelName", typeof(string));
        public static readonly EntityColumn LabelValueEntityColumn = new EntityColumn(typeof(WorkOrderProperty), "LabelValue", typeof(string));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(WorkOrderProperty), "WorkOrderId", typeof(long));

        protected WorkOrderPropertyDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string LabelName { get { return GetColumnValue<string>(LabelNameEntityColumn); } set { SetColumnValue(LabelNameEntityColumn, value); } }
        public string LabelValue { get { return GetColumnValue<string>(LabelValueEntityColumn); } set { SetColumnValue(LabelValueEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
    }

    public class WorkOrderProperty : WorkOrderPropertyDataRow
    {
        protected WorkOrderProperty(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// A null exCoreInfo does not stop creation, because the ?. operator hands ModelLog a null
        /// level. The label strings are stored without trimming or checking. Every call adds a new
        /// entity and never updates an existing pair with the same name.
        /// </summary>
        public static WorkOrderProperty Create(PersistenceManager pm, long companyCode, long workOrderId, string labelName, string labelValue, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            WorkOrderProperty entity = pm.CreateEntity<WorkOrderProperty>();
            entity.CompanyCode = companyCode;
            entity.WorkOrderId = workOrderId;
            entity.LabelName = labelName;
            entity.LabelValue = labelValue;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }
    }
}
