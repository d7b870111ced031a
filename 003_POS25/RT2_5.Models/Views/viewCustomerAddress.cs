/*
 * Gives typed access to one row of the viewCustomerAddress entity through IdeaBlade persistence.
 * The abstract base holds one static EntityColumn descriptor per column. It also has one property
 * per column, which reads with GetColumnValue and writes with SetColumnValue through that
 * descriptor. The concrete subclass adds only a constructor. Rows are built from a DataRowBuilder,
 * so instances come through the persistence layer's row construction rather than a plain new call.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Every descriptor below names the concrete viewCustomerAddress type rather than this abstract
    /// base, so each column is tied to the only type an instance can actually be.
    /// </summary>
    public abstract class viewCustomerAddressDataRow : Entity
    {
        /// <summary>
        /// Descriptors are static readonly, built once per type and shared by every row, so each
        /// column name and CLR type given here must match the column it maps. CompanyCode and
        /// CustomerCode are long, Inactive is bool, and the rest are string.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "CompanyCode", typeof(long));
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Address2", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "City", typeof(string));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "CustomerCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Inactive", typeof(bool));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "State", typeof(string));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Zip", typeof(string));

        protected viewCustomerAddressDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Address1 { get { return GetColumnValue<string>(Address1EntityColumn); } set { SetColumnValue(Address1EntityColumn, value); } }
        public string Address2 { get { return GetColumnValue<string>(Address2EntityColumn); } set { SetColumnValue(Address2EntityColumn, value); } }
        public string City { get { return GetColumnValue<string>(CityEntityColumn); } set { SetColumnValue(CityEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public string State { get { return GetColumnValue<string>(StateEntityColumn); } set { SetColumnValue(StateEntityColumn, value); } }
        public string Zip { get { return GetColumnValue<string>(ZipEntityColumn); } set { SetColumnValue(ZipEntityColumn, value); } }
    }

    public class viewCustomerAddress : viewCustomerAddressDataRow
    {
        protected viewCustomerAddress(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
