namespace EntityServices.Models
{
    /// <summary>One line of a scanner count file: SkuExtended, Quantity, Date, Time.</summary>
    public class QtyImportRecord
    {
        public string SkuExtended { get; set; }

        public decimal Quantity { get; set; }

        public string Date { get; set; }

        public string Time { get; set; }

        /// <summary>The scan's date and time, when the file gives a readable one.</summary>
        public System.DateTime? DateTime
        {
            get { return System.DateTime.TryParse($"{Date} {Time}".Trim(), out var value) ? value : (System.DateTime?)null; }
        }
    }
}
