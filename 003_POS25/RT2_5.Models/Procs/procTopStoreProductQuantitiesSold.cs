/*
 * Declares a result-row type with no columns of its own; the abstract base and its concrete class
 * only forward the DataRowBuilder down to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procTopStoreProductQuantitiesSoldDataRow : Entity
    {

        protected procTopStoreProductQuantitiesSoldDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procTopStoreProductQuantitiesSold : procTopStoreProductQuantitiesSoldDataRow
    {
        protected procTopStoreProductQuantitiesSold(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
