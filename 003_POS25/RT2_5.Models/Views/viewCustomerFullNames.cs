/*
 * Exposes the two columns of viewCustomerFullNames, a long CustomerCode and a string FullName, as
 * typed properties backed by static EntityColumn descriptors. The concrete class adds only a
 * protected constructor that passes the DataRowBuilder down to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract, so only the concrete viewCustomerFullNames, which both descriptors name, can be
    /// instantiated.
    /// </summary>
    public abstract class viewCustomerFullNamesDataRow : Entity
    {
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerFullNames), "CustomerCode", typeof(long));
        public static readonly EntityColumn FullNameEntityColumn = new EntityColumn(typeof(viewCustomerFullNames), "FullName", typeof(string));

        protected viewCustomerFullNamesDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public string FullName { get { return GetColumnValue<string>(FullNameEntityColumn); } set { SetColumnValue(FullNameEntityColumn, value); } }
    }

    public class viewCustomerFullNames : viewCustomerFullNamesDataRow
    {
        protected viewCustomerFullNames(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
