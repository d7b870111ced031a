/*
 * Holds one email configuration row keyed by Id and scoped by CompanyCode and InvGroupId, with an
 * Inactive flag and an integer TypeEnum. Reads and writes go through static column descriptors on
 * the abstract base. The concrete class only supplies the constructor the framework calls.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class EmailConfigDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmailConfig), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(EmailConfig), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(EmailConfig), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(EmailConfig), "InvGroupId", typeof(long));
        /// <summary>
        /// TypeEnum is stored as a plain int and nothing here restricts it to a set of values, so
        /// any integer round-trips unchanged.
        /// </summary>
        public static readonly EntityColumn TypeEnumEntityColumn = new EntityColumn(typeof(EmailConfig), "TypeEnum", typeof(int));

        protected EmailConfigDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Inactive is only stored here and is not acted on, so leaving out inactive rows is up to
        /// whoever reads them.
        /// </summary>
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public int TypeEnum { get { return GetColumnValue<int>(TypeEnumEntityColumn); } set { SetColumnValue(TypeEnumEntityColumn, value); } }
    }

    public class EmailConfig : EmailConfigDataRow
    {
        protected EmailConfig(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
