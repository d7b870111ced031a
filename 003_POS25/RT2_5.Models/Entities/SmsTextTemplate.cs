using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class SmsTextTemplateDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn TextBodyEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "TextBody", typeof(string));

        protected SmsTextTemplateDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string TextBody { get { return GetColumnValue<string>(TextBodyEntityColumn); } set { SetColumnValue(TextBodyEntityColumn, value); } }
    }

    public class SmsTextTemplate : SmsTextTemplateDataRow
    {
        protected SmsTextTemplate(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
