namespace POS2_5.Enums
{
    /// <summary>
    /// What the clerk chose when leaving the sales screen.
    /// </summary>
    public enum LeaveModernSalesResultEnum
    {
        Cancel = 0,
        Hold = 1,
        Abandon = 2,
    }
}
