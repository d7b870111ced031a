/*
 * Typed access to rows of viewTimeCard, which holds one clock-in record per Id along with its
 * user, company, store and a precomputed TotalSeconds. Columns are static EntityColumns keyed on
 * viewTimeCard, and the properties read and write through them. Nothing here calculates durations;
 * TotalSeconds is taken from the view as it stands.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTimeCardDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTimeCard), "Id", typeof(long));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewTimeCard), "UserName", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTimeCard), "CompanyCode", typeof(long));
        public static readonly EntityColumn ClockInDateTimeEntityColumn = new EntityColumn(typeof(viewTimeCard), "ClockInDateTime", typeof(DateTime));
        public static readonly EntityColumn ClockOutDateTimeEntityColumn = new EntityColumn(typeof(viewTimeCard), "ClockOutDateTime", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTimeCard), "InvGroupId", typeof(long));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewTimeCard), "StoreName", typeof(string));
        public static readonly EntityColumn TotalSecondsEntityColumn = new EntityColumn(typeof(viewTimeCard), "TotalSeconds", typeof(double));

        protected viewTimeCardDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string UserName { get { return GetColumnValue<string>(UserNameEntityColumn); } set { SetColumnValue(UserNameEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public DateTime ClockInDateTime { get { return GetColumnValue<DateTime>(ClockInDateTimeEntityColumn); } set { SetColumnValue(ClockInDateTimeEntityColumn, value); } }
        /// <summary>
        /// Read as DateTime? although the column is declared as DateTime. A caller must therefore
        /// cope with a row that has no clock-out value, for example by checking HasValue before
        /// subtracting ClockInDateTime.
        /// </summary>
        public DateTime? ClockOutDateTime { get { return GetColumnValue<DateTime?>(ClockOutDateTimeEntityColumn); } set { SetColumnValue(ClockOutDateTimeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string StoreName { get { return GetColumnValue<string>(StoreNameEntityColumn); } set { SetColumnValue(StoreNameEntityColumn, value); } }
        /// <summary>
        /// TotalSeconds is a double count of seconds. To show hours, divide by 3600, so 5400 gives
        /// 1.5. For whole hours and minutes, TimeSpan.FromSeconds(5400) gives 1:30:00.
        /// </summary>
        public double TotalSeconds { get { return GetColumnValue<double>(TotalSecondsEntityColumn); } set { SetColumnValue(TotalSecondsEntityColumn, value); } }
    }

    public class viewTimeCard : viewTimeCardDataRow
    {
        protected viewTimeCard(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
