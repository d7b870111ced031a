/*
 * Defines serialisable request and reply classes for the card device. TStream is the request root,
 * serialised without a namespace, and holds the Admin and Transaction parts. The other classes are
 * reply pieces for a points balance, a prepaid track string and up to fifty printed receipt lines.
 * Any property left null is left out of the XML when serialised.
 */
using System;
using System.Xml.Serialization;

// The request and reply documents of the card device that Incentives.cs does not hold; the
// element names are the property names.
[Serializable]
[XmlRoot(Namespace = "", IsNullable = false)]
public class TStream
{
    /// <summary>
    /// Left out of the request when null.
    /// </summary>
    public TStreamAdmin Admin { get; set; }

    public TStreamTransaction Transaction { get; set; }
}

[Serializable]
public class TStreamTransactionAccount
{
    /// <summary>
    /// Held as text, so the value is written exactly as set, leading zeros included.
    /// </summary>
    public string AcctNo { get; set; }
}

/// <summary>
/// Has no members, so when it is set it serialises as an empty element.
/// </summary>
[Serializable]
public class TStreamTransactionDemographicInfo
{
}

[Serializable]
public class RStreamTranResponseItem
{
    /// <summary>
    /// A string, so the value passes through exactly as the device sends it and needs parsing
    /// before any arithmetic.
    /// </summary>
    public string PointsBalance { get; set; }
}

[Serializable]
public class RStreamGetPrePaidStripe
{
    /// <summary>
    /// Held as the raw string the device returns.
    /// </summary>
    public string PrePaidTrack2 { get; set; }
}

/// <summary>
/// The receipt lines the device returns, Line1 to Line50.
/// </summary>
[Serializable]
public class RStreamPrintData
{
        /// <summary>
        /// Each line maps to its own element, and any line the device does not send stays null.
        /// </summary>
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string Line4 { get; set; }
        public string Line5 { get; set; }
        public string Line6 { get; set; }
        public string Line7 { get; set; }
        public string Line8 { get; set; }
        public string Line9 { get; set; }
        public string Line10 { get; set; }
        public string Line11 { get; set; }
        public string Line12 { get; set; }
        public string Line13 { get; set; }
        public string Line14 { get; set; }
        public string Line15 { get; set; }
        public string Line16 { get; set; }
        public string Line17 { get; set; }
        public string Line18 { get; set; }
        public string Line19 { get; set; }
        public string Line20 { get; set; }
        public string Line21 { get; set; }
        public string Line22 { get; set; }
        public string Line23 { get; set; }
        public string Line24 { get; set; }
        public string Line25 { get; set; }
        public string Line26 { get; set; }
        public string Line27 { get; set; }
        public string Line28 { get; set; }
        public string Line29 { get; set; }
        public string Line30 { get; set; }
        public string Line31 { get; set; }
        public string Line32 { get; set; }
        public string Line33 { get; set; }
        public string Line34 { get; set; }
        public string Line35 { get; set; }
        public string Line36 { get; set; }
        public string Line37 { get; set; }
        public string Line38 { get; set; }
        public string Line39 { get; set; }
        public string Line40 { get; set; }
        public string Line41 { get; set; }
        public string Line42 { get; set; }
        public string Line43 { get; set; }
        public string Line44 { get; set; }
        public string Line45 { get; set; }
        public string Line46 { get; set; }
        public string Line47 { get; set; }
        public string Line48 { get; set; }
        public string Line49 { get; set; }
        public string Line50 { get; set; }
}
