/*
 * Declares the row entity for the viewFillRequestSo view with three column descriptors,
 * CompanyCode, PurchaseOrderId and TransactionNumber, but no typed properties, so callers reach
 * these values through the descriptors themselves.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewFillRequestSoDataRow : Entity
    {
        /// <summary>
        /// The descriptors name the concrete viewFillRequestSo type rather than this abstract base,
        /// so the columns are registered against the class that rows are actually built as.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "CompanyCode", typeof(long));
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "PurchaseOrderId", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "TransactionNumber", typeof(string));

        protected viewFillRequestSoDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewFillRequestSo : viewFillRequestSoDataRow
    {
        protected viewFillRequestSo(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
