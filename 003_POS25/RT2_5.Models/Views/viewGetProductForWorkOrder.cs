/*
 * Maps each row of the viewGetProductForWorkOrder view onto an entity. The view is a wide product
 * record with prices, descriptive text, flags and eight Udf text columns. Thirty static
 * EntityColumn descriptors are built once when the type initializes and are shared by every row.
 * Each typed property passes its descriptor to GetColumnValue or SetColumnValue, so the property's
 * C# type, the descriptor's declared type and the view's column name must stay in step. The
 * abstract DataRow class carries all of this, and the concrete class adds only a protected
 * constructor, so instances come through the DataRowBuilder path rather than from outside code.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewGetProductForWorkOrderDataRow : Entity
    {
        /// <summary>
        /// AverageCost, Msrp and Price are declared as decimal, which holds base-ten amounts
        /// exactly; switching to double would require changing this type and the property's generic
        /// argument together.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Category", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Color", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Department", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Description4", typeof(string));
        /// <summary>
        /// The four flag columns are declared as bool and their properties return non-nullable
        /// bool, so callers of these properties never receive a third, unknown state.
        /// </summary>
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "IsUOM", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Msrp", typeof(decimal));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Notes", typeof(string));
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Price", typeof(decimal));
        /// <summary>
        /// PrimaryVendorId and ProductId are long keys, exposed below as non-nullable long, unlike
        /// the nullable codes in viewInvStoreQtyProductDetail.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "PrimaryVendorId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "ProductId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "SkuExtended", typeof(string));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "SubCategory", typeof(string));
        /// <summary>
        /// The eight Udf columns share one string pattern; adding a ninth needs both a descriptor
        /// here and a property below that passes it.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "Udf8", typeof(string));

        /// <summary>
        /// Protected so only the derived viewGetProductForWorkOrder can call it; the builder goes
        /// unchanged to Entity, whose constructor finishes before any property can be used.
        /// </summary>
        protected viewGetProductForWorkOrderDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property is a thin pass-through: the getter calls GetColumnValue with the generic
        /// type that matches its descriptor, the setter calls SetColumnValue, and nothing is
        /// cached. For example, reading Price calls
        /// GetColumnValue&lt;decimal&gt;(PriceEntityColumn), which targets the column named
        /// "Price".
        /// </summary>
        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public string Category { get { return GetColumnValue<string>(CategoryEntityColumn); } set { SetColumnValue(CategoryEntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public string Department { get { return GetColumnValue<string>(DepartmentEntityColumn); } set { SetColumnValue(DepartmentEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        /// <summary>
        /// Four boolean flags, each a straight read or write of its bool column, with no checks or
        /// defaults applied in this class.
        /// </summary>
        public bool IsFlashItem { get { return GetColumnValue<bool>(IsFlashItemEntityColumn); } set { SetColumnValue(IsFlashItemEntityColumn, value); } }
        public bool IsNonInventory { get { return GetColumnValue<bool>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool IsUOM { get { return GetColumnValue<bool>(IsUOMEntityColumn); } set { SetColumnValue(IsUOMEntityColumn, value); } }
        public bool IsVariablePrice { get { return GetColumnValue<bool>(IsVariablePriceEntityColumn); } set { SetColumnValue(IsVariablePriceEntityColumn, value); } }
        /// <summary>
        /// Msrp and Price are independent columns; no setter here checks one against the other or
        /// against AverageCost, so any ordering between them comes only from the stored data.
        /// </summary>
        public decimal Msrp { get { return GetColumnValue<decimal>(MsrpEntityColumn); } set { SetColumnValue(MsrpEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public decimal Price { get { return GetColumnValue<decimal>(PriceEntityColumn); } set { SetColumnValue(PriceEntityColumn, value); } }
        /// <summary>
        /// A plain long, so this property cannot report an absent vendor as null.
        /// </summary>
        public long PrimaryVendorId { get { return GetColumnValue<long>(PrimaryVendorIdEntityColumn); } set { SetColumnValue(PrimaryVendorIdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public string SubCategory { get { return GetColumnValue<string>(SubCategoryEntityColumn); } set { SetColumnValue(SubCategoryEntityColumn, value); } }
        /// <summary>
        /// Udf1 through Udf8 follow one identical pattern, each bound to its own descriptor;
        /// pointing a property at the wrong descriptor would still compile, because they share a
        /// type, and would read another Udf column.
        /// </summary>
        public string Udf1 { get { return GetColumnValue<string>(Udf1EntityColumn); } set { SetColumnValue(Udf1EntityColumn, value); } }
        public string Udf2 { get { return GetColumnValue<string>(Udf2EntityColumn); } set { SetColumnValue(Udf2EntityColumn, value); } }
        public string Udf3 { get { return GetColumnValue<string>(Udf3EntityColumn); } set { SetColumnValue(Udf3EntityColumn, value); } }
        public string Udf4 { get { return GetColumnValue<string>(Udf4EntityColumn); } set { SetColumnValue(Udf4EntityColumn, value); } }
        public string Udf5 { get { return GetColumnValue<string>(Udf5EntityColumn); } set { SetColumnValue(Udf5EntityColumn, value); } }
        public string Udf6 { get { return GetColumnValue<string>(Udf6EntityColumn); } set { SetColumnValue(Udf6EntityColumn, value); } }
        public string Udf7 { get { return GetColumnValue<string>(Udf7EntityColumn); } set { SetColumnValue(Udf7EntityColumn, value); } }
        public string Udf8 { get { return GetColumnValue<string>(Udf8EntityColumn); } set { SetColumnValue(Udf8EntityColumn, value); } }
    }

    public class viewGetProductForWorkOrder : viewGetProductForWorkOrderDataRow
    {
        /// <summary>
        /// Only forwards the builder; all columns and properties come from the abstract base.
        /// </summary>
        protected viewGetProductForWorkOrder(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
