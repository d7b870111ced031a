using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerSalesStatDataRow : Entity
    {

        protected viewCustomerSalesStatDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewCustomerSalesStat : viewCustomerSalesStatDataRow
    {
        protected viewCustomerSalesStat(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
