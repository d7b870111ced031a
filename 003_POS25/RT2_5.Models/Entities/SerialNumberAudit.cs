/*
 * Records a snapshot of a serial number as its own entity row. The abstract base maps twelve
 * columns, including action type, time stamp, employee id and memo, to typed properties through
 * static descriptors. Create copies the identifying fields from a SerialNumber, stamps the current
 * time, adds the row to the persistence manager and logs it. Because the values are copied, the
 * audit keeps them even if the serial number changes later.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class SerialNumberAuditDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn ActionTimeStampEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "ActionTimeStamp", typeof(DateTime));
        /// <summary>
        /// ActionType is a string column here, while the serviced-item audit stores its action type
        /// as an int.
        /// </summary>
        public static readonly EntityColumn ActionTypeEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "ActionType", typeof(string));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn MemoEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "Memo", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "ProductId", typeof(long));
        public static readonly EntityColumn ReceivingDetailIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "ReceivingDetailId", typeof(long));
        public static readonly EntityColumn SerialNumberEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "SerialNumber", typeof(string));
        public static readonly EntityColumn SerialNumberIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "SerialNumberId", typeof(long));
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "TransactionDetailId", typeof(long));

        protected SerialNumberAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public DateTime ActionTimeStamp { get { return GetColumnValue<DateTime>(ActionTimeStampEntityColumn); } set { SetColumnValue(ActionTimeStampEntityColumn, value); } }
        public string ActionType { get { return GetColumnValue<string>(ActionTypeEntityColumn); } set { SetColumnValue(ActionTypeEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string Memo { get { return GetColumnValue<string>(MemoEntityColumn); } set { SetColumnValue(MemoEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long ReceivingDetailId { get { return GetColumnValue<long>(ReceivingDetailIdEntityColumn); } set { SetColumnValue(ReceivingDetailIdEntityColumn, value); } }
        public string SerialNumber { get { return GetColumnValue<string>(SerialNumberEntityColumn); } set { SetColumnValue(SerialNumberEntityColumn, value); } }
        public long SerialNumberId { get { return GetColumnValue<long>(SerialNumberIdEntityColumn); } set { SetColumnValue(SerialNumberIdEntityColumn, value); } }
        /// <summary>
        /// As on SerialNumber, TransactionDetailId is exposed as long? over a typeof(long)
        /// descriptor, so a copied null stays null.
        /// </summary>
        public long? TransactionDetailId { get { return GetColumnValue<long?>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
    }

    public class SerialNumberAudit : SerialNumberAuditDataRow
    {
        protected SerialNumberAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// entity must not be null. Its first read comes after CreateEntity has already produced
        /// the audit object but before AddEntity, so a null entity throws with the audit left
        /// unadded.
        /// </summary>
        public static SerialNumberAudit Create(PersistenceManager manager, SerialNumber entity, long companyCode, ILoggingService loggingService, string loggingLevel)
        {
            SerialNumberAudit audit = manager.CreateEntity<SerialNumberAudit>();
            // CompanyCode comes from the companyCode argument, not from entity.CompanyCode, so the
            // two can differ.
            audit.CompanyCode = companyCode;
            // The Id is copied as it stands at call time. If the serial number holds Id 0 when
            // Create runs, the audit stores 0 and does not follow any later change.
            audit.SerialNumberId = entity.Id;
            audit.SerialNumber = entity.SerialNumber;
            audit.ProductId = entity.ProductId;
            audit.InvGroupId = entity.InvGroupId;
            audit.TransactionDetailId = entity.TransactionDetailId;
            // The copy skips InventoryMasterId, TransferDetailId, IsSold and IsDefective, and
            // ActionType, EmployeeId and Memo are not set here. All of these keep the new entity's
            // starting values unless they are set on the returned audit.
            audit.ReceivingDetailId = entity.ReceivingDetailId;
            // ActionTimeStamp is local time from DateTime.Now, taken when the audit is built, not
            // the serial number's CreateDate.
            audit.ActionTimeStamp = DateTime.Now;
            manager.AddEntity(audit);
            ModelLog.Created(loggingService, audit, loggingLevel);
            return audit;
        }
    }
}
