/*
 * Holds a card processor response together with the work order deposit and deposit charge passed
 * alongside it, so the three travel as one object.
 */
using RT2_5.Models;

namespace POS2_5.EpsClasses
{
    public class WOD_WrappedEpsResponse
    {
        /// <summary>
        /// Stores each argument as given, with no null checks.
        /// </summary>
        public WOD_WrappedEpsResponse(EpsCardResponse epsCardResponse, WorkOrderDeposit workOrderDeposit, WorkOrderDepositCharge workOrderDepositCharge)
        {
            EpsCardResponse = epsCardResponse;
            WorkOrderDeposit = workOrderDeposit;
            WorkOrderDepositCharge = workOrderDepositCharge;
        }
        public EpsCardResponse EpsCardResponse { get; set; }
        public WorkOrderDeposit WorkOrderDeposit { get; set; }
        public WorkOrderDepositCharge WorkOrderDepositCharge { get; set; }
    }
}
