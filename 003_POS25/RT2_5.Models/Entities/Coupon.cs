/*
 * Maps a coupon row onto a typed object for the IdeaBlade persistence layer. Each static
 * EntityColumn names one column and its CLR type, and each property reads or writes its value by
 * passing that column to GetColumnValue or SetColumnValue. CouponDataRow holds the columns and
 * accessors, and Coupon adds only a constructor. Neither class declares instance fields, so every
 * stored value lives in the underlying row.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class CouponDataRow : Entity
    {
        /// <summary>
        /// Every column descriptor names typeof(Coupon), not the abstract base, so the columns
        /// belong to the concrete entity type. Id is the only coupon column built with the extra
        /// true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Coupon), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Coupon), "CompanyCode", typeof(long));
        public static readonly EntityColumn CouponCodeEntityColumn = new EntityColumn(typeof(Coupon), "CouponCode", typeof(string));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Coupon), "Name", typeof(string));
        /// <summary>
        /// IsDollar, CouponDollarAmount and CouponPercentValue are three independent columns.
        /// Nothing in this class ties the flag to one of the amounts or clears the other, so code
        /// that applies a coupon decides which value to read.
        /// </summary>
        public static readonly EntityColumn IsDollarEntityColumn = new EntityColumn(typeof(Coupon), "IsDollar", typeof(bool));
        public static readonly EntityColumn CouponDollarAmountEntityColumn = new EntityColumn(typeof(Coupon), "CouponDollarAmount", typeof(decimal));
        public static readonly EntityColumn CouponPercentValueEntityColumn = new EntityColumn(typeof(Coupon), "CouponPercentValue", typeof(decimal));
        public static readonly EntityColumn MaxApplyOnTransactionEntityColumn = new EntityColumn(typeof(Coupon), "MaxApplyOnTransaction", typeof(int));

        /// <summary>
        /// The constructor is protected, so code outside the class hierarchy cannot write new
        /// Coupon(...). The row builder is passed straight to the base Entity.
        /// </summary>
        protected CouponDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string CouponCode { get { return GetColumnValue<string>(CouponCodeEntityColumn); } set { SetColumnValue(CouponCodeEntityColumn, value); } }
        public string Name { get { return GetColumnValue<string>(NameEntityColumn); } set { SetColumnValue(NameEntityColumn, value); } }
        public bool IsDollar { get { return GetColumnValue<bool>(IsDollarEntityColumn); } set { SetColumnValue(IsDollarEntityColumn, value); } }
        public decimal CouponDollarAmount { get { return GetColumnValue<decimal>(CouponDollarAmountEntityColumn); } set { SetColumnValue(CouponDollarAmountEntityColumn, value); } }
        public decimal CouponPercentValue { get { return GetColumnValue<decimal>(CouponPercentValueEntityColumn); } set { SetColumnValue(CouponPercentValueEntityColumn, value); } }
        public int MaxApplyOnTransaction { get { return GetColumnValue<int>(MaxApplyOnTransactionEntityColumn); } set { SetColumnValue(MaxApplyOnTransactionEntityColumn, value); } }
    }

    /// <summary>A coupon of the company: the code a cashier types, and what it takes off a line.</summary>
    public class Coupon : CouponDataRow
    {
        protected Coupon(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
