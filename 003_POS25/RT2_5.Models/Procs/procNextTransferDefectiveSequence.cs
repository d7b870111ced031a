/*
 * Holds a one-column result whose NextId is typed long in its descriptor but long? in its
 * property. Callers therefore get a nullable value and must handle null before using it as the
 * next number. The concrete class only forwards the DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procNextTransferDefectiveSequenceDataRow : Entity
    {
        public static readonly EntityColumn NextIdEntityColumn = new EntityColumn(typeof(procNextTransferDefectiveSequence), "NextId", typeof(long));

        protected procNextTransferDefectiveSequenceDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long? NextId { get { return GetColumnValue<long?>(NextIdEntityColumn); } set { SetColumnValue(NextIdEntityColumn, value); } }
    }

    public class procNextTransferDefectiveSequence : procNextTransferDefectiveSequenceDataRow
    {
        protected procNextTransferDefectiveSequence(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
