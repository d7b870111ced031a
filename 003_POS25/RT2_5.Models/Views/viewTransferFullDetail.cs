using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransferFullDetailDataRow : Entity
    {
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "TransferId", typeof(long));

        protected viewTransferFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long TransferId { get { return GetColumnValue<long>(TransferIdEntityColumn); } set { SetColumnValue(TransferIdEntityColumn, value); } }
    }

    public class viewTransferFullDetail : viewTransferFullDetailDataRow
    {
        protected viewTransferFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
