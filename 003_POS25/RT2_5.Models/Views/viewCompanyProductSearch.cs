using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCompanyProductSearchDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Id", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "ProductId", typeof(long));

        protected viewCompanyProductSearchDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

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
