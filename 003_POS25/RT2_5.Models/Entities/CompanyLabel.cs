/*
 * Maps one row of per-company label and visibility settings onto typed properties through the
 * IdeaBlade persistence layer. Static EntityColumn descriptors name each stored column and its CLR
 * type. Every property get or set passes through the base Entity's GetColumnValue and
 * SetColumnValue with the matching descriptor, so the object keeps no state of its own beyond the
 * row. The settings come in numbered sets: boolean show flags for customer and product searches,
 * and string captions for customer, product, description, header and serviced-item fields.
 * CompanyLabel adds nothing to the base and is the concrete type the descriptors are bound to.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract row layer that holds all column descriptors and accessors; because it is abstract,
    /// rows only ever exist as CompanyLabel. Adding a stored field means adding a descriptor here
    /// and a property that uses that same descriptor, or the property will read a different column.
    /// </summary>
    public abstract class CompanyLabelDataRow : Entity
    {
        /// <summary>
        /// CompanyCode is the only column built with the extra true argument, which sets it apart
        /// from every other field, and it is the one value that ties this row to a company. Each
        /// descriptor names typeof(CompanyLabel), the concrete subclass, rather than this abstract
        /// class, so all of them are registered against the type that is actually created.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanyLabel), "CompanyCode", typeof(long), true);
        /// <summary>
        /// CustSearchShowAddress and the CustSearchShowUDF1 to 8 flags below are plain bool
        /// columns. Nothing in this class ties flag N to CustUdfNLabel, so any such pairing exists
        /// only in the matching numbers of the names.
        /// </summary>
        public static readonly EntityColumn CustSearchShowAddressEntityColumn = new EntityColumn(typeof(CompanyLabel), "CustSearchShowAddress", typeof(bool));
        public static readonly EntityColumn CustSearchShowUDF1EntityColumn = new EntityColumn(typeof(CompanyLabel), "CustSearchShowUDF1", typeof(bool));
        public static readonly EntityColumn CustSearchShowUDF2EntityColumn = new EntityColumn(typeof(CompanyLabel), "CustSearchShowUDF2", typeof(bool));
        public static readonly EntityColumn CustSearchShowUDF3EntityColumn = new EntityColumn(typeof(CompanyLabel), "CustSearchShowUDF3", typeof(bool));
        public static readonly EntityColumn CustSearchShowUDF4EntityColumn = new EntityColumn(typeof(CompanyLabel), "CustSearchShowUDF4", typeof(bool));
        public static readonly EntityColumn CustSearchShowUDF5EntityColumn = new EntityColumn(typeof(CompanyLabel), "CustSearchShowUDF5", typeof(bool));
        public static readonly EntityColumn CustSearchShowUDF6EntityColumn = new EntityColumn(typeof(CompanyLabel), "CustSearchShowUDF6", typeof(bool));
        public static readonly EntityColumn CustSearchShowUDF7EntityColumn = new EntityColumn(typeof(CompanyLabel), "CustSearchShowUDF7", typeof(bool));
        public static readonly EntityColumn CustSearchShowUDF8EntityColumn = new EntityColumn(typeof(CompanyLabel), "CustSearchShowUDF8", typeof(bool));
        /// <summary>
        /// Eight customer field captions numbered 1 to 8, matching the eight CustSearchShowUDF
        /// flags by number only.
        /// </summary>
        public static readonly EntityColumn CustUdf1LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "CustUdf1Label", typeof(string));
        public static readonly EntityColumn CustUdf2LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "CustUdf2Label", typeof(string));
        public static readonly EntityColumn CustUdf3LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "CustUdf3Label", typeof(string));
        public static readonly EntityColumn CustUdf4LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "CustUdf4Label", typeof(string));
        public static readonly EntityColumn CustUdf5LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "CustUdf5Label", typeof(string));
        public static readonly EntityColumn CustUdf6LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "CustUdf6Label", typeof(string));
        public static readonly EntityColumn CustUdf7LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "CustUdf7Label", typeof(string));
        public static readonly EntityColumn CustUdf8LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "CustUdf8Label", typeof(string));
        /// <summary>
        /// Four description captions, 1 to 4. The product-search flags further down cover only
        /// descriptions 2 to 4, so Description1Label has no ProdSearchShowDesc counterpart in this
        /// row.
        /// </summary>
        public static readonly EntityColumn Description1LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "Description1Label", typeof(string));
        public static readonly EntityColumn Description2LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "Description2Label", typeof(string));
        public static readonly EntityColumn Description3LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "Description3Label", typeof(string));
        public static readonly EntityColumn Description4LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "Description4Label", typeof(string));
        /// <summary>
        /// Header fields come as two label/show pairs, interleaved in declaration order:
        /// HeaderUdf1Label, HeaderUdf1Show, then the same for 2. Unlike the search flags, each
        /// caption here sits next to its own boolean.
        /// </summary>
        public static readonly EntityColumn HeaderUdf1LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "HeaderUdf1Label", typeof(string));
        public static readonly EntityColumn HeaderUdf1ShowEntityColumn = new EntityColumn(typeof(CompanyLabel), "HeaderUdf1Show", typeof(bool));
        public static readonly EntityColumn HeaderUdf2LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "HeaderUdf2Label", typeof(string));
        public static readonly EntityColumn HeaderUdf2ShowEntityColumn = new EntityColumn(typeof(CompanyLabel), "HeaderUdf2Show", typeof(bool));
        /// <summary>
        /// ProdSearchShowDesc starts at 2; there is no flag for description 1 in this row.
        /// </summary>
        public static readonly EntityColumn ProdSearchShowDesc2EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowDesc2", typeof(bool));
        public static readonly EntityColumn ProdSearchShowDesc3EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowDesc3", typeof(bool));
        public static readonly EntityColumn ProdSearchShowDesc4EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowDesc4", typeof(bool));
        /// <summary>
        /// Eight product-search flags numbered 1 to 8, matching the UDF1Label to UDF8Label captions
        /// below by number only.
        /// </summary>
        public static readonly EntityColumn ProdSearchShowUDF1EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowUDF1", typeof(bool));
        public static readonly EntityColumn ProdSearchShowUDF2EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowUDF2", typeof(bool));
        public static readonly EntityColumn ProdSearchShowUDF3EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowUDF3", typeof(bool));
        public static readonly EntityColumn ProdSearchShowUDF4EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowUDF4", typeof(bool));
        public static readonly EntityColumn ProdSearchShowUDF5EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowUDF5", typeof(bool));
        public static readonly EntityColumn ProdSearchShowUDF6EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowUDF6", typeof(bool));
        public static readonly EntityColumn ProdSearchShowUDF7EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowUDF7", typeof(bool));
        public static readonly EntityColumn ProdSearchShowUDF8EntityColumn = new EntityColumn(typeof(CompanyLabel), "ProdSearchShowUDF8", typeof(bool));
        /// <summary>
        /// Four serviced-item description captions, 1 to 4, with no show flags of their own
        /// anywhere in this row.
        /// </summary>
        public static readonly EntityColumn ServicedItemDesc1LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "ServicedItemDesc1Label", typeof(string));
        public static readonly EntityColumn ServicedItemDesc2LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "ServicedItemDesc2Label", typeof(string));
        public static readonly EntityColumn ServicedItemDesc3LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "ServicedItemDesc3Label", typeof(string));
        public static readonly EntityColumn ServicedItemDesc4LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "ServicedItemDesc4Label", typeof(string));
        /// <summary>
        /// Eight UDF captions numbered 1 to 8, like the ProdSearchShowUDF flags; the code stores
        /// each one as an independent string column.
        /// </summary>
        public static readonly EntityColumn UDF1LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "UDF1Label", typeof(string));
        public static readonly EntityColumn UDF2LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "UDF2Label", typeof(string));
        public static readonly EntityColumn UDF3LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "UDF3Label", typeof(string));
        public static readonly EntityColumn UDF4LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "UDF4Label", typeof(string));
        public static readonly EntityColumn UDF5LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "UDF5Label", typeof(string));
        public static readonly EntityColumn UDF6LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "UDF6Label", typeof(string));
        public static readonly EntityColumn UDF7LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "UDF7Label", typeof(string));
        public static readonly EntityColumn UDF8LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "UDF8Label", typeof(string));

        /// <summary>
        /// The constructor is protected and takes a DataRowBuilder, so outside code cannot create a
        /// row with new. Rows are made by the persistence layer, which passes the builder through
        /// to Entity, as CompanySettings.Create does with CreateEntity.
        /// </summary>
        protected CompanyLabelDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every accessor follows one pattern: the getter asks the base Entity for the column's
        /// current value converted to the property type, and the setter hands the new value to
        /// SetColumnValue with the same descriptor. Because no field caches the value, a read right
        /// after a set returns whatever the row now holds for that column.
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// The bool flag accessors read with GetColumnValue&lt;bool&gt;, a non-nullable type, so
        /// each flag reaches callers as strictly true or false.
        /// </summary>
        public bool CustSearchShowAddress { get { return GetColumnValue<bool>(CustSearchShowAddressEntityColumn); } set { SetColumnValue(CustSearchShowAddressEntityColumn, value); } }
        public bool CustSearchShowUDF1 { get { return GetColumnValue<bool>(CustSearchShowUDF1EntityColumn); } set { SetColumnValue(CustSearchShowUDF1EntityColumn, value); } }
        public bool CustSearchShowUDF2 { get { return GetColumnValue<bool>(CustSearchShowUDF2EntityColumn); } set { SetColumnValue(CustSearchShowUDF2EntityColumn, value); } }
        public bool CustSearchShowUDF3 { get { return GetColumnValue<bool>(CustSearchShowUDF3EntityColumn); } set { SetColumnValue(CustSearchShowUDF3EntityColumn, value); } }
        public bool CustSearchShowUDF4 { get { return GetColumnValue<bool>(CustSearchShowUDF4EntityColumn); } set { SetColumnValue(CustSearchShowUDF4EntityColumn, value); } }
        public bool CustSearchShowUDF5 { get { return GetColumnValue<bool>(CustSearchShowUDF5EntityColumn); } set { SetColumnValue(CustSearchShowUDF5EntityColumn, value); } }
        public bool CustSearchShowUDF6 { get { return GetColumnValue<bool>(CustSearchShowUDF6EntityColumn); } set { SetColumnValue(CustSearchShowUDF6EntityColumn, value); } }
        public bool CustSearchShowUDF7 { get { return GetColumnValue<bool>(CustSearchShowUDF7EntityColumn); } set { SetColumnValue(CustSearchShowUDF7EntityColumn, value); } }
        public bool CustSearchShowUDF8 { get { return GetColumnValue<bool>(CustSearchShowUDF8EntityColumn); } set { SetColumnValue(CustSearchShowUDF8EntityColumn, value); } }
        /// <summary>
        /// String caption accessors pass the value to SetColumnValue unchanged; this class applies
        /// no trimming, length check or default.
        /// </summary>
        public string CustUdf1Label { get { return GetColumnValue<string>(CustUdf1LabelEntityColumn); } set { SetColumnValue(CustUdf1LabelEntityColumn, value); } }
        public string CustUdf2Label { get { return GetColumnValue<string>(CustUdf2LabelEntityColumn); } set { SetColumnValue(CustUdf2LabelEntityColumn, value); } }
        public string CustUdf3Label { get { return GetColumnValue<string>(CustUdf3LabelEntityColumn); } set { SetColumnValue(CustUdf3LabelEntityColumn, value); } }
        public string CustUdf4Label { get { return GetColumnValue<string>(CustUdf4LabelEntityColumn); } set { SetColumnValue(CustUdf4LabelEntityColumn, value); } }
        public string CustUdf5Label { get { return GetColumnValue<string>(CustUdf5LabelEntityColumn); } set { SetColumnValue(CustUdf5LabelEntityColumn, value); } }
        public string CustUdf6Label { get { return GetColumnValue<string>(CustUdf6LabelEntityColumn); } set { SetColumnValue(CustUdf6LabelEntityColumn, value); } }
        public string CustUdf7Label { get { return GetColumnValue<string>(CustUdf7LabelEntityColumn); } set { SetColumnValue(CustUdf7LabelEntityColumn, value); } }
        public string CustUdf8Label { get { return GetColumnValue<string>(CustUdf8LabelEntityColumn); } set { SetColumnValue(CustUdf8LabelEntityColumn, value); } }
        public string Description1Label { get { return GetColumnValue<string>(Description1LabelEntityColumn); } set { SetColumnValue(Description1LabelEntityColumn, value); } }
        public string Description2Label { get { return GetColumnValue<string>(Description2LabelEntityColumn); } set { SetColumnValue(Description2LabelEntityColumn, value); } }
        public string Description3Label { get { return GetColumnValue<string>(Description3LabelEntityColumn); } set { SetColumnValue(Description3LabelEntityColumn, value); } }
        public string Description4Label { get { return GetColumnValue<string>(Description4LabelEntityColumn); } set { SetColumnValue(Description4LabelEntityColumn, value); } }
        /// <summary>
        /// A header caption and its visibility flag are separate columns, so setting a label does
        /// not change whether it is shown, and setting the flag does not change the label.
        /// </summary>
        public string HeaderUdf1Label { get { return GetColumnValue<string>(HeaderUdf1LabelEntityColumn); } set { SetColumnValue(HeaderUdf1LabelEntityColumn, value); } }
        public bool HeaderUdf1Show { get { return GetColumnValue<bool>(HeaderUdf1ShowEntityColumn); } set { SetColumnValue(HeaderUdf1ShowEntityColumn, value); } }
        public string HeaderUdf2Label { get { return GetColumnValue<string>(HeaderUdf2LabelEntityColumn); } set { SetColumnValue(HeaderUdf2LabelEntityColumn, value); } }
        public bool HeaderUdf2Show { get { return GetColumnValue<bool>(HeaderUdf2ShowEntityColumn); } set { SetColumnValue(HeaderUdf2ShowEntityColumn, value); } }
        public bool ProdSearchShowDesc2 { get { return GetColumnValue<bool>(ProdSearchShowDesc2EntityColumn); } set { SetColumnValue(ProdSearchShowDesc2EntityColumn, value); } }
        public bool ProdSearchShowDesc3 { get { return GetColumnValue<bool>(ProdSearchShowDesc3EntityColumn); } set { SetColumnValue(ProdSearchShowDesc3EntityColumn, value); } }
        public bool ProdSearchShowDesc4 { get { return GetColumnValue<bool>(ProdSearchShowDesc4EntityColumn); } set { SetColumnValue(ProdSearchShowDesc4EntityColumn, value); } }
        public bool ProdSearchShowUDF1 { get { return GetColumnValue<bool>(ProdSearchShowUDF1EntityColumn); } set { SetColumnValue(ProdSearchShowUDF1EntityColumn, value); } }
        public bool ProdSearchShowUDF2 { get { return GetColumnValue<bool>(ProdSearchShowUDF2EntityColumn); } set { SetColumnValue(ProdSearchShowUDF2EntityColumn, value); } }
        public bool ProdSearchShowUDF3 { get { return GetColumnValue<bool>(ProdSearchShowUDF3EntityColumn); } set { SetColumnValue(ProdSearchShowUDF3EntityColumn, value); } }
        public bool ProdSearchShowUDF4 { get { return GetColumnValue<bool>(ProdSearchShowUDF4EntityColumn); } set { SetColumnValue(ProdSearchShowUDF4EntityColumn, value); } }
        public bool ProdSearchShowUDF5 { get { return GetColumnValue<bool>(ProdSearchShowUDF5EntityColumn); } set { SetColumnValue(ProdSearchShowUDF5EntityColumn, value); } }
        public bool ProdSearchShowUDF6 { get { return GetColumnValue<bool>(ProdSearchShowUDF6EntityColumn); } set { SetColumnValue(ProdSearchShowUDF6EntityColumn, value); } }
        public bool ProdSearchShowUDF7 { get { return GetColumnValue<bool>(ProdSearchShowUDF7EntityColumn); } set { SetColumnValue(ProdSearchShowUDF7EntityColumn, value); } }
        public bool ProdSearchShowUDF8 { get { return GetColumnValue<bool>(ProdSearchShowUDF8EntityColumn); } set { SetColumnValue(ProdSearchShowUDF8EntityColumn, value); } }
        /// <summary>
        /// Serviced-item captions use the same string accessor pattern, and no flag in this row
        /// controls whether they are displayed.
        /// </summary>
        public string ServicedItemDesc1Label { get { return GetColumnValue<string>(ServicedItemDesc1LabelEntityColumn); } set { SetColumnValue(ServicedItemDesc1LabelEntityColumn, value); } }
        public string ServicedItemDesc2Label { get { return GetColumnValue<string>(ServicedItemDesc2LabelEntityColumn); } set { SetColumnValue(ServicedItemDesc2LabelEntityColumn, value); } }
        public string ServicedItemDesc3Label { get { return GetColumnValue<string>(ServicedItemDesc3LabelEntityColumn); } set { SetColumnValue(ServicedItemDesc3LabelEntityColumn, value); } }
        public string ServicedItemDesc4Label { get { return GetColumnValue<string>(ServicedItemDesc4LabelEntityColumn); } set { SetColumnValue(ServicedItemDesc4LabelEntityColumn, value); } }
        public string UDF1Label { get { return GetColumnValue<string>(UDF1LabelEntityColumn); } set { SetColumnValue(UDF1LabelEntityColumn, value); } }
        public string UDF2Label { get { return GetColumnValue<string>(UDF2LabelEntityColumn); } set { SetColumnValue(UDF2LabelEntityColumn, value); } }
        public string UDF3Label { get { return GetColumnValue<string>(UDF3LabelEntityColumn); } set { SetColumnValue(UDF3LabelEntityColumn, value); } }
        public string UDF4Label { get { return GetColumnValue<string>(UDF4LabelEntityColumn); } set { SetColumnValue(UDF4LabelEntityColumn, value); } }
        public string UDF5Label { get { return GetColumnValue<string>(UDF5LabelEntityColumn); } set { SetColumnValue(UDF5LabelEntityColumn, value); } }
        public string UDF6Label { get { return GetColumnValue<string>(UDF6LabelEntityColumn); } set { SetColumnValue(UDF6LabelEntityColumn, value); } }
        public string UDF7Label { get { return GetColumnValue<string>(UDF7LabelEntityColumn); } set { SetColumnValue(UDF7LabelEntityColumn, value); } }
        /// <summary>
        /// When adding a column, keep the type in its EntityColumn and the generic argument in its
        /// accessor in step, for example typeof(string) with GetColumnValue&lt;string&gt;.
        /// </summary>
        public string UDF8Label { get { return GetColumnValue<string>(UDF8LabelEntityColumn); } set { SetColumnValue(UDF8LabelEntityColumn, value); } }
    }

    /// <summary>
    /// This is the concrete entity type that every descriptor names. It adds no members, so all
    /// behavior of a CompanyLabel comes from CompanyLabelDataRow and Entity.
    /// </summary>
    public class CompanyLabel : CompanyLabelDataRow
    {
        /// <summary>
        /// Protected like the base constructor, so creation stays with the persistence layer that
        /// supplies the DataRowBuilder.
        /// </summary>
        protected CompanyLabel(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
