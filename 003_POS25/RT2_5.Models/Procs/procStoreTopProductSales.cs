/*
 * Declares a result-row type with no columns of its own; the abstract base and the concrete class
 * only forward the DataRowBuilder to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procStoreTopProductSalesDataRow : Entity
    {

        protected procStoreTopProductSalesDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procStoreTopProductSales : procStoreTopProductSalesDataRow
    {
        protected procStoreTopProductSales(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
