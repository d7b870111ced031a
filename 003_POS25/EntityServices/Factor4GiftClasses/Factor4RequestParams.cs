namespace EntityServices.Factor4GiftClasses
{
    /// <summary>The merchant's Factor4 credentials and the ids of one request (TransactionId names the request a void undoes).</summary>
    public class Factor4RequestParams
    {
        public string IntegrationAuth { get; set; }

        public string IntegrationPassword { get; set; }

        public string ClientId { get; set; }

        public string InitiatorId { get; set; }

        public string InitiatorPassword { get; set; }

        public string LocationId { get; set; }

        public string TerminalId { get; set; }

        public string RequestId { get; set; }

        public string TransactionId { get; set; }
    }
}
