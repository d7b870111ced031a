/*
 * Maps viewEmployeeUsername rows, which tie an EmployeeId and UserName to a CompanyCode and
 * InvGroupId and carry an Inactive flag. Every property reads and writes through its static
 * EntityColumn descriptor, and the concrete class only forwards its DataRowBuilder to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewEmployeeUsernameDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "EmployeeId", typeof(long));
        /// <summary>
        /// Inactive is a plain bool, and nothing in this class filters inactive rows, so callers
        /// that want only active accounts must test it themselves.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "InvGroupId", typeof(long));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "UserName", typeof(string));

        protected viewEmployeeUsernameDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// UserName is passed to and from the column as given, with no trimming or case folding
        /// here, so matching depends on how the caller compares strings.
        /// </summary>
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
