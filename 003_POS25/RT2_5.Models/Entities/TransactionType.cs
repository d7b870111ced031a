/*
 * Maps the TransactionType lookup table, which pairs an Id with Display text. It also names three
 * Id values as constants.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class TransactionTypeDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionType), "Id", typeof(long), true);
        public static readonly EntityColumn DisplayEntityColumn = new EntityColumn(typeof(TransactionType), "Display", typeof(string));

        protected TransactionTypeDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Display { get { return GetColumnValue<string>(DisplayEntityColumn); } set { SetColumnValue(DisplayEntityColumn, value); } }
    }

    public class TransactionType : TransactionTypeDataRow
    {
        protected TransactionType(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// These named Id values leave gaps in the numbering, so they are not a contiguous range.
        /// </summary>
        public const long Sale = 1;
        public const long SalesOrder = 3;
        public const long AllocatedToWebOrder = 9;
    }
}
