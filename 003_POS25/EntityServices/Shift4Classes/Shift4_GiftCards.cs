/*
 * Sends gift card actions to the Shift4 service. Each public method builds a request from
 * transInfo with the base class's BuildRequest, optionally adds a reason or a token, and hands it
 * to GiftCard. GiftCard POSTs the request to "giftcards/" plus the operation name, using
 * transInfo's timeout. The methods keep no state of their own; Cancel is the only one that changes
 * its transInfo argument.
 */
using EntityServices.Shift4Classes.Models;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Shift4Classes
{
    /// <summary>Gift card requests through the Shift4 service; the amount is transInfo.Total.</summary>
    public class Shift4_GiftCards : Shift4_Base
    {
        /// <summary>
        /// Activate, Allocate, Reload and Reactivate differ only in the operation name, and each
        /// builds its request with BuildRequest's default for the second argument.
        /// </summary>
        public static Shift4Response Activate(PersistenceManager pm, Shift4TransInfo transInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return GiftCard("activate", BuildRequest(transInfo), transInfo, logger, exCoreInfo);
        }

        public static Shift4Response Allocate(PersistenceManager pm, Shift4TransInfo transInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return GiftCard("allocate", BuildRequest(transInfo), transInfo, logger, exCoreInfo);
        }

        public static Shift4Response Reload(PersistenceManager pm, Shift4TransInfo transInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return GiftCard("reload", BuildRequest(transInfo), transInfo, logger, exCoreInfo);
        }

        public static Shift4Response Reactivate(PersistenceManager pm, Shift4TransInfo transInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return GiftCard("reactivate", BuildRequest(transInfo), transInfo, logger, exCoreInfo);
        }

        /// <summary>Asks the card's balance; no amount is sent.</summary>
        public static Shift4Response Balance(PersistenceManager pm, Shift4TransInfo transInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return GiftCard("balance", BuildRequest(transInfo, false), transInfo, logger, exCoreInfo);
        }

        /// <summary>Pays out what is left on the card; the reason goes with the request.</summary>
        public static Shift4Response Cashout(PersistenceManager pm, Shift4TransInfo transInfo, string reason, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // WithReason runs on the built request, so the reason replaces any notes value that
            // BuildRequest put there.
            return GiftCard("cashout", WithReason(BuildRequest(transInfo), reason), transInfo, logger, exCoreInfo);
        }

        /// <summary>Closes the card; the reason goes with the request.</summary>
        public static Shift4Response Deactivate(PersistenceManager pm, Shift4TransInfo transInfo, string reason, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return GiftCard("deactivate", WithReason(BuildRequest(transInfo), reason), transInfo, logger, exCoreInfo);
        }

        /// <summary>Cancels the earlier gift card request of the card token.</summary>
        public static Shift4Response Cancel(Shift4TransInfo transInfo, string token, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The token is written into the caller's transInfo before the request is built, so the
            // request carries it and the caller's object keeps that token afterwards.
            transInfo.Token = token;
            return GiftCard("cancel", BuildRequest(transInfo, false), transInfo, logger, exCoreInfo);
        }

        private static result WithReason(result request, string reason)
        {
            // Changes the request in place and returns the same object rather than a copy.
            request.transaction.notes = reason;
            return request;
        }

        private static Shift4Response GiftCard(string operation, result request, Shift4TransInfo transInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Example: operation "cashout" posts to "giftcards/cashout" with
            // transInfo.TimeoutSeconds; the fourth argument to Send is always null here.
            return Send("POST", "giftcards/" + operation, request, null, transInfo.TimeoutSeconds, logger, exCoreInfo);
        }
    }
}
