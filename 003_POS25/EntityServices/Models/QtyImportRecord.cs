namespace EntityServices.Models
{
    /// <summary>One line of a scanner count file: SkuExtended, Quantity, Date, Time.</summary>
    public class QtyImportRecord
    {
        public string SkuExtended { get; set; }

        public decimal Quantity { get; set; }

        public string Date { get; set; }

        public string Time { get; set; }
    }
}
