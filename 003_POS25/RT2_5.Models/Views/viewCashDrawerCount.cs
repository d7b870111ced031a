using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCashDrawerCountDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "InvGroupId", typeof(long));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "TimeStamp", typeof(DateTime));

        protected viewCashDrawerCountDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime? TimeStamp { get { return GetColumnValue<DateTime?>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
    }

    public class viewCashDrawerCount : viewCashDrawerCountDataRow
    {
        protected viewCashDrawerCount(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
