/*
 * Carries the inputs of one account balance audit. The manager, customer, logger and context are
 * fixed at construction and are read-only. The balance, amounts and ids start at zero and are set
 * by the caller afterwards.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    /// <summary>What an account balance audit record is made from: the customer, the balance before, the charge and the payment.</summary>
    public class ArAuditParams
    {
        /// <summary>
        /// No argument is checked; null values are stored as given.
        /// </summary>
        public ArAuditParams(PersistenceManager pm, Customer customer, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            PersistenceManager = pm;
            Customer = customer;
            Logger = logger;
            ExCoreInfo = exCoreInfo;
        }

        public PersistenceManager PersistenceManager { get; }

        public Customer Customer { get; }

        public ILoggingService Logger { get; }

        public ExCoreInfo ExCoreInfo { get; }

        public decimal ARBalance { get; set; }

        public decimal ChargeAmount { get; set; }

        public decimal PaymentAmount { get; set; }

        public long InvGroupId { get; set; }

        public long TransactionId { get; set; }

        public long WorkstationId { get; set; }

        public long EmployeeId { get; set; }
    }
}
