using RT2_5.Models;

namespace POS2_5
{
    /// <summary>
    /// What startup hands to MainMessagePump: whether the program may continue, the message to
    /// show when it may not, and what the licence service returned.
    /// </summary>
    public class StartupResult
    {
        public RT_License License { get; set; }
        public bool Continue { get; set; }
        public bool ShowMessage { get; set; }
        public string MessageToShow { get; set; }
        public string Key { get; set; }
        public LicenseCompanyResponse CompanyResponse { get; set; }
        public LicenseWorkstationResponse WorkstationResponse { get; set; }
        public string Log { get; set; }
    }

    /// <summary>
    /// The licence service's answer (JSON). Only Valid == true with a licence lets startup go on.
    /// </summary>
    public class LicenseResponse
    {
        public bool Valid { get; set; }
        public string Message { get; set; }
        public string Key { get; set; }
        public RT_License License { get; set; }
        public LicenseCompanyResponse Company { get; set; }
        public LicenseWorkstationResponse Workstation { get; set; }
    }

    public class LicenseCompanyResponse
    {
        public bool ReceivesUpdates { get; set; }
    }

    public class LicenseWorkstationResponse
    {
        public string WorkstationName { get; set; }
        public long InvGroupId { get; set; }
    }
}
