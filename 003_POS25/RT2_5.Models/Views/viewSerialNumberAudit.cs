/*
 * Exposes a serial-number audit row of an Id plus three optional links, ReceivingId, TransferId
 * and TransactionDetailId, as properties on an IdeaBlade Entity. The usual abstract base declares
 * the descriptors, and an empty viewSerialNumberAudit subclass is the concrete type.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewSerialNumberAuditDataRow : Entity
    {
        /// <summary>
        /// Id is built with the fourth argument true, as in the other views with such an Id.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "Id", typeof(long), true);
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "ReceivingId", typeof(long));
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "TransferId", typeof(long));
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "TransactionDetailId", typeof(long));

        protected viewSerialNumberAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// These three properties are typed long?, so callers must check HasValue or compare with
        /// null. Reading .Value on an empty one throws InvalidOperationException.
        /// </summary>
        public long? ReceivingId { get { return GetColumnValue<long?>(ReceivingIdEntityColumn); } set { SetColumnValue(ReceivingIdEntityColumn, value); } }
        public long? TransferId { get { return GetColumnValue<long?>(TransferIdEntityColumn); } set { SetColumnValue(TransferIdEntityColumn, value); } }
        public long? TransactionDetailId { get { return GetColumnValue<long?>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
    }

    public class viewSerialNumberAudit : viewSerialNumberAuditDataRow
    {
        protected viewSerialNumberAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
