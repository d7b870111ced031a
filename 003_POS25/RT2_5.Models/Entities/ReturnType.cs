/*
 * Maps a two-column record, a long Id and a string Name, onto an entity row. The abstract base
 * holds static column descriptors and properties that read and write through them, and the
 * concrete class adds only the protected row-builder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class ReturnTypeDataRow : Entity
    {
        /// <summary>
        /// Id is the only descriptor built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReturnType), "Id", typeof(long), true);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ReturnType), "Name", typeof(string));

        protected ReturnTypeDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Name { get { return GetColumnValue<string>(NameEntityColumn); } set { SetColumnValue(NameEntityColumn, value); } }
    }

    public class ReturnType : ReturnTypeDataRow
    {
        protected ReturnType(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
