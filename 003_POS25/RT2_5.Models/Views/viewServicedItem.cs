using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewServicedItemDataRow : Entity
    {

        protected viewServicedItemDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewServicedItem : viewServicedItemDataRow
    {
        protected viewServicedItem(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
