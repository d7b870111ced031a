/*
 * Maps a two-column row, CompanyCode and CustomerCode, both long, onto typed properties of an
 * IdeaBlade Entity. It has no Id column, and it uses the same abstract-base-plus-empty-subclass
 * layout as the other views here.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewQuickBooksUnpaidInvoiceDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewQuickBooksUnpaidInvoice), "CompanyCode", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewQuickBooksUnpaidInvoice), "CustomerCode", typeof(long));

        protected viewQuickBooksUnpaidInvoiceDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Both properties are non-nullable long, so a caller always receives a number and never
        /// null through them.
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
    }

    public class viewQuickBooksUnpaidInvoice : viewQuickBooksUnpaidInvoiceDataRow
    {
        protected viewQuickBooksUnpaidInvoice(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
