using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class ServicedItemDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ServicedItem), "Id", typeof(long), true);
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(ServicedItem), "CustomerCode", typeof(long));
        public static readonly EntityColumn IdNumberEntityColumn = new EntityColumn(typeof(ServicedItem), "IdNumber", typeof(string));

        protected ServicedItemDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public string IdNumber { get { return GetColumnValue<string>(IdNumberEntityColumn); } set { SetColumnValue(IdNumberEntityColumn, value); } }
    }

    public class ServicedItem : ServicedItemDataRow
    {
        protected ServicedItem(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
