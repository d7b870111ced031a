using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCashDrawerCountDataRow : Entity
    {

        protected viewCashDrawerCountDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewCashDrawerCount : viewCashDrawerCountDataRow
    {
        protected viewCashDrawerCount(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
