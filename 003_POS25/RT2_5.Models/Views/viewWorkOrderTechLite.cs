using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewWorkOrderTechLiteDataRow : Entity
    {
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "WorkOrderId", typeof(long));

        protected viewWorkOrderTechLiteDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
    }

    public class viewWorkOrderTechLite : viewWorkOrderTechLiteDataRow
    {
        protected viewWorkOrderTechLite(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
