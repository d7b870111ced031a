using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewSpeedMenuPageItemsFullDetailDataRow : Entity
    {
        public static readonly EntityColumn ImageUrlEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ImageUrl", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ProductId", typeof(long));
        public static readonly EntityColumn SpeedMenuIdEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuId", typeof(long));

        protected viewSpeedMenuPageItemsFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string ImageUrl { get { return GetColumnValue<string>(ImageUrlEntityColumn); } set { SetColumnValue(ImageUrlEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long SpeedMenuId { get { return GetColumnValue<long>(SpeedMenuIdEntityColumn); } set { SetColumnValue(SpeedMenuIdEntityColumn, value); } }
    }

    public class viewSpeedMenuPageItemsFullDetail : viewSpeedMenuPageItemsFullDetailDataRow
    {
        protected viewSpeedMenuPageItemsFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
