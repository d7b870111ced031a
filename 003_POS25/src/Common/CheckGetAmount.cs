namespace POS2_5.Common
{
    /// <summary>
    /// What an amount-entry tender screen returns: the amount, whether to go on, and the check
    /// number, card type or cash-advantage surcharge that go with it.
    /// </summary>
    public class CheckGetAmount
    {
        public decimal Amount { get; set; }
        public bool Proceed { get; set; }
        public string CheckNumber { get; set; } = string.Empty;
        public string OfflineCardType { get; set; } = string.Empty;
        public decimal CashAdvantageAmt { get; set; }
    }
}
