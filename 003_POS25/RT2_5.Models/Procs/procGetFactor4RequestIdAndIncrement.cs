/*
 * Maps a single-column result row whose NextRequestId is reached through a typed property. The
 * abstract base holds the descriptor and accessor, and the concrete class only forwards the
 * builder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetFactor4RequestIdAndIncrementDataRow : Entity
    {
        public static readonly EntityColumn NextRequestIdEntityColumn = new EntityColumn(typeof(procGetFactor4RequestIdAndIncrement), "NextRequestId", typeof(int));

        protected procGetFactor4RequestIdAndIncrementDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// The descriptor declares int but the getter returns int?, so callers must handle null
        /// before using the value.
        /// </summary>
        public int? NextRequestId { get { return GetColumnValue<int?>(NextRequestIdEntityColumn); } set { SetColumnValue(NextRequestIdEntityColumn, value); } }
    }

    public class procGetFactor4RequestIdAndIncrement : procGetFactor4RequestIdAndIncrementDataRow
    {
        protected procGetFactor4RequestIdAndIncrement(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
