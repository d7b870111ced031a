using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransactionTenderDataRow : Entity
    {

        protected viewTransactionTenderDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewTransactionTender : viewTransactionTenderDataRow
    {
        protected viewTransactionTender(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
