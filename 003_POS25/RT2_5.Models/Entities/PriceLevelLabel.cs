/*
 * Stores one company's display labels for five price levels, with one string column per level
 * rather than one row per level. The abstract class declares the column descriptors and
 * pass-through accessors. The concrete class adds a factory that creates the entity through the
 * persistence manager, fills the company code and all five labels, adds it and then logs the
 * creation.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class PriceLevelLabelDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PriceLevelLabel), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PriceLevelLabel), "CompanyCode", typeof(long));
        /// <summary>
        /// There are five fixed label columns. A sixth level would need a new descriptor, a new
        /// property and a new Create parameter, because nothing here indexes the labels by number.
        /// </summary>
        public static readonly EntityColumn PL1LabelEntityColumn = new EntityColumn(typeof(PriceLevelLabel), "PL1Label", typeof(string));
        public static readonly EntityColumn PL2LabelEntityColumn = new EntityColumn(typeof(PriceLevelLabel), "PL2Label", typeof(string));
        public static readonly EntityColumn PL3LabelEntityColumn = new EntityColumn(typeof(PriceLevelLabel), "PL3Label", typeof(string));
        public static readonly EntityColumn PL4LabelEntityColumn = new EntityColumn(typeof(PriceLevelLabel), "PL4Label", typeof(string));
        public static readonly EntityColumn PL5LabelEntityColumn = new EntityColumn(typeof(PriceLevelLabel), "PL5Label", typeof(string));

        protected PriceLevelLabelDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string PL1Label { get { return GetColumnValue<string>(PL1LabelEntityColumn); } set { SetColumnValue(PL1LabelEntityColumn, value); } }
        public string PL2Label { get { return GetColumnValue<string>(PL2LabelEntityColumn); } set { SetColumnValue(PL2LabelEntityColumn, value); } }
        public string PL3Label { get { return GetColumnValue<string>(PL3LabelEntityColumn); } set { SetColumnValue(PL3LabelEntityColumn, value); } }
        public string PL4Label { get { return GetColumnValue<string>(PL4LabelEntityColumn); } set { SetColumnValue(PL4LabelEntityColumn, value); } }
        public string PL5Label { get { return GetColumnValue<string>(PL5LabelEntityColumn); } set { SetColumnValue(PL5LabelEntityColumn, value); } }
    }

    public class PriceLevelLabel : PriceLevelLabelDataRow
    {
        protected PriceLevelLabel(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Labels are passed straight to the setters with no check for null, blank or duplicate
        /// text. Nothing here stops a second label row from being created for the same companyCode.
        /// </summary>
        public static PriceLevelLabel Create(PersistenceManager pm, long companyCode, string pl1Label, string pl2Label, string pl3Label, string pl4Label, string pl5Label, ILoggingService logger, string loggingLevel)
        {
            PriceLevelLabel entity = pm.CreateEntity<PriceLevelLabel>();
            entity.CompanyCode = companyCode;
            entity.PL1Label = pl1Label;
            entity.PL2Label = pl2Label;
            entity.PL3Label = pl3Label;
            entity.PL4Label = pl4Label;
            entity.PL5Label = pl5Label;
            // AddEntity comes after every field is set, and ModelLog.Created runs only after
            // AddEntity returns, so a failed add leaves no creation log entry.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
