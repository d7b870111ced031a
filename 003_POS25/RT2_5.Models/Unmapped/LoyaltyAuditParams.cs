/*
 * Carries one loyalty points change to LoyaltyAudit.Create as settable fields with no checks;
 * unset numbers stay 0 and AuditType stays null.
 */
namespace RT2_5.Models.Unmapped
{
    /// <summary>The values of one change of a customer's loyalty points, for LoyaltyAudit.Create.</summary>
    public class LoyaltyAuditParams
    {
        public long CompanyCode { get; set; }

        public long CustomerCode { get; set; }

        public decimal PointsBefore { get; set; }

        public decimal PointsChanged { get; set; }

        public decimal DollarsEarned { get; set; }

        public string AuditType { get; set; }

        public long EmployeeId { get; set; }

        public long CreatedBy { get; set; }

        public long InvGroupId { get; set; }

        public long WorkstationId { get; set; }

        /// <summary>
        /// Nullable, so a points change need not belong to a transaction.
        /// </summary>
        public long? TransactionId { get; set; }
    }
}
