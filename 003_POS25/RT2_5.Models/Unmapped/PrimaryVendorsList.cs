using System.Collections.Generic;

namespace RT2_5.Models.Unmapped
{
    /// <summary>The primary vendor names of a transaction's lines, kept as JSON on the transaction.</summary>
    public class PrimaryVendorsList
    {
        public List<string> List { get; set; } = new List<string>();
    }
}
