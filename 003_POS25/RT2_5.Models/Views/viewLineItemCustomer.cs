/*
 * Gives a row with the columns CustomerName, LineItemCustomerCode and Phone typed properties. The
 * abstract base keeps one static EntityColumn per column and routes each property's getter and
 * setter through GetColumnValue and SetColumnValue on that column. The concrete class only
 * forwards a DataRowBuilder to the base, which is the only way a row gets built.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewLineItemCustomerDataRow : Entity
    {
        public static readonly EntityColumn CustomerNameEntityColumn = new EntityColumn(typeof(viewLineItemCustomer), "CustomerName", typeof(string));
        /// <summary>
        /// The column is typed long, but its property reads it as long?, so callers must handle a
        /// null code.
        /// </summary>
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewLineItemCustomer), "LineItemCustomerCode", typeof(long));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(viewLineItemCustomer), "Phone", typeof(string));

        protected viewLineItemCustomerDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string CustomerName { get { return GetColumnValue<string>(CustomerNameEntityColumn); } set { SetColumnValue(CustomerNameEntityColumn, value); } }
        public long? LineItemCustomerCode { get { return GetColumnValue<long?>(LineItemCustomerCodeEntityColumn); } set { SetColumnValue(LineItemCustomerCodeEntityColumn, value); } }
        public string Phone { get { return GetColumnValue<string>(PhoneEntityColumn); } set { SetColumnValue(PhoneEntityColumn, value); } }
    }

    public class viewLineItemCustomer : viewLineItemCustomerDataRow
    {
        protected viewLineItemCustomer(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
