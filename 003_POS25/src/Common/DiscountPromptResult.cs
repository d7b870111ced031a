namespace POS2_5.Common
{
    /// <summary>
    /// A discount chosen by the cashier: the value, whether it is a percentage (as a fraction) or
    /// an amount, and the lines it applies to. With no Apply flag set it applies to the focused line.
    /// </summary>
    public class DiscountPromptResult
    {
        public decimal SelectedDiscount { get; set; }
        public bool IsPercent { get; set; }
        public bool ApplyRow { get; set; }
        public bool ApplyToAll { get; set; }
        public bool Selected { get; set; }
    }
}
