/*
 * Declares a promotion entity that holds only its Id column. An abstract base supplies the
 * descriptor and accessor, and a concrete class adds just a protected constructor and no factory.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class PromotionDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Promotion), "Id", typeof(long), true);

        protected PromotionDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
    }

    public class Promotion : PromotionDataRow
    {
        protected Promotion(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
