/*
 * Stores a customer's serviced item as an entity row: a long Id, a long CustomerCode, a text
 * IdNumber and four free-text description fields. The abstract base declares one static descriptor
 * per column and routes each property's get and set through it. The concrete class adds only the
 * protected constructor that passes the row builder on. Unlike several neighbouring entities, it
 * carries CustomerCode rather than CompanyCode and defines no Create method.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class ServicedItemDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ServicedItem), "Id", typeof(long), true);
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(ServicedItem), "CustomerCode", typeof(long));
        /// <summary>
        /// IdNumber is a string column distinct from the numeric Id, so it can hold letters and
        /// leading zeros that a long could not.
        /// </summary>
        public static readonly EntityColumn IdNumberEntityColumn = new EntityColumn(typeof(ServicedItem), "IdNumber", typeof(string));
        /// <summary>
        /// The four descriptions are independent columns, with no ordering or length rule in this
        /// code.
        /// </summary>
        public static readonly EntityColumn Description1EntityColumn = new EntityColumn(typeof(ServicedItem), "Description1", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(ServicedItem), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(ServicedItem), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(ServicedItem), "Description4", typeof(string));

        protected ServicedItemDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public string IdNumber { get { return GetColumnValue<string>(IdNumberEntityColumn); } set { SetColumnValue(IdNumberEntityColumn, value); } }
        public string Description1 { get { return GetColumnValue<string>(Description1EntityColumn); } set { SetColumnValue(Description1EntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
    }

    public class ServicedItem : ServicedItemDataRow
    {
        protected ServicedItem(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
