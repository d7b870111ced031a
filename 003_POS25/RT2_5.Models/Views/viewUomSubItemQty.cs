/*
 * Gives typed access to a view row linking an Id, an inventory group and an InvStoreQtyId to an
 * EffectiveStoreQty figure. The abstract base keeps the static column descriptors and routes each
 * property through GetColumnValue and SetColumnValue; the concrete class only passes the row
 * builder on.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewUomSubItemQtyDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewUomSubItemQty), "Id", typeof(long));
        /// <summary>
        /// Registered as decimal but exposed as decimal?, so callers must handle null; for example,
        /// EffectiveStoreQty ?? 0 gives 0 when no value is present.
        /// </summary>
        public static readonly EntityColumn EffectiveStoreQtyEntityColumn = new EntityColumn(typeof(viewUomSubItemQty), "EffectiveStoreQty", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewUomSubItemQty), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewUomSubItemQty), "InvStoreQtyId", typeof(long));

        protected viewUomSubItemQtyDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal? EffectiveStoreQty { get { return GetColumnValue<decimal?>(EffectiveStoreQtyEntityColumn); } set { SetColumnValue(EffectiveStoreQtyEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long InvStoreQtyId { get { return GetColumnValue<long>(InvStoreQtyIdEntityColumn); } set { SetColumnValue(InvStoreQtyIdEntityColumn, value); } }
    }

    public class viewUomSubItemQty : viewUomSubItemQtyDataRow
    {
        protected viewUomSubItemQty(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
