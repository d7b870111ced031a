/*
 * Exposes a serviced-item row, joining item fields with customer name fields, as typed properties
 * on an IdeaBlade Entity. Eleven EntityColumn descriptors are declared against the concrete
 * viewServicedItem type. Each property reads with GetColumnValue and writes with SetColumnValue
 * through its own descriptor, with no cached fields. The concrete subclass is empty, and both
 * constructors are protected and take only a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewServicedItemDataRow : Entity
    {
        /// <summary>
        /// Id carries the fourth argument true, unlike IdNumber, which is a separate string column.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewServicedItem), "Id", typeof(long), true);
        /// <summary>
        /// CustomerCode is a long while CustomerId is a string, so the row holds two distinct
        /// customer identifiers of different types.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewServicedItem), "CustomerCode", typeof(long));
        public static readonly EntityColumn IdNumberEntityColumn = new EntityColumn(typeof(viewServicedItem), "IdNumber", typeof(string));
        /// <summary>
        /// This view numbers its descriptions Description1 to Description4, while viewQtyAdjust
        /// starts with an unnumbered Description.
        /// </summary>
        public static readonly EntityColumn Description1EntityColumn = new EntityColumn(typeof(viewServicedItem), "Description1", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewServicedItem), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewServicedItem), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewServicedItem), "Description4", typeof(string));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewServicedItem), "CustomerId", typeof(string));
        /// <summary>
        /// FirstName, LastName and CustomerCompany are independent strings. Nothing here joins them
        /// into one display name, so a caller combines them; for example, "Ann" and "Lee" become
        /// "Ann Lee" if joined with a space.
        /// </summary>
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(viewServicedItem), "FirstName", typeof(string));
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(viewServicedItem), "LastName", typeof(string));
        public static readonly EntityColumn CustomerCompanyEntityColumn = new EntityColumn(typeof(viewServicedItem), "CustomerCompany", typeof(string));

        /// <summary>
        /// Forwards the builder to the Entity base and does nothing else.
        /// </summary>
        protected viewServicedItemDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every accessor below follows the same pattern. The generic type in GetColumnValue must
        /// match the type given to the descriptor.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public string IdNumber { get { return GetColumnValue<string>(IdNumberEntityColumn); } set { SetColumnValue(IdNumberEntityColumn, value); } }
        public string Description1 { get { return GetColumnValue<string>(Description1EntityColumn); } set { SetColumnValue(Description1EntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        /// <summary>
        /// Returned as a string, so it is not interchangeable with the long CustomerCode.
        /// </summary>
        public string CustomerId { get { return GetColumnValue<string>(CustomerIdEntityColumn); } set { SetColumnValue(CustomerIdEntityColumn, value); } }
        public string FirstName { get { return GetColumnValue<string>(FirstNameEntityColumn); } set { SetColumnValue(FirstNameEntityColumn, value); } }
        public string LastName { get { return GetColumnValue<string>(LastNameEntityColumn); } set { SetColumnValue(LastNameEntityColumn, value); } }
        public string CustomerCompany { get { return GetColumnValue<string>(CustomerCompanyEntityColumn); } set { SetColumnValue(CustomerCompanyEntityColumn, value); } }
    }

    public class viewServicedItem : viewServicedItemDataRow
    {
        protected viewServicedItem(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
