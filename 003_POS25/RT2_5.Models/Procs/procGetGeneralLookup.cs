/*
 * Maps a general lookup row, in which TypeEnum and Id sit beside a Description, optional
 * department, category and brand codes, and a vendor name. Each column is reached through a typed
 * property over a static EntityColumn descriptor that names procGetGeneralLookup as owner. The
 * abstract base carries all the columns, and procGetGeneralLookup only forwards the DataRowBuilder
 * through its protected constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetGeneralLookupDataRow : Entity
    {
        /// <summary>
        /// TypeEnum and Id are the only columns built with the trailing true argument; the Id of
        /// procGetProductsByTransactionId is built without it. Keep that argument when renaming or
        /// retyping these two, since it is the one per-column difference in this mapping.
        /// </summary>
        public static readonly EntityColumn TypeEnumEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "TypeEnum", typeof(int), true);
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "Id", typeof(long), true);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "Description", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "DepartmentCode", typeof(long));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "CategoryCode", typeof(long));
        public static readonly EntityColumn BrandCodeEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "BrandCode", typeof(long));
        public static readonly EntityColumn VendorNameEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "VendorName", typeof(string));

        protected procGetGeneralLookupDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public int TypeEnum { get { return GetColumnValue<int>(TypeEnumEntityColumn); } set { SetColumnValue(TypeEnumEntityColumn, value); } }
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        /// <summary>
        /// The three codes are long columns read as long?, so a row can lack any of them, whereas
        /// TypeEnum and Id are read as non-nullable.
        /// </summary>
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public long? CategoryCode { get { return GetColumnValue<long?>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public long? BrandCode { get { return GetColumnValue<long?>(BrandCodeEntityColumn); } set { SetColumnValue(BrandCodeEntityColumn, value); } }
        public string VendorName { get { return GetColumnValue<string>(VendorNameEntityColumn); } set { SetColumnValue(VendorNameEntityColumn, value); } }
    }

    public class procGetGeneralLookup : procGetGeneralLookupDataRow
    {
        protected procGetGeneralLookup(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
