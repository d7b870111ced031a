/*
 * Builds a grid of inventory buttons, each bound to one POS_ScreenChangeEnums value. A click
 * raises SendMessage with that value and a null argument, and the subscriber performs the actual
 * screen change. The control holds no data and does no work beyond this navigation.
 */
using DevExpress.XtraEditors;
using POS2_5.Enums;
using System.Windows.Forms;

namespace POS2_5.UserControls
{
    /// <summary>
    /// The inventory hub: each button sends the screen named in its Tag to the main window.
    /// </summary>
    public class InventoryManagementOptions : XtraUserControl
    {
        /// <summary>
        /// Both events start as empty delegates, so raising them without a subscriber does not
        /// throw.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };
        public event ToggleUIVisibility ToggleVisibility = (visible) => { };

        public InventoryManagementOptions()
        {
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(20) };
            AddButton(pnlButtons, "PRODUCT CATALOG", POS_ScreenChangeEnums.ViewProductCatalog);
            AddButton(pnlButtons, "STORE INVENTORY", POS_ScreenChangeEnums.ViewStoreInventory);
            AddButton(pnlButtons, "IN TRANSIT", POS_ScreenChangeEnums.ViewInTransitQuantities);
            AddButton(pnlButtons, "ADJUST QUANTITIES", POS_ScreenChangeEnums.AdjustQuantities);
            AddButton(pnlButtons, "DAMAGED / DEFECTIVE", POS_ScreenChangeEnums.ManageDefectiveProducts);
            AddButton(pnlButtons, "RECEIVING", POS_ScreenChangeEnums.ReceivingOptions);
            AddButton(pnlButtons, "PURCHASE ORDERS", POS_ScreenChangeEnums.PurchaseOrderList);
            AddButton(pnlButtons, "REVIEW RECEIVING", POS_ScreenChangeEnums.ReviewReceiving);
            AddButton(pnlButtons, "TRANSFERS", POS_ScreenChangeEnums.TransferList);
            AddButton(pnlButtons, "MAIN MENU", POS_ScreenChangeEnums.MainMenu);
            Controls.Add(pnlButtons);
        }

        private void AddButton(FlowLayoutPanel panel, string text, POS_ScreenChangeEnums screen)
        {
            // The Tag carries the same screen value as the click handler below; the handler itself
            // uses the captured parameter, not the Tag.
            SimpleButton button = new SimpleButton { Text = text, Tag = screen, Size = new System.Drawing.Size(220, 80), Margin = new Padding(10) };
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            button.Appearance.Options.UseFont = true;
            // Each call to AddButton captures its own screen parameter, so every button sends its
            // own screen and never the last one added.
            button.Click += (s, e) => SendMessage(screen, null);
            panel.Controls.Add(button);
        }
    }
}
