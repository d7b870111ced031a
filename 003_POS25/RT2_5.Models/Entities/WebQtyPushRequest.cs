/*
 * Records a request tied to a product, an inventory group and an InvStoreQtyId, along with a
 * processed flag and the time it was requested. The DataRow base maps the seven columns to
 * pass-through properties. The Create factory fills the ids and the timestamp, registers the
 * entity with the PersistenceManager and logs it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class WebQtyPushRequestDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "InvStoreQtyId", typeof(long));
        /// <summary>
        /// Create never sets IsProcessed, so a new request starts with the value a new row gets.
        /// Nothing in this file sets it to true.
        /// </summary>
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "IsProcessed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "ProductId", typeof(long));
        public static readonly EntityColumn RequestDateEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "RequestDate", typeof(DateTime));

        protected WebQtyPushRequestDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long InvStoreQtyId { get { return GetColumnValue<long>(InvStoreQtyIdEntityColumn); } set { SetColumnValue(InvStoreQtyIdEntityColumn, value); } }
        public bool IsProcessed { get { return GetColumnValue<bool>(IsProcessedEntityColumn); } set { SetColumnValue(IsProcessedEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public DateTime RequestDate { get { return GetColumnValue<DateTime>(RequestDateEntityColumn); } set { SetColumnValue(RequestDateEntityColumn, value); } }
    }

    public class WebQtyPushRequest : WebQtyPushRequestDataRow
    {
        protected WebQtyPushRequest(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// All four ids are copied exactly as given, with no check that they refer to existing
        /// rows, so a 0 is stored unchanged.
        /// </summary>
        public static WebQtyPushRequest Create(PersistenceManager pm, long companyCode, long invGroupId, long invStoreQtyId, long productId, ILoggingService logger, string loggingLevel)
        {
            WebQtyPushRequest entity = pm.CreateEntity<WebQtyPushRequest>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.InvStoreQtyId = invStoreQtyId;
            entity.ProductId = productId;
            // DateTime.Now is local machine time, not UTC. Requests created on machines in
            // different time zones are therefore not directly comparable by this column.
            entity.RequestDate = DateTime.Now;
            // Registered only after every column is filled, then logged. If AddEntity throws, no
            // creation is logged.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
