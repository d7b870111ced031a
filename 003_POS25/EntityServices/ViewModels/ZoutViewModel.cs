using System.Collections.Generic;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// The drawer and sales figures of a Z-out, which the program's ZoutProcessing fills and the Z-out and current
    /// drawer printouts show: the workstation, the drawer's opening count, the completed sales of the period, the
    /// tenders taken by tender type and the cash the drawer should hold.
    /// </summary>
    public partial class ZoutViewModel
    {
        /// <summary>Z-Out, or X-Out for the figures as they stand; the Z-out printouts show it as their title.</summary>
        public string Title { get; set; }

        /// <summary>The workstation, or the store's name when WorkstationId is null (the store X-out).</summary>
        public string WorkstationName { get; set; }

        public decimal OpeningAmount { get; set; }

        public int TransactionCount { get; set; }

        public decimal Subtotal { get; set; }

        public decimal TotalDiscounts { get; set; }

        public decimal Taxes { get; set; }

        public decimal Total { get; set; }

        /// <summary>One line for each tender type: its name and the sum taken (change given counts against CASH).</summary>
        public List<ReceiptTenderViewModel> Tenders { get; set; }

        public decimal CashTotal { get; set; }

        /// <summary>The till adjustments of the period: the money paid into the drawer and paid out of it.</summary>
        public decimal PaidIn { get; set; }

        public decimal PaidOut { get; set; }

        /// <summary>The opening count plus the cash taken and paid in, less the cash paid out.</summary>
        public decimal ExpectedCash { get { return OpeningAmount + CashTotal + PaidIn - PaidOut; } }
    }
}
