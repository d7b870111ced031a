namespace RT2_5.Models.Unmapped
{
    /// <summary>What was done to a serviced item, by whom and where, for ServicedItemAudit.Create.</summary>
    public class ServicedItemAuditParams
    {
        public long ServicedItemId { get; set; }

        public long? TransactionId { get; set; }

        public long? WorkOrderId { get; set; }

        public long InvGroupId { get; set; }

        public long WorkstationId { get; set; }

        public long EmployeeId { get; set; }

        public int ActionType { get; set; }

        public string Comment { get; set; }
    }
}
