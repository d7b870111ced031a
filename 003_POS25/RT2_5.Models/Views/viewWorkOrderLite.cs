/*
 * Gives typed read and write access to the sixteen columns of a viewWorkOrderLite row. The
 * abstract base declares one static EntityColumn per column, each tying a column name to the
 * owning type and a CLR type. Each property hands its descriptor to GetColumnValue or
 * SetColumnValue, so every read and write goes through a descriptor rather than a raw name. The
 * concrete class only forwards the DataRowBuilder, so rows are never built with a public
 * constructor; they come from a DataRowBuilder, as DataTable row creation supplies one.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Holds the column descriptors and accessors. Being abstract, it is only ever instantiated as
    /// viewWorkOrderLite, the type every descriptor below names.
    /// </summary>
    public abstract class viewWorkOrderLiteDataRow : Entity
    {
        /// <summary>
        /// Static readonly, so each descriptor is created once per type and shared by all rows. The
        /// string must match the source column name exactly, and the typeof must match the generic
        /// argument its accessor uses below.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "CompanyCode", typeof(long));
        public static readonly EntityColumn CustomerEmailEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "CustomerEmail", typeof(string));
        public static readonly EntityColumn CustomerNameEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "CustomerName", typeof(string));
        public static readonly EntityColumn CustomerPhoneEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "CustomerPhone", typeof(string));
        public static readonly EntityColumn DueDateEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "DueDate", typeof(DateTime));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "InvGroupId", typeof(long));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "Notes", typeof(string));
        /// <summary>
        /// SubTotal, Taxes and Total are three independent columns. Nothing here derives Total from
        /// the other two, so a row carries whatever totals its source supplied.
        /// </summary>
        public static readonly EntityColumn SubTotalEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "SubTotal", typeof(decimal));
        public static readonly EntityColumn TaxesEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "Taxes", typeof(decimal));
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "Total", typeof(decimal));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "WorkOrderNum", typeof(string));
        public static readonly EntityColumn WorkOrderStatusEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "WorkOrderStatus", typeof(string));
        public static readonly EntityColumn WOStartDateEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "WOStartDate", typeof(DateTime));

        /// <summary>
        /// Protected, so only this hierarchy can call it. The builder is passed straight to Entity,
        /// which does the actual row construction.
        /// </summary>
        protected viewWorkOrderLiteDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every accessor has the same shape: the getter casts through GetColumnValue with the
        /// descriptor's type, and the setter writes the same descriptor. Adding a column therefore
        /// needs both a descriptor and a property that agree on name and type.
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string CustomerEmail { get { return GetColumnValue<string>(CustomerEmailEntityColumn); } set { SetColumnValue(CustomerEmailEntityColumn, value); } }
        public string CustomerName { get { return GetColumnValue<string>(CustomerNameEntityColumn); } set { SetColumnValue(CustomerNameEntityColumn, value); } }
        public string CustomerPhone { get { return GetColumnValue<string>(CustomerPhoneEntityColumn); } set { SetColumnValue(CustomerPhoneEntityColumn, value); } }
        /// <summary>
        /// DueDate, EndDate and WOStartDate are read as plain DateTime, not DateTime?, so callers
        /// get no null to test for a missing date.
        /// </summary>
        public DateTime DueDate { get { return GetColumnValue<DateTime>(DueDateEntityColumn); } set { SetColumnValue(DueDateEntityColumn, value); } }
        public DateTime EndDate { get { return GetColumnValue<DateTime>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public decimal SubTotal { get { return GetColumnValue<decimal>(SubTotalEntityColumn); } set { SetColumnValue(SubTotalEntityColumn, value); } }
        public decimal Taxes { get { return GetColumnValue<decimal>(TaxesEntityColumn); } set { SetColumnValue(TaxesEntityColumn, value); } }
        public decimal Total { get { return GetColumnValue<decimal>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public string WorkOrderNum { get { return GetColumnValue<string>(WorkOrderNumEntityColumn); } set { SetColumnValue(WorkOrderNumEntityColumn, value); } }
        public string WorkOrderStatus { get { return GetColumnValue<string>(WorkOrderStatusEntityColumn); } set { SetColumnValue(WorkOrderStatusEntityColumn, value); } }
        public DateTime WOStartDate { get { return GetColumnValue<DateTime>(WOStartDateEntityColumn); } set { SetColumnValue(WOStartDateEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete type that the descriptors point at through typeof. It adds nothing but the
    /// constructor the row builder needs.
    /// </summary>
    public class viewWorkOrderLite : viewWorkOrderLiteDataRow
    {
        protected viewWorkOrderLite(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
