/*
 * Exposes a row with a single long Id column, split the same way as the other row types: an
 * abstract base with the static descriptor and accessor, and a concrete class with only a
 * protected builder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductPriceBookDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Id", typeof(long));

        protected viewProductPriceBookDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
    }

    public class viewProductPriceBook : viewProductPriceBookDataRow
    {
        protected viewProductPriceBook(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
