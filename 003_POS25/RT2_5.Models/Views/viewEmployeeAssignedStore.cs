using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewEmployeeAssignedStoreDataRow : Entity
    {
        public static readonly EntityColumn EASInvGroupIdEntityColumn = new EntityColumn(typeof(viewEmployeeAssignedStore), "EASInvGroupId", typeof(long));
        public static readonly EntityColumn EmployeeModifyDateEntityColumn = new EntityColumn(typeof(viewEmployeeAssignedStore), "EmployeeModifyDate", typeof(DateTime));

        protected viewEmployeeAssignedStoreDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long EASInvGroupId { get { return GetColumnValue<long>(EASInvGroupIdEntityColumn); } set { SetColumnValue(EASInvGroupIdEntityColumn, value); } }
        public DateTime EmployeeModifyDate { get { return GetColumnValue<DateTime>(EmployeeModifyDateEntityColumn); } set { SetColumnValue(EmployeeModifyDateEntityColumn, value); } }
    }

    public class viewEmployeeAssignedStore : viewEmployeeAssignedStoreDataRow
    {
        protected viewEmployeeAssignedStore(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
