/*
 * Carries one store credit change to StoreCreditAudit.Create as plain settable fields with no
 * checks.
 */
using System;

namespace RT2_5.Models.Unmapped
{
    /// <summary>The values of one change of a customer's store credit, for StoreCreditAudit.Create.</summary>
    public class StoreCreditAuditParams
    {
        public long CompanyCode { get; set; }

        public long CreatedBy { get; set; }

        public long InvGroupId { get; set; }

        public long WorkstationId { get; set; }

        public long CustomerId { get; set; }

        public bool Increment { get; set; }

        public decimal Amount { get; set; }

        public decimal OldValue { get; set; }

        /// <summary>
        /// A value type, so if never set it stays DateTime.MinValue rather than null.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Nullable, so a credit change need not belong to a transaction.
        /// </summary>
        public long? TransactionId { get; set; }

        public string ChangeType { get; set; }
    }
}
