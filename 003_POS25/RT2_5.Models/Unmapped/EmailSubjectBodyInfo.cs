namespace RT2_5.Models.Unmapped
{
    /// <summary>Where an e-mail goes and what it says.</summary>
    public class EmailSubjectBodyInfo
    {
        public string Address { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }
    }
}
