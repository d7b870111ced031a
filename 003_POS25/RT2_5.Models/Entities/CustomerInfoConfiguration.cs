using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class CustomerInfoConfigurationDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Id", typeof(long), true);
        public static readonly EntityColumn Line1BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line1Binding", typeof(string));
        public static readonly EntityColumn Line1LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line1Label", typeof(string));
        public static readonly EntityColumn Line2BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line2Binding", typeof(string));
        public static readonly EntityColumn Line2LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line2Label", typeof(string));
        public static readonly EntityColumn Line3BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line3Binding", typeof(string));
        public static readonly EntityColumn Line3LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line3Label", typeof(string));
        public static readonly EntityColumn Line4BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line4Binding", typeof(string));
        public static readonly EntityColumn Line4LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line4Label", typeof(string));
        public static readonly EntityColumn Line5BindingEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line5Binding", typeof(string));
        public static readonly EntityColumn Line5LabelEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Line5Label", typeof(string));

        protected CustomerInfoConfigurationDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Line1Binding { get { return GetColumnValue<string>(Line1BindingEntityColumn); } set { SetColumnValue(Line1BindingEntityColumn, value); } }
        public string Line1Label { get { return GetColumnValue<string>(Line1LabelEntityColumn); } set { SetColumnValue(Line1LabelEntityColumn, value); } }
        public string Line2Binding { get { return GetColumnValue<string>(Line2BindingEntityColumn); } set { SetColumnValue(Line2BindingEntityColumn, value); } }
        public string Line2Label { get { return GetColumnValue<string>(Line2LabelEntityColumn); } set { SetColumnValue(Line2LabelEntityColumn, value); } }
        public string Line3Binding { get { return GetColumnValue<string>(Line3BindingEntityColumn); } set { SetColumnValue(Line3BindingEntityColumn, value); } }
        public string Line3Label { get { return GetColumnValue<string>(Line3LabelEntityColumn); } set { SetColumnValue(Line3LabelEntityColumn, value); } }
        public string Line4Binding { get { return GetColumnValue<string>(Line4BindingEntityColumn); } set { SetColumnValue(Line4BindingEntityColumn, value); } }
        public string Line4Label { get { return GetColumnValue<string>(Line4LabelEntityColumn); } set { SetColumnValue(Line4LabelEntityColumn, value); } }
        public string Line5Binding { get { return GetColumnValue<string>(Line5BindingEntityColumn); } set { SetColumnValue(Line5BindingEntityColumn, value); } }
        public string Line5Label { get { return GetColumnValue<string>(Line5LabelEntityColumn); } set { SetColumnValue(Line5LabelEntityColumn, value); } }
    }

    public class CustomerInfoConfiguration : CustomerInfoConfigurationDataRow
    {
        protected CustomerInfoConfiguration(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
