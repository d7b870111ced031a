namespace RT2_5.Models.Unmapped
{
    /// <summary>A sale kept in a file while the store was offline, read back to be posted later.</summary>
    public class OfflineTransaction
    {
        public string TransactionNumber { get; set; }
    }
}
