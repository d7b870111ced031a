using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPOSFindTransactionDataRow : Entity
    {
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "TransactionTypeId", typeof(long));

        protected viewPOSFindTransactionDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long TransactionTypeId { get { return GetColumnValue<long>(TransactionTypeIdEntityColumn); } set { SetColumnValue(TransactionTypeIdEntityColumn, value); } }
    }

    public class viewPOSFindTransaction : viewPOSFindTransactionDataRow
    {
        protected viewPOSFindTransaction(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
