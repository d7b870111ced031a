/*
 * Exposes a single WorkOrderId column of a viewWorkOrderProperty row as a typed long property,
 * through one static EntityColumn descriptor. Rows are created only by way of the protected
 * DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewWorkOrderPropertyDataRow : Entity
    {
        /// <summary>
        /// The only column this type defines. It is declared without the extra true argument that
        /// the Id columns of other types here pass.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWorkOrderProperty), "WorkOrderId", typeof(long));

        protected viewWorkOrderPropertyDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
    }

    public class viewWorkOrderProperty : viewWorkOrderPropertyDataRow
    {
        protected viewWorkOrderProperty(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
