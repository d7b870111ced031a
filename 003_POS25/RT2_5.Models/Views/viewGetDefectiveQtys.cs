/*
 * Maps each row of the viewGetDefectiveQtys view onto an entity object. Static EntityColumn
 * descriptors record each column's name and CLR type once per type, and every typed property
 * routes through GetColumnValue or SetColumnValue with its matching descriptor, so reading
 * ProductId fetches the value stored under the column named "ProductId" as a long. The abstract
 * DataRow class holds all columns and properties, while the concrete class only forwards its
 * builder, so outside code cannot create rows with new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewGetDefectiveQtysDataRow : Entity
    {
        /// <summary>
        /// Each descriptor pairs a column name with a type; the name must match the view's column
        /// exactly, and the type must match the generic argument used by the property below, so
        /// changing one side means changing the other.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "ProductId", typeof(long));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "SkuExtended", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "Sku", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "Description", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "Color", typeof(string));
        public static readonly EntityColumn CommentEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "Comment", typeof(string));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "InvStoreQtyId", typeof(long));

        /// <summary>
        /// Protected, so only the derived class can pass on the DataRowBuilder that the base Entity
        /// needs to bind this object to its row.
        /// </summary>
        protected viewGetDefectiveQtysDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// The properties keep no local copy: every get calls GetColumnValue and every set calls
        /// SetColumnValue, so each access goes to the row.
        /// </summary>
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public string Comment { get { return GetColumnValue<string>(CommentEntityColumn); } set { SetColumnValue(CommentEntityColumn, value); } }
        public long InvStoreQtyId { get { return GetColumnValue<long>(InvStoreQtyIdEntityColumn); } set { SetColumnValue(InvStoreQtyIdEntityColumn, value); } }
    }

    public class viewGetDefectiveQtys : viewGetDefectiveQtysDataRow
    {
        protected viewGetDefectiveQtys(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
