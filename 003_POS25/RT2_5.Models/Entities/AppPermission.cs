/*
 * Exposes a two-column record, a numeric Id and a Display string, as typed properties backed by
 * IdeaBlade EntityColumn descriptors. It uses the same split into an abstract row and a concrete
 * class, with protected DataRowBuilder constructors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class AppPermissionDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(AppPermission), "Id", typeof(long), true);
        public static readonly EntityColumn DisplayEntityColumn = new EntityColumn(typeof(AppPermission), "Display", typeof(string));

        protected AppPermissionDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Id is the column declared with the extra true argument. Display is a plain string read
        /// from and written to the row.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Display { get { return GetColumnValue<string>(DisplayEntityColumn); } set { SetColumnValue(DisplayEntityColumn, value); } }
    }

    public class AppPermission : AppPermissionDataRow
    {
        protected AppPermission(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
