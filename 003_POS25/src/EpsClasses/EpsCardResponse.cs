/*
 * Wraps CardResponseBase so callers can build a card response from a receipt tender and charge, an
 * EPS history entry, a work-order deposit, or nothing, with the first three constructors filling
 * company and inventory-group data from the GlobalPM singleton.
 */
using System.Windows.Forms;
using RT2_5.Models;
using EntityServices.Models;
using POS2_5;
using EntityServices.ViewModels;

namespace POS2_5.EpsClasses
{
    public class EpsCardResponse : CardResponseBase
    {
        public bool PrintEpsChitOnNonApprove { get; set; } = false;
        public EpsCardResponse() : base(GlobalPM.Instance.CompanyInfo, GlobalPM.Instance.InvGroup)
        {}

        public EpsCardResponse(ReceiptTender tender, ReceiptCharge charge) : base(GlobalPM.Instance.CompanyInfo, GlobalPM.Instance.InvGroup, tender, charge)        
        {
        }

        public EpsCardResponse(viewEpsHistoryViewModel tender) : base(GlobalPM.Instance.CompanyInfo, GlobalPM.Instance.InvGroup, tender)
        {
        }

        /// <summary>
        /// Unlike the other constructors, this one passes no company or inventory-group data from
        /// GlobalPM to the base.
        /// </summary>
        public EpsCardResponse(WorkOrderDeposit workOrderDeposit, WorkOrderDepositCharge charge) : base(workOrderDeposit, charge)
        {
        }
    }

}
