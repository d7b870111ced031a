using POS2_5.Enums;

namespace POS2_5.Sales
{
    /// <summary>
    /// What the modern sales order and estimate screens open with: an existing transaction or
    /// work order to load, or a customer to start a new order (and work order) for.
    /// </summary>
    public class SalesOrderCreateParams
    {
        public long? TransactionId { get; set; }
        public long WorkOrderId { get; set; }
        public long CustomerCode { get; set; }
        public bool CreateNewWorkOrder { get; set; }
        public SalesScreenStartEnum StartType { get; set; }
    }
}
