using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerLiteDataRow : Entity
    {

        protected viewCustomerLiteDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewCustomerLite : viewCustomerLiteDataRow
    {
        protected viewCustomerLite(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
