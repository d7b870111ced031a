/*
 * Holds one tax rate row as an entity: a state and a zip code, decimal columns for the state rate
 * and the estimated city, county and combined rates, and separate food, tobacco and supplemental
 * taxes. Values are read and written through static EntityColumn descriptors that all instances
 * share. The class adds no factory and no logic, so this code only exposes rows and never builds
 * or computes them.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class TaxRateDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TaxRate), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TaxRate), "CompanyCode", typeof(long));
        /// <summary>
        /// All rates are decimal rather than double, so they stay exact in base ten when multiplied
        /// by money amounts. Nothing here fixes their scale: whether a rate is stored as 0.07 or 7
        /// depends on the stored data.
        /// </summary>
        public static readonly EntityColumn EstimatedCityRateEntityColumn = new EntityColumn(typeof(TaxRate), "EstimatedCityRate", typeof(decimal));
        /// <summary>
        /// EstimatedCombinedRate is its own stored column. Nothing here adds the state, county and
        /// city rates to produce it, so it can disagree with them if the data does.
        /// </summary>
        public static readonly EntityColumn EstimatedCombinedRateEntityColumn = new EntityColumn(typeof(TaxRate), "EstimatedCombinedRate", typeof(decimal));
        public static readonly EntityColumn EstimatedCountyRateEntityColumn = new EntityColumn(typeof(TaxRate), "EstimatedCountyRate", typeof(decimal));
        public static readonly EntityColumn FoodTaxEntityColumn = new EntityColumn(typeof(TaxRate), "FoodTax", typeof(decimal));
        /// <summary>
        /// State and ZipCode are strings, so a zip such as 01234 keeps its leading zero, which a
        /// numeric column would drop.
        /// </summary>
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(TaxRate), "State", typeof(string));
        public static readonly EntityColumn StateRateEntityColumn = new EntityColumn(typeof(TaxRate), "StateRate", typeof(decimal));
        public static readonly EntityColumn SupplementalTaxEntityColumn = new EntityColumn(typeof(TaxRate), "SupplementalTax", typeof(decimal));
        public static readonly EntityColumn TobaccoTaxEntityColumn = new EntityColumn(typeof(TaxRate), "TobaccoTax", typeof(decimal));
        public static readonly EntityColumn ZipCodeEntityColumn = new EntityColumn(typeof(TaxRate), "ZipCode", typeof(string));

        protected TaxRateDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal EstimatedCityRate { get { return GetColumnValue<decimal>(EstimatedCityRateEntityColumn); } set { SetColumnValue(EstimatedCityRateEntityColumn, value); } }
        public decimal EstimatedCombinedRate { get { return GetColumnValue<decimal>(EstimatedCombinedRateEntityColumn); } set { SetColumnValue(EstimatedCombinedRateEntityColumn, value); } }
        public decimal EstimatedCountyRate { get { return GetColumnValue<decimal>(EstimatedCountyRateEntityColumn); } set { SetColumnValue(EstimatedCountyRateEntityColumn, value); } }
        public decimal FoodTax { get { return GetColumnValue<decimal>(FoodTaxEntityColumn); } set { SetColumnValue(FoodTaxEntityColumn, value); } }
        public string State { get { return GetColumnValue<string>(StateEntityColumn); } set { SetColumnValue(StateEntityColumn, value); } }
        public decimal StateRate { get { return GetColumnValue<decimal>(StateRateEntityColumn); } set { SetColumnValue(StateRateEntityColumn, value); } }
        public decimal SupplementalTax { get { return GetColumnValue<decimal>(SupplementalTaxEntityColumn); } set { SetColumnValue(SupplementalTaxEntityColumn, value); } }
        public decimal TobaccoTax { get { return GetColumnValue<decimal>(TobaccoTaxEntityColumn); } set { SetColumnValue(TobaccoTaxEntityColumn, value); } }
        public string ZipCode { get { return GetColumnValue<string>(ZipCodeEntityColumn); } set { SetColumnValue(ZipCodeEntityColumn, value); } }
    }

    public class TaxRate : TaxRateDataRow
    {
        protected TaxRate(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
