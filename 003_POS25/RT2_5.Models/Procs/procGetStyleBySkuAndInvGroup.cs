using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetStyleBySkuAndInvGroupDataRow : Entity
    {

        protected procGetStyleBySkuAndInvGroupDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procGetStyleBySkuAndInvGroup : procGetStyleBySkuAndInvGroupDataRow
    {
        protected procGetStyleBySkuAndInvGroup(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
