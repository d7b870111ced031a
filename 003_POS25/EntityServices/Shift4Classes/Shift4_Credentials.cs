using System;
using EntityServices.Shift4Classes.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Shift4Classes
{
    /// <summary>The merchant's credentials with the Shift4 service.</summary>
    public class Shift4_Credentials : Shift4_Base
    {
        /// <summary>Trades the auth token Shift4 issued to the merchant for the access token the requests carry (credential.accessToken).</summary>
        public static Shift4Response AccessToken(string authToken, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var request = new result
            {
                dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz"),
                credential = new Shift4Credential { authToken = authToken }
            };
            return Send("POST", "credentials/accesstoken", request, null, 0, logger, exCoreInfo, authToken);
        }
    }
}
