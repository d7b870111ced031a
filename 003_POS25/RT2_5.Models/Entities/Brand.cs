/*
 * Maps a brand record (its BrandCode, owning CompanyCode and Description) onto typed properties
 * through IdeaBlade entity columns. It uses the same abstract data-row base and concrete class as
 * the other entities, and adds no behaviour beyond the protected constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class BrandDataRow : Entity
    {
        /// <summary>
        /// Here BrandCode, not a column named Id, is the one given the extra true argument.
        /// </summary>
        public static readonly EntityColumn BrandCodeEntityColumn = new EntityColumn(typeof(Brand), "BrandCode", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Brand), "CompanyCode", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Brand), "Description", typeof(string));

        protected BrandDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long BrandCode { get { return GetColumnValue<long>(BrandCodeEntityColumn); } set { SetColumnValue(BrandCodeEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
    }

    public class Brand : BrandDataRow
    {
        protected Brand(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
