/*
 * Gives typed access to rows of the cash drawer count view. Each row holds the company, store
 * group, time, drawer opening amount, and the store, workstation and user names. Static
 * EntityColumns name each column and its type, and properties read and write through them. The
 * concrete class exists only to supply the protected DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCashDrawerCountDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "InvGroupId", typeof(long));
        /// <summary>
        /// TimeStamp is registered as DateTime, but the property below reads it as DateTime?, so
        /// callers of TimeStamp get a nullable value and must handle null.
        /// </summary>
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn DrawerOpenAmountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "DrawerOpenAmount", typeof(decimal));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "StoreName", typeof(string));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "WorkstationName", typeof(string));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "UserName", typeof(string));

        /// <summary>
        /// Protected, so rows are created only through a subclass and a DataRowBuilder, never with
        /// new from outside.
        /// </summary>
        protected viewCashDrawerCountDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each setter writes through SetColumnValue into the entity's row, so a set is seen by any
        /// later get on the same row.
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime? TimeStamp { get { return GetColumnValue<DateTime?>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public decimal DrawerOpenAmount { get { return GetColumnValue<decimal>(DrawerOpenAmountEntityColumn); } set { SetColumnValue(DrawerOpenAmountEntityColumn, value); } }
        public string StoreName { get { return GetColumnValue<string>(StoreNameEntityColumn); } set { SetColumnValue(StoreNameEntityColumn, value); } }
        public string WorkstationName { get { return GetColumnValue<string>(WorkstationNameEntityColumn); } set { SetColumnValue(WorkstationNameEntityColumn, value); } }
        public string UserName { get { return GetColumnValue<string>(UserNameEntityColumn); } set { SetColumnValue(UserNameEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete type all columns above are registered against; it only exposes the constructor.
    /// </summary>
    public class viewCashDrawerCount : viewCashDrawerCountDataRow
    {
        protected viewCashDrawerCount(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
