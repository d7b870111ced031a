using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewSerialNumberAuditDataRow : Entity
    {

        protected viewSerialNumberAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewSerialNumberAudit : viewSerialNumberAuditDataRow
    {
        protected viewSerialNumberAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
