/*
 * Maps a row pairing a ProductId with an integer PriceLevel under its own Id. The abstract base
 * holds the column descriptors and typed properties, and the concrete class adds only the
 * framework constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class GetPriceLevelFormulaDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(GetPriceLevelFormula), "Id", typeof(long), true);
        /// <summary>
        /// PriceLevel accepts any int, since no range is enforced here, and nothing in this class
        /// turns it into a price.
        /// </summary>
        public static readonly EntityColumn PriceLevelEntityColumn = new EntityColumn(typeof(GetPriceLevelFormula), "PriceLevel", typeof(int));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(GetPriceLevelFormula), "ProductId", typeof(long));

        protected GetPriceLevelFormulaDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public int PriceLevel { get { return GetColumnValue<int>(PriceLevelEntityColumn); } set { SetColumnValue(PriceLevelEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
    }

    public class GetPriceLevelFormula : GetPriceLevelFormulaDataRow
    {
        protected GetPriceLevelFormula(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
