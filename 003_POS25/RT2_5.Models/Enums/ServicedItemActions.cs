namespace RT2_5.Models.Enums
{
    /// <summary>What was done with a serviced item (ServicedItemAudit.ActionType).</summary>
    public enum ServicedItemActions
    {
        TurnIn = 1
    }
}
