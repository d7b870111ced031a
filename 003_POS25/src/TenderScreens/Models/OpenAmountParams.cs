/*
 * Holds settings for an open-amount tender entry; by default it is a "Check" tender with the check
 * number shown, overpay and price change off, and a zero amount.
 */
namespace POS2_5.TenderScreens.Models
{
    public class OpenAmountParams
    {
        public string TenderName { get; set; } = "Check";
        public bool ShowCheckNumber { get; set; } = true;
        public bool PreventOverpay { get; set; } = false;
        public bool PriceChange { get; set; } = false;
        public decimal Amount { get; set; } = 0m;
    }
}
