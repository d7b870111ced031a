using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewServicedItemAuditDataRow : Entity
    {

        protected viewServicedItemAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewServicedItemAudit : viewServicedItemAuditDataRow
    {
        protected viewServicedItemAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
