using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductListHODataRow : Entity
    {
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductListHO), "Inactive", typeof(bool));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewProductListHO), "ModifyDate", typeof(DateTime));

        protected viewProductListHODataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
    }

    public class viewProductListHO : viewProductListHODataRow
    {
        protected viewProductListHO(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
