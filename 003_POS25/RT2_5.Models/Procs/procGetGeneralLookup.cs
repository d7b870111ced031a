using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetGeneralLookupDataRow : Entity
    {
        public static readonly EntityColumn TypeEnumEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "TypeEnum", typeof(int));

        protected procGetGeneralLookupDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public int TypeEnum { get { return GetColumnValue<int>(TypeEnumEntityColumn); } set { SetColumnValue(TypeEnumEntityColumn, value); } }
    }

    public class procGetGeneralLookup : procGetGeneralLookupDataRow
    {
        protected procGetGeneralLookup(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
