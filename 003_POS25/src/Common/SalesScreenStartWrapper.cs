using POS2_5.Enums;
using RT2_5.Models;

namespace POS2_5.Common
{
    /// <summary>
    /// Tells a sales screen how to open: the start type and, for a recall or conversion, the
    /// transaction to load. A new wrapper is a Standard start with no transaction.
    /// </summary>
    public class SalesScreenStartWrapper
    {
        public SalesScreenStartEnum StartType { get; set; } = SalesScreenStartEnum.Standard;
        public Transaction Transaction { get; set; }

        /// <summary>Lines of a past receipt (or one item) that a reorder puts into the new sale.</summary>
        public System.Collections.Generic.List<EntityServices.ViewModels.TransactionDetailViewModel> ReorderDetails { get; set; }
    }
}
