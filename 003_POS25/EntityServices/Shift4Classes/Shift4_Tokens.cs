using EntityServices.Shift4Classes.Models;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Shift4Classes
{
    /// <summary>Card tokens kept by the Shift4 service for later sales.</summary>
    public class Shift4_Tokens : Shift4_Base
    {
        /// <summary>Stores the card presented at the terminal and answers its token (card.token.value).</summary>
        public static Shift4Response Add(PersistenceManager pm, Shift4TransInfo transInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Send("POST", "tokens/add", BuildRequest(transInfo, false), null, transInfo.TimeoutSeconds, logger, exCoreInfo);
        }
    }
}
