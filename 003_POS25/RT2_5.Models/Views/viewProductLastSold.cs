/*
 * Exposes InvGroupId, LastSold and ProductId of a row as typed properties over static EntityColumn
 * descriptors, reading and writing each through GetColumnValue and SetColumnValue. The concrete
 * viewProductLastSold type only forwards its DataRowBuilder to the abstract base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductLastSoldDataRow : Entity
    {
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductLastSold), "InvGroupId", typeof(long));
        public static readonly EntityColumn LastSoldEntityColumn = new EntityColumn(typeof(viewProductLastSold), "LastSold", typeof(DateTime));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductLastSold), "ProductId", typeof(long));

        protected viewProductLastSoldDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// LastSold is read as non-nullable DateTime, and the getter does no conversion of its own,
        /// such as a time zone shift or trimming to the date.
        /// </summary>
        public DateTime LastSold { get { return GetColumnValue<DateTime>(LastSoldEntityColumn); } set { SetColumnValue(LastSoldEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
    }

    public class viewProductLastSold : viewProductLastSoldDataRow
    {
        protected viewProductLastSold(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
