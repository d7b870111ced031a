namespace RT2_5.Models.Unmapped
{
    /// <summary>How often a coupon may be applied on a transaction and how often it has been.</summary>
    public class CouponCountDetail
    {
        public CouponCountDetail(int maxApplyOnTransaction, int appliedCount)
        {
            MaxApplyOnTransaction = maxApplyOnTransaction;
            AppliedCount = appliedCount;
        }

        public int MaxApplyOnTransaction { get; set; }

        public int AppliedCount { get; set; }
    }
}
