/*
 * Entity type for viewTransactionFillStatus rows that declares no columns or typed properties, so
 * only the base Entity members are available.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransactionFillStatusDataRow : Entity
    {

        protected viewTransactionFillStatusDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewTransactionFillStatus : viewTransactionFillStatusDataRow
    {
        protected viewTransactionFillStatus(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
