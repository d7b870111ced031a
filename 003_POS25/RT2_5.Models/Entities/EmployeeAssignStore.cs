/*
 * Joins employees to inventory groups. Each row pairs one EmployeeId with one InvGroupId under its
 * own Id, so an employee assigned to several groups has several rows, which
 * Employee.EmployeeAssignStores gathers by EmployeeId.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class EmployeeAssignStoreDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmployeeAssignStore), "Id", typeof(long), true);
        /// <summary>
        /// EmployeeId is the child side of Employee.EmployeeAssignStores. Nothing here prevents two
        /// rows with the same EmployeeId and InvGroupId, and such duplicates would both appear in
        /// that list.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(EmployeeAssignStore), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(EmployeeAssignStore), "InvGroupId", typeof(long));

        protected EmployeeAssignStoreDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
    }

    public class EmployeeAssignStore : EmployeeAssignStoreDataRow
    {
        protected EmployeeAssignStore(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
