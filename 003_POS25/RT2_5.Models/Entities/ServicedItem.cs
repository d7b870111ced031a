using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class ServicedItemDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ServicedItem), "Id", typeof(long), true);

        protected ServicedItemDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
    }

    public class ServicedItem : ServicedItemDataRow
    {
        protected ServicedItem(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
