/*
 * Maps a provider row made of an Id and a Name to a typed entity. The abstract base holds the two
 * descriptors and their pass-through properties. WebStoreProvider has only a protected constructor
 * and no factory, so rows come from the persistence manager.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class WebStoreProviderDataRow : Entity
    {
        /// <summary>
        /// Id is the descriptor given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WebStoreProvider), "Id", typeof(long), true);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(WebStoreProvider), "Name", typeof(string));

        protected WebStoreProviderDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Name { get { return GetColumnValue<string>(NameEntityColumn); } set { SetColumnValue(NameEntityColumn, value); } }
    }

    public class WebStoreProvider : WebStoreProviderDataRow
    {
        protected WebStoreProvider(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
