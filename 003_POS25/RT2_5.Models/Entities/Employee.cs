/*
 * Models an employee row and its links to other entities. The abstract base maps twelve columns
 * onto typed properties, including CompanyCode, InvGroupId, a commission switch and rate, a
 * clocked-in flag and login strings. The concrete Employee adds navigation: SecurityGroup is
 * resolved from the SecurityGroupId foreign key, and EmployeeAssignStores is the list of
 * EmployeeAssignStore rows whose EmployeeId equals this employee's EmployeeId.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class EmployeeDataRow : Entity
    {
        /// <summary>
        /// EmployeeId, not Id, is the column carrying the trailing true argument. It is also the
        /// value EmployeeAssignStores matches children against, so a rename must be made in both
        /// places.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Employee), "EmployeeId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Employee), "CompanyCode", typeof(long));
        public static readonly EntityColumn CommissionEnabledEntityColumn = new EntityColumn(typeof(Employee), "CommissionEnabled", typeof(bool));
        /// <summary>
        /// CommissionRate is a decimal stored independently of CommissionEnabled. These classes
        /// never zero it or check it when the flag is false, so any consumer has to test the flag
        /// itself.
        /// </summary>
        public static readonly EntityColumn CommissionRateEntityColumn = new EntityColumn(typeof(Employee), "CommissionRate", typeof(decimal));
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(Employee), "FirstName", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Employee), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Employee), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsClockedInEntityColumn = new EntityColumn(typeof(Employee), "IsClockedIn", typeof(bool));
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(Employee), "LastName", typeof(string));
        public static readonly EntityColumn PasswordEntityColumn = new EntityColumn(typeof(Employee), "Password", typeof(string));
        public static readonly EntityColumn SecurityGroupIdEntityColumn = new EntityColumn(typeof(Employee), "SecurityGroupId", typeof(long));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(Employee), "UserName", typeof(string));

        protected EmployeeDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool CommissionEnabled { get { return GetColumnValue<bool>(CommissionEnabledEntityColumn); } set { SetColumnValue(CommissionEnabledEntityColumn, value); } }
        public decimal CommissionRate { get { return GetColumnValue<decimal>(CommissionRateEntityColumn); } set { SetColumnValue(CommissionRateEntityColumn, value); } }
        public string FirstName { get { return GetColumnValue<string>(FirstNameEntityColumn); } set { SetColumnValue(FirstNameEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// IsClockedIn is a single stored flag, so each write replaces the previous state, and this
        /// row keeps no clock-in history.
        /// </summary>
        public bool IsClockedIn { get { return GetColumnValue<bool>(IsClockedInEntityColumn); } set { SetColumnValue(IsClockedInEntityColumn, value); } }
        public string LastName { get { return GetColumnValue<string>(LastNameEntityColumn); } set { SetColumnValue(LastNameEntityColumn, value); } }
        public string Password { get { return GetColumnValue<string>(PasswordEntityColumn); } set { SetColumnValue(PasswordEntityColumn, value); } }
        public long SecurityGroupId { get { return GetColumnValue<long>(SecurityGroupIdEntityColumn); } set { SetColumnValue(SecurityGroupIdEntityColumn, value); } }
        public string UserName { get { return GetColumnValue<string>(UserNameEntityColumn); } set { SetColumnValue(UserNameEntityColumn, value); } }
    }

    public class Employee : EmployeeDataRow
    {
        /// <summary>
        /// The constructor is protected and takes a DataRowBuilder, so Employee rows are produced
        /// by the framework and never by new.
        /// </summary>
        protected Employee(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// This property is read-only. GetParent uses the current SecurityGroupId value, so
        /// changing SecurityGroupId changes what this returns on the next read.
        /// </summary>
        public SecurityGroup SecurityGroup { get { return GetParent<SecurityGroup>(SecurityGroupIdEntityColumn); } }
        /// <summary>
        /// The first column is the foreign key on the child type and the second is the key on this
        /// row. Swapping them would match EmployeeAssignStore.EmployeeId against the wrong side.
        /// GetChildren runs again on every read of this property.
        /// </summary>
        public EntityList<EmployeeAssignStore> EmployeeAssignStores { get { return GetChildren<EmployeeAssignStore>(EmployeeAssignStore.EmployeeIdEntityColumn, EmployeeIdEntityColumn); } }
    }
}
