/*
 * Holds the figures and labels for the pole display as plain settable fields. Nothing here
 * computes Total from Subtotal and Taxes, so callers fill each one.
 */
namespace RT2_5.Models.Unmapped
{
    /// <summary>The totals the customer-facing pole display shows.</summary>
    public class PoleDisplayParams
    {
        public string TransactionNumber { get; set; }

        public string NonCashLabel { get; set; }

        public decimal SubtotalBeforeDiscounts { get; set; }

        public decimal Discounts { get; set; }

        public decimal Subtotal { get; set; }

        public decimal Taxes { get; set; }

        public decimal Total { get; set; }

        public decimal Paid { get; set; }

        public decimal NonCashTotal { get; set; }
    }
}
