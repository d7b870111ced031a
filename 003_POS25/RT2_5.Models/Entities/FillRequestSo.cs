/*
 * Records a fill request for a product at a workstation within a company and inventory group, with
 * transfer detail and transaction ids kept as plain long values. The abstract base maps the
 * columns to typed properties. The concrete class adds a Create factory that builds the entity
 * through the PersistenceManager, fills its identifying columns, stamps the time, then adds it to
 * the manager and returns it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class FillRequestSoDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(FillRequestSo), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(FillRequestSo), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(FillRequestSo), "IsProcessed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "ProductId", typeof(long));
        public static readonly EntityColumn PurchaseOrderDetailIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "PurchaseOrderDetailId", typeof(long));
        /// <summary>
        /// QtyRequested and UOMQtyRequested are separate decimals, and nothing here converts one
        /// into the other, so code that sets one has to set the other itself.
        /// </summary>
        public static readonly EntityColumn QtyRequestedEntityColumn = new EntityColumn(typeof(FillRequestSo), "QtyRequested", typeof(decimal));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(FillRequestSo), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "TransactionId", typeof(long));
        public static readonly EntityColumn TransferDetailIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "TransferDetailId", typeof(long));
        public static readonly EntityColumn UOMQtyRequestedEntityColumn = new EntityColumn(typeof(FillRequestSo), "UOMQtyRequested", typeof(decimal));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "WorkstationId", typeof(long));

        protected FillRequestSoDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// IsProcessed is a stored flag only, and nothing in these classes flips it.
        /// </summary>
        public bool IsProcessed { get { return GetColumnValue<bool>(IsProcessedEntityColumn); } set { SetColumnValue(IsProcessedEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public decimal QtyRequested { get { return GetColumnValue<decimal>(QtyRequestedEntityColumn); } set { SetColumnValue(QtyRequestedEntityColumn, value); } }
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long TransferDetailId { get { return GetColumnValue<long>(TransferDetailIdEntityColumn); } set { SetColumnValue(TransferDetailIdEntityColumn, value); } }
        public decimal UOMQtyRequested { get { return GetColumnValue<decimal>(UOMQtyRequestedEntityColumn); } set { SetColumnValue(UOMQtyRequestedEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class FillRequestSo : FillRequestSoDataRow
    {
        protected FillRequestSo(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Sets only CompanyCode, InvGroupId, WorkstationId, ProductId and TimeStamp. The
        /// quantities, IsProcessed, TransactionId and TransferDetailId keep whatever CreateEntity
        /// gave them, and Id is not assigned here. Example: Create(pm, 1, 2, 3, 4) yields a row
        /// with CompanyCode 1, InvGroupId 2, WorkstationId 3, ProductId 4 and the current local
        /// time.
        /// </summary>
        public static FillRequestSo Create(PersistenceManager pm, long companyCode, long invGroupId, long workstationId, long productId)
        {
            FillRequestSo entity = pm.CreateEntity<FillRequestSo>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.WorkstationId = workstationId;
            entity.ProductId = productId;
            // DateTime.Now is local machine time, so rows made on machines in different time zones
            // do not share a clock.
            entity.TimeStamp = DateTime.Now;
            // The columns are filled before AddEntity, so the entity is attached to the manager
            // with its identifying values already in place. Dropping this call would leave a
            // created but unattached entity that the caller still receives.
            pm.AddEntity(entity);
            return entity;
        }
    }
}
