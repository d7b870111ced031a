using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procGetGeneralLookupDataRow : Entity
    {
        public static readonly EntityColumn TypeEnumEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "TypeEnum", typeof(string));

        protected procGetGeneralLookupDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string TypeEnum { get { return GetColumnValue<string>(TypeEnumEntityColumn); } set { SetColumnValue(TypeEnumEntityColumn, value); } }
    }

    public class procGetGeneralLookup : procGetGeneralLookupDataRow
    {
        protected procGetGeneralLookup(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
