/*
 * Declares the viewInvStoreQtyAudit entity with no column descriptors or typed properties, so its
 * row values are reachable only through the base Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewInvStoreQtyAuditDataRow : Entity
    {

        protected viewInvStoreQtyAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewInvStoreQtyAudit : viewInvStoreQtyAuditDataRow
    {
        protected viewInvStoreQtyAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
