/*
 * Gives typed access to a flattened transfer view whose rows combine transfer header columns (id,
 * number, source and destination inventory groups, four state flags, type, notes, dates, status)
 * with one detail line's product, quantity, price, sku, size and color columns. As in the other
 * views, static EntityColumn descriptors on the abstract base bind each column name and CLR type
 * to the concrete viewTransferFullDetail type. Each property hands its descriptor to
 * GetColumnValue or SetColumnValue, so no value is cached in this class and no property is derived
 * from another.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransferFullDetailDataRow : Entity
    {
        /// <summary>
        /// TransferId is a long key while TransferNum is a string, so lookups by id compare
        /// integers and lookups by number compare text.
        /// </summary>
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "TransferId", typeof(long));
        public static readonly EntityColumn TransferNumEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "TransferNum", typeof(string));
        /// <summary>
        /// Source and destination groups each come as an id column plus a name column; a setter
        /// writes only its own column, so setting SourceInvGroupId leaves SourceInvGroupName
        /// unchanged on this row.
        /// </summary>
        public static readonly EntityColumn SourceInvGroupIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SourceInvGroupId", typeof(long));
        public static readonly EntityColumn DestinationInvGroupIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DestinationInvGroupId", typeof(long));
        public static readonly EntityColumn SourceInvGroupNameEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SourceInvGroupName", typeof(string));
        public static readonly EntityColumn DestinationInvGroupNameEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DestinationInvGroupName", typeof(string));
        /// <summary>
        /// Four independent bool flags; nothing in this class keeps them consistent, so a row can
        /// report IsShipped and IsCanceled at once, and CurrentStatus is a separate string column
        /// not computed from them.
        /// </summary>
        public static readonly EntityColumn IsRequestedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsRequested", typeof(bool));
        public static readonly EntityColumn IsShippedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsShipped", typeof(bool));
        public static readonly EntityColumn IsReceivedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsReceived", typeof(bool));
        public static readonly EntityColumn IsCanceledEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsCanceled", typeof(bool));
        public static readonly EntityColumn TransferTypeIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "TransferTypeId", typeof(long));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Notes", typeof(string));
        public static readonly EntityColumn TransferDetailIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "TransferDetailId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "ProductId", typeof(long));
        /// <summary>
        /// Quantity and UOMQuantityRequested are decimal while the requested, shipped and received
        /// counts are int; a fractional amount such as 2.5 fits only in the decimal columns, and
        /// moving it into QuantityShipped needs an explicit cast that truncates to 2.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Quantity", typeof(decimal));
        /// <summary>
        /// The three int counts are stored separately; finding an outstanding amount, for example
        /// QuantityShipped 10 against QuantityReceived 8 giving 2, must be computed by the caller
        /// because no property here derives it.
        /// </summary>
        public static readonly EntityColumn QuantityRequestedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "QuantityRequested", typeof(int));
        public static readonly EntityColumn QuantityShippedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "QuantityShipped", typeof(int));
        public static readonly EntityColumn QuantityReceivedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "QuantityReceived", typeof(int));
        /// <summary>
        /// IsUOM is a plain flag; the class does not tie it to UOMQuantityRequested, which is
        /// returned whatever IsUOM holds.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsUOM", typeof(bool));
        public static readonly EntityColumn UOMQuantityRequestedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "UOMQuantityRequested", typeof(decimal));
        /// <summary>
        /// CatalogPrice is decimal and int converts to decimal implicitly, so CatalogPrice 19.99
        /// times QuantityShipped 3 gives exactly 59.97.
        /// </summary>
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "CatalogPrice", typeof(decimal));
        /// <summary>
        /// EnforceSN is stored and returned as given; no logic in this class acts on it.
        /// </summary>
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "EnforceSN", typeof(bool));
        /// <summary>
        /// Sku, SkuExtended, Size1, Size2 and Color are all strings, so numeric-looking sizes sort
        /// as text, "10" before "9".
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SkuExtended", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Description", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Color", typeof(string));
        /// <summary>
        /// Registered as DateTime but exposed as DateTime?, so each of the three dates can be
        /// absent; test HasValue before reading Value, which throws InvalidOperationException when
        /// empty.
        /// </summary>
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "StartDate", typeof(DateTime));
        public static readonly EntityColumn ShipDateEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "ShipDate", typeof(DateTime));
        public static readonly EntityColumn ReceiveDateEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "ReceiveDate", typeof(DateTime));
        public static readonly EntityColumn CurrentStatusEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "CurrentStatus", typeof(string));

        /// <summary>
        /// Protected and only forwards the builder to the Entity base, so rows are created by the
        /// data layer's row-building path and outside code cannot call new.
        /// </summary>
        protected viewTransferFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long TransferId { get { return GetColumnValue<long>(TransferIdEntityColumn); } set { SetColumnValue(TransferIdEntityColumn, value); } }
        public string TransferNum { get { return GetColumnValue<string>(TransferNumEntityColumn); } set { SetColumnValue(TransferNumEntityColumn, value); } }
        public long SourceInvGroupId { get { return GetColumnValue<long>(SourceInvGroupIdEntityColumn); } set { SetColumnValue(SourceInvGroupIdEntityColumn, value); } }
        public long DestinationInvGroupId { get { return GetColumnValue<long>(DestinationInvGroupIdEntityColumn); } set { SetColumnValue(DestinationInvGroupIdEntityColumn, value); } }
        public string SourceInvGroupName { get { return GetColumnValue<string>(SourceInvGroupNameEntityColumn); } set { SetColumnValue(SourceInvGroupNameEntityColumn, value); } }
        public string DestinationInvGroupName { get { return GetColumnValue<string>(DestinationInvGroupNameEntityColumn); } set { SetColumnValue(DestinationInvGroupNameEntityColumn, value); } }
        public bool IsRequested { get { return GetColumnValue<bool>(IsRequestedEntityColumn); } set { SetColumnValue(IsRequestedEntityColumn, value); } }
        public bool IsShipped { get { return GetColumnValue<bool>(IsShippedEntityColumn); } set { SetColumnValue(IsShippedEntityColumn, value); } }
        public bool IsReceived { get { return GetColumnValue<bool>(IsReceivedEntityColumn); } set { SetColumnValue(IsReceivedEntityColumn, value); } }
        public bool IsCanceled { get { return GetColumnValue<bool>(IsCanceledEntityColumn); } set { SetColumnValue(IsCanceledEntityColumn, value); } }
        public long TransferTypeId { get { return GetColumnValue<long>(TransferTypeIdEntityColumn); } set { SetColumnValue(TransferTypeIdEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public long TransferDetailId { get { return GetColumnValue<long>(TransferDetailIdEntityColumn); } set { SetColumnValue(TransferDetailIdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public decimal Quantity { get { return GetColumnValue<decimal>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public int QuantityRequested { get { return GetColumnValue<int>(QuantityRequestedEntityColumn); } set { SetColumnValue(QuantityRequestedEntityColumn, value); } }
        public int QuantityShipped { get { return GetColumnValue<int>(QuantityShippedEntityColumn); } set { SetColumnValue(QuantityShippedEntityColumn, value); } }
        public int QuantityReceived { get { return GetColumnValue<int>(QuantityReceivedEntityColumn); } set { SetColumnValue(QuantityReceivedEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public decimal UOMQuantityRequested { get { return GetColumnValue<decimal>(UOMQuantityRequestedEntityColumn); } set { SetColumnValue(UOMQuantityRequestedEntityColumn, value); } }
        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public bool EnforceSN { get { return GetColumnValue<bool>(EnforceSNEntityColumn); } set { SetColumnValue(EnforceSNEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public DateTime? StartDate { get { return GetColumnValue<DateTime?>(StartDateEntityColumn); } set { SetColumnValue(StartDateEntityColumn, value); } }
        public DateTime? ShipDate { get { return GetColumnValue<DateTime?>(ShipDateEntityColumn); } set { SetColumnValue(ShipDateEntityColumn, value); } }
        public DateTime? ReceiveDate { get { return GetColumnValue<DateTime?>(ReceiveDateEntityColumn); } set { SetColumnValue(ReceiveDateEntityColumn, value); } }
        /// <summary>
        /// Read straight from its own column, independent of the four state flags above.
        /// </summary>
        public string CurrentStatus { get { return GetColumnValue<string>(CurrentStatusEntityColumn); } set { SetColumnValue(CurrentStatusEntityColumn, value); } }
    }

    /// <summary>
    /// Adds no members; the descriptors above name this type, not the abstract base, as their
    /// owner.
    /// </summary>
    public class viewTransferFullDetail : viewTransferFullDetailDataRow
    {
        protected viewTransferFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
