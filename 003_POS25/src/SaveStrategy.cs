namespace POS2_5
{
    /// <summary>
    /// What a caller of GlobalPM.SaveChanges has changed: anything, or the sales screen's lookups
    /// and the store.
    /// </summary>
    public enum SaveStrategy
    {
        Normal,
        SalesScreenLookupsAndInvGroup
    }
}
