/*
 * Defines the stored address row that belongs to a transaction, and the factory that makes new
 * ones. TransactionAddressDataRow maps each column to a typed property that reads and writes
 * through the entity's column store. TransactionAddress adds two Create methods. A new address
 * gets only its company code and transaction id from Create, so every street, name and bill/ship
 * flag is left for the caller to fill in. The logging overload runs the plain Create first and
 * then logs the result.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Column-backed base for TransactionAddress. Each static EntityColumn field pairs a column
    /// name with the CLR type it is registered under, and each property passes that field to
    /// GetColumnValue or SetColumnValue. Renaming a column therefore means changing the string in
    /// its field, not the property.
    /// </summary>
    public abstract class TransactionAddressDataRow : Entity
    {
        /// <summary>
        /// Every column is registered against typeof(TransactionAddress), the concrete subclass,
        /// not this abstract base. Id is the only column given the extra true argument, and neither
        /// Create overload assigns it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionAddress), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionAddress), "CompanyCode", typeof(long));
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(TransactionAddress), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(TransactionAddress), "Address2", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(TransactionAddress), "City", typeof(string));
        public static readonly EntityColumn CountryEntityColumn = new EntityColumn(typeof(TransactionAddress), "Country", typeof(string));
        public static readonly EntityColumn CustomerCompanyNameEntityColumn = new EntityColumn(typeof(TransactionAddress), "CustomerCompanyName", typeof(string));
        /// <summary>
        /// IsBillAddress and IsShipAddress are separate flags. One row can be marked as both,
        /// either or neither, and nothing here keeps them exclusive.
        /// </summary>
        public static readonly EntityColumn IsBillAddressEntityColumn = new EntityColumn(typeof(TransactionAddress), "IsBillAddress", typeof(bool));
        public static readonly EntityColumn IsShipAddressEntityColumn = new EntityColumn(typeof(TransactionAddress), "IsShipAddress", typeof(bool));
        public static readonly EntityColumn LocationNameEntityColumn = new EntityColumn(typeof(TransactionAddress), "LocationName", typeof(string));
        public static readonly EntityColumn RecipientNameEntityColumn = new EntityColumn(typeof(TransactionAddress), "RecipientName", typeof(string));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(TransactionAddress), "State", typeof(string));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(TransactionAddress), "TransactionId", typeof(long));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(TransactionAddress), "Zip", typeof(string));

        /// <summary>
        /// The constructor is protected and takes a DataRowBuilder, as System.Data requires of
        /// DataRow-derived types, so instances come from the PersistenceManager rather than from
        /// new.
        /// </summary>
        protected TransactionAddressDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Address1 { get { return GetColumnValue<string>(Address1EntityColumn); } set { SetColumnValue(Address1EntityColumn, value); } }
        public string Address2 { get { return GetColumnValue<string>(Address2EntityColumn); } set { SetColumnValue(Address2EntityColumn, value); } }
        public string City { get { return GetColumnValue<string>(CityEntityColumn); } set { SetColumnValue(CityEntityColumn, value); } }
        public string Country { get { return GetColumnValue<string>(CountryEntityColumn); } set { SetColumnValue(CountryEntityColumn, value); } }
        public string CustomerCompanyName { get { return GetColumnValue<string>(CustomerCompanyNameEntityColumn); } set { SetColumnValue(CustomerCompanyNameEntityColumn, value); } }
        public bool IsBillAddress { get { return GetColumnValue<bool>(IsBillAddressEntityColumn); } set { SetColumnValue(IsBillAddressEntityColumn, value); } }
        public bool IsShipAddress { get { return GetColumnValue<bool>(IsShipAddressEntityColumn); } set { SetColumnValue(IsShipAddressEntityColumn, value); } }
        public string LocationName { get { return GetColumnValue<string>(LocationNameEntityColumn); } set { SetColumnValue(LocationNameEntityColumn, value); } }
        public string RecipientName { get { return GetColumnValue<string>(RecipientNameEntityColumn); } set { SetColumnValue(RecipientNameEntityColumn, value); } }
        public string State { get { return GetColumnValue<string>(StateEntityColumn); } set { SetColumnValue(StateEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public string Zip { get { return GetColumnValue<string>(ZipEntityColumn); } set { SetColumnValue(ZipEntityColumn, value); } }
    }

    public class TransactionAddress : TransactionAddressDataRow
    {
        protected TransactionAddress(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Creates the entity through the manager, stamps the two keys, and only then calls
        /// AddEntity, so the row enters the manager with CompanyCode and TransactionId already set.
        /// No check is made that the transaction id refers to an existing transaction. Two calls
        /// with the same ids yield two separate address rows.
        /// </summary>
        public static TransactionAddress Create(PersistenceManager pm, long companyCode, long transactionId)
        {
            TransactionAddress entity = pm.CreateEntity<TransactionAddress>();
            entity.CompanyCode = companyCode;
            entity.TransactionId = transactionId;
            pm.AddEntity(entity);
            return entity;
        }

        /// <summary>
        /// Reuses the plain Create so both paths set identical fields. It then hands the already
        /// added entity to ModelLog.Created with the given logger and level.
        /// </summary>
        public static TransactionAddress Create(PersistenceManager pm, long companyCode, long transactionId, ILoggingService logger, string loggingLevel)
        {
            TransactionAddress entity = Create(pm, companyCode, transactionId);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
