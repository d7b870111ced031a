/*
 * Gives FillRequestSoViewModel a TransactionNumber string beside its PurchaseOrderId.
 */
namespace EntityServices.ViewModels
{
    public partial class FillRequestSoViewModel
    {
        public string TransactionNumber { get; set; }
    }
}
