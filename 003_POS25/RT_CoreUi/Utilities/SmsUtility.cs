using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.Utilities
{
    /// <summary>
    /// Text messages to customers go through the SMS service whose address the program's
    /// configuration names (appSettings SmsServiceUrl); without one, texting is not offered.
    /// </summary>
    public static class SmsUtility
    {
        private const string ServiceUrlSetting = "SmsServiceUrl";

        public static bool CheckIsConfigured(PersistenceManager pm, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            var configured = !string.IsNullOrWhiteSpace(ServiceUrl);
            logger?.LogTrace("SmsUtility", configured ? "SMS service configured" : "No SMS service configured", exCoreInfo?.LoggingLevel ?? "TRACE");
            return configured;
        }

        internal static string ServiceUrl
        {
            get { return ConfigurationManager.AppSettings[ServiceUrlSetting]; }
        }

        /// <summary>Posts one message to the SMS service; true when the service took it.</summary>
        internal static bool Send(string toPhone, string body, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (var web = new WebClient())
                {
                    web.UploadValues(ServiceUrl, new NameValueCollection { { "To", toPhone }, { "Body", body } });
                }
                return true;
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
                return false;
            }
        }
    }
}
