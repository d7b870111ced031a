/*
 * Maps a customer's address row onto typed properties through static EntityColumn descriptors. A
 * Create factory copies an unmapped Address value into a new row and adds it to the manager. The
 * CustomerCode column is the child side of Customer.CustomerAddresses, so the customerCode passed
 * to Create decides which customer lists the address.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract class CustomerAddressDataRow : Entity
    {
        /// <summary>
        /// Id is the only address column built with the extra true argument. Create does not assign
        /// it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerAddress), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CustomerAddress), "CompanyCode", typeof(long));
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(CustomerAddress), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(CustomerAddress), "Address2", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(CustomerAddress), "City", typeof(string));
        public static readonly EntityColumn CountryEntityColumn = new EntityColumn(typeof(CustomerAddress), "Country", typeof(string));
        /// <summary>
        /// CustomerCode is a plain long with no reference object behind it. The link to a Customer
        /// exists only through matching this value in Customer.CustomerAddresses.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(CustomerAddress), "CustomerCode", typeof(long));
        /// <summary>
        /// IsPrimary is a flag on each row. Nothing here stops a customer from having several
        /// primary addresses or none, and Create does not assign it.
        /// </summary>
        public static readonly EntityColumn IsPrimaryEntityColumn = new EntityColumn(typeof(CustomerAddress), "IsPrimary", typeof(bool));
        public static readonly EntityColumn NicknameEntityColumn = new EntityColumn(typeof(CustomerAddress), "Nickname", typeof(string));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(CustomerAddress), "State", typeof(string));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(CustomerAddress), "Zip", typeof(string));

        protected CustomerAddressDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Address1 { get { return GetColumnValue<string>(Address1EntityColumn); } set { SetColumnValue(Address1EntityColumn, value); } }
        public string Address2 { get { return GetColumnValue<string>(Address2EntityColumn); } set { SetColumnValue(Address2EntityColumn, value); } }
        public string City { get { return GetColumnValue<string>(CityEntityColumn); } set { SetColumnValue(CityEntityColumn, value); } }
        public string Country { get { return GetColumnValue<string>(CountryEntityColumn); } set { SetColumnValue(CountryEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public bool IsPrimary { get { return GetColumnValue<bool>(IsPrimaryEntityColumn); } set { SetColumnValue(IsPrimaryEntityColumn, value); } }
        public string Nickname { get { return GetColumnValue<string>(NicknameEntityColumn); } set { SetColumnValue(NicknameEntityColumn, value); } }
        public string State { get { return GetColumnValue<string>(StateEntityColumn); } set { SetColumnValue(StateEntityColumn, value); } }
        public string Zip { get { return GetColumnValue<string>(ZipEntityColumn); } set { SetColumnValue(ZipEntityColumn, value); } }
    }

    public class CustomerAddress : CustomerAddressDataRow
    {
        protected CustomerAddress(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Creates an address for customerCode under companyCode from address and adds it to pm.
        /// Only Address1, Address2, City, State and Zip are copied; Country, Nickname and IsPrimary
        /// are not assigned, so a caller sets them on the returned entity if they matter.
        /// companyCode is not checked against the customer's own CompanyCode.
        /// </summary>
        public static CustomerAddress Create(PersistenceManager pm, long companyCode, long customerCode, Address address)
        {
            CustomerAddress entity = pm.CreateEntity<CustomerAddress>();
            entity.CompanyCode = companyCode;
            entity.CustomerCode = customerCode;
            // The null-conditional reads make a null address legal. In that case all five fields
            // are set to null and the row is still added, instead of a NullReferenceException
            // being thrown.
            entity.Address1 = address?.Address1;
            entity.Address2 = address?.Address2;
            entity.City = address?.City;
            entity.State = address?.State;
            entity.Zip = address?.Zip;
            pm.AddEntity(entity);
            return entity;
        }
    }
}
