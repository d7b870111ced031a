/*
 * Maps a work-order header row and links it to its customer and to four kinds of child rows.
 * WorkOrderDataRow declares the column descriptors and pass-through properties, and WorkOrder adds
 * a Create factory and navigation properties. Children are found through their own WorkOrderId
 * column, not through a list stored on this entity. Totals, status and void fields are plain
 * columns. Nothing here recomputes Total from SubTotal, Taxes and TotalDiscounts, so code that
 * edits one must update the others.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class WorkOrderDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrder), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkOrder), "CompanyCode", typeof(long));
        /// <summary>
        /// Create leaves CreatedBy, CustomerCode, DueDate, EndDate and the void columns untouched.
        /// They keep the new-row defaults until they are assigned.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(WorkOrder), "CreatedBy", typeof(long));
        /// <summary>
        /// The descriptor gives the underlying type as long, but the property exposes it as long?.
        /// A null can therefore be stored and read, and the same holds for DueDate, TransactionId
        /// and VoidedBy.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(WorkOrder), "CustomerCode", typeof(long));
        public static readonly EntityColumn DueDateEntityColumn = new EntityColumn(typeof(WorkOrder), "DueDate", typeof(DateTime));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(WorkOrder), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(WorkOrder), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsTaxExemptEntityColumn = new EntityColumn(typeof(WorkOrder), "IsTaxExempt", typeof(bool));
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(WorkOrder), "IsVoided", typeof(bool));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(WorkOrder), "Notes", typeof(string));
        /// <summary>
        /// Origin is stored as a single byte, so it holds 0 to 255. This class attaches no meaning
        /// to those values.
        /// </summary>
        public static readonly EntityColumn OriginEntityColumn = new EntityColumn(typeof(WorkOrder), "Origin", typeof(byte));
        public static readonly EntityColumn ServicedItemIdEntityColumn = new EntityColumn(typeof(WorkOrder), "ServicedItemId", typeof(long));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(WorkOrder), "StartDate", typeof(DateTime));
        /// <summary>
        /// SubTotal, Taxes, Total and TotalDiscounts are independent decimal columns; setting one
        /// never changes another.
        /// </summary>
        public static readonly EntityColumn SubTotalEntityColumn = new EntityColumn(typeof(WorkOrder), "SubTotal", typeof(decimal));
        public static readonly EntityColumn TaxesEntityColumn = new EntityColumn(typeof(WorkOrder), "Taxes", typeof(decimal));
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(WorkOrder), "Total", typeof(decimal));
        public static readonly EntityColumn TotalDiscountsEntityColumn = new EntityColumn(typeof(WorkOrder), "TotalDiscounts", typeof(decimal));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(WorkOrder), "TransactionId", typeof(long));
        public static readonly EntityColumn VoidedByEntityColumn = new EntityColumn(typeof(WorkOrder), "VoidedBy", typeof(long));
        public static readonly EntityColumn VoidedDateEntityColumn = new EntityColumn(typeof(WorkOrder), "VoidedDate", typeof(DateTime));
        /// <summary>
        /// WorkOrderNum and WorkOrderNumber are two separate string columns, and nothing here keeps
        /// them in step.
        /// </summary>
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(WorkOrder), "WorkOrderNum", typeof(string));
        public static readonly EntityColumn WorkOrderNumberEntityColumn = new EntityColumn(typeof(WorkOrder), "WorkOrderNumber", typeof(string));
        /// <summary>
        /// WorkOrderStatus is free text, so any string, including null, can be stored. No set of
        /// allowed values is enforced here.
        /// </summary>
        public static readonly EntityColumn WorkOrderStatusEntityColumn = new EntityColumn(typeof(WorkOrder), "WorkOrderStatus", typeof(string));

        protected WorkOrderDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long CreatedBy { get { return GetColumnValue<long>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        /// <summary>
        /// The Customer navigation property below writes through this nullable property.
        /// </summary>
        public long? CustomerCode { get { return GetColumnValue<long?>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public DateTime? DueDate { get { return GetColumnValue<DateTime?>(DueDateEntityColumn); } set { SetColumnValue(DueDateEntityColumn, value); } }
        /// <summary>
        /// EndDate and StartDate are non-nullable DateTime properties, unlike DueDate.
        /// </summary>
        public DateTime EndDate { get { return GetColumnValue<DateTime>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsTaxExempt { get { return GetColumnValue<bool>(IsTaxExemptEntityColumn); } set { SetColumnValue(IsTaxExemptEntityColumn, value); } }
        public bool IsVoided { get { return GetColumnValue<bool>(IsVoidedEntityColumn); } set { SetColumnValue(IsVoidedEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public byte Origin { get { return GetColumnValue<byte>(OriginEntityColumn); } set { SetColumnValue(OriginEntityColumn, value); } }
        public long ServicedItemId { get { return GetColumnValue<long>(ServicedItemIdEntityColumn); } set { SetColumnValue(ServicedItemIdEntityColumn, value); } }
        public DateTime StartDate { get { return GetColumnValue<DateTime>(StartDateEntityColumn); } set { SetColumnValue(StartDateEntityColumn, value); } }
        public decimal SubTotal { get { return GetColumnValue<decimal>(SubTotalEntityColumn); } set { SetColumnValue(SubTotalEntityColumn, value); } }
        public decimal Taxes { get { return GetColumnValue<decimal>(TaxesEntityColumn); } set { SetColumnValue(TaxesEntityColumn, value); } }
        public decimal Total { get { return GetColumnValue<decimal>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
        public decimal TotalDiscounts { get { return GetColumnValue<decimal>(TotalDiscountsEntityColumn); } set { SetColumnValue(TotalDiscountsEntityColumn, value); } }
        public long? TransactionId { get { return GetColumnValue<long?>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long? VoidedBy { get { return GetColumnValue<long?>(VoidedByEntityColumn); } set { SetColumnValue(VoidedByEntityColumn, value); } }
        /// <summary>
        /// VoidedDate is non-nullable, so it cannot be set to null through this property, even
        /// while IsVoided is false.
        /// </summary>
        public DateTime VoidedDate { get { return GetColumnValue<DateTime>(VoidedDateEntityColumn); } set { SetColumnValue(VoidedDateEntityColumn, value); } }
        public string WorkOrderNum { get { return GetColumnValue<string>(WorkOrderNumEntityColumn); } set { SetColumnValue(WorkOrderNumEntityColumn, value); } }
        public string WorkOrderNumber { get { return GetColumnValue<string>(WorkOrderNumberEntityColumn); } set { SetColumnValue(WorkOrderNumberEntityColumn, value); } }
        public string WorkOrderStatus { get { return GetColumnValue<string>(WorkOrderStatusEntityColumn); } set { SetColumnValue(WorkOrderStatusEntityColumn, value); } }
    }

    public class WorkOrder : WorkOrderDataRow
    {
        protected WorkOrder(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Creates an order in the given company and inventory group, with StartDate set to the
        /// local current time. exCoreInfo may be null: the null-conditional then passes a null
        /// logging level to ModelLog.Created instead of throwing. No number, status or customer is
        /// assigned, so WorkOrderNum, WorkOrderNumber and WorkOrderStatus start with a new row's
        /// defaults.
        /// </summary>
        public static WorkOrder Create(PersistenceManager pm, long companyCode, long invGroupId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            WorkOrder entity = pm.CreateEntity<WorkOrder>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.StartDate = DateTime.Now;
            // Registered with the manager only after the columns are set, and logged last. An
            // exception in AddEntity therefore leaves nothing logged.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }

        /// <summary>
        /// The getter looks up the parent Customer by the current CustomerCode, and the setter
        /// copies the given customer's CustomerCode. Assigning null sets CustomerCode to null
        /// rather than throwing. For example, assigning a customer whose code is 42 makes
        /// CustomerCode 42, and the getter then resolves that customer.
        /// </summary>
        public Customer Customer { get { return GetParent<Customer>(CustomerCodeEntityColumn); } set { CustomerCode = value?.CustomerCode; } }
        /// <summary>
        /// Each child list is gathered by matching the child's WorkOrderId column against this
        /// order, so a child appears only once its WorkOrderId holds this order's key. The four
        /// lists are independent, are fetched through GetChildren on every access, and are held in
        /// no field of this class.
        /// </summary>
        public EntityList<WorkOrderTechnician> WorkOrderTechnicians { get { return GetChildren<WorkOrderTechnician>(WorkOrderTechnician.WorkOrderIdEntityColumn); } }
        public EntityList<WorkOrderProperty> WorkOrderProperties { get { return GetChildren<WorkOrderProperty>(WorkOrderProperty.WorkOrderIdEntityColumn); } }
        public EntityList<WorkOrderDeposit> WorkOrderDeposits { get { return GetChildren<WorkOrderDeposit>(WorkOrderDeposit.WorkOrderIdEntityColumn); } }
        public EntityList<WorkOrderDetail> WorkOrderDetails { get { return GetChildren<WorkOrderDetail>(WorkOrderDetail.WorkOrderIdEntityColumn); } }
    }
}
