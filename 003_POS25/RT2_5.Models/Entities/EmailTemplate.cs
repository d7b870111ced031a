/*
 * Stores an email template row: Subject and Body strings plus the same CompanyCode, InvGroupId,
 * Inactive and TypeEnum columns that EmailConfig carries. The abstract base declares one static
 * descriptor per column and exposes typed properties over them. The concrete class is the type the
 * descriptors name and the one the framework instantiates.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class EmailTemplateDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmailTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(EmailTemplate), "CompanyCode", typeof(long));
        /// <summary>
        /// Body and Subject are strings with no length or null check here, so whatever the caller
        /// assigns is what gets stored.
        /// </summary>
        public static readonly EntityColumn BodyEntityColumn = new EntityColumn(typeof(EmailTemplate), "Body", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(EmailTemplate), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(EmailTemplate), "InvGroupId", typeof(long));
        public static readonly EntityColumn SubjectEntityColumn = new EntityColumn(typeof(EmailTemplate), "Subject", typeof(string));
        /// <summary>
        /// TypeEnum and InvGroupId share names and types with EmailConfig's columns, but no
        /// GetParent or GetChildren link between the two entities is declared in these classes.
        /// </summary>
        public static readonly EntityColumn TypeEnumEntityColumn = new EntityColumn(typeof(EmailTemplate), "TypeEnum", typeof(int));

        protected EmailTemplateDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Each accessor asks GetColumnValue for the same CLR type its descriptor declares.
        /// Changing a descriptor's type without changing the matching generic argument would put
        /// the two out of step.
        /// </summary>
        public string Body { get { return GetColumnValue<string>(BodyEntityColumn); } set { SetColumnValue(BodyEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string Subject { get { return GetColumnValue<string>(SubjectEntityColumn); } set { SetColumnValue(SubjectEntityColumn, value); } }
        public int TypeEnum { get { return GetColumnValue<int>(TypeEnumEntityColumn); } set { SetColumnValue(TypeEnumEntityColumn, value); } }
    }

    /// <summary>
    /// Adds no members beyond the framework constructor, so every behavior of an EmailTemplate
    /// comes from the column accessors above.
    /// </summary>
    public class EmailTemplate : EmailTemplateDataRow
    {
        protected EmailTemplate(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
