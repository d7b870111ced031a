/*
 * Records a commission line tied to one transaction detail and one employee, holding its amount,
 * rate, split share and unit price. TransactionCommissionDataRow maps each column to a typed
 * property. TransactionCommission supplies a single Create factory that sets every business field,
 * stamps the creation time, adds the row to the PersistenceManager and logs it. It also provides a
 * link to the employee row. Commission figures are stored exactly as passed in, and nothing here
 * computes CommissionAmount from CommissionRate, SplitPercentage or UnitPrice.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Column-backed base for TransactionCommission. Each static field names a column and its
    /// registered type, and each property forwards to GetColumnValue or SetColumnValue with that
    /// field.
    /// </summary>
    public abstract class TransactionCommissionDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionCommission), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionCommission), "CompanyCode", typeof(long));
        public static readonly EntityColumn CommissionAmountEntityColumn = new EntityColumn(typeof(TransactionCommission), "CommissionAmount", typeof(decimal));
        public static readonly EntityColumn CommissionRateEntityColumn = new EntityColumn(typeof(TransactionCommission), "CommissionRate", typeof(decimal));
        /// <summary>
        /// CreateDate is filled by Create from DateTime.Now, which is the machine's local clock
        /// rather than UTC.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(TransactionCommission), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(TransactionCommission), "CreatedBy", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(TransactionCommission), "EmployeeId", typeof(long));
        /// <summary>
        /// SplitPercentage is stored with no range check, so Create accepts zero, negative or very
        /// large values alike.
        /// </summary>
        public static readonly EntityColumn SplitPercentageEntityColumn = new EntityColumn(typeof(TransactionCommission), "SplitPercentage", typeof(decimal));
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(TransactionCommission), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(TransactionCommission), "UnitPrice", typeof(decimal));

        protected TransactionCommissionDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal CommissionAmount { get { return GetColumnValue<decimal>(CommissionAmountEntityColumn); } set { SetColumnValue(CommissionAmountEntityColumn, value); } }
        public decimal CommissionRate { get { return GetColumnValue<decimal>(CommissionRateEntityColumn); } set { SetColumnValue(CommissionRateEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        /// <summary>
        /// CreatedBy is exposed as long? over a column registered as long. Readers must therefore
        /// cope with a missing value, even though Create always supplies one.
        /// </summary>
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public decimal SplitPercentage { get { return GetColumnValue<decimal>(SplitPercentageEntityColumn); } set { SetColumnValue(SplitPercentageEntityColumn, value); } }
        public long TransactionDetailId { get { return GetColumnValue<long>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
        public decimal UnitPrice { get { return GetColumnValue<decimal>(UnitPriceEntityColumn); } set { SetColumnValue(UnitPriceEntityColumn, value); } }
    }

    public class TransactionCommission : TransactionCommissionDataRow
    {
        protected TransactionCommission(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Every field except Id is set before AddEntity, so the row is complete when it enters the
        /// manager, and ModelLog.Created runs last against the added entity. The amount is taken as
        /// given. For example, a rate of 0.05 with a unit price of 20 is not turned into an amount
        /// here, so the caller must work out CommissionAmount and pass it in.
        /// </summary>
        public static TransactionCommission Create(PersistenceManager pm, long companyCode, long createdBy, long transactionDetailId, decimal commissionAmount, decimal commissionRate, long employeeId, decimal splitPercentage, decimal unitPrice, ILoggingService logger, string loggingLevel)
        {
            TransactionCommission entity = pm.CreateEntity<TransactionCommission>();
            entity.CompanyCode = companyCode;
            entity.CreatedBy = createdBy;
            entity.TransactionDetailId = transactionDetailId;
            entity.CommissionAmount = commissionAmount;
            entity.CommissionRate = commissionRate;
            entity.EmployeeId = employeeId;
            entity.SplitPercentage = splitPercentage;
            entity.UnitPrice = unitPrice;
            entity.CreateDate = DateTime.Now;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// Resolves the Employee parent through the EmployeeId column. It calls GetParent afresh on
        /// every access instead of caching a reference, so it follows whatever EmployeeId currently
        /// holds.
        /// </summary>
        public Employee CommissionEmployee { get { return GetParent<Employee>(EmployeeIdEntityColumn); } }
    }
}
