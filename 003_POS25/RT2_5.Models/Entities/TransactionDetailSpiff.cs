/*
 * Maps one TransactionDetailSpiff row through IdeaBlade persistence: a SpiffAmount tied to an
 * employee and a transaction detail line. The abstract data-row class declares one static
 * EntityColumn per database column. It exposes each column as a typed property that reads and
 * writes through GetColumnValue and SetColumnValue. The concrete subclass adds a Create factory
 * and an Employee property resolved from EmployeeId. Callers must build rows through Create, since
 * both constructors are protected.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class TransactionDetailSpiffDataRow : Entity
    {
        /// <summary>
        /// Only the Id column passes the extra true argument; every other column here uses the
        /// three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionDetailSpiff), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionDetailSpiff), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(TransactionDetailSpiff), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(TransactionDetailSpiff), "EmployeeId", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(TransactionDetailSpiff), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn SpiffAmountEntityColumn = new EntityColumn(typeof(TransactionDetailSpiff), "SpiffAmount", typeof(decimal));
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(TransactionDetailSpiff), "TransactionDetailId", typeof(long));

        /// <summary>
        /// Rows are built by the persistence layer from a DataRowBuilder, so this constructor is
        /// protected and reachable only from subclasses.
        /// </summary>
        protected TransactionDetailSpiffDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public decimal SpiffAmount { get { return GetColumnValue<decimal>(SpiffAmountEntityColumn); } set { SetColumnValue(SpiffAmountEntityColumn, value); } }
        public long TransactionDetailId { get { return GetColumnValue<long>(TransactionDetailIdEntityColumn); } set { SetColumnValue(TransactionDetailIdEntityColumn, value); } }
    }

    public class TransactionDetailSpiff : TransactionDetailSpiffDataRow
    {
        protected TransactionDetailSpiff(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Gets a new row from the persistence manager, copies the caller's values onto it, stamps
        /// both dates with local time, adds it to the manager and logs it. No argument is checked,
        /// so a zero or negative spiffAmount is stored as given. This method makes no save call.
        /// </summary>
        public static TransactionDetailSpiff Create(PersistenceManager pm, long companyCode, long transactionDetailId, long employeeId, decimal spiffAmount, ILoggingService logger, string loggingLevel)
        {
            TransactionDetailSpiff entity = pm.CreateEntity<TransactionDetailSpiff>();
            entity.CompanyCode = companyCode;
            entity.TransactionDetailId = transactionDetailId;
            entity.EmployeeId = employeeId;
            entity.SpiffAmount = spiffAmount;
            // CreateDate and ModifyDate come from two separate DateTime.Now reads, so they can
            // differ by a few ticks.
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            // Every field is set before AddEntity, and logging runs after it, so the logged entity
            // already carries all the values assigned above.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// Read-only; the parent Employee is looked up through the EmployeeId column.
        /// </summary>
        public Employee Employee { get { return GetParent<Employee>(EmployeeIdEntityColumn); } }
    }
}
