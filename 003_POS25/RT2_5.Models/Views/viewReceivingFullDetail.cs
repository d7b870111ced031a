using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewReceivingFullDetailDataRow : Entity
    {
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "CompanyName", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvGroupId", typeof(long));
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "ReceivingId", typeof(long));

        protected viewReceivingFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string CompanyName { get { return GetColumnValue<string>(CompanyNameEntityColumn); } set { SetColumnValue(CompanyNameEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long ReceivingId { get { return GetColumnValue<long>(ReceivingIdEntityColumn); } set { SetColumnValue(ReceivingIdEntityColumn, value); } }
    }

    public class viewReceivingFullDetail : viewReceivingFullDetailDataRow
    {
        protected viewReceivingFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
