/*
 * Maps an order-status row, made up of an id, a company code, an inactive flag and a status name,
 * onto typed properties of an IdeaBlade entity. The abstract data-row class holds the static
 * column descriptors and the properties that read and write through them, and OrderStatus is the
 * concrete type those descriptors name.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class OrderStatusDataRow : Entity
    {
        /// <summary>
        /// Only Id takes the extra true argument, following the same pattern as the other entities
        /// in this namespace.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OrderStatus), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OrderStatus), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(OrderStatus), "Inactive", typeof(bool));
        public static readonly EntityColumn StatusNameEntityColumn = new EntityColumn(typeof(OrderStatus), "StatusName", typeof(string));

        protected OrderStatusDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public string StatusName { get { return GetColumnValue<string>(StatusNameEntityColumn); } set { SetColumnValue(StatusNameEntityColumn, value); } }
    }

    public class OrderStatus : OrderStatusDataRow
    {
        protected OrderStatus(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
