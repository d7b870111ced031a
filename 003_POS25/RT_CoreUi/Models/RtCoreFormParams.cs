using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.Models
{
    /// <summary>
    /// What the program hands the shared forms: how to query, where to log, and the store and
    /// product defaults the forms need.
    /// </summary>
    public class RtCoreFormParams
    {
        public QueryStrategy QueryStrategy { get; set; }

        public ExCoreInfo ExCoreInfo { get; set; }

        public ILoggingService LoggingService { get; set; }

        public long InvGroupId { get; set; }

        public decimal DefaultMin { get; set; }

        public decimal DefaultMax { get; set; }

        internal string LoggingLevel { get { return ExCoreInfo?.LoggingLevel ?? "TRACE"; } }
    }
}
