/*
 * Exposes the single Name column of a vendor lookup view as a string property read and written
 * through the Entity base's accessors; the concrete class only forwards its row builder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewVendorLookupDataRow : Entity
    {
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(viewVendorLookup), "Name", typeof(string));

        protected viewVendorLookupDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string Name { get { return GetColumnValue<string>(NameEntityColumn); } set { SetColumnValue(NameEntityColumn, value); } }
    }

    public class viewVendorLookup : viewVendorLookupDataRow
    {
        protected viewVendorLookup(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
