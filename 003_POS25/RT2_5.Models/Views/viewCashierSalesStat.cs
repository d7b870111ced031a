using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCashierSalesStatDataRow : Entity
    {

        protected viewCashierSalesStatDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewCashierSalesStat : viewCashierSalesStatDataRow
    {
        protected viewCashierSalesStat(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
