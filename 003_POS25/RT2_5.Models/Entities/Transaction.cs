/*
 * Represents one transaction as an entity. It holds company, group, workstation, employee and
 * cashier ids, dates and status, notes, tax-exemption and wholesale flags, money totals and void
 * details. The row class maps each column through a static EntityColumn and a typed property.
 * There are two factories; the second calls the first, then fills the totals and logs. The
 * concrete class adds navigation to the customer, transaction type and cashier, and to child
 * detail lines, receipt tenders and work orders. EffectiveTotal adds CashAdvantageAmt to Total: a
 * Total of 100.00 with a CashAdvantageAmt of 3.50 gives 103.50.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class TransactionDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Transaction), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Transaction), "CompanyCode", typeof(long));
        /// <summary>
        /// ArInvoiceBlob is kept as a plain string. This class never parses or builds it.
        /// </summary>
        public static readonly EntityColumn ArInvoiceBlobEntityColumn = new EntityColumn(typeof(Transaction), "ArInvoiceBlob", typeof(string));
        public static readonly EntityColumn CashAdvantageAmtEntityColumn = new EntityColumn(typeof(Transaction), "CashAdvantageAmt", typeof(decimal));
        /// <summary>
        /// Cashier, CreatedBy, CustomerCode, ModifiedBy and VoidedBy are declared as long columns
        /// but read as long?, so each of them may be absent. EmployeeId, InvGroupId,
        /// TransactionTypeId and WorkstationId are non-nullable properties.
        /// </summary>
        public static readonly EntityColumn CashierEntityColumn = new EntityColumn(typeof(Transaction), "Cashier", typeof(long));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Transaction), "CreatedBy", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(Transaction), "CustomerCode", typeof(long));
        public static readonly EntityColumn CustomerTINEntityColumn = new EntityColumn(typeof(Transaction), "CustomerTIN", typeof(string));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Transaction), "EmployeeId", typeof(long));
        /// <summary>
        /// EndDate is the only date that reads as DateTime?. StartDate, ModifyDate and VoidedDate
        /// are non-nullable DateTime properties.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(Transaction), "EndDate", typeof(DateTime));
        public static readonly EntityColumn HeaderUdf1EntityColumn = new EntityColumn(typeof(Transaction), "HeaderUdf1", typeof(string));
        public static readonly EntityColumn HeaderUdf2EntityColumn = new EntityColumn(typeof(Transaction), "HeaderUdf2", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Transaction), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsTaxExemptEntityColumn = new EntityColumn(typeof(Transaction), "IsTaxExempt", typeof(bool));
        /// <summary>
        /// IsVoided, VoidedBy, VoidedDate and VoidedReason are separate columns, and no code here
        /// keeps them consistent. Create only sets IsVoided to false and leaves the other three
        /// alone.
        /// </summary>
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(Transaction), "IsVoided", typeof(bool));
        public static readonly EntityColumn IsWholesaleEntityColumn = new EntityColumn(typeof(Transaction), "IsWholesale", typeof(bool));
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Transaction), "ModifiedBy", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Transaction), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn Notes1EntityColumn = new EntityColumn(typeof(Transaction), "Notes1", typeof(string));
        public static readonly EntityColumn Notes2EntityColumn = new EntityColumn(typeof(Transaction), "Notes2", typeof(string));
        public static readonly EntityColumn Notes3EntityColumn = new EntityColumn(typeof(Transaction), "Notes3", typeof(string));
        public static readonly EntityColumn Notes4EntityColumn = new EntityColumn(typeof(Transaction), "Notes4", typeof(string));
        public static readonly EntityColumn NotesLongEntityColumn = new EntityColumn(typeof(Transaction), "NotesLong", typeof(string));
        public static readonly EntityColumn OutOfStateTaxExemptEntityColumn = new EntityColumn(typeof(Transaction), "OutOfStateTaxExempt", typeof(bool));
        public static readonly EntityColumn PrimaryVendorsEntityColumn = new EntityColumn(typeof(Transaction), "PrimaryVendors", typeof(string));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(Transaction), "StartDate", typeof(DateTime));
        /// <summary>
        /// Subtotal, Taxes, Total, TotalDiscounts and TotalPayments are stored values. Nothing in
        /// this class computes one from another or checks them against each other.
        /// </summary>
        public static readonly EntityColumn SubtotalEntityColumn = new EntityColumn(typeof(Transaction), "Subtotal", typeof(decimal));
        public static readonly EntityColumn TaxesEntityColumn = new EntityColumn(typeof(Transaction), "Taxes", typeof(decimal));
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(Transaction), "Total", typeof(decimal));
        public static readonly EntityColumn TotalDiscountsEntityColumn = new EntityColumn(typeof(Transaction), "TotalDiscounts", typeof(decimal));
        public static readonly EntityColumn TotalPaymentsEntityColumn = new EntityColumn(typeof(Transaction), "TotalPayments", typeof(decimal));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(Transaction), "TransactionNumber", typeof(string));
        /// <summary>
        /// TransactionStatus is a free string, and the status text passed to Create is stored
        /// without any check.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(Transaction), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(Transaction), "TransactionTypeId", typeof(long));
        public static readonly EntityColumn VoidedByEntityColumn = new EntityColumn(typeof(Transaction), "VoidedBy", typeof(long));
        public static readonly EntityColumn VoidedDateEntityColumn = new EntityColumn(typeof(Transaction), "VoidedDate", typeof(DateTime));
        public static readonly EntityColumn VoidedReasonEntityColumn = new EntityColumn(typeof(Transaction), "VoidedReason", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(Transaction), "WorkstationId", typeof(long));

        protected TransactionDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string ArInvoiceBlob { get { return GetColumnValue<string>(ArInvoiceBlobEntityColumn); } set { SetColumnValue(ArInvoiceBlobEntityColumn, value); } }
        public decimal CashAdvantageAmt { get { return GetColumnValue<decimal>(CashAdvantageAmtEntityColumn); } set { SetColumnValue(CashAdvantageAmtEntityColumn, value); } }
        public long? Cashier { get { return GetColumnValue<long?>(CashierEntityColumn); } set { SetColumnValue(CashierEntityColumn, value); } }
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public long? CustomerCode { get { return GetColumnValue<long?>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public string CustomerTIN { get { return GetColumnValue<string>(CustomerTINEntityColumn); } set { SetColumnValue(CustomerTINEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public DateTime? EndDate { get { return GetColumnValue<DateTime?>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public string HeaderUdf1 { get { return GetColumnValue<string>(HeaderUdf1EntityColumn); } set { SetColumnValue(HeaderUdf1EntityColumn, value); } }
        public string HeaderUdf2 { get { return GetColumnValue<string>(HeaderUdf2EntityColumn); } set { SetColumnValue(HeaderUdf2EntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsTaxExempt { get { return GetColumnValue<bool>(IsTaxExemptEntityColumn); } set { SetColumnValue(IsTaxExemptEntityColumn, value); } }
        public bool IsVoided { get { return GetColumnValue<bool>(IsVoidedEntityColumn); } set { SetColumnValue(IsVoidedEntityColumn, value); } }
        public bool IsWholesale { get { return GetColumnValue<bool>(IsWholesaleEntityColumn); } set { SetColumnValue(IsWholesaleEntityColumn, value); } }
        public long? ModifiedBy { get { return GetColumnValue<long?>(ModifiedByEntityColumn); } set { SetColumnValue(ModifiedByEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public string Notes1 { get { return GetColumnValue<string>(Notes1EntityColumn); } set { SetColumnValue(Notes1EntityColumn, value); } }
        public string Notes2 { get { return GetColumnValue<string>(Notes2EntityColumn); } set { SetColumnValue(Notes2EntityColumn, value); } }
        public string Notes3 { get { return GetColumnValue<string>(Notes3EntityColumn); } set { SetColumnValue(Notes3EntityColumn, value); } }
        public string Notes4 { get { return GetColumnValue<string>(Notes4EntityColumn); } set { SetColumnValue(Notes4EntityColumn, value); } }
        public string NotesLong { get { return GetColumnValue<string>(NotesLongEntityColumn); } set { SetColumnValue(NotesLongEntityColumn, value); } }
        public bool OutOfStateTaxExempt { get { return GetColumnValue<bool>(OutOfStateTaxExemptEntityColumn); } set { SetColumnValue(OutOfStateTaxExemptEntityColumn, value); } }
        public string PrimaryVendors { get { return GetColumnValue<string>(PrimaryVendorsEntityColumn); } set { SetColumnValue(PrimaryVendorsEntityColumn, value); } }
        public DateTime StartDate { get { return GetColumnValue<DateTime>(StartDateEntityColumn); } set { SetColumnValue(StartDateEntityColumn, value); } }
        public decimal Subtotal { get { return GetColumnValue<decimal>(SubtotalEntityColumn); } set { SetColumnValue(SubtotalEntityColumn, value); } }
        public decimal Taxes { get { return GetColumnValue<decimal>(TaxesEntityColumn); } set { SetColumnValue(TaxesEntityColumn, value); } }
        public decimal Total { get { return GetColumnValue<decimal>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
        public decimal TotalDiscounts { get { return GetColumnValue<decimal>(TotalDiscountsEntityColumn); } set { SetColumnValue(TotalDiscountsEntityColumn, value); } }
        public decimal TotalPayments { get { return GetColumnValue<decimal>(TotalPaymentsEntityColumn); } set { SetColumnValue(TotalPaymentsEntityColumn, value); } }
        public string TransactionNumber { get { return GetColumnValue<string>(TransactionNumberEntityColumn); } set { SetColumnValue(TransactionNumberEntityColumn, value); } }
        public string TransactionStatus { get { return GetColumnValue<string>(TransactionStatusEntityColumn); } set { SetColumnValue(TransactionStatusEntityColumn, value); } }
        public long TransactionTypeId { get { return GetColumnValue<long>(TransactionTypeIdEntityColumn); } set { SetColumnValue(TransactionTypeIdEntityColumn, value); } }
        public long? VoidedBy { get { return GetColumnValue<long?>(VoidedByEntityColumn); } set { SetColumnValue(VoidedByEntityColumn, value); } }
        public DateTime VoidedDate { get { return GetColumnValue<DateTime>(VoidedDateEntityColumn); } set { SetColumnValue(VoidedDateEntityColumn, value); } }
        public string VoidedReason { get { return GetColumnValue<string>(VoidedReasonEntityColumn); } set { SetColumnValue(VoidedReasonEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class Transaction : TransactionDataRow
    {
        protected Transaction(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// invGroup, workstation and employee are read without checks and must not be null. cashier
        /// may be null; the ?. operator then stores Cashier as null. companyCode is taken as given
        /// rather than from invGroup or employee, so nothing here ensures they belong to the same
        /// company.
        /// </summary>
        public static Transaction Create(PersistenceManager pm, long companyCode, InvGroup invGroup, Workstation workstation, Employee employee, Employee cashier, string transactionStatus, long transactionTypeId, string transactionNumber)
        {
            Transaction entity = pm.CreateEntity<Transaction>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroup.InvGroupId;
            entity.WorkstationId = workstation.WorkstationId;
            entity.EmployeeId = employee.EmployeeId;
            // The same employee fills EmployeeId, CreatedBy and ModifiedBy, so a new transaction
            // starts with its creator as its last modifier.
            entity.CreatedBy = employee.EmployeeId;
            entity.ModifiedBy = employee.EmployeeId;
            entity.Cashier = cashier?.EmployeeId;
            entity.TransactionStatus = transactionStatus;
            entity.TransactionTypeId = transactionTypeId;
            entity.TransactionNumber = transactionNumber;
            // StartDate and ModifyDate each read DateTime.Now separately, so they can differ by a
            // few ticks. Code comparing them should not expect them to be equal.
            entity.StartDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            // IsVoided is set explicitly. The money fields, CustomerCode, notes and EndDate are
            // left for the caller or the second overload to fill.
            entity.IsVoided = false;
            // Everything above is set before AddEntity, so the entity joins the manager already
            // holding its ids, status, number and dates.
            pm.AddEntity(entity);
            return entity;
        }

        /// <summary>
        /// Builds the transaction through the first overload, writes the four money totals onto the
        /// already attached entity, and logs last so the log sees the totals. TotalPayments and
        /// CashAdvantageAmt are not parameters, so they stay at the new entity's defaults.
        /// </summary>
        public static Transaction Create(PersistenceManager pm, long companyCode, InvGroup invGroup, Workstation workstation, Employee employee, Employee cashier, string transactionStatus, long transactionTypeId, string transactionNumber, decimal subtotal, decimal totalDiscounts, decimal total, decimal taxes, ILoggingService logger, string loggingLevel)
        {
            Transaction entity = Create(pm, companyCode, invGroup, workstation, employee, cashier, transactionStatus, transactionTypeId, transactionNumber);
            entity.Subtotal = subtotal;
            entity.TotalDiscounts = totalDiscounts;
            entity.Total = total;
            entity.Taxes = taxes;
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>What the sale asks to be paid: its total and the non-cash surcharge on it.</summary>
        public decimal EffectiveTotal { get { return Total + CashAdvantageAmt; } }
        /// <summary>
        /// GetParent follows CustomerCode to the Customer. CustomerCode may be null, so a
        /// transaction can have no customer.
        /// </summary>
        public Customer Customer { get { return GetParent<Customer>(CustomerCodeEntityColumn); } }
        /// <summary>
        /// TransactionType is found through TransactionTypeId, which both factories always set from
        /// their transactionTypeId argument.
        /// </summary>
        public TransactionType TransactionType { get { return GetParent<TransactionType>(TransactionTypeIdEntityColumn); } }
        /// <summary>
        /// The getter follows the Cashier column to an Employee. The setter writes only the id
        /// back, or null when given null, so assigning an employee changes the same value the
        /// Cashier property exposes.
        /// </summary>
        public Employee CashierEmployee { get { return GetParent<Employee>(CashierEntityColumn); } set { Cashier = value?.EmployeeId; } }
        /// <summary>
        /// Each child list is gathered by matching the child type's own TransactionId column
        /// against this transaction. A detail, tender or work order belongs here exactly when its
        /// TransactionId refers to this row.
        /// </summary>
        public EntityList<TransactionDetail> TransactionDetails { get { return GetChildren<TransactionDetail>(TransactionDetail.TransactionIdEntityColumn); } }
        public EntityList<ReceiptTender> ReceiptTenders { get { return GetChildren<ReceiptTender>(ReceiptTender.TransactionIdEntityColumn); } }
        public EntityList<WorkOrder> WorkOrders { get { return GetChildren<WorkOrder>(WorkOrder.TransactionIdEntityColumn); } }
    }
}
