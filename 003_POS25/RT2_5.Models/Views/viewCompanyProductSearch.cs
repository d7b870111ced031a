using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCompanyProductSearchDataRow : Entity
    {
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "ProductId", typeof(long));

        protected viewCompanyProductSearchDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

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
