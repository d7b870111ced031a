using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewEmployeeUsernameDataRow : Entity
    {
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "EmployeeId", typeof(long));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "UserName", typeof(string));

        protected viewEmployeeUsernameDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public string UserName { get { return GetColumnValue<string>(UserNameEntityColumn); } set { SetColumnValue(UserNameEntityColumn, value); } }
    }

    public class viewEmployeeUsername : viewEmployeeUsernameDataRow
    {
        protected viewEmployeeUsername(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
