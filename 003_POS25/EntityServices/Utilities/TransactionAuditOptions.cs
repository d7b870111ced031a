namespace EntityServices.Utilities
{
    /// <summary>What CompanySettings.TransactionAuditOption asks to be kept of a sale's changes (0 keeps nothing).</summary>
    public enum TransactionAuditOptions
    {
        VoidsOnly = 1,
        VoidAndSnapshot = 2
    }
}
