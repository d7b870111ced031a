/*
 * Maps a minimal settings row holding just a long Id and a long CompanyCode. The abstract base
 * declares the two descriptors and typed properties over them. The concrete class only passes the
 * row builder on through its protected constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class Shift4SettingDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Shift4Setting), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Shift4Setting), "CompanyCode", typeof(long));

        protected Shift4SettingDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// No other setting column is mapped here.
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
    }

    public class Shift4Setting : Shift4SettingDataRow
    {
        protected Shift4Setting(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
