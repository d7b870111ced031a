using System;
using System.Collections.Generic;

namespace RT2_5.Models.Unmapped
{
    /// <summary>What a method did: whether its caller may go on, the entities it made or changed, a warning for the user, the exception and its log.</summary>
    public class MethodResult<T>
    {
        public bool ContinueOn { get; set; }

        public List<T> ResultList { get; set; } = new List<T>();

        public bool Warn { get; set; }

        public string WarningMessage { get; set; }

        public Exception Exception { get; set; }

        public string Log { get; set; } = string.Empty;
    }
}
