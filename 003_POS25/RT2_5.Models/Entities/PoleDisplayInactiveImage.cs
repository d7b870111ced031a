/*
 * Maps a row holding an image URL, a company code and an inactive flag onto typed properties of an
 * IdeaBlade entity. The abstract base carries the static column descriptors and the get/set
 * accessors built on them, while PoleDisplayInactiveImage is the concrete type they name.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class PoleDisplayInactiveImageDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PoleDisplayInactiveImage), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PoleDisplayInactiveImage), "CompanyCode", typeof(long));
        public static readonly EntityColumn ImageUrlEntityColumn = new EntityColumn(typeof(PoleDisplayInactiveImage), "ImageUrl", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(PoleDisplayInactiveImage), "Inactive", typeof(bool));

        protected PoleDisplayInactiveImageDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// ImageUrl is a plain string; this class neither checks its format nor loads what it
        /// points to.
        /// </summary>
        public string ImageUrl { get { return GetColumnValue<string>(ImageUrlEntityColumn); } set { SetColumnValue(ImageUrlEntityColumn, value); } }
        /// <summary>
        /// Inactive is only a stored flag; no property here filters rows by it.
        /// </summary>
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
    }

    public class PoleDisplayInactiveImage : PoleDisplayInactiveImageDataRow
    {
        protected PoleDisplayInactiveImage(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
