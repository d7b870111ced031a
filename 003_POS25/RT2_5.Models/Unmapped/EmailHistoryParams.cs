using System.Collections.Generic;

namespace RT2_5.Models.Unmapped
{
    /// <summary>An e-mail that was sent, for its history record: by whom, from and to where, and for which transactions (id to customer code).</summary>
    public class EmailHistoryParams
    {
        public string EmailType { get; set; }

        public long SentBy { get; set; }

        public string SentFromEmail { get; set; }

        public string SentToEmail { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public Dictionary<long, long?> TransactionIds { get; set; } = new Dictionary<long, long?>();
    }
}
