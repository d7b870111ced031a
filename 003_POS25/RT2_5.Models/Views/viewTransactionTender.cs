using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransactionTenderDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "InvGroupId", typeof(long));
        public static readonly EntityColumn TransactionDateEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionDate", typeof(DateTime));

        protected viewTransactionTenderDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime? TransactionDate { get { return GetColumnValue<DateTime?>(TransactionDateEntityColumn); } set { SetColumnValue(TransactionDateEntityColumn, value); } }
    }

    public class viewTransactionTender : viewTransactionTenderDataRow
    {
        protected viewTransactionTender(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
