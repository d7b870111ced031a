/*
 * Typed access to rows of viewTransQtysToDeduct, which give a product id, a quantity and
 * unit-of-measure base data for each transaction. Columns are static EntityColumns keyed on the
 * concrete type, and the properties read and write through GetColumnValue and SetColumnValue.
 * Several of the value properties are nullable, so any code that combines them has to handle
 * missing values itself.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransQtysToDeductDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "CompanyCode", typeof(long));
        public static readonly EntityColumn IsAllocatedEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "IsAllocated", typeof(bool));
        /// <summary>
        /// IsNonInventory and NonInventory are two separate columns. Each has its own property, and
        /// they are read independently.
        /// </summary>
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "IsNonInventory", typeof(bool));
        /// <summary>
        /// IsReturnItem is declared as int, not bool, so callers test it against a number rather
        /// than using it as a flag.
        /// </summary>
        public static readonly EntityColumn IsReturnItemEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "IsReturnItem", typeof(int));
        public static readonly EntityColumn NonInventoryEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "NonInventory", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "ProductId", typeof(long));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "Quantity", typeof(decimal));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "TransactionId", typeof(long));
        public static readonly EntityColumn UomBaseProductIdEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "UomBaseProductId", typeof(long));
        public static readonly EntityColumn UomBaseQtyMultiplierEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "UomBaseQtyMultiplier", typeof(decimal));
        public static readonly EntityColumn UOMUsedEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "UOMUsed", typeof(bool));

        protected viewTransQtysToDeductDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool IsAllocated { get { return GetColumnValue<bool>(IsAllocatedEntityColumn); } set { SetColumnValue(IsAllocatedEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public int IsReturnItem { get { return GetColumnValue<int>(IsReturnItemEntityColumn); } set { SetColumnValue(IsReturnItemEntityColumn, value); } }
        public bool NonInventory { get { return GetColumnValue<bool>(NonInventoryEntityColumn); } set { SetColumnValue(NonInventoryEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        /// <summary>
        /// Nullable, so a row may carry no quantity at all. Summing with lifted decimal? arithmetic
        /// turns the whole total into null if any single row is null.
        /// </summary>
        public decimal? Quantity { get { return GetColumnValue<decimal?>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        /// <summary>
        /// UomBaseProductId and UomBaseQtyMultiplier are both nullable. If code multiplies Quantity
        /// by UomBaseQtyMultiplier, a null on either side gives null; for example, 3m times null
        /// gives null, not 3 or 0. UOMUsed is a separate non-nullable bool.
        /// </summary>
        public long? UomBaseProductId { get { return GetColumnValue<long?>(UomBaseProductIdEntityColumn); } set { SetColumnValue(UomBaseProductIdEntityColumn, value); } }
        public decimal? UomBaseQtyMultiplier { get { return GetColumnValue<decimal?>(UomBaseQtyMultiplierEntityColumn); } set { SetColumnValue(UomBaseQtyMultiplierEntityColumn, value); } }
        public bool UOMUsed { get { return GetColumnValue<bool>(UOMUsedEntityColumn); } set { SetColumnValue(UOMUsedEntityColumn, value); } }
    }

    public class viewTransQtysToDeduct : viewTransQtysToDeductDataRow
    {
        protected viewTransQtysToDeduct(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
