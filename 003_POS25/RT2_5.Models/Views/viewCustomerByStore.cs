/*
 * Maps a row of viewCustomerByStore to three typed properties, each reading and writing through a
 * static EntityColumn descriptor via the Entity base's GetColumnValue and SetColumnValue. The
 * concrete class only forwards its DataRowBuilder, so instances come from row construction in the
 * persistence layer.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerByStoreDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "InvGroupId", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "ModifyDate", typeof(DateTime));

        protected viewCustomerByStoreDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// ModifyDate is read as a non-nullable DateTime, unlike the nullable dates in the
        /// dashboard rows, so callers get a DateTime with no HasValue check.
        /// </summary>
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
    }

    public class viewCustomerByStore : viewCustomerByStoreDataRow
    {
        protected viewCustomerByStore(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
