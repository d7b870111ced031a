/*
 * Maps each row of the viewInvGroupCategoryTaxExemptions view onto an entity whose single typed
 * column, InvGroupId, is read and written through one static descriptor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewInvGroupCategoryTaxExemptionsDataRow : Entity
    {
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvGroupCategoryTaxExemptions), "InvGroupId", typeof(long));

        protected viewInvGroupCategoryTaxExemptionsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// The only typed property, so typed access to these rows yields nothing but the group id.
        /// </summary>
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
    }

    public class viewInvGroupCategoryTaxExemptions : viewInvGroupCategoryTaxExemptionsDataRow
    {
        protected viewInvGroupCategoryTaxExemptions(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
