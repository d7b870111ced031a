/*
 * Turns a stored SMS text template row into an entity, with typed properties over static
 * EntityColumn descriptors. Each template carries a company code, a message type and an order type
 * as raw ints, an inactive flag and the body text. There is no factory, so this code never builds
 * rows; they come from the persistence layer.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class SmsTextTemplateDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "CompanyCode", typeof(long));
        /// <summary>
        /// Inactive is only a stored flag. Nothing here filters out inactive templates, so code
        /// choosing a template has to check it itself.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "Inactive", typeof(bool));
        public static readonly EntityColumn MessageTypeEnumEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "MessageTypeEnum", typeof(int));
        public static readonly EntityColumn OrderTypeEnumEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "OrderTypeEnum", typeof(int));
        public static readonly EntityColumn TextBodyEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "TextBody", typeof(string));

        protected SmsTextTemplateDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool Inactive { get { return GetColumnValue<bool>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        /// <summary>
        /// MessageTypeEnum and OrderTypeEnum hold raw int values and are never converted to an enum
        /// type here. Any int is stored and read back unchanged, including values that no enum
        /// defines.
        /// </summary>
        public int MessageTypeEnum { get { return GetColumnValue<int>(MessageTypeEnumEntityColumn); } set { SetColumnValue(MessageTypeEnumEntityColumn, value); } }
        public int OrderTypeEnum { get { return GetColumnValue<int>(OrderTypeEnumEntityColumn); } set { SetColumnValue(OrderTypeEnumEntityColumn, value); } }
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
