namespace POS2_5.Enums
{
    /// <summary>
    /// TransactionTypeId values that the receipt code tells apart by name.
    /// </summary>
    public enum TransactionType
    {
        WebOrder = 8
    }
}
