/*
 * Typed entity for a row of viewPromotionFullDetail with eight columns: long ids, an int
 * QuantityRequired, an Inactive flag, and StartDate and EndDate values. Each property reads and
 * writes through a static EntityColumn via GetColumnValue and SetColumnValue, so the data lives in
 * the row itself. The abstract base holds the descriptors and accessors, and the concrete class
 * only forwards the DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPromotionFullDetailDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// StartDate and EndDate are declared as DateTime here but exposed below as DateTime?, so
        /// either date can come back null and code that compares them must allow for that.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "InvGroupId", typeof(long));
        /// <summary>
        /// PkId is its own long column alongside ProductId and InvGroupId. Setting one of them
        /// never changes the others.
        /// </summary>
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "PkId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "ProductId", typeof(long));
        /// <summary>
        /// QuantityRequired is int, so only whole counts fit: a value such as 2.5 cannot be stored
        /// in this column through this property.
        /// </summary>
        public static readonly EntityColumn QuantityRequiredEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "QuantityRequired", typeof(int));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "StartDate", typeof(DateTime));

        protected viewPromotionFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Check HasValue before relying on a comparison. A lifted comparison such as EndDate &lt;
        /// someDate evaluates to false when EndDate is null, which silently excludes the row.
        /// </summary>
        public DateTime? EndDate { get { return GetColumnValue<DateTime?>(EndDateEntityColumn); } set { SetColumnValue(EndDateEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long PkId { get { return GetColumnValue<long>(PkIdEntityColumn); } set { SetColumnValue(PkIdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public int QuantityRequired { get { return GetColumnValue<int>(QuantityRequiredEntityColumn); } set { SetColumnValue(QuantityRequiredEntityColumn, value); } }
        public DateTime? StartDate { get { return GetColumnValue<DateTime?>(StartDateEntityColumn); } set { SetColumnValue(StartDateEntityColumn, value); } }
    }

    /// <summary>
    /// This concrete type is the owner named in every descriptor above, so column lookups are keyed
    /// to it rather than to the abstract base.
    /// </summary>
    public class viewPromotionFullDetail : viewPromotionFullDetailDataRow
    {
        protected viewPromotionFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
