/*
 * Declares a result-row type with no columns of its own; both constructors are protected and only
 * pass the DataRowBuilder on to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procTopEmployeesInInvGroupBySalesDataRow : Entity
    {

        protected procTopEmployeesInInvGroupBySalesDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procTopEmployeesInInvGroupBySales : procTopEmployeesInInvGroupBySalesDataRow
    {
        protected procTopEmployeesInInvGroupBySales(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
