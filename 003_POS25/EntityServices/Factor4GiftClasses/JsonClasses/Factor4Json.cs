using System.Collections.Generic;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
    /// <summary>A Factor4 gift card request or answer; the member names are the service's JSON names.</summary>
    public class Factor4Message
    {
        public StandardHeader standardHeader { get; set; }

        public string tranType { get; set; }

        public string cardNum { get; set; }

        public Factor4Amount amount { get; set; }

        public Identification identification { get; set; }

        public Balances balances { get; set; }

        public ErrorMessage errorMessage { get; set; }
    }

    public class StandardHeader
    {
        /// <summary>"A" when the request was approved.</summary>
        public string status { get; set; }

        public string requestId { get; set; }

        public string clientId { get; set; }

        public string locationId { get; set; }

        public string terminalId { get; set; }

        public string initiatorId { get; set; }

        public string initiatorPassword { get; set; }

        public string externalId { get; set; }
    }

    public class Factor4Amount
    {
        public decimal value { get; set; }
    }

    public class Identification
    {
        public string approvalCode { get; set; }

        public string transactionId { get; set; }
    }

    public class Balances
    {
        public List<Balance> balance { get; set; }
    }

    public class Balance
    {
        /// <summary>The balance after the request.</summary>
        public decimal amount { get; set; }

        /// <summary>What the request changed the balance by (negative for a redeem).</summary>
        public decimal difference { get; set; }
    }

    public class ErrorMessage
    {
        public string inDepthMessage { get; set; }
    }
}
