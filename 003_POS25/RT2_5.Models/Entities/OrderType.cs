/*
 * Maps an order-type row holding only an id, a company code and an inactive flag onto typed
 * properties of an IdeaBlade entity. The abstract base holds the static columns and accessors, and
 * OrderType is the concrete type they name.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class OrderTypeDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OrderType), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OrderType), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(OrderType), "Inactive", typeof(bool));

        protected OrderTypeDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Inactive is a plain bool, so every row reads as either active or inactive. This entity
        /// has no name column.
        /// </summary>
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
    }

    public class OrderType : OrderTypeDataRow
    {
        protected OrderType(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
