using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procCheckQtyRecordExistsDataRow : Entity
    {
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "AverageCost", typeof(decimal));
        public static readonly EntityColumn DefaultMaxEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "DefaultMax", typeof(decimal));
        public static readonly EntityColumn DefaultMinEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "DefaultMin", typeof(decimal));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "SkuExtended", typeof(string));

        protected procCheckQtyRecordExistsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public decimal AverageCost { get { return GetColumnValue<decimal>(AverageCostEntityColumn); } set { SetColumnValue(AverageCostEntityColumn, value); } }
        public decimal DefaultMax { get { return GetColumnValue<decimal>(DefaultMaxEntityColumn); } set { SetColumnValue(DefaultMaxEntityColumn, value); } }
        public decimal DefaultMin { get { return GetColumnValue<decimal>(DefaultMinEntityColumn); } set { SetColumnValue(DefaultMinEntityColumn, value); } }
        public long InvStoreQtyId { get { return GetColumnValue<long>(InvStoreQtyIdEntityColumn); } set { SetColumnValue(InvStoreQtyIdEntityColumn, value); } }
        public bool IsAgeRestricted { get { return GetColumnValue<bool>(IsAgeRestrictedEntityColumn); } set { SetColumnValue(IsAgeRestrictedEntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
    }

    public class procCheckQtyRecordExists : procCheckQtyRecordExistsDataRow
    {
        protected procCheckQtyRecordExists(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
