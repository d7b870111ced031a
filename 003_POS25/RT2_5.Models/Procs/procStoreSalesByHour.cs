/*
 * Holds one row of sales split into year, month, day and hour as separate ints. All four are
 * exposed as int? though each descriptor says int, so any part can be null. Properties map by name
 * to static EntityColumn descriptors, and the concrete class only forwards the DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procStoreSalesByHourDataRow : Entity
    {
        public static readonly EntityColumn SaleDayEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleDay", typeof(int));
        public static readonly EntityColumn SaleHourEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleHour", typeof(int));
        public static readonly EntityColumn SaleMonthEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleMonth", typeof(int));
        public static readonly EntityColumn SaleYearEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleYear", typeof(int));

        protected procStoreSalesByHourDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// A caller that rebuilds a date and hour from these parts must check every HasValue first.
        /// GetValueOrDefault would turn a missing part into 0, which is not a valid month or day.
        /// </summary>
        public int? SaleDay { get { return GetColumnValue<int?>(SaleDayEntityColumn); } set { SetColumnValue(SaleDayEntityColumn, value); } }
        public int? SaleHour { get { return GetColumnValue<int?>(SaleHourEntityColumn); } set { SetColumnValue(SaleHourEntityColumn, value); } }
        public int? SaleMonth { get { return GetColumnValue<int?>(SaleMonthEntityColumn); } set { SetColumnValue(SaleMonthEntityColumn, value); } }
        public int? SaleYear { get { return GetColumnValue<int?>(SaleYearEntityColumn); } set { SetColumnValue(SaleYearEntityColumn, value); } }
    }

    public class procStoreSalesByHour : procStoreSalesByHourDataRow
    {
        protected procStoreSalesByHour(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
