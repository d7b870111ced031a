/*
 * Declares a result-row type with no columns: the abstract base only hands the DataRowBuilder to
 * Entity, and the concrete class forwards it to that base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetTransferStyleItemsDataRow : Entity
    {

        protected procGetTransferStyleItemsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procGetTransferStyleItems : procGetTransferStyleItemsDataRow
    {
        protected procGetTransferStyleItems(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
