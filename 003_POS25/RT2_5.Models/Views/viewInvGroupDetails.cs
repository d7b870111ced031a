/*
 * Maps each row of the viewInvGroupDetails view onto an entity that exposes two long columns,
 * CompanyCode and InvGroupId, each read and written by a pass-through property using its static
 * descriptor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewInvGroupDetailsDataRow : Entity
    {
        /// <summary>
        /// Both descriptors declare long, matching the long generic arguments in the properties
        /// below; changing either side alone would break that pairing.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "InvGroupId", typeof(long));

        protected viewInvGroupDetailsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
    }

    public class viewInvGroupDetails : viewInvGroupDetailsDataRow
    {
        protected viewInvGroupDetails(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
