/*
 * Typed read/write access to rows of viewTechnicianWorkLoad, which pair a TechnicianId with a
 * WorkOrderId and that work order's status text. The pattern is the same as the other views:
 * static EntityColumns keyed on the concrete type, with properties that go through GetColumnValue
 * and SetColumnValue.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTechnicianWorkLoadDataRow : Entity
    {
        public static readonly EntityColumn TechnicianIdEntityColumn = new EntityColumn(typeof(viewTechnicianWorkLoad), "TechnicianId", typeof(long));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewTechnicianWorkLoad), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkOrderStatusEntityColumn = new EntityColumn(typeof(viewTechnicianWorkLoad), "WorkOrderStatus", typeof(string));

        protected viewTechnicianWorkLoadDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each row carries both ids, so one technician with three work orders shows up as three
        /// rows that share a TechnicianId.
        /// </summary>
        public long TechnicianId { get { return GetColumnValue<long>(TechnicianIdEntityColumn); } set { SetColumnValue(TechnicianIdEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        /// <summary>
        /// WorkOrderStatus is free text, not an enum, so any comparison depends on the exact
        /// spelling and case stored in the view.
        /// </summary>
        public string WorkOrderStatus { get { return GetColumnValue<string>(WorkOrderStatusEntityColumn); } set { SetColumnValue(WorkOrderStatusEntityColumn, value); } }
    }

    public class viewTechnicianWorkLoad : viewTechnicianWorkLoadDataRow
    {
        protected viewTechnicianWorkLoad(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
