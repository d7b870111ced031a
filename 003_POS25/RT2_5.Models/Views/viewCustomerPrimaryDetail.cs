/*
 * Maps viewCustomerPrimaryDetail, a wide customer row. It carries first, last and full names,
 * company name, phone, mobile and email, and one address with its bill and ship flags. It also
 * holds an inactive flag and a modify date. Static EntityColumn descriptors define each column's
 * name and CLR type, and each property reads or writes through its descriptor with GetColumnValue
 * and SetColumnValue on Entity. The concrete class only passes its DataRowBuilder up the chain.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract holder of the column map. Every descriptor refers to the concrete
    /// viewCustomerPrimaryDetail, so each column is tied to the type instances actually have.
    /// </summary>
    public abstract class viewCustomerPrimaryDetailDataRow : Entity
    {
        /// <summary>
        /// The descriptors are listed alphabetically by column name, and the properties below
        /// follow the same order. Keeping that order makes a missing or mismatched descriptor and
        /// property pair easy to spot when a column is added.
        /// </summary>
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "Address2", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "City", typeof(string));
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "CompanyName", typeof(string));
        /// <summary>
        /// CustomerCode is the only descriptor here built with the extra true argument to
        /// EntityColumn, which sets it apart from the other sixteen columns.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "CustomerCode", typeof(long), true);
        public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "Email", typeof(string));
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "FirstName", typeof(string));
        /// <summary>
        /// FullName is a column of its own next to FirstName and LastName. Each setter writes only
        /// its own column, so changing one name part never updates the others.
        /// </summary>
        public static readonly EntityColumn FullNameEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "FullName", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "Inactive", typeof(bool));
        /// <summary>
        /// IsBillAddress and IsShipAddress are independent bools, so one row can have both true,
        /// both false, or one of each.
        /// </summary>
        public static readonly EntityColumn IsBillAddressEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "IsBillAddress", typeof(bool));
        public static readonly EntityColumn IsShipAddressEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "IsShipAddress", typeof(bool));
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "LastName", typeof(string));
        public static readonly EntityColumn MobileEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "Mobile", typeof(string));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "Phone", typeof(string));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "State", typeof(string));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "Zip", typeof(string));

        /// <summary>
        /// Protected, matching the ADO.NET pattern of constructing rows from a DataRowBuilder. It
        /// does nothing beyond handing the builder to Entity.
        /// </summary>
        protected viewCustomerPrimaryDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string Address1 { get { return GetColumnValue<string>(Address1EntityColumn); } set { SetColumnValue(Address1EntityColumn, value); } }
        public string Address2 { get { return GetColumnValue<string>(Address2EntityColumn); } set { SetColumnValue(Address2EntityColumn, value); } }
        public string City { get { return GetColumnValue<string>(CityEntityColumn); } set { SetColumnValue(CityEntityColumn, value); } }
        public string CompanyName { get { return GetColumnValue<string>(CompanyNameEntityColumn); } set { SetColumnValue(CompanyNameEntityColumn, value); } }
        /// <summary>
        /// The setter accepts any long, and no range or uniqueness check happens in this class
        /// before the value goes to SetColumnValue.
        /// </summary>
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public string Email { get { return GetColumnValue<string>(EmailEntityColumn); } set { SetColumnValue(EmailEntityColumn, value); } }
        public string FirstName { get { return GetColumnValue<string>(FirstNameEntityColumn); } set { SetColumnValue(FirstNameEntityColumn, value); } }
        public string FullName { get { return GetColumnValue<string>(FullNameEntityColumn); } set { SetColumnValue(FullNameEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public bool IsBillAddress { get { return GetColumnValue<bool>(IsBillAddressEntityColumn); } set { SetColumnValue(IsBillAddressEntityColumn, value); } }
        public bool IsShipAddress { get { return GetColumnValue<bool>(IsShipAddressEntityColumn); } set { SetColumnValue(IsShipAddressEntityColumn, value); } }
        public string LastName { get { return GetColumnValue<string>(LastNameEntityColumn); } set { SetColumnValue(LastNameEntityColumn, value); } }
        /// <summary>
        /// Phone and Mobile are plain strings with no format enforced here, so whatever text is
        /// assigned is passed unchanged to SetColumnValue.
        /// </summary>
        public string Mobile { get { return GetColumnValue<string>(MobileEntityColumn); } set { SetColumnValue(MobileEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public string Phone { get { return GetColumnValue<string>(PhoneEntityColumn); } set { SetColumnValue(PhoneEntityColumn, value); } }
        public string State { get { return GetColumnValue<string>(StateEntityColumn); } set { SetColumnValue(StateEntityColumn, value); } }
        public string Zip { get { return GetColumnValue<string>(ZipEntityColumn); } set { SetColumnValue(ZipEntityColumn, value); } }
    }

    /// <summary>
    /// The concrete type named by every descriptor above. It adds no members.
    /// </summary>
    public class viewCustomerPrimaryDetail : viewCustomerPrimaryDetailDataRow
    {
        protected viewCustomerPrimaryDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
