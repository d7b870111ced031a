/*
 * Declares a row type with no mapped columns; both classes only forward the DataRowBuilder to
 * Entity, so any column would be added to the abstract base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetHeldSalesOrderDetailDataRow : Entity
    {

        protected procGetHeldSalesOrderDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procGetHeldSalesOrderDetail : procGetHeldSalesOrderDetailDataRow
    {
        protected procGetHeldSalesOrderDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
