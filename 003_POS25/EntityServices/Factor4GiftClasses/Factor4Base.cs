/*
 * Sends one gift card request to the Factor4 service and hands back its answer as a
 * Factor4Message. Each public method fixes the transaction type and the amount and passes them to
 * Send. Send builds the header from the request parameters, posts the message as JSON to the
 * configured address with that type added to the path, and reads the reply. Any failure along the
 * way, including a missing address, comes back as the outgoing message with status "E" rather than
 * as an exception.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using EntityServices.Factor4GiftClasses.JsonClasses;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Factor4GiftClasses
{
    /// <summary>
    /// Gift card requests to the Factor4 service at appSettings "Factor4ServiceUrl": inquiry, issue, redeem and void.
    /// Each answer has a standard header; a request that fails comes back with status "E" and the reason in
    /// errorMessage.inDepthMessage.
    /// </summary>
    public class Factor4Base
    {
        /// <summary>
        /// The appSettings key that Send reads on every call, so a changed setting takes effect on
        /// the next request.
        /// </summary>
        public const string UrlSetting = "Factor4ServiceUrl";

        /// <summary>
        /// Sends no amount, so the amount field stays null.
        /// </summary>
        public static Factor4Message Process_GiftInquiry(Factor4RequestParams requestParams, long workstationId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Send("inquiry", null, requestParams, workstationId, logger, exCoreInfo);
        }

        /// <summary>
        /// The amount is wrapped in a Factor4Amount. The transaction type "issue" is also the last
        /// segment of the URL.
        /// </summary>
        public static Factor4Message Process_GiftIssue(decimal amount, Factor4RequestParams requestParams, long workstationId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Send("issue", amount, requestParams, workstationId, logger, exCoreInfo);
        }

        /// <summary>
        /// Works the same way as issue, with the type "redeem".
        /// </summary>
        public static Factor4Message Process_GiftRedeem(decimal amount, Factor4RequestParams requestParams, long workstationId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Send("redeem", amount, requestParams, workstationId, logger, exCoreInfo);
        }

        /// <summary>Undoes the request of requestParams.TransactionId.</summary>
        public static Factor4Message Process_Void(Factor4RequestParams requestParams, long workstationId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Sends no amount. The target is sent only through requestParams.TransactionId, so a
            // blank id sends no identification.
            return Send("void", null, requestParams, workstationId, logger, exCoreInfo);
        }

        /// <summary>
        /// Returns either the deserialized reply or, on any exception, the request message itself
        /// with an error. Callers therefore always get a non-null message with a header.
        /// </summary>
        private static Factor4Message Send(string tranType, decimal? amount, Factor4RequestParams p, long workstationId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The workstation id is sent as text in externalId. The same header object is reused
            // by the catch block to mark the failure.
            var header = new StandardHeader
            {
                requestId = p.RequestId,
                clientId = p.ClientId,
                locationId = p.LocationId,
                terminalId = p.TerminalId,
                initiatorId = p.InitiatorId,
                initiatorPassword = p.InitiatorPassword,
                externalId = workstationId.ToString()
            };
            // Identification is set only for a non-blank TransactionId. This lets void name its
            // target while inquiry, issue and redeem usually leave it out.
            var message = new Factor4Message
            {
                standardHeader = header,
                tranType = tranType,
                amount = amount.HasValue ? new Factor4Amount { value = amount.Value } : null,
                identification = string.IsNullOrWhiteSpace(p.TransactionId) ? null : new Identification { transactionId = p.TransactionId }
            };
            // The address is read before the try block but checked inside it. A missing setting
            // therefore becomes an "E" answer instead of escaping to the caller.
            var url = ConfigurationManager.AppSettings[UrlSetting];
            try
            {
                if (string.IsNullOrWhiteSpace(url))
                    throw new InvalidOperationException("The Factor4 service address is not set up.");
                // One trailing slash is trimmed before the type is added. For example, ".../api/"
                // with "redeem" becomes ".../api/redeem".
                var request = (HttpWebRequest)WebRequest.Create(url.TrimEnd('/') + "/" + tranType);
                request.Method = "POST";
                request.ContentType = "application/json";
                // HTTP Basic credentials: IntegrationAuth and IntegrationPassword are joined by a
                // colon, UTF-8 encoded and then Base64 encoded.
                request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(p.IntegrationAuth + ":" + p.IntegrationPassword));
                using (var memory = new MemoryStream())
                {
                    // The body is serialized to memory first so that ContentLength can be set
                    // before the request stream is opened.
                    new DataContractJsonSerializer(typeof(Factor4Message)).WriteObject(memory, message);
                    request.ContentLength = memory.Length;
                    using (var stream = request.GetRequestStream())
                        memory.WriteTo(stream);
                }
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    // GetResponse throws a WebException for an error status, which goes to the
                    // catch block below. Only successful replies reach this line.
                    var answer = (Factor4Message)new DataContractJsonSerializer(typeof(Factor4Message)).ReadObject(stream);
                    // A reply without a header gets one with status "E" and the original request
                    // id, so the log line and callers can read the status.
                    if (answer.standardHeader == null)
                        answer.standardHeader = new StandardHeader { status = "E", requestId = p.RequestId };
                    logger?.LogTrace("Factor4", $"{tranType} {p.RequestId}: {answer.standardHeader.status}", exCoreInfo?.LoggingLevel);
                    return answer;
                }
            }
            catch (Exception ex)
            {
                // Logged at TRACE level. A null logger or exCoreInfo is tolerated.
                logger?.LogTrace("Factor4", $"{tranType} {p.RequestId} failed: {ex.Message}", exCoreInfo?.LoggingLevel);
                // Setting the status on the shared header also marks the returned message, because
                // message.standardHeader refers to the same object.
                header.status = "E";
                message.errorMessage = new ErrorMessage { inDepthMessage = ex.Message };
                return message;
            }
        }
    }
}
