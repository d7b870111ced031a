/*
 * Maps one settings record with an Id and three string columns (ApiKey, ApiPassword, TerminalId)
 * onto the persistence framework. The abstract row class holds the static column descriptors and
 * the typed accessors, and the concrete class adds nothing beyond its constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class EConduitSettingsDataRow : Entity
    {
        /// <summary>
        /// Id is the only column here given the trailing true argument. Every accessor below reads
        /// and writes through these shared descriptors rather than through fields, so the row holds
        /// no state of its own.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EConduitSettings), "Id", typeof(long), true);
        public static readonly EntityColumn ApiKeyEntityColumn = new EntityColumn(typeof(EConduitSettings), "ApiKey", typeof(string));
        public static readonly EntityColumn ApiPasswordEntityColumn = new EntityColumn(typeof(EConduitSettings), "ApiPassword", typeof(string));
        public static readonly EntityColumn TerminalIdEntityColumn = new EntityColumn(typeof(EConduitSettings), "TerminalId", typeof(string));

        protected EConduitSettingsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string ApiKey { get { return GetColumnValue<string>(ApiKeyEntityColumn); } set { SetColumnValue(ApiKeyEntityColumn, value); } }
        public string ApiPassword { get { return GetColumnValue<string>(ApiPasswordEntityColumn); } set { SetColumnValue(ApiPasswordEntityColumn, value); } }
        public string TerminalId { get { return GetColumnValue<string>(TerminalIdEntityColumn); } set { SetColumnValue(TerminalIdEntityColumn, value); } }
    }

    public class EConduitSettings : EConduitSettingsDataRow
    {
        /// <summary>
        /// The constructor is protected and takes a System.Data DataRowBuilder, so instances come
        /// from the framework's row creation rather than from new.
        /// </summary>
        protected EConduitSettings(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
