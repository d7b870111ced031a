/*
 * Holds per-store stock figures for one product in one inventory group: on-hand counts,
 * allocations to sales, web and work orders, defective, in-transit and on-order amounts, min and
 * max levels, and last received, sold and modified times, most in both a base and a UOM-prefixed
 * form. The abstract base maps these columns to typed properties. The concrete class adds two
 * Create overloads and a Product parent link. The shorter overload delegates to the longer one,
 * which builds the entity, fills the identifying and starting quantity columns, stamps ModifyDate,
 * adds the entity to the PersistenceManager and then logs it through ModelLog.Created.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class InvStoreQtyDataRow : Entity
    {
        /// <summary>
        /// Id carries the trailing true argument. CompanyCode, InvGroupId and ProductId together
        /// say which store and product a row describes, but nothing here keeps a second row for the
        /// same three values from being created.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvStoreQty), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvStoreQty), "CompanyCode", typeof(long));
        /// <summary>
        /// AllocatedForSOQty and AllocatedSalesOrderQty are two distinct columns with
        /// near-identical names. Create fills only AllocatedSalesOrderQty, so choose the intended
        /// one by name when reading or writing.
        /// </summary>
        public static readonly EntityColumn AllocatedForSOQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "AllocatedForSOQty", typeof(decimal));
        public static readonly EntityColumn AllocatedSalesOrderQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "AllocatedSalesOrderQty", typeof(decimal));
        public static readonly EntityColumn AllocatedWebOrderQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "AllocatedWebOrderQty", typeof(decimal));
        public static readonly EntityColumn AllocatedWorkOrderQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "AllocatedWorkOrderQty", typeof(decimal));
        /// <summary>
        /// Each base quantity here has a UOM-prefixed partner column, such as DeffectiveQuantity
        /// with UOMDefectiveQty and InboundTransitQty with UOMInboundTransitQty. No code in this
        /// file keeps a pair in step.
        /// </summary>
        public static readonly EntityColumn DeffectiveQuantityEntityColumn = new EntityColumn(typeof(InvStoreQty), "DeffectiveQuantity", typeof(decimal));
        public static readonly EntityColumn InboundTransitQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "InboundTransitQty", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvStoreQty), "InvGroupId", typeof(long));
        /// <summary>
        /// Create does not set LastRcvd or LastSold; it stamps only ModifyDate.
        /// </summary>
        public static readonly EntityColumn LastRcvdEntityColumn = new EntityColumn(typeof(InvStoreQty), "LastRcvd", typeof(DateTime));
        public static readonly EntityColumn LastSoldEntityColumn = new EntityColumn(typeof(InvStoreQty), "LastSold", typeof(DateTime));
        /// <summary>
        /// Min and Max are stored as given, and nothing here checks that Min is not above Max or
        /// that either is non-negative.
        /// </summary>
        public static readonly EntityColumn MaxEntityColumn = new EntityColumn(typeof(InvStoreQty), "Max", typeof(decimal));
        public static readonly EntityColumn MinEntityColumn = new EntityColumn(typeof(InvStoreQty), "Min", typeof(decimal));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvStoreQty), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// OnOrderQty and StoreQuantity are ints, while their UOM partners and the other quantities
        /// are decimals, so these two columns cannot hold fractions.
        /// </summary>
        public static readonly EntityColumn OnOrderQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "OnOrderQty", typeof(int));
        public static readonly EntityColumn OutboundTransitQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "OutboundTransitQty", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(InvStoreQty), "ProductId", typeof(long));
        /// <summary>
        /// Quantity is a separate decimal from StoreQuantity. Create sets StoreQuantity and leaves
        /// Quantity as the new row supplies it.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(InvStoreQty), "Quantity", typeof(decimal));
        /// <summary>
        /// SkuExtended is a free string copied from Create's argument, and nothing checks it
        /// against the product's own data.
        /// </summary>
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(InvStoreQty), "SkuExtended", typeof(string));
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(InvStoreQty), "StoreQuantity", typeof(int));
        public static readonly EntityColumn UOMAllocatedForSOQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "UOMAllocatedForSOQty", typeof(decimal));
        public static readonly EntityColumn UOMAllocatedForWebOrderEntityColumn = new EntityColumn(typeof(InvStoreQty), "UOMAllocatedForWebOrder", typeof(decimal));
        public static readonly EntityColumn UOMDefectiveQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "UOMDefectiveQty", typeof(decimal));
        public static readonly EntityColumn UOMInboundTransitQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "UOMInboundTransitQty", typeof(decimal));
        public static readonly EntityColumn UOMOnOrderQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "UOMOnOrderQty", typeof(decimal));
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "UOMStoreQty", typeof(decimal));

        protected InvStoreQtyDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal AllocatedForSOQty { get { return GetColumnValue<decimal>(AllocatedForSOQtyEntityColumn); } set { SetColumnValue(AllocatedForSOQtyEntityColumn, value); } }
        public decimal AllocatedSalesOrderQty { get { return GetColumnValue<decimal>(AllocatedSalesOrderQtyEntityColumn); } set { SetColumnValue(AllocatedSalesOrderQtyEntityColumn, value); } }
        public decimal AllocatedWebOrderQty { get { return GetColumnValue<decimal>(AllocatedWebOrderQtyEntityColumn); } set { SetColumnValue(AllocatedWebOrderQtyEntityColumn, value); } }
        public decimal AllocatedWorkOrderQty { get { return GetColumnValue<decimal>(AllocatedWorkOrderQtyEntityColumn); } set { SetColumnValue(AllocatedWorkOrderQtyEntityColumn, value); } }
        public decimal DeffectiveQuantity { get { return GetColumnValue<decimal>(DeffectiveQuantityEntityColumn); } set { SetColumnValue(DeffectiveQuantityEntityColumn, value); } }
        public decimal InboundTransitQty { get { return GetColumnValue<decimal>(InboundTransitQtyEntityColumn); } set { SetColumnValue(InboundTransitQtyEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime LastRcvd { get { return GetColumnValue<DateTime>(LastRcvdEntityColumn); } set { SetColumnValue(LastRcvdEntityColumn, value); } }
        public DateTime LastSold { get { return GetColumnValue<DateTime>(LastSoldEntityColumn); } set { SetColumnValue(LastSoldEntityColumn, value); } }
        public decimal Max { get { return GetColumnValue<decimal>(MaxEntityColumn); } set { SetColumnValue(MaxEntityColumn, value); } }
        public decimal Min { get { return GetColumnValue<decimal>(MinEntityColumn); } set { SetColumnValue(MinEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public int OnOrderQty { get { return GetColumnValue<int>(OnOrderQtyEntityColumn); } set { SetColumnValue(OnOrderQtyEntityColumn, value); } }
        public decimal OutboundTransitQty { get { return GetColumnValue<decimal>(OutboundTransitQtyEntityColumn); } set { SetColumnValue(OutboundTransitQtyEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public decimal Quantity { get { return GetColumnValue<decimal>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public int StoreQuantity { get { return GetColumnValue<int>(StoreQuantityEntityColumn); } set { SetColumnValue(StoreQuantityEntityColumn, value); } }
        public decimal UOMAllocatedForSOQty { get { return GetColumnValue<decimal>(UOMAllocatedForSOQtyEntityColumn); } set { SetColumnValue(UOMAllocatedForSOQtyEntityColumn, value); } }
        public decimal UOMAllocatedForWebOrder { get { return GetColumnValue<decimal>(UOMAllocatedForWebOrderEntityColumn); } set { SetColumnValue(UOMAllocatedForWebOrderEntityColumn, value); } }
        public decimal UOMDefectiveQty { get { return GetColumnValue<decimal>(UOMDefectiveQtyEntityColumn); } set { SetColumnValue(UOMDefectiveQtyEntityColumn, value); } }
        public decimal UOMInboundTransitQty { get { return GetColumnValue<decimal>(UOMInboundTransitQtyEntityColumn); } set { SetColumnValue(UOMInboundTransitQtyEntityColumn, value); } }
        public decimal UOMOnOrderQty { get { return GetColumnValue<decimal>(UOMOnOrderQtyEntityColumn); } set { SetColumnValue(UOMOnOrderQtyEntityColumn, value); } }
        public decimal UOMStoreQty { get { return GetColumnValue<decimal>(UOMStoreQtyEntityColumn); } set { SetColumnValue(UOMStoreQtyEntityColumn, value); } }
    }

    public class InvStoreQty : InvStoreQtyDataRow
    {
        /// <summary>
        /// The constructor is protected and takes a System.Data DataRowBuilder, so rows come from
        /// the framework; this is why Create starts from pm.CreateEntity rather than new.
        /// </summary>
        protected InvStoreQty(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// This is the full form of the factory. Example: Create(pm, 1, 2, 3, "S", 10, 5, 2.5m, 1m,
        /// 20m, log, lvl) gives CompanyCode 1, InvGroupId 2, ProductId 3, SkuExtended "S",
        /// StoreQuantity 10, OnOrderQty 5, AllocatedSalesOrderQty 2.5, Min 1, Max 20 and ModifyDate
        /// set to now. Quantity, the UOM columns, the in-transit, defective and other allocation
        /// columns, and Id are not assigned here.
        /// </summary>
        public static InvStoreQty Create(PersistenceManager pm, long companyCode, long invGroupId, long productId, string skuExtended, int storeQuantity, int onOrderQty, decimal allocatedSalesOrderQty, decimal min, decimal max, ILoggingService logger, string loggingLevel)
        {
            InvStoreQty entity = pm.CreateEntity<InvStoreQty>();
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.ProductId = productId;
            entity.SkuExtended = skuExtended;
            entity.StoreQuantity = storeQuantity;
            entity.OnOrderQty = onOrderQty;
            entity.AllocatedSalesOrderQty = allocatedSalesOrderQty;
            entity.Min = min;
            entity.Max = max;
            // ModifyDate takes local machine time, and it is set before AddEntity so the row is
            // attached with ModifyDate already in place.
            entity.ModifyDate = DateTime.Now;
            pm.AddEntity(entity);
            // Logging runs after AddEntity, so ModelLog.Created receives the entity already
            // attached and fully filled. The logger and loggingLevel arguments pass through
            // unchanged.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// This short form serves callers without logging. It forwards every value to the full
        /// overload with null for both logger and loggingLevel, so entity creation is identical and
        /// only the arguments ModelLog.Created receives differ.
        /// </summary>
        public static InvStoreQty Create(PersistenceManager pm, long companyCode, long invGroupId, long productId, string skuExtended, int storeQuantity, int onOrderQty, decimal allocatedSalesOrderQty, decimal min, decimal max)
        {
            return Create(pm, companyCode, invGroupId, productId, skuExtended, storeQuantity, onOrderQty, allocatedSalesOrderQty, min, max, null, null);
        }

        /// <summary>
        /// This is a read-only parent lookup using the current ProductId, evaluated on every read,
        /// so setting ProductId to another id changes the product returned.
        /// </summary>
        public Product Product { get { return GetParent<Product>(ProductIdEntityColumn); } }
    }
}
