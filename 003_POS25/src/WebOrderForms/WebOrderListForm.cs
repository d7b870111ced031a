using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.Enums;
using POS2_5.WebOrderForms.OctopusOrders;

namespace POS2_5.WebOrderForms
{
    /// <summary>
    /// The web orders screen: hosts the web order list and passes its screen requests on.
    /// </summary>
    public class WebOrderListForm : XtraUserControl
    {
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        public WebOrderListForm()
        {
            OctopusOrdersControl orders = new OctopusOrdersControl { Dock = DockStyle.Fill };
            orders.SendMessage += (screen, payload) => SendMessage(screen, payload);
            Controls.Add(orders);
        }
    }
}
