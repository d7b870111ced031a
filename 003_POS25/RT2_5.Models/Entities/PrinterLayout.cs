/*
 * Describes a stored printer-layout row for a company, consisting only of a column layout and
 * pass-through accessors, with no factory or parent lookups. Instances come from the persistence
 * manager through the protected constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class PrinterLayoutDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PrinterLayout), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PrinterLayout), "CompanyCode", typeof(long));
        /// <summary>
        /// Inactive is a plain flag column, and this class does not filter or hide inactive
        /// layouts, so any query or list that should skip them has to test this flag itself.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(PrinterLayout), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(PrinterLayout), "InvGroupId", typeof(long));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(PrinterLayout), "Name", typeof(string));
        /// <summary>
        /// PrinterTypeId and PrinterTypeName are separate columns, and setting one does not change
        /// the other here, so code that changes a layout's printer type must set both to keep them
        /// in step.
        /// </summary>
        public static readonly EntityColumn PrinterTypeIdEntityColumn = new EntityColumn(typeof(PrinterLayout), "PrinterTypeId", typeof(long));
        public static readonly EntityColumn PrinterTypeNameEntityColumn = new EntityColumn(typeof(PrinterLayout), "PrinterTypeName", typeof(string));
        /// <summary>
        /// ShowSkuExt is only stored and returned here; nothing in this class reads it.
        /// </summary>
        public static readonly EntityColumn ShowSkuExtEntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowSkuExt", typeof(bool));

        protected PrinterLayoutDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string Name { get { return GetColumnValue<string>(NameEntityColumn); } set { SetColumnValue(NameEntityColumn, value); } }
        public long PrinterTypeId { get { return GetColumnValue<long>(PrinterTypeIdEntityColumn); } set { SetColumnValue(PrinterTypeIdEntityColumn, value); } }
        public string PrinterTypeName { get { return GetColumnValue<string>(PrinterTypeNameEntityColumn); } set { SetColumnValue(PrinterTypeNameEntityColumn, value); } }
        public bool ShowSkuExt { get { return GetColumnValue<bool>(ShowSkuExtEntityColumn); } set { SetColumnValue(ShowSkuExtEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete class only forwards the row builder, so any construction goes through the
    /// persistence manager.
    /// </summary>
    public class PrinterLayout : PrinterLayoutDataRow
    {
        protected PrinterLayout(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
