/*
 * Maps viewEmployeeAssignedStore rows, which link an EmployeeId and UserName to an EASInvGroupId
 * and carry the employee modify date. Properties read and write through static EntityColumn
 * descriptors on the Entity base, and the concrete class only forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewEmployeeAssignedStoreDataRow : Entity
    {
        /// <summary>
        /// The group column is named EASInvGroupId here, not InvGroupId as in the other rows, so
        /// queries against this type must use this exact name.
        /// </summary>
        public static readonly EntityColumn EASInvGroupIdEntityColumn = new EntityColumn(typeof(viewEmployeeAssignedStore), "EASInvGroupId", typeof(long));
        public static readonly EntityColumn EmployeeModifyDateEntityColumn = new EntityColumn(typeof(viewEmployeeAssignedStore), "EmployeeModifyDate", typeof(DateTime));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewEmployeeAssignedStore), "EmployeeId", typeof(long));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewEmployeeAssignedStore), "UserName", typeof(string));

        protected viewEmployeeAssignedStoreDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long EASInvGroupId { get { return GetColumnValue<long>(EASInvGroupIdEntityColumn); } set { SetColumnValue(EASInvGroupIdEntityColumn, value); } }
        /// <summary>
        /// EmployeeModifyDate is a non-nullable DateTime property, so readers get a value with no
        /// HasValue check.
        /// </summary>
        public DateTime EmployeeModifyDate { get { return GetColumnValue<DateTime>(EmployeeModifyDateEntityColumn); } set { SetColumnValue(EmployeeModifyDateEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public string UserName { get { return GetColumnValue<string>(UserNameEntityColumn); } set { SetColumnValue(UserNameEntityColumn, value); } }
    }

    public class viewEmployeeAssignedStore : viewEmployeeAssignedStoreDataRow
    {
        protected viewEmployeeAssignedStore(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
