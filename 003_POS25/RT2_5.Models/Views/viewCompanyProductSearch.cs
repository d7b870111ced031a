using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCompanyProductSearchDataRow : Entity
    {
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "CategoryCode", typeof(long));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Description", typeof(string));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsTaxable", typeof(bool));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Size2", typeof(string));
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Id", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "ProductId", typeof(long));

        protected viewCompanyProductSearchDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public decimal CatalogPrice { get { return GetColumnValue<decimal>(CatalogPriceEntityColumn); } set { SetColumnValue(CatalogPriceEntityColumn, value); } }
        public long CategoryCode { get { return GetColumnValue<long>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsTaxable { get { return GetColumnValue<bool>(IsTaxableEntityColumn); } set { SetColumnValue(IsTaxableEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
    }

    public class viewCompanyProductSearch : viewCompanyProductSearchDataRow
    {
        protected viewCompanyProductSearch(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
