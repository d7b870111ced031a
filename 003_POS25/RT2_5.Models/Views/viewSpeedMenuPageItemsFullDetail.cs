/*
 * Exposes one item on a speed menu page as typed properties on an IdeaBlade Entity. The row
 * carries its product, menu and page ids, the page name, an int Index, a VisibleOnMenu flag, a
 * description and an image URL string. The abstract base declares the descriptors against
 * viewSpeedMenuPageItemsFullDetail and reads or writes each through GetColumnValue or
 * SetColumnValue. The concrete subclass adds nothing and, like the base, has only a protected
 * constructor taking a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewSpeedMenuPageItemsFullDetailDataRow : Entity
    {
        /// <summary>
        /// ImageUrl is stored as a plain string. Nothing here parses or checks it as a URI.
        /// </summary>
        public static readonly EntityColumn ImageUrlEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ImageUrl", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ProductId", typeof(long));
        /// <summary>
        /// SpeedMenuId and SpeedMenuPageId are both long, so a page is identified by its own id as
        /// well as the menu it belongs to.
        /// </summary>
        public static readonly EntityColumn SpeedMenuIdEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuId", typeof(long));
        public static readonly EntityColumn SpeedMenuPageIdEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuPageId", typeof(long));
        public static readonly EntityColumn PageNameEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "PageName", typeof(string));
        /// <summary>
        /// Index is an int column named "Index". This class does not order rows by it, so any
        /// sorting must be done by the caller.
        /// </summary>
        public static readonly EntityColumn IndexEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Index", typeof(int));
        /// <summary>
        /// VisibleOnMenu is a non-nullable bool, so an item is always either shown or not.
        /// </summary>
        public static readonly EntityColumn VisibleOnMenuEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "VisibleOnMenu", typeof(bool));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Description", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "CompanyCode", typeof(long));

        /// <summary>
        /// Forwards the builder to the Entity base and adds no setup.
        /// </summary>
        protected viewSpeedMenuPageItemsFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string ImageUrl { get { return GetColumnValue<string>(ImageUrlEntityColumn); } set { SetColumnValue(ImageUrlEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long SpeedMenuId { get { return GetColumnValue<long>(SpeedMenuIdEntityColumn); } set { SetColumnValue(SpeedMenuIdEntityColumn, value); } }
        public long SpeedMenuPageId { get { return GetColumnValue<long>(SpeedMenuPageIdEntityColumn); } set { SetColumnValue(SpeedMenuPageIdEntityColumn, value); } }
        public string PageName { get { return GetColumnValue<string>(PageNameEntityColumn); } set { SetColumnValue(PageNameEntityColumn, value); } }
        /// <summary>
        /// Returned as int to match its descriptor.
        /// </summary>
        public int Index { get { return GetColumnValue<int>(IndexEntityColumn); } set { SetColumnValue(IndexEntityColumn, value); } }
        public bool VisibleOnMenu { get { return GetColumnValue<bool>(VisibleOnMenuEntityColumn); } set { SetColumnValue(VisibleOnMenuEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
    }

    public class viewSpeedMenuPageItemsFullDetail : viewSpeedMenuPageItemsFullDetailDataRow
    {
        protected viewSpeedMenuPageItemsFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
