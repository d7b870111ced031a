/*
 * Maps one line of a defective-goods transfer: a product, a quantity, an optional comment and
 * unit-of-measure fields, linked to its header through TransferDefectiveId. The abstract data-row
 * class declares the columns and typed properties. The concrete class adds a Create factory that
 * sets the link, product, quantity and comment, adds the row to the persistence manager and logs
 * it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class TransferDefectiveItemDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransferDefectiveItem), "Id", typeof(long), true);
        public static readonly EntityColumn CommentEntityColumn = new EntityColumn(typeof(TransferDefectiveItem), "Comment", typeof(string));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(TransferDefectiveItem), "IsUOM", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(TransferDefectiveItem), "ProductId", typeof(long));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(TransferDefectiveItem), "Quantity", typeof(decimal));
        /// <summary>
        /// Links back to the TransferDefective header by its Id. Create takes it as a raw id and
        /// does not check that such a header exists.
        /// </summary>
        public static readonly EntityColumn TransferDefectiveIdEntityColumn = new EntityColumn(typeof(TransferDefectiveItem), "TransferDefectiveId", typeof(long));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(TransferDefectiveItem), "UOMQty", typeof(decimal));

        protected TransferDefectiveItemDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Comment { get { return GetColumnValue<string>(CommentEntityColumn); } set { SetColumnValue(CommentEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public decimal Quantity { get { return GetColumnValue<decimal>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public long TransferDefectiveId { get { return GetColumnValue<long>(TransferDefectiveIdEntityColumn); } set { SetColumnValue(TransferDefectiveIdEntityColumn, value); } }
        public decimal UOMQty { get { return GetColumnValue<decimal>(UOMQtyEntityColumn); } set { SetColumnValue(UOMQtyEntityColumn, value); } }
    }

    public class TransferDefectiveItem : TransferDefectiveItemDataRow
    {
        protected TransferDefectiveItem(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// IsUOM and UOMQty are not set here, so a line made through Create keeps whatever values a
        /// new row starts with for them. Quantity is stored as given, so fractional, zero or
        /// negative amounts pass through unchanged. The row has no CompanyCode of its own.
        /// </summary>
        public static TransferDefectiveItem Create(PersistenceManager pm, long transferDefectiveId, long productId, decimal quantity, string comment, ILoggingService logger, string loggingLevel)
        {
            TransferDefectiveItem entity = pm.CreateEntity<TransferDefectiveItem>();
            entity.TransferDefectiveId = transferDefectiveId;
            entity.ProductId = productId;
            entity.Quantity = quantity;
            entity.Comment = comment;
            // AddEntity follows all the assignments, and logging follows AddEntity, the same order
            // as the other Create methods.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
