/*
 * Turns a tender type row into an entity. The row holds a company code, the tender's name and
 * flags for accepted, custom, sale use and whether a check number is used. Properties read and
 * write through static EntityColumn descriptors, and the concrete class adds no factory or
 * behaviour.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class TenderTypeDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TenderType), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TenderType), "CompanyCode", typeof(long));
        /// <summary>
        /// Accepted, IsCustomTender and IsSaleTender are independent flags. No rule here ties them
        /// together, so any combination can be stored.
        /// </summary>
        public static readonly EntityColumn AcceptedEntityColumn = new EntityColumn(typeof(TenderType), "Accepted", typeof(bool));
        public static readonly EntityColumn IsCustomTenderEntityColumn = new EntityColumn(typeof(TenderType), "IsCustomTender", typeof(bool));
        public static readonly EntityColumn IsSaleTenderEntityColumn = new EntityColumn(typeof(TenderType), "IsSaleTender", typeof(bool));
        /// <summary>
        /// The property named TenderType has to live on the row class. C# forbids a member that has
        /// the same name as its enclosing type, so moving it into TenderType would not compile.
        /// </summary>
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(TenderType), "TenderType", typeof(string));
        /// <summary>
        /// UseCheckNumber is only stored here. Nothing in this class asks for a check number or
        /// validates one.
        /// </summary>
        public static readonly EntityColumn UseCheckNumberEntityColumn = new EntityColumn(typeof(TenderType), "UseCheckNumber", typeof(bool));

        protected TenderTypeDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool Accepted { get { return GetColumnValue<bool>(AcceptedEntityColumn); } set { SetColumnValue(AcceptedEntityColumn, value); } }
        public bool IsCustomTender { get { return GetColumnValue<bool>(IsCustomTenderEntityColumn); } set { SetColumnValue(IsCustomTenderEntityColumn, value); } }
        public bool IsSaleTender { get { return GetColumnValue<bool>(IsSaleTenderEntityColumn); } set { SetColumnValue(IsSaleTenderEntityColumn, value); } }
        public string TenderType { get { return GetColumnValue<string>(TenderTypeEntityColumn); } set { SetColumnValue(TenderTypeEntityColumn, value); } }
        public bool UseCheckNumber { get { return GetColumnValue<bool>(UseCheckNumberEntityColumn); } set { SetColumnValue(UseCheckNumberEntityColumn, value); } }
    }

    public class TenderType : TenderTypeDataRow
    {
        protected TenderType(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
