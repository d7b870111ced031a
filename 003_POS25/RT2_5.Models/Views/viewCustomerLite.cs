/*
 * Gives a narrow typed view of viewCustomerLite rows: CustomerCode, FirstName and LastName. Each
 * property reads and writes through its own static EntityColumn using GetColumnValue and
 * SetColumnValue. Instances are built through the protected DataRowBuilder constructor chain.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerLiteDataRow : Entity
    {
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerLite), "CustomerCode", typeof(long));
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(viewCustomerLite), "FirstName", typeof(string));
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(viewCustomerLite), "LastName", typeof(string));

        protected viewCustomerLiteDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        /// <summary>
        /// The name parts stay separate and no full name is composed here, so callers that need one
        /// must join FirstName and LastName themselves.
        /// </summary>
        public string FirstName { get { return GetColumnValue<string>(FirstNameEntityColumn); } set { SetColumnValue(FirstNameEntityColumn, value); } }
        public string LastName { get { return GetColumnValue<string>(LastNameEntityColumn); } set { SetColumnValue(LastNameEntityColumn, value); } }
    }

    public class viewCustomerLite : viewCustomerLiteDataRow
    {
        protected viewCustomerLite(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
