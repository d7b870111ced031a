/*
 * Typed access to rows of viewTransactionFullDetail. Each row joins data at the transaction level
 * (totals, payments, status, type, dates, cashier, customer) with data at the detail level
 * (product, quantity, line price, line-item customer). Every column is a static EntityColumn keyed
 * on the concrete viewTransactionFullDetail type. Each property reads it with GetColumnValue and
 * writes it with SetColumnValue, so property and column must change together. Nullable properties
 * mark values a row may lack, and callers must check them before using them.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// All columns and accessors are kept in this abstract class. The concrete subclass adds only a
    /// protected constructor.
    /// </summary>
    public abstract class viewTransactionFullDetailDataRow : Entity
    {
        /// <summary>
        /// The name string must match the view's column exactly, and the declared type should match
        /// the property's underlying type. A rename on one side only breaks the accessor that uses
        /// it.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn CashierEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Cashier", typeof(long));
        public static readonly EntityColumn CashierUserNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CashierUserName", typeof(string));
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Cost", typeof(decimal));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CreatedBy", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerCode", typeof(long));
        public static readonly EntityColumn CustomerNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerName", typeof(string));
        public static readonly EntityColumn CustomerEmailEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerEmail", typeof(string));
        public static readonly EntityColumn CustomerFirstNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerFirstName", typeof(string));
        public static readonly EntityColumn CustomerLastNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerLastName", typeof(string));
        public static readonly EntityColumn CustomerSuffixEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerSuffix", typeof(string));
        public static readonly EntityColumn CustomerPhoneEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerPhone", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Department", typeof(string));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "IsVoided", typeof(bool));
        /// <summary>
        /// The Line* and LineItem* columns come from the same row as the transaction-level
        /// Customer* columns. A single row can therefore hold two different customers, one for the
        /// whole transaction and one for the line.
        /// </summary>
        public static readonly EntityColumn LineCustPhoneEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "LineCustPhone", typeof(string));
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "LineItemCustomerCode", typeof(long));
        public static readonly EntityColumn LineItemCustomerFirstNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "LineItemCustomerFirstName", typeof(string));
        public static readonly EntityColumn LineItemCustomerLastNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "LineItemCustomerLastName", typeof(string));
        public static readonly EntityColumn LineItemCustomerSuffixEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "LineItemCustomerSuffix", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ProductId", typeof(long));
        public static readonly EntityColumn ProductInactiveEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ProductInactive", typeof(bool));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Quantity", typeof(decimal));
        /// <summary>
        /// StartDate is a non-nullable DateTime, while EndDate is read as DateTime? even though its
        /// column is declared as DateTime.
        /// </summary>
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "StartDate", typeof(DateTime));
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TotalLineItemPrice", typeof(decimal));
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Total", typeof(decimal));
        public static readonly EntityColumn TotalPaymentsEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TotalPayments", typeof(decimal));
        public static readonly EntityColumn AmountDueEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "AmountDue", typeof(decimal));
        /// <summary>
        /// TransactionDetailId and TransactionId are separate columns. Rows with the same
        /// TransactionId but different TransactionDetailId values repeat the transaction-level
        /// fields, such as Total.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionNumber", typeof(string));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionType", typeof(string));
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionTypeId", typeof(long));
        public static readonly EntityColumn VoidedDateEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "VoidedDate", typeof(DateTime));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "WorkstationId", typeof(long));
        public static readonly EntityColumn ProductSkuEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ProductSku", typeof(string));
        public static readonly EntityColumn ProductSkuExtendedEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ProductSkuExtended", typeof(string));
        public static readonly EntityColumn ProductDescriptionEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ProductDescription", typeof(string));

        /// <summary>
        /// Protected, so only subclasses can construct it. The DataRowBuilder is forwarded to
        /// Entity without changes.
        /// </summary>
        protected viewTransactionFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Cashier is nullable, but CreatedBy is a plain long. A row with no cashier returns null
        /// from this property, while CreatedBy always has a value.
        /// </summary>
        public long? Cashier { get { return GetColumnValue<long?>(CashierEntityColumn); } set { SetColumnValue(CashierEntityColumn, value); } }
        public string CashierUserName { get { return GetColumnValue<string>(CashierUserNameEntityColumn); } set { SetColumnValue(CashierUserNameEntityColumn, value); } }
        public decimal Cost { get { return GetColumnValue<decimal>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public long CreatedBy { get { return GetColumnValue<long>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        /// <summary>
        /// CustomerCode is nullable, so a transaction with no customer returns null here. The name,
        /// email and phone strings next to it may then be null as well.
        /// </summary>
        public long? CustomerCode { get { return GetColumnValue<long?>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public string CustomerName { get { return GetColumnValue<string>(CustomerNameEntityColumn); } set { SetColumnValue(CustomerNameEntityColumn, value); } }
        public string CustomerEmail { get { return GetColumnValue<string>(CustomerEmailEntityColumn); } set { SetColumnValue(CustomerEmailEntityColumn, value); } }
        public string CustomerFirstName { get { return GetColumnValue<string>(CustomerFirstNameEntityColumn); } set { SetColumnValue(CustomerFirstNameEntityColumn, value); } }
        public string CustomerLastName { get { return GetColumnValue<string>(CustomerLastNameEntityColumn); } set { SetColumnValue(CustomerLastNameEntityColumn, value); } }
        public string CustomerSuffix { get { return GetColumnValue<string>(CustomerSuffixEntityColumn); } set { SetColumnValue(CustomerSuffixEntityColumn, value); } }
        public string CustomerPhone { get { return GetColumnValue<string>(CustomerPhoneEntityColumn); } set { SetColumnValue(CustomerPhoneEntityColumn, value); } }
        public string Department { get { return GetColumnValue<string>(DepartmentEntityColumn); } set { SetColumnValue(DepartmentEntityColumn, value); } }
        /// <summary>
        /// Because EndDate is DateTime?, callers must check HasValue before computing a duration
        /// from StartDate. For example, EndDate minus StartDate with lifted TimeSpan? arithmetic
        /// yields null when EndDate is null.
        /// </summary>
        public DateTime? EndDate { get { return GetColumnValue<DateTime?>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsVoided { get { return GetColumnValue<bool>(IsVoidedEntityColumn); } set { SetColumnValue(IsVoidedEntityColumn, value); } }
        public string LineCustPhone { get { return GetColumnValue<string>(LineCustPhoneEntityColumn); } set { SetColumnValue(LineCustPhoneEntityColumn, value); } }
        /// <summary>
        /// LineItemCustomerCode is nullable and separate from CustomerCode, so a line without its
        /// own customer returns null here even when the transaction has one.
        /// </summary>
        public long? LineItemCustomerCode { get { return GetColumnValue<long?>(LineItemCustomerCodeEntityColumn); } set { SetColumnValue(LineItemCustomerCodeEntityColumn, value); } }
        public string LineItemCustomerFirstName { get { return GetColumnValue<string>(LineItemCustomerFirstNameEntityColumn); } set { SetColumnValue(LineItemCustomerFirstNameEntityColumn, value); } }
        public string LineItemCustomerLastName { get { return GetColumnValue<string>(LineItemCustomerLastNameEntityColumn); } set { SetColumnValue(LineItemCustomerLastNameEntityColumn, value); } }
        public string LineItemCustomerSuffix { get { return GetColumnValue<string>(LineItemCustomerSuffixEntityColumn); } set { SetColumnValue(LineItemCustomerSuffixEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public bool ProductInactive { get { return GetColumnValue<bool>(ProductInactiveEntityColumn); } set { SetColumnValue(ProductInactiveEntityColumn, value); } }
        /// <summary>
        /// Quantity is decimal, so fractional amounts pass through. This class does nothing to
        /// relate Quantity to TotalLineItemPrice.
        /// </summary>
        public decimal Quantity { get { return GetColumnValue<decimal>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public DateTime StartDate { get { return GetColumnValue<DateTime>(StartDateEntityColumn); } set { SetColumnValue(StartDateEntityColumn, value); } }
        /// <summary>
        /// TotalLineItemPrice belongs to the detail line. Total, TotalPayments and AmountDue belong
        /// to the transaction and repeat on every detail row, so summing Total across the rows of
        /// one transaction counts it once per line.
        /// </summary>
        public decimal TotalLineItemPrice { get { return GetColumnValue<decimal>(TotalLineItemPriceEntityColumn); } set { SetColumnValue(TotalLineItemPriceEntityColumn, value); } }
        public decimal Total { get { return GetColumnValue<decimal>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
        public decimal TotalPayments { get { return GetColumnValue<decimal>(TotalPaymentsEntityColumn); } set { SetColumnValue(TotalPaymentsEntityColumn, value); } }
        /// <summary>
        /// AmountDue is read straight from the view; no arithmetic on Total or TotalPayments
        /// happens in this class.
        /// </summary>
        public decimal AmountDue { get { return GetColumnValue<decimal>(AmountDueEntityColumn); } set { SetColumnValue(AmountDueEntityColumn, value); } }
        public long TransactionDetailId { get { return GetColumnValue<long>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public string TransactionNumber { get { return GetColumnValue<string>(TransactionNumberEntityColumn); } set { SetColumnValue(TransactionNumberEntityColumn, value); } }
        public string TransactionStatus { get { return GetColumnValue<string>(TransactionStatusEntityColumn); } set { SetColumnValue(TransactionStatusEntityColumn, value); } }
        public string TransactionType { get { return GetColumnValue<string>(TransactionTypeEntityColumn); } set { SetColumnValue(TransactionTypeEntityColumn, value); } }
        /// <summary>
        /// TransactionTypeId is the numeric id and TransactionType is the text for the same
        /// transaction. They are separate columns, and nothing here keeps them in sync.
        /// </summary>
        public long TransactionTypeId { get { return GetColumnValue<long>(TransactionTypeIdEntityColumn); } set { SetColumnValue(TransactionTypeIdEntityColumn, value); } }
        /// <summary>
        /// VoidedDate is a plain DateTime, unlike EndDate, so its property type cannot express an
        /// absent value. IsVoided is the separate bool column for the voided state.
        /// </summary>
        public DateTime VoidedDate { get { return GetColumnValue<DateTime>(VoidedDateEntityColumn); } set { SetColumnValue(VoidedDateEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
        /// <summary>
        /// ProductSku, ProductSkuExtended and ProductDescription are product text copied into each
        /// detail row. ProductInactive is the product's flag as the view reports it.
        /// </summary>
        public string ProductSku { get { return GetColumnValue<string>(ProductSkuEntityColumn); } set { SetColumnValue(ProductSkuEntityColumn, value); } }
        public string ProductSkuExtended { get { return GetColumnValue<string>(ProductSkuExtendedEntityColumn); } set { SetColumnValue(ProductSkuExtendedEntityColumn, value); } }
        public string ProductDescription { get { return GetColumnValue<string>(ProductDescriptionEntityColumn); } set { SetColumnValue(ProductDescriptionEntityColumn, value); } }
    }

    /// <summary>
    /// Only a constructor; every column and property is inherited. This is the type named in each
    /// EntityColumn, so rows of the view are instances of this class.
    /// </summary>
    public class viewTransactionFullDetail : viewTransactionFullDetailDataRow
    {
        protected viewTransactionFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
