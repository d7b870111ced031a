namespace POS2_5.Utilities
{
    /// <summary>The layout last loaded for one report, as LastLayoutUtility keeps it in the user settings.</summary>
    public class LastLayoutJson
    {
        public string ReportTag { get; set; }

        public long LayoutId { get; set; }
    }
}
