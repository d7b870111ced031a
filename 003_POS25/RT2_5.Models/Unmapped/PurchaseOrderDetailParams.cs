/*
 * Carries a new purchase order line to PurchaseOrderDetail.Create. The constructor requires a
 * company code, though CompanyCode keeps a public setter and can be changed later.
 */
namespace RT2_5.Models.Unmapped
{
    /// <summary>The values of a new purchase order line, for PurchaseOrderDetail.Create.</summary>
    public class PurchaseOrderDetailParams
    {
        public PurchaseOrderDetailParams(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public long PurchaseOrderId { get; set; }

        public long ProductVendorId { get; set; }

        public long WorkstationId { get; set; }

        public long CreatedBy { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string VendorItemNum { get; set; }

        public decimal Cost { get; set; }

        /// <summary>
        /// Qty is a whole int while UomQty is a decimal, so fractional amounts fit only in UomQty.
        /// </summary>
        public int Qty { get; set; }

        public decimal UomQty { get; set; }
    }
}
