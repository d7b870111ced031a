/*
 * Gives typed access to a wide viewWorkOrderPrint row that puts customer, product, serviced-item
 * and work-order columns side by side. The abstract base declares a static EntityColumn for each
 * column and a property that reads or writes through that descriptor with GetColumnValue and
 * SetColumnValue. The concrete class only passes the DataRowBuilder on, so rows are produced by
 * row creation, never by a public constructor. Two accessors, Quantity and ServicedItemId, read
 * their values as nullable types, while every other numeric or date column is read as a
 * non-nullable type.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// The base holds every descriptor and accessor. It is abstract, so the only instances are
    /// viewWorkOrderPrint rows.
    /// </summary>
    public abstract class viewWorkOrderPrintDataRow : Entity
    {
        /// <summary>
        /// Id is a separate column from WorkOrderId further down. Unlike the Id columns of
        /// viewWorkOrderTechLite and viewWorkstationDrawerIsOpen, it is declared without the extra
        /// true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "Id", typeof(long));
        /// <summary>
        /// The customer name comes as CustomerFirstName and CustomerLastName plus a separate
        /// CustomerCompany. This differs from viewWorkOrderLite's single CustomerName, so code that
        /// shows a name from this type has to join the parts itself.
        /// </summary>
        public static readonly EntityColumn CustomerCompanyEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "CustomerCompany", typeof(string));
        public static readonly EntityColumn CustomerEmailEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "CustomerEmail", typeof(string));
        public static readonly EntityColumn CustomerFirstNameEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "CustomerFirstName", typeof(string));
        public static readonly EntityColumn CustomerLastNameEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "CustomerLastName", typeof(string));
        public static readonly EntityColumn CustomerPhoneEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "CustomerPhone", typeof(string));
        /// <summary>
        /// Intake is a plain string column with no typed structure here.
        /// </summary>
        public static readonly EntityColumn IntakeEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "Intake", typeof(string));
        /// <summary>
        /// LineItemCustomerCode and LineItemCustomerName are a second customer identity on the same
        /// row. Nothing here ties them to the Customer* columns above, so the two sets can hold
        /// different values.
        /// </summary>
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "LineItemCustomerCode", typeof(long));
        public static readonly EntityColumn LineItemCustomerNameEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "LineItemCustomerName", typeof(string));
        /// <summary>
        /// Price is typed decimal and is read as a non-nullable decimal. Quantity is read as
        /// nullable. No line total is computed here, so a caller multiplying the two must first
        /// deal with a null Quantity.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "Price", typeof(decimal));
        public static readonly EntityColumn ProductColorEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ProductColor", typeof(string));
        public static readonly EntityColumn ProductDescriptionEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ProductDescription", typeof(string));
        public static readonly EntityColumn ProductSize1EntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ProductSize1", typeof(string));
        public static readonly EntityColumn ProductSize2EntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ProductSize2", typeof(string));
        /// <summary>
        /// ProductSku and ProductSkuExtended are two independent string columns. ProductSize1,
        /// ProductSize2 and ProductColor are likewise free strings with no validation in this type.
        /// </summary>
        public static readonly EntityColumn ProductSkuEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ProductSku", typeof(string));
        public static readonly EntityColumn ProductSkuExtendedEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ProductSkuExtended", typeof(string));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "Quantity", typeof(decimal));
        /// <summary>
        /// The four ServicedItemDescription slots are fixed, numbered columns rather than a
        /// collection. A fifth slot would need its own descriptor and property pair.
        /// </summary>
        public static readonly EntityColumn ServicedItemDescription1EntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ServicedItemDescription1", typeof(string));
        public static readonly EntityColumn ServicedItemDescription2EntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ServicedItemDescription2", typeof(string));
        public static readonly EntityColumn ServicedItemDescription3EntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ServicedItemDescription3", typeof(string));
        public static readonly EntityColumn ServicedItemDescription4EntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ServicedItemDescription4", typeof(string));
        /// <summary>
        /// Declared with typeof(long), but its accessor reads long?, the same pattern as Quantity.
        /// </summary>
        public static readonly EntityColumn ServicedItemIdEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ServicedItemId", typeof(long));
        public static readonly EntityColumn ServicedItemIdNumberEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "ServicedItemIdNumber", typeof(string));
        /// <summary>
        /// Named StartDate here, whereas viewWorkOrderLite and viewWorkOrderTechLite expose
        /// WOStartDate. Code shared across these types cannot use one property name for it.
        /// </summary>
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "StartDate", typeof(DateTime));
        public static readonly EntityColumn TransactionDetailNotesEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "TransactionDetailNotes", typeof(string));
        public static readonly EntityColumn WorkOrderDetailNotesEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "WorkOrderDetailNotes", typeof(string));
        /// <summary>
        /// The detail-level status and notes (WorkOrderDetailStatus, WorkOrderDetailNotes) are
        /// separate columns from WorkOrderStatus and WorkOrderNotes below. TransactionDetailNotes
        /// is a third notes column, so each must be read by its own name.
        /// </summary>
        public static readonly EntityColumn WorkOrderDetailStatusEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "WorkOrderDetailStatus", typeof(string));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkOrderNotesEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "WorkOrderNotes", typeof(string));
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "WorkOrderNum", typeof(string));
        public static readonly EntityColumn WorkOrderStatusEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "WorkOrderStatus", typeof(string));
        /// <summary>
        /// WorkOrderTech is a string, not a numeric id. This differs from viewWorkOrderTechLite,
        /// which carries EmployeeId next to the technician names.
        /// </summary>
        public static readonly EntityColumn WorkOrderTechEntityColumn = new EntityColumn(typeof(viewWorkOrderPrint), "WorkOrderTech", typeof(string));

        /// <summary>
        /// Protected, and it only forwards the builder to Entity, so rows are made through row
        /// creation alone.
        /// </summary>
        protected viewWorkOrderPrintDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string CustomerCompany { get { return GetColumnValue<string>(CustomerCompanyEntityColumn); } set { SetColumnValue(CustomerCompanyEntityColumn, value); } }
        public string CustomerEmail { get { return GetColumnValue<string>(CustomerEmailEntityColumn); } set { SetColumnValue(CustomerEmailEntityColumn, value); } }
        public string CustomerFirstName { get { return GetColumnValue<string>(CustomerFirstNameEntityColumn); } set { SetColumnValue(CustomerFirstNameEntityColumn, value); } }
        public string CustomerLastName { get { return GetColumnValue<string>(CustomerLastNameEntityColumn); } set { SetColumnValue(CustomerLastNameEntityColumn, value); } }
        public string CustomerPhone { get { return GetColumnValue<string>(CustomerPhoneEntityColumn); } set { SetColumnValue(CustomerPhoneEntityColumn, value); } }
        public string Intake { get { return GetColumnValue<string>(IntakeEntityColumn); } set { SetColumnValue(IntakeEntityColumn, value); } }
        public long LineItemCustomerCode { get { return GetColumnValue<long>(LineItemCustomerCodeEntityColumn); } set { SetColumnValue(LineItemCustomerCodeEntityColumn, value); } }
        public string LineItemCustomerName { get { return GetColumnValue<string>(LineItemCustomerNameEntityColumn); } set { SetColumnValue(LineItemCustomerNameEntityColumn, value); } }
        public decimal Price { get { return GetColumnValue<decimal>(PriceEntityColumn); } set { SetColumnValue(PriceEntityColumn, value); } }
        public string ProductColor { get { return GetColumnValue<string>(ProductColorEntityColumn); } set { SetColumnValue(ProductColorEntityColumn, value); } }
        public string ProductDescription { get { return GetColumnValue<string>(ProductDescriptionEntityColumn); } set { SetColumnValue(ProductDescriptionEntityColumn, value); } }
        public string ProductSize1 { get { return GetColumnValue<string>(ProductSize1EntityColumn); } set { SetColumnValue(ProductSize1EntityColumn, value); } }
        public string ProductSize2 { get { return GetColumnValue<string>(ProductSize2EntityColumn); } set { SetColumnValue(ProductSize2EntityColumn, value); } }
        public string ProductSku { get { return GetColumnValue<string>(ProductSkuEntityColumn); } set { SetColumnValue(ProductSkuEntityColumn, value); } }
        public string ProductSkuExtended { get { return GetColumnValue<string>(ProductSkuExtendedEntityColumn); } set { SetColumnValue(ProductSkuExtendedEntityColumn, value); } }
        /// <summary>
        /// The generic argument is decimal? while the descriptor says typeof(decimal). Callers
        /// receive a nullable value and must check HasValue before arithmetic.
        /// </summary>
        public decimal? Quantity { get { return GetColumnValue<decimal?>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public string ServicedItemDescription1 { get { return GetColumnValue<string>(ServicedItemDescription1EntityColumn); } set { SetColumnValue(ServicedItemDescription1EntityColumn, value); } }
        public string ServicedItemDescription2 { get { return GetColumnValue<string>(ServicedItemDescription2EntityColumn); } set { SetColumnValue(ServicedItemDescription2EntityColumn, value); } }
        public string ServicedItemDescription3 { get { return GetColumnValue<string>(ServicedItemDescription3EntityColumn); } set { SetColumnValue(ServicedItemDescription3EntityColumn, value); } }
        public string ServicedItemDescription4 { get { return GetColumnValue<string>(ServicedItemDescription4EntityColumn); } set { SetColumnValue(ServicedItemDescription4EntityColumn, value); } }
        /// <summary>
        /// Read as long?, so a row can report no serviced item. The other Id-style accessors in
        /// this type are non-nullable long.
        /// </summary>
        public long? ServicedItemId { get { return GetColumnValue<long?>(ServicedItemIdEntityColumn); } set { SetColumnValue(ServicedItemIdEntityColumn, value); } }
        public string ServicedItemIdNumber { get { return GetColumnValue<string>(ServicedItemIdNumberEntityColumn); } set { SetColumnValue(ServicedItemIdNumberEntityColumn, value); } }
        public DateTime StartDate { get { return GetColumnValue<DateTime>(StartDateEntityColumn); } set { SetColumnValue(StartDateEntityColumn, value); } }
        public string TransactionDetailNotes { get { return GetColumnValue<string>(TransactionDetailNotesEntityColumn); } set { SetColumnValue(TransactionDetailNotesEntityColumn, value); } }
        public string WorkOrderDetailNotes { get { return GetColumnValue<string>(WorkOrderDetailNotesEntityColumn); } set { SetColumnValue(WorkOrderDetailNotesEntityColumn, value); } }
        public string WorkOrderDetailStatus { get { return GetColumnValue<string>(WorkOrderDetailStatusEntityColumn); } set { SetColumnValue(WorkOrderDetailStatusEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public string WorkOrderNotes { get { return GetColumnValue<string>(WorkOrderNotesEntityColumn); } set { SetColumnValue(WorkOrderNotesEntityColumn, value); } }
        public string WorkOrderNum { get { return GetColumnValue<string>(WorkOrderNumEntityColumn); } set { SetColumnValue(WorkOrderNumEntityColumn, value); } }
        public string WorkOrderStatus { get { return GetColumnValue<string>(WorkOrderStatusEntityColumn); } set { SetColumnValue(WorkOrderStatusEntityColumn, value); } }
        public string WorkOrderTech { get { return GetColumnValue<string>(WorkOrderTechEntityColumn); } set { SetColumnValue(WorkOrderTechEntityColumn, value); } }
    }

    /// <summary>
    /// The type every descriptor above names through typeof. It adds only the constructor required
    /// by the row builder.
    /// </summary>
    public class viewWorkOrderPrint : viewWorkOrderPrintDataRow
    {
        protected viewWorkOrderPrint(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
