/*
 * Bundles the company, settings, store group, workstation and employee a caller runs under, plus
 * program details. It derives ids and a one-line label from them.
 */
namespace RT2_5.Models.Unmapped
{
    /// <summary>Who and where: the company, store, workstation and user a log line or an error report comes from.</summary>
    public class ExCoreInfo
    {
        public CompanyInfo Company { get; set; }

        public CompanySettings CompanySettings { get; set; }

        public InvGroup InvGroup { get; set; }

        public Workstation Workstation { get; set; }

        public Employee Employee { get; set; }

        public long CompanyCode
        {
            // Yields 0 when Company is null; InvGroupId below does the same for InvGroup.
            get { return Company?.CompanyCode ?? 0; }
        }

        public long InvGroupId
        {
            get { return InvGroup?.InvGroupId ?? 0; }
        }

        public string ClickUpApiKey { get; set; }

        public string ClickUpListHO_Ex_List_Id { get; set; }

        public string ProgramName { get; set; }

        public string LoggingLevel { get; set; }

        public string CostFormatString { get; set; }

        public string ProductVersion { get; set; }

        public override string ToString()
        {
            // Null parts print as empty, so with only ProgramName "POS" set the label is "///
            // POS"; Trim removes outer spaces only.
            return $"{Company?.CompanyName}/{InvGroup?.DisplayName}/{Workstation?.WorkstationName}/{Employee?.UserName} {ProgramName} {ProductVersion}".Trim();
        }
    }
}
