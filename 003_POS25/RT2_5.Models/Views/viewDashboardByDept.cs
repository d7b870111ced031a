/*
 * Maps viewDashboardByDept rows, giving category and department names, InvGroupId, a sale date and
 * a line total as typed properties. Static EntityColumn descriptors carry each column's name and
 * type, and the properties read and write through them. The concrete class only forwards its
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewDashboardByDeptDataRow : Entity
    {
        /// <summary>
        /// TransactionDetailId is the only descriptor here built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewDashboardByDept), "TransactionDetailId", typeof(long), true);
        public static readonly EntityColumn CategoryNameEntityColumn = new EntityColumn(typeof(viewDashboardByDept), "CategoryName", typeof(string));
        public static readonly EntityColumn DepartmentNameEntityColumn = new EntityColumn(typeof(viewDashboardByDept), "DepartmentName", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewDashboardByDept), "InvGroupId", typeof(long));
        public static readonly EntityColumn SaleDateEntityColumn = new EntityColumn(typeof(viewDashboardByDept), "SaleDate", typeof(DateTime));
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(viewDashboardByDept), "TotalLineItemPrice", typeof(decimal));

        protected viewDashboardByDeptDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string CategoryName { get { return GetColumnValue<string>(CategoryNameEntityColumn); } set { SetColumnValue(CategoryNameEntityColumn, value); } }
        public string DepartmentName { get { return GetColumnValue<string>(DepartmentNameEntityColumn); } set { SetColumnValue(DepartmentNameEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// SaleDate and TotalLineItemPrice have non-nullable DateTime and decimal descriptors but
        /// are read as DateTime? and decimal?, so callers must test HasValue before using them. For
        /// example, summing with GetValueOrDefault() counts a null line as 0.
        /// </summary>
        public DateTime? SaleDate { get { return GetColumnValue<DateTime?>(SaleDateEntityColumn); } set { SetColumnValue(SaleDateEntityColumn, value); } }
        public decimal? TotalLineItemPrice { get { return GetColumnValue<decimal?>(TotalLineItemPriceEntityColumn); } set { SetColumnValue(TotalLineItemPriceEntityColumn, value); } }
    }

    public class viewDashboardByDept : viewDashboardByDeptDataRow
    {
        protected viewDashboardByDept(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
