namespace POS2_5
{
    /// <summary>
    /// What GlobalPM.CheckForUpdateOnly read from the deployment manifest: the newest published
    /// version and whether it differs from the running one.
    /// </summary>
    public class CustomUpdateCheckInfo
    {
        public string NewestVersion { get; set; }
        public bool IsUpdateAvailable { get; set; }
    }
}
