/*
 * Gives POS code a transfer view model with three constructors, each forwarding to the matching
 * TransferBaseViewModel constructor: an empty one, one from a Transfer entity, and one from a
 * header row plus detail rows.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using System.Collections.Generic;


namespace POS2_5.ViewModels
{
    public class TransferViewModel : TransferBaseViewModel
    {

        public TransferViewModel() : base() { }

        public TransferViewModel(Transfer transfer, PrinterLayout printerLayout, bool loadChildren = false) :
            base(transfer, printerLayout, loadChildren) { }

        public TransferViewModel(viewTransferFullDetail transfer, List<viewTransferFullDetail> detailList, PrinterLayout printerLayout) :
            base(transfer, detailList, printerLayout) { }
    }
}
