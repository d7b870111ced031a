/*
 * Holds one product row with sku text, color, two size fields, a description, a decimal store
 * quantity and two long product ids. Static EntityColumn descriptors tie each property to a result
 * column by its name string and CLR type. The getters and setters go only through GetColumnValue
 * and SetColumnValue. The concrete class adds nothing but a protected constructor that forwards
 * the DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetStyleBySkuAndInvGroupDataRow : Entity
    {
        /// <summary>
        /// The name string, not the property name, links a property to its result column. Renaming
        /// a property leaves the column alone, while changing the string changes which column is
        /// read.
        /// </summary>
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(procGetStyleBySkuAndInvGroup), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procGetStyleBySkuAndInvGroup), "Description", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(procGetStyleBySkuAndInvGroup), "ProductId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(procGetStyleBySkuAndInvGroup), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(procGetStyleBySkuAndInvGroup), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procGetStyleBySkuAndInvGroup), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(procGetStyleBySkuAndInvGroup), "SkuExtended", typeof(string));
        public static readonly EntityColumn StoreQtyEntityColumn = new EntityColumn(typeof(procGetStyleBySkuAndInvGroup), "StoreQty", typeof(decimal));
        public static readonly EntityColumn UomBaseProductIdEntityColumn = new EntityColumn(typeof(procGetStyleBySkuAndInvGroup), "UomBaseProductId", typeof(long));

        protected procGetStyleBySkuAndInvGroupDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        /// <summary>
        /// In DeductTransactionQtys, a positive UomBaseProductId on a Product sends stock moves to
        /// that base product. Here both ids are plain long, with no null.
        /// </summary>
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        /// <summary>
        /// StoreQty is decimal, so fractional quantities pass through unrounded.
        /// </summary>
        public decimal StoreQty { get { return GetColumnValue<decimal>(StoreQtyEntityColumn); } set { SetColumnValue(StoreQtyEntityColumn, value); } }
        public long UomBaseProductId { get { return GetColumnValue<long>(UomBaseProductIdEntityColumn); } set { SetColumnValue(UomBaseProductIdEntityColumn, value); } }
    }

    public class procGetStyleBySkuAndInvGroup : procGetStyleBySkuAndInvGroupDataRow
    {
        protected procGetStyleBySkuAndInvGroup(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
