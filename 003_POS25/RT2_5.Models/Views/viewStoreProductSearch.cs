/*
 * Entity type for viewStoreProductSearch rows that declares no columns or typed properties, so it
 * adds nothing beyond the base Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewStoreProductSearchDataRow : Entity
    {

        protected viewStoreProductSearchDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewStoreProductSearch : viewStoreProductSearchDataRow
    {
        protected viewStoreProductSearch(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
