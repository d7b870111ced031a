/*
 * Maps one settings row of ten boolean display switches, plus an Id and a company code, onto typed
 * properties of an IdeaBlade entity. The abstract base holds one static EntityColumn per field and
 * a property for each one, whose getter and setter both go through that same column object.
 * PoleDisplaySettings is the concrete type those descriptors name, and it adds only its protected
 * constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class PoleDisplaySettingsDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "CompanyCode", typeof(long));
        /// <summary>
        /// The ten Show columns are independent bool values, and this class enforces no relation
        /// among them. For example, ShowCustomerName can be true while ShowTotals is false.
        /// </summary>
        public static readonly EntityColumn ShowActivityEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowActivity", typeof(bool));
        public static readonly EntityColumn ShowCustomerNameEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowCustomerName", typeof(bool));
        public static readonly EntityColumn ShowCustomerSavingsEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowCustomerSavings", typeof(bool));
        public static readonly EntityColumn ShowCustomerStatusEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowCustomerStatus", typeof(bool));
        public static readonly EntityColumn ShowCustomerYearEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowCustomerYear", typeof(bool));
        public static readonly EntityColumn ShowEmployeeFirstNameEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowEmployeeFirstName", typeof(bool));
        public static readonly EntityColumn ShowEmployeeIdEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowEmployeeId", typeof(bool));
        public static readonly EntityColumn ShowStoreInfoEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowStoreInfo", typeof(bool));
        public static readonly EntityColumn ShowTerminalInfoEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowTerminalInfo", typeof(bool));
        public static readonly EntityColumn ShowTotalsEntityColumn = new EntityColumn(typeof(PoleDisplaySettings), "ShowTotals", typeof(bool));

        /// <summary>
        /// Protected, and it only forwards the row builder, so no switch gets a default value here;
        /// a new row starts with whatever the underlying row holds.
        /// </summary>
        protected PoleDisplaySettingsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Each switch reads as a non-nullable bool, so callers always get true or false and never
        /// a missing value. Adding a switch needs a new static column above and a property bound to
        /// that same column.
        /// </summary>
        public bool ShowActivity { get { return GetColumnValue<bool>(ShowActivityEntityColumn); } set { SetColumnValue(ShowActivityEntityColumn, value); } }
        public bool ShowCustomerName { get { return GetColumnValue<bool>(ShowCustomerNameEntityColumn); } set { SetColumnValue(ShowCustomerNameEntityColumn, value); } }
        public bool ShowCustomerSavings { get { return GetColumnValue<bool>(ShowCustomerSavingsEntityColumn); } set { SetColumnValue(ShowCustomerSavingsEntityColumn, value); } }
        public bool ShowCustomerStatus { get { return GetColumnValue<bool>(ShowCustomerStatusEntityColumn); } set { SetColumnValue(ShowCustomerStatusEntityColumn, value); } }
        public bool ShowCustomerYear { get { return GetColumnValue<bool>(ShowCustomerYearEntityColumn); } set { SetColumnValue(ShowCustomerYearEntityColumn, value); } }
        /// <summary>
        /// ShowEmployeeFirstName and ShowEmployeeId are two separate columns, so each can be
        /// switched on or off on its own.
        /// </summary>
        public bool ShowEmployeeFirstName { get { return GetColumnValue<bool>(ShowEmployeeFirstNameEntityColumn); } set { SetColumnValue(ShowEmployeeFirstNameEntityColumn, value); } }
        public bool ShowEmployeeId { get { return GetColumnValue<bool>(ShowEmployeeIdEntityColumn); } set { SetColumnValue(ShowEmployeeIdEntityColumn, value); } }
        public bool ShowStoreInfo { get { return GetColumnValue<bool>(ShowStoreInfoEntityColumn); } set { SetColumnValue(ShowStoreInfoEntityColumn, value); } }
        public bool ShowTerminalInfo { get { return GetColumnValue<bool>(ShowTerminalInfoEntityColumn); } set { SetColumnValue(ShowTerminalInfoEntityColumn, value); } }
        public bool ShowTotals { get { return GetColumnValue<bool>(ShowTotalsEntityColumn); } set { SetColumnValue(ShowTotalsEntityColumn, value); } }
    }

    /// <summary>
    /// Adds no members; all settings access comes from the inherited properties.
    /// </summary>
    public class PoleDisplaySettings : PoleDisplaySettingsDataRow
    {
        protected PoleDisplaySettings(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
