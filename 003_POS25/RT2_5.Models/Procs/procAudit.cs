/*
 * Maps a row of audit data for a transaction to typed properties: its id and number, a UTC-named
 * timestamp, the log text, the logged-in user, the cashier and manager override details. The base
 * class holds the column descriptors and accessors, and the concrete class adds nothing but the
 * builder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procAuditDataRow : Entity
    {
        /// <summary>
        /// The descriptors are registered against the concrete procAudit type, and Id is the only
        /// one carrying the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(procAudit), "Id", typeof(long), true);
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(procAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(procAudit), "TransactionNumber", typeof(string));
        public static readonly EntityColumn AuditTimestampUTCEntityColumn = new EntityColumn(typeof(procAudit), "AuditTimestampUTC", typeof(DateTime));
        public static readonly EntityColumn AuditLogEntityColumn = new EntityColumn(typeof(procAudit), "AuditLog", typeof(string));
        public static readonly EntityColumn LoggenInUserEntityColumn = new EntityColumn(typeof(procAudit), "LoggenInUser", typeof(long));
        public static readonly EntityColumn CashierEntityColumn = new EntityColumn(typeof(procAudit), "Cashier", typeof(long));
        public static readonly EntityColumn ManagerOverrideIdEntityColumn = new EntityColumn(typeof(procAudit), "ManagerOverrideId", typeof(long));
        public static readonly EntityColumn OverrideRequiredEntityColumn = new EntityColumn(typeof(procAudit), "OverrideRequired", typeof(bool));

        /// <summary>
        /// The constructor is protected, so rows are built by the persistence layer through a
        /// DataRowBuilder and never with new.
        /// </summary>
        protected procAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property goes through its descriptor, so reads and writes land in the row's column
        /// storage rather than in a field.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public string TransactionNumber { get { return GetColumnValue<string>(TransactionNumberEntityColumn); } set { SetColumnValue(TransactionNumberEntityColumn, value); } }
        /// <summary>
        /// The property is nullable, so callers must handle a row without a timestamp, and nothing
        /// here converts the value to UTC because it is stored as given.
        /// </summary>
        public DateTime? AuditTimestampUTC { get { return GetColumnValue<DateTime?>(AuditTimestampUTCEntityColumn); } set { SetColumnValue(AuditTimestampUTCEntityColumn, value); } }
        public string AuditLog { get { return GetColumnValue<string>(AuditLogEntityColumn); } set { SetColumnValue(AuditLogEntityColumn, value); } }
        /// <summary>
        /// LoggenInUser, Cashier and ManagerOverrideId are separate nullable ids, so any of them
        /// may be absent in a row.
        /// </summary>
        public long? LoggenInUser { get { return GetColumnValue<long?>(LoggenInUserEntityColumn); } set { SetColumnValue(LoggenInUserEntityColumn, value); } }
        public long? Cashier { get { return GetColumnValue<long?>(CashierEntityColumn); } set { SetColumnValue(CashierEntityColumn, value); } }
        public long? ManagerOverrideId { get { return GetColumnValue<long?>(ManagerOverrideIdEntityColumn); } set { SetColumnValue(ManagerOverrideIdEntityColumn, value); } }
        /// <summary>
        /// This is a nullable bool, so a row can hold true, false or no value, and nothing here
        /// links it to ManagerOverrideId.
        /// </summary>
        public bool? OverrideRequired { get { return GetColumnValue<bool?>(OverrideRequiredEntityColumn); } set { SetColumnValue(OverrideRequiredEntityColumn, value); } }
    }

    public class procAudit : procAuditDataRow
    {
        protected procAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
