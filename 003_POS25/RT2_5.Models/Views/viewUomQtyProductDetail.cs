/*
 * Typed access to the rows of a product view that carries a product's average cost, UOM and
 * non-returnable flags, and its product and inventory group ids. The abstract base declares one
 * EntityColumn per column and a property that reads and writes the row through it; the concrete
 * subclass is the type those columns name.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewUomQtyProductDetailDataRow : Entity
    {
        /// <summary>
        /// Every column is declared against the concrete viewUomQtyProductDetail rather than this
        /// abstract base, with the name and CLR type that its property below uses.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "Id", typeof(long));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "AverageCost", typeof(decimal));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "IsUOM", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "NonReturnable", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "ProductId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "InvGroupId", typeof(long));

        protected viewUomQtyProductDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property goes through GetColumnValue and SetColumnValue with its own EntityColumn,
        /// so the generic type here has to match the type given in that column's declaration.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public bool NonReturnable { get { return GetColumnValue<bool>(NonReturnableEntityColumn); } set { SetColumnValue(NonReturnableEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
    }

    public class viewUomQtyProductDetail : viewUomQtyProductDetailDataRow
    {
        /// <summary>
        /// Rows come from the DataRowBuilder, which is handed on to the base.
        /// </summary>
        protected viewUomQtyProductDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
