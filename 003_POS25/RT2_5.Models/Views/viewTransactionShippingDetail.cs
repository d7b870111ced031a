/*
 * Exposes the TransactionId column of a transaction shipping view as a typed long property; the
 * abstract base holds the column descriptor and accessor, and the concrete class only passes the
 * framework's row builder on to the Entity base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransactionShippingDetailDataRow : Entity
    {
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "TransactionId", typeof(long));

        protected viewTransactionShippingDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
    }

    public class viewTransactionShippingDetail : viewTransactionShippingDetailDataRow
    {
        protected viewTransactionShippingDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
