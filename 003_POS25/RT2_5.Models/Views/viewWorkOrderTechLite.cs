/*
 * Gives typed access to the ten columns of a viewWorkOrderTechLite row, which pairs a work order's
 * id, status and start date with a technician's id, names and hours. Static EntityColumn
 * descriptors name each column and its CLR type, and each property reads or writes through its
 * descriptor with GetColumnValue and SetColumnValue. Rows reach code only through the protected
 * constructor, which forwards a DataRowBuilder. Id is the one descriptor built with the extra true
 * argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewWorkOrderTechLiteDataRow : Entity
    {
        /// <summary>
        /// The only descriptor here given the fourth argument true. Id is also distinct from the
        /// WorkOrderId column declared below.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "CompanyCode", typeof(long));
        /// <summary>
        /// EmployeeId is numeric, and TechnicianName and TechnicianUserName are strings, so a
        /// technician appears here both by id and by name.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "InvGroupId", typeof(long));
        public static readonly EntityColumn TechnicianNameEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "TechnicianName", typeof(string));
        public static readonly EntityColumn TechnicianUserNameEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "TechnicianUserName", typeof(string));
        /// <summary>
        /// TotalHours is a stored decimal read as non-nullable. Nothing here sums hours across
        /// rows; each row carries its own value.
        /// </summary>
        public static readonly EntityColumn TotalHoursEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "TotalHours", typeof(decimal));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkOrderStatusEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "WorkOrderStatus", typeof(string));
        /// <summary>
        /// Named WOStartDate, matching viewWorkOrderLite but not viewWorkOrderPrint, which uses
        /// StartDate.
        /// </summary>
        public static readonly EntityColumn WOStartDateEntityColumn = new EntityColumn(typeof(viewWorkOrderTechLite), "WOStartDate", typeof(DateTime));

        /// <summary>
        /// Protected, and only passes the builder to Entity, so no code outside this hierarchy
        /// constructs a row.
        /// </summary>
        protected viewWorkOrderTechLiteDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string TechnicianName { get { return GetColumnValue<string>(TechnicianNameEntityColumn); } set { SetColumnValue(TechnicianNameEntityColumn, value); } }
        public string TechnicianUserName { get { return GetColumnValue<string>(TechnicianUserNameEntityColumn); } set { SetColumnValue(TechnicianUserNameEntityColumn, value); } }
        public decimal TotalHours { get { return GetColumnValue<decimal>(TotalHoursEntityColumn); } set { SetColumnValue(TotalHoursEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public string WorkOrderStatus { get { return GetColumnValue<string>(WorkOrderStatusEntityColumn); } set { SetColumnValue(WorkOrderStatusEntityColumn, value); } }
        public DateTime WOStartDate { get { return GetColumnValue<DateTime>(WOStartDateEntityColumn); } set { SetColumnValue(WOStartDateEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete type named by the descriptors. It exists to supply the constructor the row
    /// builder calls.
    /// </summary>
    public class viewWorkOrderTechLite : viewWorkOrderTechLiteDataRow
    {
        protected viewWorkOrderTechLite(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
