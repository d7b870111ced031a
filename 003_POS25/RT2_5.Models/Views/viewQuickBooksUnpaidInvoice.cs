using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewQuickBooksUnpaidInvoiceDataRow : Entity
    {

        protected viewQuickBooksUnpaidInvoiceDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewQuickBooksUnpaidInvoice : viewQuickBooksUnpaidInvoiceDataRow
    {
        protected viewQuickBooksUnpaidInvoice(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
