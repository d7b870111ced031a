/*
 * Maps a stored row that carries an identifier and an integer price level. The abstract class
 * declares the two column descriptors and typed accessors with no range check on PriceLevel. The
 * concrete class only forwards the framework constructor, so instances come from the persistence
 * manager rather than from a factory here.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class PriceLevelFormulaDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "Id", typeof(long), true);
        public static readonly EntityColumn PriceLevelEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "PriceLevel", typeof(int));

        protected PriceLevelFormulaDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public int PriceLevel { get { return GetColumnValue<int>(PriceLevelEntityColumn); } set { SetColumnValue(PriceLevelEntityColumn, value); } }
    }

    public class PriceLevelFormula : PriceLevelFormulaDataRow
    {
        protected PriceLevelFormula(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
