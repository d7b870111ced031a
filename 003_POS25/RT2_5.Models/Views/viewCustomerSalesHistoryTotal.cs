using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerSalesHistoryTotalDataRow : Entity
    {

        protected viewCustomerSalesHistoryTotalDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewCustomerSalesHistoryTotal : viewCustomerSalesHistoryTotalDataRow
    {
        protected viewCustomerSalesHistoryTotal(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
