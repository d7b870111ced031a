/*
 * Maps a single-column entity holding only TransactionDetailId, using the same pattern as the full
 * view: a static descriptor, a typed accessor through GetColumnValue and SetColumnValue, and a
 * concrete subclass the descriptor names.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewWorkOrderDetailsLiteDataRow : Entity
    {
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailsLite), "TransactionDetailId", typeof(long));

        protected viewWorkOrderDetailsLiteDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Non-nullable long here, unlike the long? accessor for the same column in
        /// viewWorkOrderDetailFull.
        /// </summary>
        public long TransactionDetailId { get { return GetColumnValue<long>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
    }

    public class viewWorkOrderDetailsLite : viewWorkOrderDetailsLiteDataRow
    {
        protected viewWorkOrderDetailsLite(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
