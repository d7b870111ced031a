/*
 * Sends transactions to the eConduit terminal service as form posts and reads the JSON replies. A
 * caller takes a number from GetNextAndIncrementInvoiceNumber, puts it with the credentials and
 * amount into RunTransactionParams, and passes that to RunTransaction. CheckStatus later asks
 * about the same refID. Both calls go through Post, which uploads the fields and deserializes the
 * answer into the requested type. The invoice counter is static, shared by every caller in the
 * process and guarded by one lock.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.EConduit
{
    /// <summary>What a RunTransaction request to the eConduit terminal service carries.</summary>
    public class RunTransactionParams
    {
        /// <summary>
        /// Post trims trailing slashes from this base before appending the command path.
        /// </summary>
        public string ApiBaseUrl { get; set; }

        public string ApiKey { get; set; }

        public string ApiPassword { get; set; }

        public string RefId { get; set; }

        /// <summary>
        /// Sent in the invariant culture, so 12.5 goes out as "12.5" whatever the machine's locale.
        /// </summary>
        public decimal Amount { get; set; }

        public string ExpDate { get; set; }

        public string MerchantId { get; set; }

        public string TerminalId { get; set; }

        public string Token { get; set; }

        public string InvoiceNumber { get; set; }

        public string TransactionType { get; set; }
    }

    /// <summary>Runs transactions on the eConduit terminal service and checks their status.</summary>
    public static class EConduitUtility
    {
        /// <summary>
        /// Guards lastInvoice and the read-then-increment below, so two threads in this process
        /// never receive the same number.
        /// </summary>
        private static readonly object invoiceLock = new object();
        /// <summary>
        /// The highest number handed out since the process started. It starts at 0 and is not
        /// saved, so after a restart the stored invoices alone set the floor.
        /// </summary>
        private static long lastInvoice;

        /// <summary>
        /// The next invoice number: one more than the highest taken, whether by a stored card charge or by a request already
        /// sent, so a request that failed keeps its number.
        /// </summary>
        public static long GetNextAndIncrementInvoiceNumber(PersistenceManager pm, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            lock (invoiceLock)
            {
                // Reads invoice numbers from both charge tables. A value that does not parse as a
                // long counts as 0, and DefaultIfEmpty yields 0 when both tables are empty.
                var stored = EntityTools.Query<ReceiptCharge>(pm, strategy).Select(c => c.InvoiceNumber)
                    .Concat(EntityTools.Query<WorkOrderDepositCharge>(pm, strategy).Select(c => c.InvoiceNumber))
                    .Select(n => long.TryParse(n, out var number) ? number : 0).DefaultIfEmpty(0).Max();
                // Example: a stored maximum of 1041 with lastInvoice at 1043, from an earlier
                // request that left no stored charge, gives 1044. With no rows in a fresh process,
                // 0 + 1 gives 1.
                lastInvoice = Math.Max(lastInvoice, stored) + 1;
                logger?.LogTrace("EConduitUtility", "Invoice number " + lastInvoice, exCoreInfo?.LoggingLevel);
                return lastInvoice;
            }
        }

        /// <summary>Sends the transaction to the terminal and returns what the service answered.</summary>
        public static RunTransactionResponse RunTransaction(RunTransactionParams param, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            logger?.LogTrace("EConduitUtility", $"RunTransaction {param.TransactionType} {param.Amount} RefId:{param.RefId}", exCoreInfo?.LoggingLevel);
            var response = Post<RunTransactionResponse>(param.ApiBaseUrl, "runTransaction", new NameValueCollection
            {
                { "key", param.ApiKey },
                { "password", param.ApiPassword },
                { "command", param.TransactionType },
                { "amount", param.Amount.ToString(CultureInfo.InvariantCulture) },
                { "refID", param.RefId },
                { "terminalId", param.TerminalId },
                { "invoiceNumber", param.InvoiceNumber },
                { "token", param.Token },
                { "expDate", param.ExpDate },
                { "merchantId", param.MerchantId }
            });
            // When the reply leaves AmountString out, it is built from Amount with two decimals,
            // so 7.5 becomes "7.50".
            if (response.AmountString == null)
                response.AmountString = response.Amount.ToString("0.00", CultureInfo.InvariantCulture);
            return response;
        }

        /// <summary>What the service knows of the transaction run under the reference id.</summary>
        public static CheckStatus CheckStatus(string transactionType, string apiBaseUrl, string apiKey, string apiPassword, string terminalId, string refId)
        {
            // Carries only the credentials, command, terminal and refID, with no amount or invoice
            // number.
            return Post<CheckStatus>(apiBaseUrl, "checkStatus", new NameValueCollection
            {
                { "key", apiKey },
                { "password", apiPassword },
                { "command", transactionType },
                { "terminalId", terminalId },
                { "refID", refId }
            });
        }

        private static T Post<T>(string baseUrl, string path, NameValueCollection fields)
        {
            using (var client = new WebClient())
            {
                // Trimming makes a base that ends in one or more slashes still get exactly one
                // before the path. A failed request throws here, so nothing below runs.
                var answer = client.UploadValues(baseUrl.TrimEnd('/') + "/" + path, "POST", fields);
                using (var stream = new MemoryStream(answer))
                {
                    // Reads the reply bytes as JSON into T; a reply that does not match T raises a
                    // serialization error to the caller.
                    return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
                }
            }
        }
    }
}
