/*
 * Describes one configuration row made entirely of strings, apart from its long Id. It uses an
 * abstract data-row base and an empty concrete subclass. Each static EntityColumn field names one
 * stored column and is shared by every instance. Every property getter and setter passes its field
 * to GetColumnValue or SetColumnValue, and neither class declares instance fields, so all values
 * go through the Entity base. The strings form twelve cells named by letter A to C, row 1 or 2,
 * and Label or Value, plus five numbered lines that each pair a Binding string with a Label.
 * Nothing here creates a row; both constructors are protected and take a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class CustomerInfoConfigurationDataRow : Entity
    {
        /// <summary>
        /// Id is the only column built with the trailing true argument; every other descriptor uses
        /// the three-argument form. The fields are static readonly, so each column gets one
        /// descriptor per type, built once.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Id", typeof(long), true);
        /// <summary>
        /// The string argument is the stored column name. It must match the property that uses the
        /// descriptor; for example, ColBRow2Value pairs ColBRow2ValueEntityColumn with the name
        /// "ColBRow2Value". Because every cell is a string, a mismatched name still compiles.
        /// </summary>
        public static readonly EntityColumn ColARow1LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColARow1Label", typeof(string));
        public static readonly EntityColumn ColARow1ValueEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColARow1Value", typeof(string));
        public static readonly EntityColumn ColARow2LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColARow2Label", typeof(string));
        public static readonly EntityColumn ColARow2ValueEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColARow2Value", typeof(string));
        public static readonly EntityColumn ColBRow1LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColBRow1Label", typeof(string));
        public static readonly EntityColumn ColBRow1ValueEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColBRow1Value", typeof(string));
        public static readonly EntityColumn ColBRow2LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColBRow2Label", typeof(string));
        public static readonly EntityColumn ColBRow2ValueEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColBRow2Value", typeof(string));
        public static readonly EntityColumn ColCRow1LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColCRow1Label", typeof(string));
        public static readonly EntityColumn ColCRow1ValueEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColCRow1Value", typeof(string));
        public static readonly EntityColumn ColCRow2LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColCRow2Label", typeof(string));
        public static readonly EntityColumn ColCRow2ValueEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "ColCRow2Value", typeof(string));
        /// <summary>
        /// Five Line pairs follow, numbered 1 to 5 with no gaps. Each has a Binding and a Label
        /// string column, and each line needs both a descriptor field and a property.
        /// </summary>
        public static readonly EntityColumn Line1BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line1Binding", typeof(string));
        public static readonly EntityColumn Line1LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line1Label", typeof(string));
        public static readonly EntityColumn Line2BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line2Binding", typeof(string));
        public static readonly EntityColumn Line2LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line2Label", typeof(string));
        public static readonly EntityColumn Line3BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line3Binding", typeof(string));
        public static readonly EntityColumn Line3LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line3Label", typeof(string));
        public static readonly EntityColumn Line4BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line4Binding", typeof(string));
        public static readonly EntityColumn Line4LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line4Label", typeof(string));
        public static readonly EntityColumn Line5BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line5Binding", typeof(string));
        public static readonly EntityColumn Line5LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line5Label", typeof(string));

        /// <summary>
        /// Passes the DataRowBuilder straight to Entity with no other work. Being protected, it can
        /// be reached only from within the hierarchy.
        /// </summary>
        protected CustomerInfoConfigurationDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property is a pass-through: the getter reads its column with
        /// GetColumnValue&lt;T&gt; and the setter writes with SetColumnValue. T has to agree with
        /// the type given to the descriptor, which is long for Id and string for every other column
        /// here.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// The cell properties follow the descriptor order: A before B before C, row 1 before row
        /// 2, Label before Value. A property wired to the wrong descriptor would silently read and
        /// write another cell, because all twelve share the string type.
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
        /// <summary>
        /// The Line properties come as Binding then Label for each number, and each is tied to its
        /// own numbered descriptor.
        /// </summary>
        public string Line1Binding { get { return GetColumnValue<string>(Line1BindingEntityColumn); } set { SetColumnValue(Line1BindingEntityColumn, value); } }
        public string Line1Label { get { return GetColumnValue<string>(Line1LabelEntityColumn); } set { SetColumnValue(Line1LabelEntityColumn, value); } }
        public string Line2Binding { get { return GetColumnValue<string>(Line2BindingEntityColumn); } set { SetColumnValue(Line2BindingEntityColumn, value); } }
        public string Line2Label { get { return GetColumnValue<string>(Line2LabelEntityColumn); } set { SetColumnValue(Line2LabelEntityColumn, value); } }
        public string Line3Binding { get { return GetColumnValue<string>(Line3BindingEntityColumn); } set { SetColumnValue(Line3BindingEntityColumn, value); } }
        public string Line3Label { get { return GetColumnValue<string>(Line3LabelEntityColumn); } set { SetColumnValue(Line3LabelEntityColumn, value); } }
        public string Line4Binding { get { return GetColumnValue<string>(Line4BindingEntityColumn); } set { SetColumnValue(Line4BindingEntityColumn, value); } }
        public string Line4Label { get { return GetColumnValue<string>(Line4LabelEntityColumn); } set { SetColumnValue(Line4LabelEntityColumn, value); } }
        public string Line5Binding { get { return GetColumnValue<string>(Line5BindingEntityColumn); } set { SetColumnValue(Line5BindingEntityColumn, value); } }
        public string Line5Label { get { return GetColumnValue<string>(Line5LabelEntityColumn); } set { SetColumnValue(Line5LabelEntityColumn, value); } }
    }

    /// <summary>
    /// Every descriptor above is built with typeof(CustomerInfoConfiguration), so the columns are
    /// tied to this concrete type and not to the abstract base.
    /// </summary>
    public class CustomerInfoConfiguration : CustomerInfoConfigurationDataRow
    {
        /// <summary>
        /// Protected, so only the persistence layer's DataRowBuilder path or a subclass reaches it.
        /// </summary>
        protected CustomerInfoConfiguration(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
