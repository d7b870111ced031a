namespace RT2_5.Models.Enumerations
{
    /// <summary>The direction of a store quantity adjustment.</summary>
    public enum InvAdjustType
    {
        Addition = 1
    }
}
