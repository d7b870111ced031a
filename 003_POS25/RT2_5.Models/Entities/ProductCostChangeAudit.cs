/*
 * Records one change to a product's cost as an audit row. It holds the incoming cost, the average
 * cost before and after the change, who made it and why, and which product and product-vendor link
 * it concerns. The abstract base defines the column descriptors and typed accessors. The concrete
 * class adds a factory that fills every column except Id and ReceivingDocId, stamps the local time
 * and adds the row to the persistence manager. Unlike the factories beside it, this one takes no
 * logger and logs nothing.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class ProductCostChangeAuditDataRow : Entity
    {
        /// <summary>
        /// All descriptors are static and shared by every instance, and they name the concrete
        /// ProductCostChangeAudit type. Only Id carries the trailing true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn NewCostEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "NewCost", typeof(decimal));
        /// <summary>
        /// The two average-cost columns hold a before-and-after pair. Nothing in this code derives
        /// one from the other or from NewCost, so callers compute ResultingAverageCost themselves
        /// and pass it in.
        /// </summary>
        public static readonly EntityColumn PreviousAverageCostEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "PreviousAverageCost", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "ProductId", typeof(long));
        public static readonly EntityColumn ProductVendorIdEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "ProductVendorId", typeof(long));
        public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "Reason", typeof(string));
        /// <summary>
        /// ReceivingDocId is a plain long, not a nullable one, and Create never sets it. A row made
        /// through Create keeps the new row's default for this column until a caller assigns it.
        /// </summary>
        public static readonly EntityColumn ReceivingDocIdEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "ReceivingDocId", typeof(long));
        public static readonly EntityColumn ResultingAverageCostEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "ResultingAverageCost", typeof(decimal));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(ProductCostChangeAudit), "TimeStamp", typeof(DateTime));

        protected ProductCostChangeAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public decimal NewCost { get { return GetColumnValue<decimal>(NewCostEntityColumn); } set { SetColumnValue(NewCostEntityColumn, value); } }
        public decimal PreviousAverageCost { get { return GetColumnValue<decimal>(PreviousAverageCostEntityColumn); } set { SetColumnValue(PreviousAverageCostEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public long ProductVendorId { get { return GetColumnValue<long>(ProductVendorIdEntityColumn); } set { SetColumnValue(ProductVendorIdEntityColumn, value); } }
        public string Reason { get { return GetColumnValue<string>(ReasonEntityColumn); } set { SetColumnValue(ReasonEntityColumn, value); } }
        public long ReceivingDocId { get { return GetColumnValue<long>(ReceivingDocIdEntityColumn); } set { SetColumnValue(ReceivingDocIdEntityColumn, value); } }
        public decimal ResultingAverageCost { get { return GetColumnValue<decimal>(ResultingAverageCostEntityColumn); } set { SetColumnValue(ResultingAverageCostEntityColumn, value); } }
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
    }

    public class ProductCostChangeAudit : ProductCostChangeAuditDataRow
    {
        protected ProductCostChangeAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// The three cost arguments are copied straight through with no rounding or check. For
        /// example, newCost 12.50, previousAverageCost 10.00 and resultingAverageCost 11.25 land
        /// unchanged in NewCost, PreviousAverageCost and ResultingAverageCost.
        /// </summary>
        public static ProductCostChangeAudit Create(PersistenceManager pm, long companyCode, decimal newCost, decimal previousAverageCost, decimal resultingAverageCost, long employeeId, string reason, long productId, long productVendorId)
        {
            ProductCostChangeAudit entity = pm.CreateEntity<ProductCostChangeAudit>();
            entity.CompanyCode = companyCode;
            entity.NewCost = newCost;
            entity.PreviousAverageCost = previousAverageCost;
            entity.ResultingAverageCost = resultingAverageCost;
            entity.EmployeeId = employeeId;
            entity.Reason = reason;
            entity.ProductId = productId;
            entity.ProductVendorId = productVendorId;
            // DateTime.Now gives local machine time, so rows written from machines in different
            // time zones cannot be compared directly.
            entity.TimeStamp = DateTime.Now;
            pm.AddEntity(entity);
            return entity;
        }
    }
}
