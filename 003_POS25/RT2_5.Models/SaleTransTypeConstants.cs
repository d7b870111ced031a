namespace RT2_5.Models
{
    /// <summary>TransactionTypeId values of the sale screens.</summary>
    public static class SaleTransTypeConstants
    {
        public const long Sale = TransactionType.Sale;

        public const long SaleOrder = TransactionType.SalesOrder;
    }
}
