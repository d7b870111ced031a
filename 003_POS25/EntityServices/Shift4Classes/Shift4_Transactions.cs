using System.Threading;
using EntityServices.Shift4Classes.Models;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Shift4Classes
{
    /// <summary>Credit card sale, refund and void through the Shift4 service.</summary>
    public class Shift4_Transactions : Shift4_Base
    {
        /// <summary>
        /// Charges transInfo.Total. When the service does not answer, the same request (same invoice) is sent once
        /// more after secondsToWaitToRetry seconds.
        /// </summary>
        public static Shift4Response Sale(PersistenceManager pm, Shift4TransInfo transInfo, ILoggingService logger, ExCoreInfo exCoreInfo, int secondsToWaitToRetry = 5)
        {
            var request = BuildRequest(transInfo);
            var response = Send("POST", "transactions/sale", request, null, transInfo.TimeoutSeconds, logger, exCoreInfo);
            if (response.NoAnswer && secondsToWaitToRetry > 0)
            {
                Thread.Sleep(secondsToWaitToRetry * 1000);
                response = Send("POST", "transactions/sale", request, null, transInfo.TimeoutSeconds, logger, exCoreInfo);
            }
            return response;
        }

        /// <summary>Refunds transInfo.Total to the card of transInfo.Token.</summary>
        public static Shift4Response Refund(PersistenceManager pm, Shift4TransInfo transInfo, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            return Send("POST", "transactions/refund", BuildRequest(transInfo), null, transInfo.TimeoutSeconds, logger, exCoreInfo);
        }

        /// <summary>Voids the sale of the invoice number.</summary>
        public static Shift4Response Void(string invoiceNum, int timeoutSeconds, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Send("DELETE", "transactions/invoice", null, invoiceNum, timeoutSeconds, logger, exCoreInfo);
        }
    }
}
