/*
 * Stores one link row pairing an AppPermissionId with a SecurityGroupId, each a long, under its
 * own Id. The base declares the three column descriptors and typed properties over them, and the
 * concrete class adds only the protected constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class SecurityGroupPermissionDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SecurityGroupPermission), "Id", typeof(long), true);
        /// <summary>
        /// These classes check neither that the two ids match existing rows nor that a given pair
        /// appears only once.
        /// </summary>
        public static readonly EntityColumn AppPermissionIdEntityColumn = new EntityColumn(typeof(SecurityGroupPermission), "AppPermissionId", typeof(long));
        public static readonly EntityColumn SecurityGroupIdEntityColumn = new EntityColumn(typeof(SecurityGroupPermission), "SecurityGroupId", typeof(long));

        protected SecurityGroupPermissionDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Id alone uses the descriptor with the extra true argument.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long AppPermissionId { get { return GetColumnValue<long>(AppPermissionIdEntityColumn); } set { SetColumnValue(AppPermissionIdEntityColumn, value); } }
        public long SecurityGroupId { get { return GetColumnValue<long>(SecurityGroupIdEntityColumn); } set { SetColumnValue(SecurityGroupIdEntityColumn, value); } }
    }

    public class SecurityGroupPermission : SecurityGroupPermissionDataRow
    {
        protected SecurityGroupPermission(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
