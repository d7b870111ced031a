using System.Collections.Generic;

namespace EntityServices.Shift4Classes.Models
{
    /// <summary>
    /// What the Shift4 REST service answers: its result items, or the error the call met when there is no answer.
    /// The member names are the service's JSON names.
    /// </summary>
    public class Shift4Response
    {
        public List<result> result { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>True when the service could not be reached or did not answer in time.</summary>
        internal bool NoAnswer;
    }

    /// <summary>One result item of a Shift4 answer (also the shape of a request's body).</summary>
    public class result
    {
        public string dateTime { get; set; }

        public Shift4Amount amount { get; set; }

        public Shift4Clerk clerk { get; set; }

        public Shift4Device device { get; set; }

        public Shift4Card card { get; set; }

        public Shift4Transaction transaction { get; set; }

        public Shift4Customer customer { get; set; }

        public List<Shift4ReceiptLine> receipt { get; set; }

        public Shift4Credential credential { get; set; }
    }

    public class Shift4Amount
    {
        public decimal? tax { get; set; }

        public decimal total { get; set; }
    }

    public class Shift4Clerk
    {
        public long numericId { get; set; }
    }

    public class Shift4Device
    {
        public string terminalId { get; set; }
    }

    public class Shift4Card
    {
        public string type { get; set; }

        public string number { get; set; }

        public int? expirationDate { get; set; }

        public string entryMode { get; set; }

        public Shift4Token token { get; set; }

        public Shift4Balance balance { get; set; }
    }

    public class Shift4Token
    {
        public string value { get; set; }
    }

    public class Shift4Balance
    {
        public decimal amount { get; set; }
    }

    public class Shift4Transaction
    {
        public string invoice { get; set; }

        public string authorizationCode { get; set; }

        public string responseCode { get; set; }

        public string notes { get; set; }

        public Shift4HostResponse hostResponse { get; set; }
    }

    public class Shift4HostResponse
    {
        public string reasonDescription { get; set; }
    }

    public class Shift4Customer
    {
        public string firstName { get; set; }

        public string lastName { get; set; }

        public string postalCode { get; set; }

        public string customerReference { get; set; }
    }

    /// <summary>One line the card terminal asks to print on the slip (EMV tags and their values).</summary>
    public class Shift4ReceiptLine
    {
        public string key { get; set; }

        public string printName { get; set; }

        public string printValue { get; set; }
    }

    public class Shift4Credential
    {
        public string authToken { get; set; }

        public string accessToken { get; set; }
    }

    /// <summary>The EMV lines of a card slip, kept with the charge as JSON so the slip can be printed again.</summary>
    public class ReceiptEmvJson
    {
        public List<Shift4ReceiptLine> receipt { get; set; }
    }
}
