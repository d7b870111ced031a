namespace RT2_5.Models
{
    /// <summary>The licence the program starts under: the company it is for and whether the store runs on a local network.</summary>
    public class RT_License
    {
        public long CompanyCode { get; set; }

        public bool IsLAN { get; set; }
    }
}
