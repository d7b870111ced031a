using RT2_5.Models;

namespace POS2_5.Utilities
{
    /// <summary>
    /// The printer layouts set up for this workstation.
    /// </summary>
    public static class WorkstationPrinterLayoutUtility
    {
        /// <summary>
        /// The workstation's layout for a transaction type (1 = sales receipt), or null when none is set up.
        /// </summary>
        public static WorkstationPrinterLayout GetLayout(long transactionTypeId)
        {
            return GlobalPM.Instance.GetWorkstationPrinterLayoutByTransactionType(transactionTypeId);
        }
    }
}
