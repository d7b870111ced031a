using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class ShippingMethodDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ShippingMethod), "Id", typeof(long), true);

        protected ShippingMethodDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
    }

    public class ShippingMethod : ShippingMethodDataRow
    {
        protected ShippingMethod(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
