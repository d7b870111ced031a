using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetFactor4RequestIdAndIncrementDataRow : Entity
    {

        protected procGetFactor4RequestIdAndIncrementDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procGetFactor4RequestIdAndIncrement : procGetFactor4RequestIdAndIncrementDataRow
    {
        protected procGetFactor4RequestIdAndIncrement(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
