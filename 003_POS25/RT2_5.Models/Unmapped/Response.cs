using System.Collections.Generic;

namespace RT2_5.Models.Unmapped
{
    /// <summary>A place-search reply: the JSON "results" array, each entry kept as read.</summary>
    public class Response
    {
        public List<object> Results { get; set; }
    }
}
