namespace POS2_5.Sales
{
    /// <summary>
    /// A product and quantity for the sales order screen to add to its cart.
    /// </summary>
    public class AddItemToCartParams
    {
        public AddItemToCartParams(long id, decimal quantity)
        {
            Id = id;
            Quantity = quantity;
        }

        public long Id { get; }
        public decimal Quantity { get; }
        public bool RefreshGridImmediately { get; set; } = true;
    }
}
