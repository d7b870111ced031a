/*
 * Maps a document trailer template row: a company code, a trailer string, a DocTypeId, an inactive
 * flag and an optional inventory group. The abstract base holds the static column descriptors and
 * the properties that read and write through them. The concrete class only forwards its
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class DocTrailerTemplateDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "CompanyCode", typeof(long));
        public static readonly EntityColumn DocTrailerEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "DocTrailer", typeof(string));
        public static readonly EntityColumn DocTypeIdEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "DocTypeId", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "InvGroupId", typeof(long));

        protected DocTrailerTemplateDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string DocTrailer { get { return GetColumnValue<string>(DocTrailerEntityColumn); } set { SetColumnValue(DocTrailerEntityColumn, value); } }
        public long DocTypeId { get { return GetColumnValue<long>(DocTypeIdEntityColumn); } set { SetColumnValue(DocTypeIdEntityColumn, value); } }
        /// <summary>
        /// Inactive is a plain bool stored with the row, and nothing in this class filters on it.
        /// </summary>
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        /// <summary>
        /// InvGroupId is long? while its descriptor is typeof(long), so the property can report no
        /// group as null. Code that compares it with a long must handle the null case.
        /// </summary>
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
    }

    public class DocTrailerTemplate : DocTrailerTemplateDataRow
    {
        protected DocTrailerTemplate(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
