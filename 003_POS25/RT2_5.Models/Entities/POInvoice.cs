/*
 * Maps an invoice row that refers to a purchase order and a receiving through two long id columns,
 * and offers a factory that builds, registers and logs a new invoice. Create asks the
 * PersistenceManager for the entity, fills three fields, adds the entity to the manager and then
 * logs the creation.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class POInvoiceDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(POInvoice), "Id", typeof(long), true);
        public static readonly EntityColumn InvoiceNumberEntityColumn = new EntityColumn(typeof(POInvoice), "InvoiceNumber", typeof(string));
        public static readonly EntityColumn InvoiceReceivedOnEntityColumn = new EntityColumn(typeof(POInvoice), "InvoiceReceivedOn", typeof(DateTime));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(POInvoice), "Notes", typeof(string));
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(POInvoice), "PurchaseOrderId", typeof(long));
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(POInvoice), "ReceivingId", typeof(long));

        protected POInvoiceDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string InvoiceNumber { get { return GetColumnValue<string>(InvoiceNumberEntityColumn); } set { SetColumnValue(InvoiceNumberEntityColumn, value); } }
        /// <summary>
        /// Unlike the timestamps of the order entity, InvoiceReceivedOn is a non-nullable DateTime,
        /// so callers always get a DateTime value back.
        /// </summary>
        public DateTime InvoiceReceivedOn { get { return GetColumnValue<DateTime>(InvoiceReceivedOnEntityColumn); } set { SetColumnValue(InvoiceReceivedOnEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public long PurchaseOrderId { get { return GetColumnValue<long>(PurchaseOrderIdEntityColumn); } set { SetColumnValue(PurchaseOrderIdEntityColumn, value); } }
        public long ReceivingId { get { return GetColumnValue<long>(ReceivingIdEntityColumn); } set { SetColumnValue(ReceivingIdEntityColumn, value); } }
    }

    public class POInvoice : POInvoiceDataRow
    {
        protected POInvoice(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Sets only InvoiceNumber, InvoiceReceivedOn and Notes. Id, PurchaseOrderId and
        /// ReceivingId are left as the new row holds them, so a caller linking the invoice must
        /// assign those after this returns. Nothing here saves to the store.
        /// </summary>
        public static POInvoice Create(PersistenceManager pm, string invoiceNumber, DateTime invoiceReceivedOn, string notes, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            POInvoice entity = pm.CreateEntity<POInvoice>();
            entity.InvoiceNumber = invoiceNumber;
            entity.InvoiceReceivedOn = invoiceReceivedOn;
            entity.Notes = notes;
            // Registration happens after the three fields are set and before logging, so the
            // logged entity already carries them.
            pm.AddEntity(entity);
            // When exCoreInfo is null, the ?. operator passes a null logging level instead of
            // throwing here.
            ModelLog.Created(logger, entity, exCoreInfo?.LoggingLevel);
            return entity;
        }
    }
}
