using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procStoreSalesByHourDataRow : Entity
    {
        public static readonly EntityColumn SaleDayEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleDay", typeof(string));
        public static readonly EntityColumn SaleHourEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleHour", typeof(int));
        public static readonly EntityColumn SaleMonthEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleMonth", typeof(string));
        public static readonly EntityColumn SaleYearEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleYear", typeof(string));

        protected procStoreSalesByHourDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string SaleDay { get { return GetColumnValue<string>(SaleDayEntityColumn); } set { SetColumnValue(SaleDayEntityColumn, value); } }
        public int? SaleHour { get { return GetColumnValue<int?>(SaleHourEntityColumn); } set { SetColumnValue(SaleHourEntityColumn, value); } }
        public string SaleMonth { get { return GetColumnValue<string>(SaleMonthEntityColumn); } set { SetColumnValue(SaleMonthEntityColumn, value); } }
        public string SaleYear { get { return GetColumnValue<string>(SaleYearEntityColumn); } set { SetColumnValue(SaleYearEntityColumn, value); } }
    }

    public class procStoreSalesByHour : procStoreSalesByHourDataRow
    {
        protected procStoreSalesByHour(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
