/*
 * Defines a per-company product status with a name and two flags that say whether the status
 * allows sales and sales orders. The abstract base holds the static column descriptors and typed
 * accessors. The concrete class adds nothing but a protected constructor, and unlike its
 * neighbours it has no Create method.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class ProductStatusDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductStatus), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductStatus), "CompanyCode", typeof(long));
        /// <summary>
        /// The two flags are independent booleans. Nothing in this code ties AllowOnSalesOrder to
        /// AllowOnSales, so a status may permit one and not the other.
        /// </summary>
        public static readonly EntityColumn AllowOnSalesEntityColumn = new EntityColumn(typeof(ProductStatus), "AllowOnSales", typeof(bool));
        public static readonly EntityColumn AllowOnSalesOrderEntityColumn = new EntityColumn(typeof(ProductStatus), "AllowOnSalesOrder", typeof(bool));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ProductStatus), "Name", typeof(string));

        protected ProductStatusDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool AllowOnSales { get { return GetColumnValue<bool>(AllowOnSalesEntityColumn); } set { SetColumnValue(AllowOnSalesEntityColumn, value); } }
        public bool AllowOnSalesOrder { get { return GetColumnValue<bool>(AllowOnSalesOrderEntityColumn); } set { SetColumnValue(AllowOnSalesOrderEntityColumn, value); } }
        public string Name { get { return GetColumnValue<string>(NameEntityColumn); } set { SetColumnValue(NameEntityColumn, value); } }
    }

    public class ProductStatus : ProductStatusDataRow
    {
        protected ProductStatus(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
