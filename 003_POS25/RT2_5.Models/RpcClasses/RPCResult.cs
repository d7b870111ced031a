namespace RT2_5.Models.RpcClasses
{
    /// <summary>What a server method did, as its log.</summary>
    public class RPCResult
    {
        public bool Ok { get; set; }

        public string Log { get; set; } = string.Empty;
    }
}
