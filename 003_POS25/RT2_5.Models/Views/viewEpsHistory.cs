using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewEpsHistoryDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewEpsHistory), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewEpsHistory), "InvGroupId", typeof(long));
        public static readonly EntityColumn TransactionDateEntityColumn = new EntityColumn(typeof(viewEpsHistory), "TransactionDate", typeof(DateTime));

        protected viewEpsHistoryDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime? TransactionDate { get { return GetColumnValue<DateTime?>(TransactionDateEntityColumn); } set { SetColumnValue(TransactionDateEntityColumn, value); } }
    }

    public class viewEpsHistory : viewEpsHistoryDataRow
    {
        protected viewEpsHistory(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
