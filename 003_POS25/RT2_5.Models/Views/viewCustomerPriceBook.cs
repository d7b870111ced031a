/*
 * Maps viewCustomerPriceBook rows, each pairing a CustomerCode and ProductId with a CustomerPrice,
 * onto typed properties backed by shared static EntityColumn descriptors. Both the abstract base
 * and the concrete class only forward the DataRowBuilder to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewCustomerPriceBookDataRow : Entity
    {
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "CustomerCode", typeof(long));
        public static readonly EntityColumn CustomerPriceEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "CustomerPrice", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "ProductId", typeof(long));

        protected viewCustomerPriceBookDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        /// <summary>
        /// CustomerPrice is read and written as decimal, so a stored 19.99 comes back exactly as
        /// 19.99m with no binary floating-point rounding.
        /// </summary>
        public decimal CustomerPrice { get { return GetColumnValue<decimal>(CustomerPriceEntityColumn); } set { SetColumnValue(CustomerPriceEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
    }

    public class viewCustomerPriceBook : viewCustomerPriceBookDataRow
    {
        protected viewCustomerPriceBook(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
