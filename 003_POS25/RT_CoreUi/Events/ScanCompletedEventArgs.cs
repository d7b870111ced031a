using System;
using System.Collections.Generic;

namespace RT_CoreUi.Events
{
    /// <summary>
    /// Result of a scan in a ScanVendorUPCTextEdit: the scanned text and the products it matched,
    /// keyed by product id, each saying whether the product is tagged to the vendor.
    /// </summary>
    public class ScanCompletedEventArgs : EventArgs
    {
        public ScanCompletedEventArgs(string scannedText, Dictionary<long, bool> results)
        {
            ScannedText = scannedText;
            Results = results ?? new Dictionary<long, bool>();
        }

        public string ScannedText { get; private set; }

        public Dictionary<long, bool> Results { get; private set; }

        public bool Found { get { return Results.Count > 0; } }
    }
}
