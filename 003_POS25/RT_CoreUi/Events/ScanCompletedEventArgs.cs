using System;
using System.Collections.Generic;

namespace RT_CoreUi.Events
{
    /// <summary>
    /// Result of a scan in a ScanVendorUPCTextEdit: the scanned text and the products it matched,
    /// keyed by product id.
    /// </summary>
    public class ScanCompletedEventArgs : EventArgs
    {
        public ScanCompletedEventArgs(string scannedText, Dictionary<long, string> results)
        {
            ScannedText = scannedText;
            Results = results ?? new Dictionary<long, string>();
        }

        public string ScannedText { get; private set; }

        public Dictionary<long, string> Results { get; private set; }

        public bool Found { get { return Results.Count > 0; } }
    }
}
