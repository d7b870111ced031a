namespace RT2_5.Models.Enumerations
{
    /// <summary>How stock moved into or out of a store.</summary>
    public enum InvMoveType
    {
        Delivery = 1
    }
}
