using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPromotionFullDetailDataRow : Entity
    {
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "PkId", typeof(long));

        protected viewPromotionFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long PkId { get { return GetColumnValue<long>(PkIdEntityColumn); } set { SetColumnValue(PkIdEntityColumn, value); } }
    }

    public class viewPromotionFullDetail : viewPromotionFullDetailDataRow
    {
        protected viewPromotionFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
