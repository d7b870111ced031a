/*
 * Exposes a row's Id with its OnHandQty and UOMOnHandQty as typed properties, and each getter and
 * setter reads or writes its own static EntityColumn through GetColumnValue and SetColumnValue.
 * The concrete viewProductCompanyQty class only hands its DataRowBuilder to the abstract base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewProductCompanyQtyDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductCompanyQty), "Id", typeof(long));
        /// <summary>
        /// Both quantities are non-nullable decimal columns, so fractional amounts are kept, and
        /// neither is computed from the other here.
        /// </summary>
        public static readonly EntityColumn OnHandQtyEntityColumn = new EntityColumn(typeof(viewProductCompanyQty), "OnHandQty", typeof(decimal));
        public static readonly EntityColumn UOMOnHandQtyEntityColumn = new EntityColumn(typeof(viewProductCompanyQty), "UOMOnHandQty", typeof(decimal));

        protected viewProductCompanyQtyDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal OnHandQty { get { return GetColumnValue<decimal>(OnHandQtyEntityColumn); } set { SetColumnValue(OnHandQtyEntityColumn, value); } }
        public decimal UOMOnHandQty { get { return GetColumnValue<decimal>(UOMOnHandQtyEntityColumn); } set { SetColumnValue(UOMOnHandQtyEntityColumn, value); } }
    }

    public class viewProductCompanyQty : viewProductCompanyQtyDataRow
    {
        protected viewProductCompanyQty(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
