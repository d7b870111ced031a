/*
 * Typed entity for a row of viewPromotionDetail with two properties, InvGroupId and Store, each
 * read and written through a static EntityColumn. The concrete class adds only the protected
 * constructor that forwards a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPromotionDetailDataRow : Entity
    {
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewPromotionDetail), "InvGroupId", typeof(long));
        public static readonly EntityColumn StoreEntityColumn = new EntityColumn(typeof(viewPromotionDetail), "Store", typeof(string));

        protected viewPromotionDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// InvGroupId is a non-nullable long, so the property cannot return null, whereas the Store
        /// string carries no such guarantee from its type.
        /// </summary>
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string Store { get { return GetColumnValue<string>(StoreEntityColumn); } set { SetColumnValue(StoreEntityColumn, value); } }
    }

    public class viewPromotionDetail : viewPromotionDetailDataRow
    {
        protected viewPromotionDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
