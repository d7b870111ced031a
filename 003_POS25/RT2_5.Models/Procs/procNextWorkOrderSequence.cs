/*
 * Holds a one-column result whose WorkOrderNum is typed int in its descriptor but int? in its
 * property. Callers therefore get a nullable value and must handle null before using it as a
 * number. The concrete class only forwards the DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procNextWorkOrderSequenceDataRow : Entity
    {
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(procNextWorkOrderSequence), "WorkOrderNum", typeof(int));

        protected procNextWorkOrderSequenceDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public int? WorkOrderNum { get { return GetColumnValue<int?>(WorkOrderNumEntityColumn); } set { SetColumnValue(WorkOrderNumEntityColumn, value); } }
    }

    public class procNextWorkOrderSequence : procNextWorkOrderSequenceDataRow
    {
        protected procNextWorkOrderSequence(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
