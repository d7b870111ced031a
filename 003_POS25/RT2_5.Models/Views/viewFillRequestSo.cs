using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewFillRequestSoDataRow : Entity
    {

        protected viewFillRequestSoDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class viewFillRequestSo : viewFillRequestSoDataRow
    {
        protected viewFillRequestSo(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
