/*
 * Represents a named group row with a long Id, a long CompanyCode, a string GroupName and a bool
 * SalesAfterLogin flag. The abstract base keeps one static descriptor per column and routes each
 * property through it, and the concrete class only forwards the row builder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class SecurityGroupDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SecurityGroup), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SecurityGroup), "CompanyCode", typeof(long));
        public static readonly EntityColumn GroupNameEntityColumn = new EntityColumn(typeof(SecurityGroup), "GroupName", typeof(string));
        public static readonly EntityColumn SalesAfterLoginEntityColumn = new EntityColumn(typeof(SecurityGroup), "SalesAfterLogin", typeof(bool));

        protected SecurityGroupDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Id's descriptor alone carries the extra true argument.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string GroupName { get { return GetColumnValue<string>(GroupNameEntityColumn); } set { SetColumnValue(GroupNameEntityColumn, value); } }
        /// <summary>
        /// SalesAfterLogin is read as a non-nullable bool, so the property always returns true or
        /// false.
        /// </summary>
        public bool SalesAfterLogin { get { return GetColumnValue<bool>(SalesAfterLoginEntityColumn); } set { SetColumnValue(SalesAfterLoginEntityColumn, value); } }
    }

    public class SecurityGroup : SecurityGroupDataRow
    {
        /// <summary>
        /// This constructor only forwards the builder, and the class defines no members beyond the
        /// base.
        /// </summary>
        protected SecurityGroup(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
