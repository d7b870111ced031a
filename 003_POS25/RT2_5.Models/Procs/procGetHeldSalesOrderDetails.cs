/*
 * Maps a result row that carries only a TransactionId. It is exposed as a non-nullable long
 * through GetColumnValue and SetColumnValue on a static descriptor owned by
 * procGetHeldSalesOrderDetails.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetHeldSalesOrderDetailsDataRow : Entity
    {
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(procGetHeldSalesOrderDetails), "TransactionId", typeof(long));

        protected procGetHeldSalesOrderDetailsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Non-nullable long, so this property never returns null to callers.
        /// </summary>
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
    }

    public class procGetHeldSalesOrderDetails : procGetHeldSalesOrderDetailsDataRow
    {
        protected procGetHeldSalesOrderDetails(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
