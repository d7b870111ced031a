/*
 * Maps one receiving row onto typed properties, creates new receivings either from raw values or
 * from a PurchaseOrder, and lists the receiving's detail lines. The purchase order overload
 * delegates to the raw one and then links the order. The raw one fills the columns, stamps
 * ReceivedDate, adds the entity to the PersistenceManager and logs it. ReceivingDetails finds its
 * lines through the ReceivingId column declared on ReceivingDetail.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract holder of the static column objects and typed pass-through accessors; Receiving
    /// itself adds the factories and the child list.
    /// </summary>
    public abstract class ReceivingDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Receiving), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Receiving), "CompanyCode", typeof(long));
        /// <summary>
        /// Neither Create sets DiscountAmount, so a new receiving keeps its starting value here
        /// until a caller fills it.
        /// </summary>
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(Receiving), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Receiving), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Receiving), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvoiceNumEntityColumn = new EntityColumn(typeof(Receiving), "InvoiceNum", typeof(string));
        /// <summary>
        /// The column is declared as long, while the PurchaseOrderId property reads and writes it
        /// as long?, so a receiving not tied to an order can hold null there.
        /// </summary>
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(Receiving), "PurchaseOrderId", typeof(long));
        public static readonly EntityColumn ReceivedDateEntityColumn = new EntityColumn(typeof(Receiving), "ReceivedDate", typeof(DateTime));
        public static readonly EntityColumn ReceivingNumEntityColumn = new EntityColumn(typeof(Receiving), "ReceivingNum", typeof(string));
        public static readonly EntityColumn TotalCostEntityColumn = new EntityColumn(typeof(Receiving), "TotalCost", typeof(decimal));
        public static readonly EntityColumn TotalFreightEntityColumn = new EntityColumn(typeof(Receiving), "TotalFreight", typeof(decimal));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(Receiving), "VendorId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(Receiving), "WorkstationId", typeof(long));

        protected ReceivingDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal DiscountAmount { get { return GetColumnValue<decimal>(DiscountAmountEntityColumn); } set { SetColumnValue(DiscountAmountEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string InvoiceNum { get { return GetColumnValue<string>(InvoiceNumEntityColumn); } set { SetColumnValue(InvoiceNumEntityColumn, value); } }
        public long? PurchaseOrderId { get { return GetColumnValue<long?>(PurchaseOrderIdEntityColumn); } set { SetColumnValue(PurchaseOrderIdEntityColumn, value); } }
        public DateTime ReceivedDate { get { return GetColumnValue<DateTime>(ReceivedDateEntityColumn); } set { SetColumnValue(ReceivedDateEntityColumn, value); } }
        public string ReceivingNum { get { return GetColumnValue<string>(ReceivingNumEntityColumn); } set { SetColumnValue(ReceivingNumEntityColumn, value); } }
        public decimal TotalCost { get { return GetColumnValue<decimal>(TotalCostEntityColumn); } set { SetColumnValue(TotalCostEntityColumn, value); } }
        public decimal TotalFreight { get { return GetColumnValue<decimal>(TotalFreightEntityColumn); } set { SetColumnValue(TotalFreightEntityColumn, value); } }
        public long VendorId { get { return GetColumnValue<long>(VendorIdEntityColumn); } set { SetColumnValue(VendorIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class Receiving : ReceivingDataRow
    {
        protected Receiving(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Takes totalFreight before receivingNum and totalCost after invoiceNum, and the purchase
        /// order overload must follow this order when it calls in. pm must be non-null, while
        /// logger and loggingLevel go to ModelLog.Created unchanged.
        /// </summary>
        public static Receiving Create(PersistenceManager pm, long companyCode, long invGroupId, long employeeId, long workstationId, long vendorId, decimal totalFreight, string receivingNum, string invoiceNum, decimal totalCost, ILoggingService logger, string loggingLevel)
        {
            Receiving entity = pm.CreateEntity<Receiving>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.EmployeeId = employeeId;
            entity.WorkstationId = workstationId;
            entity.VendorId = vendorId;
            entity.TotalFreight = totalFreight;
            entity.ReceivingNum = receivingNum;
            entity.InvoiceNum = invoiceNum;
            entity.TotalCost = totalCost;
            // ReceivedDate is the moment of creation on the local clock, not a date the caller
            // supplies.
            entity.ReceivedDate = DateTime.Now;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>A receiving against the purchase order: its vendor and number, with the cost and freight of this receipt.</summary>
        public static Receiving Create(PersistenceManager pm, long companyCode, long invGroupId, long employeeId, long workstationId, PurchaseOrder purchaseOrder, decimal totalCost, decimal freightCost, ILoggingService logger, string loggingLevel)
        {
            // A null purchaseOrder gives VendorId 0 through ?? and, on the next line, a null
            // PurchaseOrderId. freightCost lands in TotalFreight, and ReceivingNum and InvoiceNum
            // stay null. For example, an order with VendorId 42 and a freightCost of 5.00 yields
            // VendorId 42 and TotalFreight 5.00.
            Receiving entity = Create(pm, companyCode, invGroupId, employeeId, workstationId, purchaseOrder?.VendorId ?? 0, freightCost, null, null, totalCost, logger, loggingLevel);
            // Set after the inner Create has already added and logged the entity, so that log
            // record is written before this link exists.
            entity.PurchaseOrderId = purchaseOrder?.Id;
            return entity;
        }

        /// <summary>
        /// Lists the ReceivingDetail rows whose ReceivingId matches this receiving's Id;
        /// ReceivingDetail.Create fills that column from its receivingId argument.
        /// </summary>
        public EntityList<ReceivingDetail> ReceivingDetails { get { return GetChildren<ReceivingDetail>(ReceivingDetail.ReceivingIdEntityColumn); } }
    }
}
