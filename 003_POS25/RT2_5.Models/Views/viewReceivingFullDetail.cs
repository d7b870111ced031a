/*
 * Presents one receiving record with its names and totals as typed properties on an IdeaBlade
 * Entity. The abstract base declares an EntityColumn for each of nine columns against the concrete
 * viewReceivingFullDetail type, and each property goes through GetColumnValue or SetColumnValue
 * with its descriptor. There is no Id column, and no descriptor carries the extra true argument
 * that Id columns get in other views. The concrete subclass is empty and, like the base, is built
 * only through a protected DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewReceivingFullDetailDataRow : Entity
    {
        /// <summary>
        /// CompanyName, LocationName and VendorName are carried as plain strings, so this row holds
        /// display text for them rather than numeric keys.
        /// </summary>
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "CompanyName", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvGroupId", typeof(long));
        /// <summary>
        /// ReceivingId and InvGroupId are long, while ReceivingNum and InvoiceNum are strings. The
        /// number text and the id are separate values, and nothing here converts one into the
        /// other.
        /// </summary>
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "ReceivingId", typeof(long));
        public static readonly EntityColumn InvoiceNumEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvoiceNum", typeof(string));
        public static readonly EntityColumn LocationNameEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "LocationName", typeof(string));
        public static readonly EntityColumn ReceivingNumEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "ReceivingNum", typeof(string));
        /// <summary>
        /// TotalCost and TotalFreight are separate decimal columns, and nothing in this class adds
        /// them. A combined figure must be computed by the caller; for example, 120.50 and 9.50
        /// give 130.00.
        /// </summary>
        public static readonly EntityColumn TotalCostEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "TotalCost", typeof(decimal));
        public static readonly EntityColumn TotalFreightEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "TotalFreight", typeof(decimal));
        public static readonly EntityColumn VendorNameEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "VendorName", typeof(string));

        /// <summary>
        /// Passes the builder straight to the Entity base; protected, so only the subclass
        /// constructor reaches it.
        /// </summary>
        protected viewReceivingFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public string CompanyName { get { return GetColumnValue<string>(CompanyNameEntityColumn); } set { SetColumnValue(CompanyNameEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long ReceivingId { get { return GetColumnValue<long>(ReceivingIdEntityColumn); } set { SetColumnValue(ReceivingIdEntityColumn, value); } }
        public string InvoiceNum { get { return GetColumnValue<string>(InvoiceNumEntityColumn); } set { SetColumnValue(InvoiceNumEntityColumn, value); } }
        public string LocationName { get { return GetColumnValue<string>(LocationNameEntityColumn); } set { SetColumnValue(LocationNameEntityColumn, value); } }
        public string ReceivingNum { get { return GetColumnValue<string>(ReceivingNumEntityColumn); } set { SetColumnValue(ReceivingNumEntityColumn, value); } }
        /// <summary>
        /// Both totals come back as exact decimals, so adding them keeps every cent.
        /// </summary>
        public decimal TotalCost { get { return GetColumnValue<decimal>(TotalCostEntityColumn); } set { SetColumnValue(TotalCostEntityColumn, value); } }
        public decimal TotalFreight { get { return GetColumnValue<decimal>(TotalFreightEntityColumn); } set { SetColumnValue(TotalFreightEntityColumn, value); } }
        public string VendorName { get { return GetColumnValue<string>(VendorNameEntityColumn); } set { SetColumnValue(VendorNameEntityColumn, value); } }
    }

    public class viewReceivingFullDetail : viewReceivingFullDetailDataRow
    {
        protected viewReceivingFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
