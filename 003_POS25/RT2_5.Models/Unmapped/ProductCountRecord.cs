namespace RT2_5.Models.Unmapped
{
    /// <summary>A product's store quantities and min/max, as the vendor order list reads them.</summary>
    public class ProductCountRecord
    {
        public long InvStoreQtyId { get; set; }

        public decimal StoreQty { get; set; }

        public decimal UOMStoreQty { get; set; }

        public decimal Min { get; set; }

        public decimal Max { get; set; }
    }
}
