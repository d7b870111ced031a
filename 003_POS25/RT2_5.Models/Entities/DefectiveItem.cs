/*
 * Maps a DefectiveItem row that holds product, employee and inventory-group ids, a return reason,
 * a quantity, a serial id, a creation time and a processed flag, and supplies a factory that
 * creates one. The abstract base exposes each column through GetColumnValue and SetColumnValue. It
 * also adds a read-only Product navigation that resolves through the ProductId column. Create
 * fills the caller's columns, sets Processed to false and CreateDate to the current local time,
 * adds the entity to pm and then logs it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class DefectiveItemDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(DefectiveItem), "Id", typeof(long), true);
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(DefectiveItem), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(DefectiveItem), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(DefectiveItem), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProcessedEntityColumn = new EntityColumn(typeof(DefectiveItem), "Processed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(DefectiveItem), "ProductId", typeof(long));
        public static readonly EntityColumn ReturnReasonEntityColumn = new EntityColumn(typeof(DefectiveItem), "ReturnReason", typeof(string));
        public static readonly EntityColumn SerialNumberIdEntityColumn = new EntityColumn(typeof(DefectiveItem), "SerialNumberId", typeof(long));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(DefectiveItem), "UOMQty", typeof(decimal));

        protected DefectiveItemDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool Processed { get { return GetColumnValue<bool>(ProcessedEntityColumn); } set { SetColumnValue(ProcessedEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string ReturnReason { get { return GetColumnValue<string>(ReturnReasonEntityColumn); } set { SetColumnValue(ReturnReasonEntityColumn, value); } }
        public long SerialNumberId { get { return GetColumnValue<long>(SerialNumberIdEntityColumn); } set { SetColumnValue(SerialNumberIdEntityColumn, value); } }
        public decimal UOMQty { get { return GetColumnValue<decimal>(UOMQtyEntityColumn); } set { SetColumnValue(UOMQtyEntityColumn, value); } }
        /// <summary>
        /// Read-only. It finds the parent Product through the ProductId column, so it follows
        /// whatever ProductId holds at the time of the call. Setting ProductId is how to change it.
        /// </summary>
        public Product Product { get { return GetParent<Product>(ProductIdEntityColumn); } }
    }

    public class DefectiveItem : DefectiveItemDataRow
    {
        protected DefectiveItem(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// SerialNumberId and UOMQty are not set here and keep their starting values. employeeId,
        /// invGroupId and productId are all long, so passing them in the wrong order still
        /// compiles. If exCoreInfo is null, the ?. operator passes a null logging level to
        /// ModelLog.Created instead of throwing here.
        /// </summary>
        public static DefectiveItem Create(PersistenceManager pm, long employeeId, long invGroupId, long productId, string returnReason, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            DefectiveItem entity = pm.CreateEntity<DefectiveItem>();
            entity.EmployeeId = employeeId;
            entity.InvGroupId = invGroupId;
            entity.ProductId = productId;
            entity.ReturnReason = returnReason;
            entity.Processed = false;
            // DateTime.Now is the local time of the machine running Create, not UTC.
            entity.CreateDate = DateTime.Now;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }
    }
}
