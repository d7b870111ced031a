/*
 * Builds a panel of large buttons, each tied to one screen value. A click raises SendMessage with
 * that value and no payload, so the host decides how to switch screens.
 */
using DevExpress.XtraEditors;
using POS2_5.Enums;
using System.Windows.Forms;

namespace POS2_5.UserControls
{
    /// <summary>
    /// The sales-order hub: each button sends the screen it names to the main window.
    /// </summary>
    public class SalesOrderOptions : XtraUserControl
    {
        /// <summary>
        /// The empty default handler means a click before any subscription does nothing instead of
        /// failing.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        public SalesOrderOptions()
        {
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(20) };
            AddButton(pnlButtons, "CREATE SALES ORDER", POS_ScreenChangeEnums.SalesOrderCreate);
            AddButton(pnlButtons, "RECALL SALES ORDER", POS_ScreenChangeEnums.SalesOrderRecall);
            AddButton(pnlButtons, "ESTIMATES", POS_ScreenChangeEnums.EstimateRecall);
            AddButton(pnlButtons, "MAIN MENU", POS_ScreenChangeEnums.MainMenu);
            Controls.Add(pnlButtons);
        }

        private void AddButton(FlowLayoutPanel panel, string text, POS_ScreenChangeEnums screen)
        {
            SimpleButton button = new SimpleButton { Text = text, Tag = screen, Size = new System.Drawing.Size(220, 80), Margin = new Padding(10) };
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            button.Appearance.Options.UseFont = true;
            // The lambda captures this call's screen parameter, so each button sends its own value
            // and not the last one added.
            button.Click += (s, e) => SendMessage(screen, null);
            panel.Controls.Add(button);
        }
    }
}
