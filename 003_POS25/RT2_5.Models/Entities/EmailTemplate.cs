using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class EmailTemplateDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmailTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn BodyEntityColumn = new EntityColumn(typeof(EmailTemplate), "Body", typeof(string));
        public static readonly EntityColumn SubjectEntityColumn = new EntityColumn(typeof(EmailTemplate), "Subject", typeof(string));

        protected EmailTemplateDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Body { get { return GetColumnValue<string>(BodyEntityColumn); } set { SetColumnValue(BodyEntityColumn, value); } }
        public string Subject { get { return GetColumnValue<string>(SubjectEntityColumn); } set { SetColumnValue(SubjectEntityColumn, value); } }
    }

    public class EmailTemplate : EmailTemplateDataRow
    {
        protected EmailTemplate(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
