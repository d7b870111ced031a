/*
 * Maps a category row with its own code, description and the id of the Department it sits under.
 * Besides the plain column properties, Category exposes DepartmentCode, which follows DepartmentId
 * to the parent Department through GetParent and returns that department's code, looked up afresh
 * on every read.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class CategoryDataRow : Entity
    {
        /// <summary>
        /// The only descriptor here with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Category), "Id", typeof(long), true);
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(Category), "CategoryCode", typeof(long));
        /// <summary>
        /// DepartmentCode passes this descriptor alone to GetParent, so this column is what ties a
        /// category to its Department.
        /// </summary>
        public static readonly EntityColumn DepartmentIdEntityColumn = new EntityColumn(typeof(Category), "DepartmentId", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Category), "Description", typeof(string));

        protected CategoryDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// The column is declared long but read as long?, so callers must allow a category that has
        /// no code.
        /// </summary>
        public long? CategoryCode { get { return GetColumnValue<long?>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public long DepartmentId { get { return GetColumnValue<long>(DepartmentIdEntityColumn); } set { SetColumnValue(DepartmentIdEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
    }

    public class Category : CategoryDataRow
    {
        /// <summary>
        /// Protected; no Create factory exists here, so categories come from the persistence layer.
        /// </summary>
        protected Category(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>The code of the department the category is under.</summary>
        public long? DepartmentCode { get { return GetParent<Department>(DepartmentIdEntityColumn).DepartmentCode; } }
    }
}
