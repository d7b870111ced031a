using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procAuditDataRow : Entity
    {

        protected procAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procAudit : procAuditDataRow
    {
        protected procAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
