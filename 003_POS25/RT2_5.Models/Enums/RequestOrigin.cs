namespace RT2_5.Models.Enums
{
    /// <summary>Where a work order was started (WorkOrder.Origin).</summary>
    public enum RequestOrigin : byte
    {
        Register = 1
    }
}
