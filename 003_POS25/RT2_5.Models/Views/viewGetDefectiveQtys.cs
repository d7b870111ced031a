using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewGetDefectiveQtysDataRow : Entity
    {
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "ProductId", typeof(long));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "SkuExtended", typeof(string));

        protected viewGetDefectiveQtysDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
    }

    public class viewGetDefectiveQtys : viewGetDefectiveQtysDataRow
    {
        protected viewGetDefectiveQtys(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
