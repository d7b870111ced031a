/*
 * Maps a department row with a company code, an optional department code, a description, an
 * inactive flag and a loyalty multiplier. It uses an abstract base of column descriptors and
 * pass-through properties and an empty concrete class. Department defines no factory, and both
 * constructors are protected and take a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class DepartmentDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Department), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Department), "CompanyCode", typeof(long));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Department), "DepartmentCode", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Department), "Description", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Department), "Inactive", typeof(bool));
        public static readonly EntityColumn LoyaltyMultiplierEntityColumn = new EntityColumn(typeof(Department), "LoyaltyMultiplier", typeof(int));

        protected DepartmentDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// DepartmentCode is read as long? even though its descriptor says typeof(long). Callers
        /// therefore receive a nullable value and must handle null before using it as a number.
        /// </summary>
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        /// <summary>
        /// LoyaltyMultiplier is int, unlike the long code columns, so its generic argument must
        /// stay int to match the descriptor.
        /// </summary>
        public int LoyaltyMultiplier { get { return GetColumnValue<int>(LoyaltyMultiplierEntityColumn); } set { SetColumnValue(LoyaltyMultiplierEntityColumn, value); } }
    }

    public class Department : DepartmentDataRow
    {
        protected Department(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
