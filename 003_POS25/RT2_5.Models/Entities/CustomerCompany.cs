/*
 * Maps a row that holds a single long Id through the IdeaBlade Entity base. CustomerCompany adds
 * no members and only passes its DataRowBuilder down.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class CustomerCompanyDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerCompany), "Id", typeof(long), true);

        protected CustomerCompanyDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
    }

    public class CustomerCompany : CustomerCompanyDataRow
    {
        /// <summary>
        /// Protected, so code outside the class hierarchy cannot build one with new.
        /// </summary>
        protected CustomerCompany(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
