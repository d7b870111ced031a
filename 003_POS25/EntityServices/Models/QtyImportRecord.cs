namespace EntityServices.Models
{
    /// <summary>One line of a scanner count file: SkuExtended, Quantity, Date, Time, DateTime.</summary>
    public class QtyImportRecord
    {
        public string SkuExtended { get; set; }

        public decimal Quantity { get; set; }

        public string Date { get; set; }

        public string Time { get; set; }

        /// <summary>The scan's date and time in one field, for files that give them together.</summary>
        public string DateTime { get; set; }
    }
}
