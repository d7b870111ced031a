using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewQtyOtherStoresDataRow : Entity
    {
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewQtyOtherStores), "ProductId", typeof(long));

        protected viewQtyOtherStoresDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
    }

    public class viewQtyOtherStores : viewQtyOtherStoresDataRow
    {
        protected viewQtyOtherStores(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
