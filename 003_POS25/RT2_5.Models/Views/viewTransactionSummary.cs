using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransactionSummaryDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "Id", typeof(long));
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "TransactionTypeId", typeof(long));

        protected viewTransactionSummaryDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long TransactionTypeId { get { return GetColumnValue<long>(TransactionTypeIdEntityColumn); } set { SetColumnValue(TransactionTypeIdEntityColumn, value); } }
    }

    public class viewTransactionSummary : viewTransactionSummaryDataRow
    {
        protected viewTransactionSummary(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
