/*
 * Lets POS code build a transfer line from either a catalog product or a transfer product row,
 * passing product, quantity and printer layout straight to the base.
 */
using EntityServices.ViewModels;
using RT2_5.Models;


namespace POS2_5.ViewModels
{
    public class TransferDetailViewModel : TransferDetailBaseViewModel
    {
        public TransferDetailViewModel(viewProductCatalog product, decimal quantity, PrinterLayout printerLayout) :
            base(product, quantity, printerLayout) { }
        public TransferDetailViewModel(viewProductsForTransfer product, decimal quantity, PrinterLayout printerLayout) :
            base(product, quantity, printerLayout) { }
    }
}
