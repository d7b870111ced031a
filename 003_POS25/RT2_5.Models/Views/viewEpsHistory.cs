using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewEpsHistoryDataRow : Entity
    {

        protected viewEpsHistoryDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewEpsHistory : viewEpsHistoryDataRow
    {
        protected viewEpsHistory(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
