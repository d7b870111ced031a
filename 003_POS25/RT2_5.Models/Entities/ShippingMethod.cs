/*
 * Describes a shipping method row per company, with a display name, an enabled flag and a
 * WorkstationId under a long Id. Properties read and write through the static descriptors in the
 * abstract base. The concrete class adds only the protected row-builder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class ShippingMethodDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ShippingMethod), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ShippingMethod), "CompanyCode", typeof(long));
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(ShippingMethod), "DisplayName", typeof(string));
        public static readonly EntityColumn IsEnabledEntityColumn = new EntityColumn(typeof(ShippingMethod), "IsEnabled", typeof(bool));
        /// <summary>
        /// WorkstationId is a non-nullable long, so every row reads back a number. This code has no
        /// nullable form for a method that belongs to no workstation.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(ShippingMethod), "WorkstationId", typeof(long));

        protected ShippingMethodDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string DisplayName { get { return GetColumnValue<string>(DisplayNameEntityColumn); } set { SetColumnValue(DisplayNameEntityColumn, value); } }
        /// <summary>
        /// IsEnabled is stored per row, and nothing here filters on it.
        /// </summary>
        public bool IsEnabled { get { return GetColumnValue<bool>(IsEnabledEntityColumn); } set { SetColumnValue(IsEnabledEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class ShippingMethod : ShippingMethodDataRow
    {
        protected ShippingMethod(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
