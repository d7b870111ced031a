namespace EntityServices.Shift4Classes
{
    /// <summary>
    /// The sale a Shift4 request is about: amounts, who rings it up, the customer and the card token. The invoice
    /// number is given by the first request that needs one when the caller leaves it empty.
    /// </summary>
    public class Shift4TransInfo
    {
        public decimal Tax { get; set; }

        public decimal Total { get; set; }

        public long EmployeeId { get; set; }

        public long CustomerId { get; set; }

        public string ZipCode { get; set; }

        public string TerminalId { get; set; }

        public string Token { get; set; }

        /// <summary>The card's expiry as MMYY.</summary>
        public string ExpDate { get; set; }

        public int TimeoutSeconds { get; set; }

        public string InvoiceNum { get; set; }
    }
}
