/*
 * Declares an entity row type with no mapped columns: the abstract base and its concrete subclass
 * only pass the DataRowBuilder on to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procCreateTransactionAuditDataRow : Entity
    {

        protected procCreateTransactionAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procCreateTransactionAudit : procCreateTransactionAuditDataRow
    {
        protected procCreateTransactionAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
