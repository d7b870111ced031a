/*
 * Maps a vendor row holding only an identifier and a name. VendorDataRow declares the two
 * descriptors and their pass-through properties. Vendor adds only a protected constructor, so
 * instances come from the persistence manager.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class VendorDataRow : Entity
    {
        /// <summary>
        /// The key column here is named VendorId, not Id, and it is the one given the extra true
        /// argument.
        /// </summary>
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(Vendor), "VendorId", typeof(long), true);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Vendor), "Name", typeof(string));

        protected VendorDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long VendorId { get { return GetColumnValue<long>(VendorIdEntityColumn); } set { SetColumnValue(VendorIdEntityColumn, value); } }
        public string Name { get { return GetColumnValue<string>(NameEntityColumn); } set { SetColumnValue(NameEntityColumn, value); } }
    }

    public class Vendor : VendorDataRow
    {
        protected Vendor(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
