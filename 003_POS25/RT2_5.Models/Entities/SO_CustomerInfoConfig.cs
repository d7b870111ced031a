/*
 * Holds a grid of label and value text pairs, three columns A to C by two rows each, plus a long
 * Id, as one entity row. Every property reads and writes through the static descriptor of the same
 * name, using GetColumnValue or SetColumnValue. The column name string inside each descriptor, not
 * the property name, decides which stored field is touched. The concrete class only exposes a
 * protected constructor that hands the row builder to the base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// The descriptors are built with typeof(SO_CustomerInfoConfig), the derived type, so they
    /// describe the concrete entity even though this abstract base declares them.
    /// </summary>
    public abstract class SO_CustomerInfoConfigDataRow : Entity
    {
        /// <summary>
        /// Id is the only descriptor given a fourth true argument, while the twelve text columns
        /// all use the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "Id", typeof(long), true);
        /// <summary>
        /// Every label/value pair follows one naming pattern: Col, then a letter, then Row and a
        /// number, then Label or Value. Adding a cell means adding a matching descriptor here and a
        /// property below that points at it.
        /// </summary>
        public static readonly EntityColumn ColARow1LabelEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColARow1Label", typeof(string));
        public static readonly EntityColumn ColARow1ValueEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColARow1Value", typeof(string));
        public static readonly EntityColumn ColARow2LabelEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColARow2Label", typeof(string));
        public static readonly EntityColumn ColARow2ValueEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColARow2Value", typeof(string));
        public static readonly EntityColumn ColBRow1LabelEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColBRow1Label", typeof(string));
        public static readonly EntityColumn ColBRow1ValueEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColBRow1Value", typeof(string));
        public static readonly EntityColumn ColBRow2LabelEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColBRow2Label", typeof(string));
        public static readonly EntityColumn ColBRow2ValueEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColBRow2Value", typeof(string));
        public static readonly EntityColumn ColCRow1LabelEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColCRow1Label", typeof(string));
        public static readonly EntityColumn ColCRow1ValueEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColCRow1Value", typeof(string));
        public static readonly EntityColumn ColCRow2LabelEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColCRow2Label", typeof(string));
        public static readonly EntityColumn ColCRow2ValueEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "ColCRow2Value", typeof(string));

        /// <summary>
        /// This constructor is protected, so rows are built only through derived types and whatever
        /// supplies the DataRowBuilder. No column is set here.
        /// </summary>
        protected SO_CustomerInfoConfigDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// Getters and setters hold no local state. Each call reads or writes the row through its
        /// descriptor, so two properties sharing one descriptor would share one stored value.
        /// </summary>
        public string ColARow1Label { get { return GetColumnValue<string>(ColARow1LabelEntityColumn); } set { SetColumnValue(ColARow1LabelEntityColumn, value); } }
        public string ColARow1Value { get { return GetColumnValue<string>(ColARow1ValueEntityColumn); } set { SetColumnValue(ColARow1ValueEntityColumn, value); } }
        public string ColARow2Label { get { return GetColumnValue<string>(ColARow2LabelEntityColumn); } set { SetColumnValue(ColARow2LabelEntityColumn, value); } }
        public string ColARow2Value { get { return GetColumnValue<string>(ColARow2ValueEntityColumn); } set { SetColumnValue(ColARow2ValueEntityColumn, value); } }
        public string ColBRow1Label { get { return GetColumnValue<string>(ColBRow1LabelEntityColumn); } set { SetColumnValue(ColBRow1LabelEntityColumn, value); } }
        public string ColBRow1Value { get { return GetColumnValue<string>(ColBRow1ValueEntityColumn); } set { SetColumnValue(ColBRow1ValueEntityColumn, value); } }
        public string ColBRow2Label { get { return GetColumnValue<string>(ColBRow2LabelEntityColumn); } set { SetColumnValue(ColBRow2LabelEntityColumn, value); } }
        public string ColBRow2Value { get { return GetColumnValue<string>(ColBRow2ValueEntityColumn); } set { SetColumnValue(ColBRow2ValueEntityColumn, value); } }
        public string ColCRow1Label { get { return GetColumnValue<string>(ColCRow1LabelEntityColumn); } set { SetColumnValue(ColCRow1LabelEntityColumn, value); } }
        public string ColCRow1Value { get { return GetColumnValue<string>(ColCRow1ValueEntityColumn); } set { SetColumnValue(ColCRow1ValueEntityColumn, value); } }
        public string ColCRow2Label { get { return GetColumnValue<string>(ColCRow2LabelEntityColumn); } set { SetColumnValue(ColCRow2LabelEntityColumn, value); } }
        public string ColCRow2Value { get { return GetColumnValue<string>(ColCRow2ValueEntityColumn); } set { SetColumnValue(ColCRow2ValueEntityColumn, value); } }
    }

    public class SO_CustomerInfoConfig : SO_CustomerInfoConfigDataRow
    {
        /// <summary>
        /// This class adds no members of its own, so all its behaviour comes from the base.
        /// </summary>
        protected SO_CustomerInfoConfig(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
