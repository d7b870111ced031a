using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procDashboardSalesCompDataDataRow : Entity
    {

        protected procDashboardSalesCompDataDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procDashboardSalesCompData : procDashboardSalesCompDataDataRow
    {
        protected procDashboardSalesCompData(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
