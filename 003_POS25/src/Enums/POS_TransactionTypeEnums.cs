namespace POS2_5.Enums
{
    /// <summary>
    /// TransactionTypeId values: 1 sale, 3 sales order, 7 estimate.
    /// </summary>
    public enum POS_TransactionTypeEnums
    {
        Sale = 1,
        SalesOrder = 3,
        Estimate = 7
    }
}
