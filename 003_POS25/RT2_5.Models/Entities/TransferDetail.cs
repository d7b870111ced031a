/*
 * Turns a transfer-line row into a typed entity with IdeaBlade persistence. The abstract DataRow
 * class declares one static EntityColumn descriptor per database column. Each column is exposed as
 * a property that reads and writes the row through GetColumnValue and SetColumnValue. The concrete
 * TransferDetail subclass adds a Create factory and a Product parent lookup. Create asks the
 * PersistenceManager for a new entity, fills the linking columns, adds the entity to the manager
 * and then logs it. Every instance shares the static descriptors, and the parent lookup keys on
 * one of them.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract, so instances come from a subclass such as TransferDetail and never from this class
    /// directly.
    /// </summary>
    public abstract class TransferDetailDataRow : Entity
    {
        /// <summary>
        /// Each descriptor binds a column name to its CLR type and to TransferDetail, and the
        /// matching property below uses the same type as its generic argument. Only this Id
        /// descriptor passes the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransferDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransferDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(TransferDetail), "IsUOM", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(TransferDetail), "ProductId", typeof(long));
        /// <summary>
        /// QtyRequested, QtyShipped and Quantity are decimal columns. QuantityReceived,
        /// QuantityRequested, QuantityShipped and TransferQuantity below are int columns. They are
        /// all separate columns, and nothing in this class copies a value from one group to the
        /// other.
        /// </summary>
        public static readonly EntityColumn QtyRequestedEntityColumn = new EntityColumn(typeof(TransferDetail), "QtyRequested", typeof(decimal));
        public static readonly EntityColumn QtyShippedEntityColumn = new EntityColumn(typeof(TransferDetail), "QtyShipped", typeof(decimal));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(TransferDetail), "Quantity", typeof(decimal));
        public static readonly EntityColumn QuantityReceivedEntityColumn = new EntityColumn(typeof(TransferDetail), "QuantityReceived", typeof(int));
        public static readonly EntityColumn QuantityRequestedEntityColumn = new EntityColumn(typeof(TransferDetail), "QuantityRequested", typeof(int));
        public static readonly EntityColumn QuantityShippedEntityColumn = new EntityColumn(typeof(TransferDetail), "QuantityShipped", typeof(int));
        public static readonly EntityColumn TransferDetailIdEntityColumn = new EntityColumn(typeof(TransferDetail), "TransferDetailId", typeof(long));
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(TransferDetail), "TransferId", typeof(long));
        public static readonly EntityColumn TransferQuantityEntityColumn = new EntityColumn(typeof(TransferDetail), "TransferQuantity", typeof(int));
        public static readonly EntityColumn UnitCostEntityColumn = new EntityColumn(typeof(TransferDetail), "UnitCost", typeof(decimal));
        /// <summary>
        /// The UOM-prefixed columns are decimal and are just as independent of the plain quantity
        /// columns. IsUOM is only another stored flag; it does not change which column any property
        /// reads.
        /// </summary>
        public static readonly EntityColumn UOMQtyReceivedEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMQtyReceived", typeof(decimal));
        public static readonly EntityColumn UOMQtyRequestedEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMQtyRequested", typeof(decimal));
        public static readonly EntityColumn UOMQtyShippedEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMQtyShipped", typeof(decimal));
        public static readonly EntityColumn UOMQuantityReceivedEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMQuantityReceived", typeof(decimal));
        public static readonly EntityColumn UOMQuantityRequestedEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMQuantityRequested", typeof(decimal));
        public static readonly EntityColumn UOMQuantityShippedEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMQuantityShipped", typeof(decimal));
        public static readonly EntityColumn UOMTransferQtyEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMTransferQty", typeof(decimal));

        /// <summary>
        /// Protected, so rows are built through a subclass with a DataRowBuilder rather than by
        /// public construction.
        /// </summary>
        protected TransferDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every property is a thin pass-through. The getter converts the stored column value to
        /// the declared type, and the setter writes it back. The value therefore lives in the
        /// underlying row, not in a field of this class.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public decimal QtyRequested { get { return GetColumnValue<decimal>(QtyRequestedEntityColumn); } set { SetColumnValue(QtyRequestedEntityColumn, value); } }
        public decimal QtyShipped { get { return GetColumnValue<decimal>(QtyShippedEntityColumn); } set { SetColumnValue(QtyShippedEntityColumn, value); } }
        public decimal Quantity { get { return GetColumnValue<decimal>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public int QuantityReceived { get { return GetColumnValue<int>(QuantityReceivedEntityColumn); } set { SetColumnValue(QuantityReceivedEntityColumn, value); } }
        public int QuantityRequested { get { return GetColumnValue<int>(QuantityRequestedEntityColumn); } set { SetColumnValue(QuantityRequestedEntityColumn, value); } }
        public int QuantityShipped { get { return GetColumnValue<int>(QuantityShippedEntityColumn); } set { SetColumnValue(QuantityShippedEntityColumn, value); } }
        public long TransferDetailId { get { return GetColumnValue<long>(TransferDetailIdEntityColumn); } set { SetColumnValue(TransferDetailIdEntityColumn, value); } }
        public long TransferId { get { return GetColumnValue<long>(TransferIdEntityColumn); } set { SetColumnValue(TransferIdEntityColumn, value); } }
        public int TransferQuantity { get { return GetColumnValue<int>(TransferQuantityEntityColumn); } set { SetColumnValue(TransferQuantityEntityColumn, value); } }
        public decimal UnitCost { get { return GetColumnValue<decimal>(UnitCostEntityColumn); } set { SetColumnValue(UnitCostEntityColumn, value); } }
        public decimal UOMQtyReceived { get { return GetColumnValue<decimal>(UOMQtyReceivedEntityColumn); } set { SetColumnValue(UOMQtyReceivedEntityColumn, value); } }
        public decimal UOMQtyRequested { get { return GetColumnValue<decimal>(UOMQtyRequestedEntityColumn); } set { SetColumnValue(UOMQtyRequestedEntityColumn, value); } }
        public decimal UOMQtyShipped { get { return GetColumnValue<decimal>(UOMQtyShippedEntityColumn); } set { SetColumnValue(UOMQtyShippedEntityColumn, value); } }
        public decimal UOMQuantityReceived { get { return GetColumnValue<decimal>(UOMQuantityReceivedEntityColumn); } set { SetColumnValue(UOMQuantityReceivedEntityColumn, value); } }
        public decimal UOMQuantityRequested { get { return GetColumnValue<decimal>(UOMQuantityRequestedEntityColumn); } set { SetColumnValue(UOMQuantityRequestedEntityColumn, value); } }
        public decimal UOMQuantityShipped { get { return GetColumnValue<decimal>(UOMQuantityShippedEntityColumn); } set { SetColumnValue(UOMQuantityShippedEntityColumn, value); } }
        public decimal UOMTransferQty { get { return GetColumnValue<decimal>(UOMTransferQtyEntityColumn); } set { SetColumnValue(UOMTransferQtyEntityColumn, value); } }
    }

    /// <summary>
    /// Adds creation and parent navigation on top of the column map.
    /// </summary>
    public class TransferDetail : TransferDetailDataRow
    {
        /// <summary>
        /// Kept protected so callers go through Create or the persistence manager instead of
        /// building rows directly.
        /// </summary>
        protected TransferDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Builds a detail line tied to an existing transfer by copying the transfer's Id into
        /// TransferId. A null transfer throws NullReferenceException after CreateEntity but before
        /// the entity is added to the manager. Only CompanyCode, TransferId and ProductId are set
        /// here; every quantity, cost, UOM and TransferDetailId column keeps the value a new row
        /// gets.
        /// </summary>
        public static TransferDetail Create(PersistenceManager pm, long companyCode, Transfer transfer, long productId, ILoggingService logger, string loggingLevel)
        {
            TransferDetail entity = pm.CreateEntity<TransferDetail>();
            entity.CompanyCode = companyCode;
            entity.TransferId = transfer.Id;
            entity.ProductId = productId;
            // The entity is added to the manager only after its linking columns are filled.
            // Logging comes last, so if AddEntity throws, nothing is logged as created.
            pm.AddEntity(entity);
            // loggingLevel is passed through unchanged as a string. The work-order factories
            // instead read the level from an ExCoreInfo that may be null.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// Resolves the parent Product from the current ProductId value through the shared
        /// ProductId descriptor. Assigning a different ProductId therefore changes what this
        /// returns.
        /// </summary>
        public Product Product { get { return GetParent<Product>(ProductIdEntityColumn); } }
    }
}
