/*
 * Keeps the Shift4 service address and access token in static properties shared by every request
 * in the process. One of the LoadWkstSettings methods fills them from a workstation's card
 * settings and must run before Send, which otherwise answers with an error. Derived code builds a
 * body with BuildRequest, which stamps a clock-based invoice number through EnsureInvoice. Send
 * then posts the body as JSON with the access, auth and invoice headers, and turns the reply or
 * any failure into a Shift4Response.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using EntityServices.Services;
using EntityServices.Shift4Classes.Models;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Shift4Classes
{
    /// <summary>
    /// The Shift4 REST service of this workstation: where it is and the access token, loaded from the workstation's
    /// card settings, and the one call that posts a request to it. The address is appSettings "Shift4ServiceUrl" when
    /// set, else http://Server1:IpPort/api/rest/v1/ of the settings.
    /// </summary>
    public class Shift4_Base
    {
        public const string UrlSetting = "Shift4ServiceUrl";

        /// <summary>
        /// Guards _lastInvoice, which every thread creating an invoice number shares.
        /// </summary>
        private static readonly object _invoiceLock = new object();
        private static long _lastInvoice;

        public static string ServiceUrl { get; private set; }

        public static string CurrentAccessToken { get; private set; }

        /// <summary>
        /// The last load wins: the address and token are static, so loading credit settings
        /// replaces any prepaid settings loaded before.
        /// </summary>
        public static void LoadWkstSettings_Credit(PersistenceManager pm, long companyCode, long workstationId, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            using (var service = new DataCapSettingsService())
            {
                Load(service.GetByWorkstationEnableCredit(pm, workstationId, logger, strategy, exCoreInfo));
            }
        }

        public static void LoadWkstSettings_PrePaid(PersistenceManager pm, long companyCode, long workstationId, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            using (var service = new DataCapSettingsService())
            {
                Load(service.GetByWorkstationEnablePrePaid(pm, workstationId, logger, strategy, exCoreInfo));
            }
        }

        private static void Load(DataCapSettings settings)
        {
            // An appSettings address takes priority; the workstation's Server1 is used only when
            // the setting is blank.
            var url = ConfigurationManager.AppSettings[UrlSetting];
            if (string.IsNullOrWhiteSpace(url) && settings != null && !settings.IsNullEntity && !string.IsNullOrWhiteSpace(settings.Server1))
                url = "http://" + settings.Server1.Trim() + (settings.IpPort > 0 ? ":" + settings.IpPort : "") + "/api/rest/v1/";
            ServiceUrl = url;
            // With no settings or the null entity the token is cleared, so Send adds no
            // AccessToken header.
            CurrentAccessToken = settings == null || settings.IsNullEntity ? null : settings.AccessToken;
        }

        /// <summary>Gives the sale an invoice number (ten digits from the clock, never the same twice) when it has none.</summary>
        protected static string EnsureInvoice(Shift4TransInfo transInfo)
        {
            if (string.IsNullOrWhiteSpace(transInfo.InvoiceNum))
            {
                lock (_invoiceLock)
                {
                    // Seconds since year one, cut to their last ten digits; taking the larger of
                    // that and the previous number plus one keeps numbers rising, so two sales in
                    // the same second get N and N+1.
                    _lastInvoice = Math.Max(_lastInvoice + 1, DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 10000000000L);
                    transInfo.InvoiceNum = _lastInvoice.ToString("D10");
                }
            }
            return transInfo.InvoiceNum;
        }

        /// <summary>The body of a request about the sale: its amounts, clerk, terminal, invoice, customer and card token.</summary>
        protected static result BuildRequest(Shift4TransInfo transInfo, bool withAmount = true)
        {
            // The timestamp carries milliseconds and the UTC offset; a CustomerId of zero or less
            // sends no customerReference.
            var request = new result
            {
                dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz"),
                clerk = new Shift4Clerk { numericId = transInfo.EmployeeId },
                device = new Shift4Device { terminalId = transInfo.TerminalId },
                transaction = new Shift4Transaction { invoice = EnsureInvoice(transInfo) },
                customer = new Shift4Customer { postalCode = transInfo.ZipCode, customerReference = transInfo.CustomerId > 0 ? transInfo.CustomerId.ToString() : null }
            };
            if (withAmount)
                request.amount = new Shift4Amount { tax = transInfo.Tax, total = transInfo.Total };
            // A card block is sent only with a token or an expiry; a blank token leaves token
            // null, and the expiry is set only when it parses as a whole number.
            if (!string.IsNullOrWhiteSpace(transInfo.Token) || !string.IsNullOrWhiteSpace(transInfo.ExpDate))
            {
                request.card = new Shift4Card { token = string.IsNullOrWhiteSpace(transInfo.Token) ? null : new Shift4Token { value = transInfo.Token } };
                if (int.TryParse(transInfo.ExpDate, out var expDate))
                    request.card.expirationDate = expDate;
            }
            return request;
        }

        /// <summary>
        /// Sends one request (path under the service address, e.g. "transactions/sale") and reads the answer. A failure
        /// comes back as ErrorMessage: the service's own text when it answered with an error, else the exception's.
        /// </summary>
        protected static Shift4Response Send(string method, string path, result body, string invoiceHeader, int timeoutSeconds,
            ILoggingService logger, ExCoreInfo exCoreInfo, string authToken = null)
        {
            // Without an address nothing is sent, and the caller gets an error response at once.
            if (string.IsNullOrWhiteSpace(ServiceUrl))
                return new Shift4Response { ErrorMessage = "The Shift4 service address is not set up for this workstation." };
            try
            {
                // Trailing slashes are cut before the path is joined, so the address works with or
                // without one.
                var request = (HttpWebRequest)WebRequest.Create(ServiceUrl.TrimEnd('/') + "/" + path);
                request.Method = method;
                // Zero or negative seconds mean 120; 30 gives 30000 ms for both the connection and
                // the read/write.
                request.Timeout = request.ReadWriteTimeout = (timeoutSeconds > 0 ? timeoutSeconds : 120) * 1000;
                request.Accept = "application/json";
                request.Headers["InterfaceName"] = "POS";
                request.Headers["InterfaceVersion"] = "2.5";
                if (!string.IsNullOrWhiteSpace(CurrentAccessToken))
                    request.Headers["AccessToken"] = CurrentAccessToken;
                if (!string.IsNullOrWhiteSpace(authToken))
                    request.Headers["AuthToken"] = authToken;
                if (!string.IsNullOrWhiteSpace(invoiceHeader))
                    request.Headers["Invoice"] = invoiceHeader;
                if (body != null)
                {
                    var bytes = ToJson(body);
                    request.ContentType = "application/json";
                    // ContentLength is set before the body is written, and HttpWebRequest expects
                    // the written bytes to match it.
                    request.ContentLength = bytes.Length;
                    using (var stream = request.GetRequestStream())
                        stream.Write(bytes, 0, bytes.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    var answer = (Shift4Response)new DataContractJsonSerializer(typeof(Shift4Response)).ReadObject(stream);
                    logger?.LogTrace("Shift4", $"{method} {path}: {answer?.result?.Count ?? 0} result(s)", exCoreInfo?.LoggingLevel);
                    return answer;
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // The service answered with an error status: its body text becomes the message, or
                // the exception's message when the body is blank, and NoAnswer stays unset.
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                {
                    var text = reader.ReadToEnd();
                    logger?.LogTrace("Shift4", $"{method} {path} failed: {text}", exCoreInfo?.LoggingLevel);
                    return new Shift4Response { ErrorMessage = string.IsNullOrWhiteSpace(text) ? ex.Message : text };
                }
            }
            catch (Exception ex)
            {
                // Reached for a WebException with no reply, such as a timeout, and for any other
                // failure, including one while reading the answer.
                logger?.LogException(ex, exCoreInfo);
                return new Shift4Response { ErrorMessage = ex.Message, NoAnswer = true };
            }
        }

        private static byte[] ToJson(object body)
        {
            using (var memory = new MemoryStream())
            {
                // Serializes with the body's runtime type, so a subtype is written with its own
                // members.
                new DataContractJsonSerializer(body.GetType()).WriteObject(memory, body);
                return memory.ToArray();
            }
        }
    }
}
