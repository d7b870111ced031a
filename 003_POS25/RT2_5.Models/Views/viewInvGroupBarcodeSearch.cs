/*
 * Maps each row of the viewInvGroupBarcodeSearch view onto an entity. Each row ties a Barcode
 * string to a ProductId within a CompanyCode and InvGroupId, and the typed pass-through properties
 * work over static column descriptors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewInvGroupBarcodeSearchDataRow : Entity
    {
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewInvGroupBarcodeSearch), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvGroupBarcodeSearch), "InvGroupId", typeof(long));
        /// <summary>
        /// Barcode is the only string column; a match on it depends on the exact stored text, with
        /// no trimming or case folding in this class.
        /// </summary>
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(viewInvGroupBarcodeSearch), "Barcode", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewInvGroupBarcodeSearch), "ProductId", typeof(long));
        /// <summary>
        /// ProductInactive comes back as a plain bool, and nothing in this class filters on it, so
        /// a search that must skip inactive products has to check the flag itself.
        /// </summary>
        public static readonly EntityColumn ProductInactiveEntityColumn = new EntityColumn(typeof(viewInvGroupBarcodeSearch), "ProductInactive", typeof(bool));

        protected viewInvGroupBarcodeSearchDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string Barcode { get { return GetColumnValue<string>(BarcodeEntityColumn); } set { SetColumnValue(BarcodeEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public bool ProductInactive { get { return GetColumnValue<bool>(ProductInactiveEntityColumn); } set { SetColumnValue(ProductInactiveEntityColumn, value); } }
    }

    public class viewInvGroupBarcodeSearch : viewInvGroupBarcodeSearchDataRow
    {
        protected viewInvGroupBarcodeSearch(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
