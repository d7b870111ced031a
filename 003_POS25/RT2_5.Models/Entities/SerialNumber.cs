/*
 * Tracks one serial-numbered unit as an entity row. The row records which company, product and
 * inventory group the unit belongs to, its serial text, sold and defective flags, and ids of
 * related receiving, transfer and transaction detail rows. The abstract base maps each column to a
 * typed property through static descriptors. The concrete class adds Create, which builds a new
 * row from a persistence manager, fills the identifying fields, stamps the creation time, adds the
 * row to the manager and logs it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class SerialNumberDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SerialNumber), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SerialNumber), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(SerialNumber), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn InventoryMasterIdEntityColumn = new EntityColumn(typeof(SerialNumber), "InventoryMasterId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(SerialNumber), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsDefectiveEntityColumn = new EntityColumn(typeof(SerialNumber), "IsDefective", typeof(bool));
        public static readonly EntityColumn IsSoldEntityColumn = new EntityColumn(typeof(SerialNumber), "IsSold", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(SerialNumber), "ProductId", typeof(long));
        public static readonly EntityColumn ReceivingDetailIdEntityColumn = new EntityColumn(typeof(SerialNumber), "ReceivingDetailId", typeof(long));
        public static readonly EntityColumn SerialNumberEntityColumn = new EntityColumn(typeof(SerialNumber), "SerialNumber", typeof(string));
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(SerialNumber), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn TransferDetailIdEntityColumn = new EntityColumn(typeof(SerialNumber), "TransferDetailId", typeof(long));

        protected SerialNumberDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public long InventoryMasterId { get { return GetColumnValue<long>(InventoryMasterIdEntityColumn); } set { SetColumnValue(InventoryMasterIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool IsDefective { get { return GetColumnValue<bool>(IsDefectiveEntityColumn); } set { SetColumnValue(IsDefectiveEntityColumn, value); } }
        public bool IsSold { get { return GetColumnValue<bool>(IsSoldEntityColumn); } set { SetColumnValue(IsSoldEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long ReceivingDetailId { get { return GetColumnValue<long>(ReceivingDetailIdEntityColumn); } set { SetColumnValue(ReceivingDetailIdEntityColumn, value); } }
        public string SerialNumber { get { return GetColumnValue<string>(SerialNumberEntityColumn); } set { SetColumnValue(SerialNumberEntityColumn, value); } }
        /// <summary>
        /// TransactionDetailId is read and written as long? although its descriptor declares
        /// typeof(long), so callers get a nullable value and must handle the case with no value.
        /// TransferDetailId and ReceivingDetailId, by contrast, are plain long properties.
        /// </summary>
        public long? TransactionDetailId { get { return GetColumnValue<long?>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
        public long TransferDetailId { get { return GetColumnValue<long>(TransferDetailIdEntityColumn); } set { SetColumnValue(TransferDetailIdEntityColumn, value); } }
    }

    public class SerialNumber : SerialNumberDataRow
    {
        protected SerialNumber(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Creates, fills, registers and logs a new serial number in that order, then returns the
        /// same instance. Only CompanyCode, ProductId, InvGroupId, SerialNumber and CreateDate are
        /// set. IsSold, IsDefective, InventoryMasterId, ReceivingDetailId, TransferDetailId and
        /// TransactionDetailId keep whatever values the new entity starts with.
        /// </summary>
        public static SerialNumber Create(PersistenceManager pm, long companyCode, long productId, long invGroupId, string serialNumber, ILoggingService logger, string loggingLevel)
        {
            SerialNumber entity = pm.CreateEntity<SerialNumber>();
            entity.CompanyCode = companyCode;
            entity.ProductId = productId;
            entity.InvGroupId = invGroupId;
            // serialNumber is stored as given, with no trimming, null check or duplicate check
            // here.
            entity.SerialNumber = serialNumber;
            // DateTime.Now gives local machine time, so CreateDate depends on the clock and time
            // zone of the process that calls Create.
            entity.CreateDate = DateTime.Now;
            // AddEntity runs only after all fields are filled, so the manager receives the entity
            // already holding its values.
            pm.AddEntity(entity);
            // Logging comes last, so ModelLog.Created sees the finished entity. loggingLevel is
            // passed through unchanged.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
