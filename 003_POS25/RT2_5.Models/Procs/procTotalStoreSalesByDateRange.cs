/*
 * Holds a single decimal Total per row, read and written through its EntityColumn descriptor. The
 * property is a plain decimal, so unlike the nullable columns of other rows here it offers no
 * null. The concrete class only forwards the DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procTotalStoreSalesByDateRangeDataRow : Entity
    {
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(procTotalStoreSalesByDateRange), "Total", typeof(decimal));

        protected procTotalStoreSalesByDateRangeDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public decimal Total { get { return GetColumnValue<decimal>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
    }

    public class procTotalStoreSalesByDateRange : procTotalStoreSalesByDateRangeDataRow
    {
        protected procTotalStoreSalesByDateRange(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
