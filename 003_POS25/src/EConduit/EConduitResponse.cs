/*
 * A card response type that passes the company info and inventory group from GlobalPM.Instance to
 * CardResponseBase in every constructor, along with an optional tender and charge or a history
 * record, and adds a terminal id and a reference id.
 */
using System.Windows.Forms;

namespace POS2_5.EConduit
{
    public class EConduitResponse : EntityServices.Models.CardResponseBase
    {
        public EConduitResponse() : base(GlobalPM.Instance.CompanyInfo, GlobalPM.Instance.InvGroup)
        {
        }

        public EConduitResponse(RT2_5.Models.ReceiptTender tender, RT2_5.Models.ReceiptCharge charge) : base(GlobalPM.Instance.CompanyInfo, GlobalPM.Instance.InvGroup, tender, charge)
        {
        }

        public EConduitResponse(EntityServices.ViewModels.viewEpsHistoryViewModel tender) : base(GlobalPM.Instance.CompanyInfo, GlobalPM.Instance.InvGroup, tender)
        {
        }

        public string TerminalId { get; set; }
        public string RefId { get; set; }
    }
}
