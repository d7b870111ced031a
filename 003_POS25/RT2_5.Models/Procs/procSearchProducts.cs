/*
 * Declares a result-row type with no columns of its own; both constructors only pass the
 * DataRowBuilder down to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procSearchProductsDataRow : Entity
    {

        protected procSearchProductsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procSearchProducts : procSearchProductsDataRow
    {
        protected procSearchProducts(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
