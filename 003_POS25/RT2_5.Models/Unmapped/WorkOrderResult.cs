namespace RT2_5.Models.Unmapped
{
    /// <summary>The work order a save produced, with the log of the save.</summary>
    public class WorkOrderResult
    {
        public WorkOrderResult(string log, WorkOrder workOrder)
        {
            Log = log;
            WorkOrder = workOrder;
        }

        public string Log { get; set; }

        public WorkOrder WorkOrder { get; set; }
    }
}
