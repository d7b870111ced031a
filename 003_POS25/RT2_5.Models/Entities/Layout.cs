/*
 * Maps a stored layout row to typed properties through IdeaBlade entity columns, with
 * LayoutDataRow holding the column map and Layout as the concrete type. There is no factory, and
 * both constructors are protected, so instances only arise through the persistence layer.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract, so Layout is the only type that gets created.
    /// </summary>
    public abstract class LayoutDataRow : Entity
    {
        /// <summary>
        /// Id is the only column declared with the extra true flag, and every column names
        /// typeof(Layout) as its owner.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Layout), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Layout), "CompanyCode", typeof(long));
        public static readonly EntityColumn AssignEntityColumn = new EntityColumn(typeof(Layout), "Assign", typeof(string));
        public static readonly EntityColumn ControlNameEntityColumn = new EntityColumn(typeof(Layout), "ControlName", typeof(string));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Layout), "EmployeeId", typeof(long));
        public static readonly EntityColumn IsUserLayoutEntityColumn = new EntityColumn(typeof(Layout), "IsUserLayout", typeof(bool));
        public static readonly EntityColumn LayoutNameEntityColumn = new EntityColumn(typeof(Layout), "LayoutName", typeof(string));
        public static readonly EntityColumn LayoutDataEntityColumn = new EntityColumn(typeof(Layout), "LayoutData", typeof(string));

        protected LayoutDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Properties pass straight through to their columns. The string values, including
        /// LayoutData, are stored and returned as given, with no parsing or checking here.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Assign { get { return GetColumnValue<string>(AssignEntityColumn); } set { SetColumnValue(AssignEntityColumn, value); } }
        public string ControlName { get { return GetColumnValue<string>(ControlNameEntityColumn); } set { SetColumnValue(ControlNameEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public bool IsUserLayout { get { return GetColumnValue<bool>(IsUserLayoutEntityColumn); } set { SetColumnValue(IsUserLayoutEntityColumn, value); } }
        public string LayoutName { get { return GetColumnValue<string>(LayoutNameEntityColumn); } set { SetColumnValue(LayoutNameEntityColumn, value); } }
        public string LayoutData { get { return GetColumnValue<string>(LayoutDataEntityColumn); } set { SetColumnValue(LayoutDataEntityColumn, value); } }
    }

    public class Layout : LayoutDataRow
    {
        /// <summary>
        /// Protected and empty, since Layout adds nothing to the base row.
        /// </summary>
        protected Layout(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
