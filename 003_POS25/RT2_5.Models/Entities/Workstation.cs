/*
 * Maps one workstation's stored settings row: printing layouts, screen choices, cash drawer rules,
 * logging and speed menu options. Each setting is a typed property read and written through its
 * static EntityColumn. Unlike the work order entities, the key column is WorkstationId. The
 * concrete class adds no factory or navigation properties, so rows come only through the protected
 * DataRowBuilder constructor used by the persistence layer.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Every EntityColumn names typeof(Workstation), the concrete subclass, as its owner, even
    /// though it is declared in this abstract base.
    /// </summary>
    public abstract class WorkstationDataRow : Entity
    {
        /// <summary>
        /// The key is WorkstationId rather than Id, and only this column passes the extra true
        /// argument. Code that expects an Id property, as on the work order entities, finds none on
        /// this type.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(Workstation), "WorkstationId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Workstation), "CompanyCode", typeof(long));
        /// <summary>
        /// ActiveSalesOrderScreen and ActiveSalesScreen are non-nullable longs, unlike the layout
        /// id columns further down.
        /// </summary>
        public static readonly EntityColumn ActiveSalesOrderScreenEntityColumn = new EntityColumn(typeof(Workstation), "ActiveSalesOrderScreen", typeof(long));
        public static readonly EntityColumn ActiveSalesScreenEntityColumn = new EntityColumn(typeof(Workstation), "ActiveSalesScreen", typeof(long));
        public static readonly EntityColumn AutoPrintCashCountEntityColumn = new EntityColumn(typeof(Workstation), "AutoPrintCashCount", typeof(bool));
        /// <summary>
        /// AutoPrintPickTicket is an int while AutoPrintCashCount and AutoPrintZout are bools, so
        /// its values are not limited to true or false. Nothing here interprets them.
        /// </summary>
        public static readonly EntityColumn AutoPrintPickTicketEntityColumn = new EntityColumn(typeof(Workstation), "AutoPrintPickTicket", typeof(int));
        public static readonly EntityColumn AutoPrintZoutEntityColumn = new EntityColumn(typeof(Workstation), "AutoPrintZout", typeof(bool));
        public static readonly EntityColumn CashDrawerCodeEntityColumn = new EntityColumn(typeof(Workstation), "CashDrawerCode", typeof(string));
        public static readonly EntityColumn CashierIsDefaultCommissionEntityColumn = new EntityColumn(typeof(Workstation), "CashierIsDefaultCommission", typeof(bool));
        /// <summary>
        /// DefaultReceiptPrintAction and DeleteLogsAfterXDays are plain ints with no range check
        /// here, so a zero or negative value is stored as given.
        /// </summary>
        public static readonly EntityColumn DefaultReceiptPrintActionEntityColumn = new EntityColumn(typeof(Workstation), "DefaultReceiptPrintAction", typeof(int));
        public static readonly EntityColumn DeleteLogsAfterXDaysEntityColumn = new EntityColumn(typeof(Workstation), "DeleteLogsAfterXDays", typeof(int));
        public static readonly EntityColumn DrawerMustBeOpenEntityColumn = new EntityColumn(typeof(Workstation), "DrawerMustBeOpen", typeof(bool));
        public static readonly EntityColumn EnableSecondScreenDisplayEntityColumn = new EntityColumn(typeof(Workstation), "EnableSecondScreenDisplay", typeof(bool));
        /// <summary>
        /// EstimateLayoutId and the other layout id columns are declared as long but exposed as
        /// long?, so their properties can report an unset layout as null.
        /// </summary>
        public static readonly EntityColumn EstimateLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "EstimateLayoutId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Workstation), "InvGroupId", typeof(long));
        /// <summary>
        /// LoggingLevel is a string, the same type as the loggingLevel that the work order
        /// factories pass to ModelLog.Created.
        /// </summary>
        public static readonly EntityColumn LoggingLevelEntityColumn = new EntityColumn(typeof(Workstation), "LoggingLevel", typeof(string));
        /// <summary>
        /// ModernSOSplitterPosition is stored as a decimal, not an int, so fractional positions are
        /// kept.
        /// </summary>
        public static readonly EntityColumn ModernSOSplitterPositionEntityColumn = new EntityColumn(typeof(Workstation), "ModernSOSplitterPosition", typeof(decimal));
        /// <summary>
        /// Name and WorkstationName are separate columns, so writing one leaves the other
        /// unchanged.
        /// </summary>
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Workstation), "Name", typeof(string));
        /// <summary>
        /// PrinterLayout is a free string and is kept apart from the numeric layout id columns.
        /// </summary>
        public static readonly EntityColumn PrinterLayoutEntityColumn = new EntityColumn(typeof(Workstation), "PrinterLayout", typeof(string));
        public static readonly EntityColumn PrinterNameEntityColumn = new EntityColumn(typeof(Workstation), "PrinterName", typeof(string));
        public static readonly EntityColumn RequireDiscountReasonEntityColumn = new EntityColumn(typeof(Workstation), "RequireDiscountReason", typeof(bool));
        public static readonly EntityColumn SalesOrderReceiptLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "SalesOrderReceiptLayoutId", typeof(long));
        public static readonly EntityColumn SalesPickTicketLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "SalesPickTicketLayoutId", typeof(long));
        public static readonly EntityColumn SalesReceiptLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "SalesReceiptLayoutId", typeof(long));
        public static readonly EntityColumn SalesScreenCustomSortEntityColumn = new EntityColumn(typeof(Workstation), "SalesScreenCustomSort", typeof(bool));
        /// <summary>
        /// SpeedMenuId is nullable while UseSpeedMenu is a bool. Nothing here ties the two
        /// together, so UseSpeedMenu can be true while SpeedMenuId is unset.
        /// </summary>
        public static readonly EntityColumn SpeedMenuIdEntityColumn = new EntityColumn(typeof(Workstation), "SpeedMenuId", typeof(long));
        public static readonly EntityColumn UseSpeedMenuEntityColumn = new EntityColumn(typeof(Workstation), "UseSpeedMenu", typeof(bool));
        /// <summary>
        /// WebOrderReceiptLayout has no Id suffix, but its long column and long? property match
        /// those of the other layout ids.
        /// </summary>
        public static readonly EntityColumn WebOrderReceiptLayoutEntityColumn = new EntityColumn(typeof(Workstation), "WebOrderReceiptLayout", typeof(long));
        public static readonly EntityColumn WorkOrderReceiptLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "WorkOrderReceiptLayoutId", typeof(long));
        public static readonly EntityColumn WorkOrderTagLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "WorkOrderTagLayoutId", typeof(long));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(Workstation), "WorkstationName", typeof(string));
        public static readonly EntityColumn ZoutLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "ZoutLayoutId", typeof(long));

        /// <summary>
        /// The constructor is protected and takes a System.Data DataRowBuilder, so instances are
        /// produced by the persistence layer rather than by new.
        /// </summary>
        protected WorkstationDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property is a thin wrapper. The getter converts the stored value with
        /// GetColumnValue&lt;T&gt;, and the setter passes the value to SetColumnValue with the
        /// matching static column. The column and the property type must therefore change together.
        /// </summary>
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long ActiveSalesOrderScreen { get { return GetColumnValue<long>(ActiveSalesOrderScreenEntityColumn); } set { SetColumnValue(ActiveSalesOrderScreenEntityColumn, value); } }
        public long ActiveSalesScreen { get { return GetColumnValue<long>(ActiveSalesScreenEntityColumn); } set { SetColumnValue(ActiveSalesScreenEntityColumn, value); } }
        public bool AutoPrintCashCount { get { return GetColumnValue<bool>(AutoPrintCashCountEntityColumn); } set { SetColumnValue(AutoPrintCashCountEntityColumn, value); } }
        public int AutoPrintPickTicket { get { return GetColumnValue<int>(AutoPrintPickTicketEntityColumn); } set { SetColumnValue(AutoPrintPickTicketEntityColumn, value); } }
        public bool AutoPrintZout { get { return GetColumnValue<bool>(AutoPrintZoutEntityColumn); } set { SetColumnValue(AutoPrintZoutEntityColumn, value); } }
        public string CashDrawerCode { get { return GetColumnValue<string>(CashDrawerCodeEntityColumn); } set { SetColumnValue(CashDrawerCodeEntityColumn, value); } }
        public bool CashierIsDefaultCommission { get { return GetColumnValue<bool>(CashierIsDefaultCommissionEntityColumn); } set { SetColumnValue(CashierIsDefaultCommissionEntityColumn, value); } }
        public int DefaultReceiptPrintAction { get { return GetColumnValue<int>(DefaultReceiptPrintActionEntityColumn); } set { SetColumnValue(DefaultReceiptPrintActionEntityColumn, value); } }
        public int DeleteLogsAfterXDays { get { return GetColumnValue<int>(DeleteLogsAfterXDaysEntityColumn); } set { SetColumnValue(DeleteLogsAfterXDaysEntityColumn, value); } }
        public bool DrawerMustBeOpen { get { return GetColumnValue<bool>(DrawerMustBeOpenEntityColumn); } set { SetColumnValue(DrawerMustBeOpenEntityColumn, value); } }
        public bool EnableSecondScreenDisplay { get { return GetColumnValue<bool>(EnableSecondScreenDisplayEntityColumn); } set { SetColumnValue(EnableSecondScreenDisplayEntityColumn, value); } }
        /// <summary>
        /// An unset estimate layout appears here as null, so callers must handle a missing value
        /// before using it as an id.
        /// </summary>
        public long? EstimateLayoutId { get { return GetColumnValue<long?>(EstimateLayoutIdEntityColumn); } set { SetColumnValue(EstimateLayoutIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string LoggingLevel { get { return GetColumnValue<string>(LoggingLevelEntityColumn); } set { SetColumnValue(LoggingLevelEntityColumn, value); } }
        public decimal ModernSOSplitterPosition { get { return GetColumnValue<decimal>(ModernSOSplitterPositionEntityColumn); } set { SetColumnValue(ModernSOSplitterPositionEntityColumn, value); } }
        public string Name { get { return GetColumnValue<string>(NameEntityColumn); } set { SetColumnValue(NameEntityColumn, value); } }
        public string PrinterLayout { get { return GetColumnValue<string>(PrinterLayoutEntityColumn); } set { SetColumnValue(PrinterLayoutEntityColumn, value); } }
        public string PrinterName { get { return GetColumnValue<string>(PrinterNameEntityColumn); } set { SetColumnValue(PrinterNameEntityColumn, value); } }
        public bool RequireDiscountReason { get { return GetColumnValue<bool>(RequireDiscountReasonEntityColumn); } set { SetColumnValue(RequireDiscountReasonEntityColumn, value); } }
        public long? SalesOrderReceiptLayoutId { get { return GetColumnValue<long?>(SalesOrderReceiptLayoutIdEntityColumn); } set { SetColumnValue(SalesOrderReceiptLayoutIdEntityColumn, value); } }
        public long? SalesPickTicketLayoutId { get { return GetColumnValue<long?>(SalesPickTicketLayoutIdEntityColumn); } set { SetColumnValue(SalesPickTicketLayoutIdEntityColumn, value); } }
        public long? SalesReceiptLayoutId { get { return GetColumnValue<long?>(SalesReceiptLayoutIdEntityColumn); } set { SetColumnValue(SalesReceiptLayoutIdEntityColumn, value); } }
        public bool SalesScreenCustomSort { get { return GetColumnValue<bool>(SalesScreenCustomSortEntityColumn); } set { SetColumnValue(SalesScreenCustomSortEntityColumn, value); } }
        public long? SpeedMenuId { get { return GetColumnValue<long?>(SpeedMenuIdEntityColumn); } set { SetColumnValue(SpeedMenuIdEntityColumn, value); } }
        public bool UseSpeedMenu { get { return GetColumnValue<bool>(UseSpeedMenuEntityColumn); } set { SetColumnValue(UseSpeedMenuEntityColumn, value); } }
        public long? WebOrderReceiptLayout { get { return GetColumnValue<long?>(WebOrderReceiptLayoutEntityColumn); } set { SetColumnValue(WebOrderReceiptLayoutEntityColumn, value); } }
        public long? WorkOrderReceiptLayoutId { get { return GetColumnValue<long?>(WorkOrderReceiptLayoutIdEntityColumn); } set { SetColumnValue(WorkOrderReceiptLayoutIdEntityColumn, value); } }
        public long? WorkOrderTagLayoutId { get { return GetColumnValue<long?>(WorkOrderTagLayoutIdEntityColumn); } set { SetColumnValue(WorkOrderTagLayoutIdEntityColumn, value); } }
        public string WorkstationName { get { return GetColumnValue<string>(WorkstationNameEntityColumn); } set { SetColumnValue(WorkstationNameEntityColumn, value); } }
        public long? ZoutLayoutId { get { return GetColumnValue<long?>(ZoutLayoutIdEntityColumn); } set { SetColumnValue(ZoutLayoutIdEntityColumn, value); } }
    }

    /// <summary>
    /// Adds nothing beyond the constructor. Unlike the work order entities, there is no Create
    /// factory here, so no creation is logged for workstations.
    /// </summary>
    public class Workstation : WorkstationDataRow
    {
        protected Workstation(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
