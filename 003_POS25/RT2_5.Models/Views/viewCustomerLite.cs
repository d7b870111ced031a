using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerLiteDataRow : Entity
    {
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerLite), "CustomerCode", typeof(long));

        protected viewCustomerLiteDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
    }

    public class viewCustomerLite : viewCustomerLiteDataRow
    {
        protected viewCustomerLite(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
