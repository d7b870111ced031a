/*
 * Links inventory groups to vendors. Each row holds one InvGroupId and one VendorId under its own
 * Id, and the concrete class exposes both ends as parents resolved from those foreign key columns.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class InvGroupVendorDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvGroupVendor), "Id", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvGroupVendor), "InvGroupId", typeof(long));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(InvGroupVendor), "VendorId", typeof(long));

        protected InvGroupVendorDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long VendorId { get { return GetColumnValue<long>(VendorIdEntityColumn); } set { SetColumnValue(VendorIdEntityColumn, value); } }
    }

    public class InvGroupVendor : InvGroupVendorDataRow
    {
        protected InvGroupVendor(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Both parents are looked up on every read from the current column values, so reassigning
        /// VendorId or InvGroupId changes what these return. Nothing here stops two rows from
        /// repeating the same pair.
        /// </summary>
        public Vendor Vendor { get { return GetParent<Vendor>(VendorIdEntityColumn); } }
        public InvGroup InvGroup { get { return GetParent<InvGroup>(InvGroupIdEntityColumn); } }
    }
}
