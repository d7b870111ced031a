namespace RT2_5.Models.Unmapped
{
    /// <summary>A store quantity row whose change is to be pushed to the web store.</summary>
    public class WebQtyPushRequestParams
    {
        public WebQtyPushRequestParams(long invGroupId, long invStoreQtyId, long productId)
        {
            InvGroupId = invGroupId;
            InvStoreQtyId = invStoreQtyId;
            ProductId = productId;
        }

        public long InvGroupId { get; }

        public long InvStoreQtyId { get; }

        public long ProductId { get; }
    }
}
