/*
 * Maps a payment taken against a work order, with tender type, amount, optional check number and
 * void fields. The DataRow base declares the columns and their pass-through properties. Create
 * builds a deposit for a given work order and workstation, stamps the tender time, registers the
 * deposit with the PersistenceManager and logs it. The deposit points at its work order only
 * through WorkOrderId, which is the column WorkOrder.WorkOrderDeposits matches on.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class WorkOrderDepositDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "Id", typeof(long), true);
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "Amount", typeof(decimal));
        public static readonly EntityColumn CheckNumberEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "CheckNumber", typeof(string));
        /// <summary>
        /// The column is declared long while the property is long?; Create decides how a missing
        /// customer is stored.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "CustomerCode", typeof(long));
        /// <summary>
        /// Create does not set EmployeeId, so it keeps the new-row default until assigned.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "EmployeeId", typeof(long));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "Notes", typeof(string));
        public static readonly EntityColumn TenderTimeStampEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "TenderTimeStamp", typeof(DateTime));
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "TenderType", typeof(string));
        /// <summary>
        /// Voided, VoidedBy and VoidedOn are plain columns; setting Voided does not fill the other
        /// two.
        /// </summary>
        public static readonly EntityColumn VoidedEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "Voided", typeof(bool));
        public static readonly EntityColumn VoidedByEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "VoidedBy", typeof(long));
        public static readonly EntityColumn VoidedOnEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "VoidedOn", typeof(DateTime));
        /// <summary>
        /// This is the foreign key that WorkOrder.WorkOrderDeposits matches on. Changing it moves
        /// the deposit into another order's list.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "WorkstationId", typeof(long));

        protected WorkOrderDepositDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal Amount { get { return GetColumnValue<decimal>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }
        public string CheckNumber { get { return GetColumnValue<string>(CheckNumberEntityColumn); } set { SetColumnValue(CheckNumberEntityColumn, value); } }
        public long? CustomerCode { get { return GetColumnValue<long?>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public DateTime TenderTimeStamp { get { return GetColumnValue<DateTime>(TenderTimeStampEntityColumn); } set { SetColumnValue(TenderTimeStampEntityColumn, value); } }
        public string TenderType { get { return GetColumnValue<string>(TenderTypeEntityColumn); } set { SetColumnValue(TenderTypeEntityColumn, value); } }
        public bool Voided { get { return GetColumnValue<bool>(VoidedEntityColumn); } set { SetColumnValue(VoidedEntityColumn, value); } }
        public long? VoidedBy { get { return GetColumnValue<long?>(VoidedByEntityColumn); } set { SetColumnValue(VoidedByEntityColumn, value); } }
        public DateTime VoidedOn { get { return GetColumnValue<DateTime>(VoidedOnEntityColumn); } set { SetColumnValue(VoidedOnEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class WorkOrderDeposit : WorkOrderDepositDataRow
    {
        protected WorkOrderDeposit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Builds a deposit with the amount and tender type copied unchanged. There is no sign or
        /// range check on amount, so 0 or a negative value is stored as given.
        /// </summary>
        public static WorkOrderDeposit Create(PersistenceManager pm, long? customerCode, long workstationId, long workOrderId, string tenderType, decimal amount, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            WorkOrderDeposit entity = pm.CreateEntity<WorkOrderDeposit>();
            // GetValueOrDefault turns a null customer code into 0, so a deposit with no customer
            // is stored with CustomerCode 0, not null. A code of 42 is stored as 42. Code that
            // tests CustomerCode for null will not treat these deposits as having no customer.
            entity.CustomerCode = customerCode.GetValueOrDefault();
            entity.WorkstationId = workstationId;
            entity.WorkOrderId = workOrderId;
            entity.TenderType = tenderType;
            entity.Amount = amount;
            // TenderTimeStamp takes the local machine time at creation.
            entity.TenderTimeStamp = DateTime.Now;
            pm.AddEntity(entity);
            // A null exCoreInfo sends a null logging level instead of throwing.
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }
    }
}
