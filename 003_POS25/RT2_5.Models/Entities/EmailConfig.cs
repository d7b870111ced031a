using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class EmailConfigDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmailConfig), "Id", typeof(long), true);
        public static readonly EntityColumn CountEntityColumn = new EntityColumn(typeof(EmailConfig), "Count", typeof(int));

        protected EmailConfigDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public int Count { get { return GetColumnValue<int>(CountEntityColumn); } set { SetColumnValue(CountEntityColumn, value); } }
    }

    public class EmailConfig : EmailConfigDataRow
    {
        protected EmailConfig(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
