/*
 * Builds a panel of large end-of-day buttons and routes each click to one action. The drawer count
 * runs only when the workstation's drawer is not open. The X-out and Z-out first check the manager
 * permission and then print the report that ZoutProcessing builds. The remaining buttons only
 * raise SendMessage with a screen value and leave the screen change to whoever subscribes. The
 * control keeps no state of its own: every action reads GlobalPM.Instance at the moment of the
 * click.
 */
using DevExpress.XtraEditors;
using EntityServices.Services;
using POS2_5.Common.Utils;
using POS2_5.Enums;
using POS2_5.Reporting;
using System;
using System.Windows.Forms;

namespace POS2_5.UserControls
{
    /// <summary>
    /// The end-of-day hub: the drawer count, X-out and Z-out, run as the sales screen runs them;
    /// the X-out and Z-out ask the sales screen's manager check first; the other buttons send their screen to the main
    /// window.
    /// </summary>
    public class EndOfDayOptions : XtraUserControl
    {
        /// <summary>
        /// Starts as an empty delegate, so the navigation buttons can raise it even when nothing
        /// has subscribed.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        public EndOfDayOptions()
        {
            // The buttons flow in the order they are added and wrap onto new rows when the control
            // is too narrow for them.
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(20) };
            AddButton(pnlButtons, "DRAWER COUNT", (s, e) => CountDrawer());
            // The X-out has no confirmation step: once the permission check passes, it builds and
            // prints at once, with no try/catch around it.
            AddButton(pnlButtons, "X-OUT", (s, e) => { if (IsManager()) ReceiptPrinterTools.PrintZout(new ZoutProcessing().BuildXout(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo); });
            // The Z-out asks for confirmation inside RunZout, and only after the permission check
            // has passed.
            AddButton(pnlButtons, "Z-OUT", (s, e) => { if (IsManager()) RunZout(); });
            AddButton(pnlButtons, "TRANSACTION LIST", (s, e) => SendMessage(POS_ScreenChangeEnums.TransactionList, null));
            AddButton(pnlButtons, "REPORTS", (s, e) => SendMessage(POS_ScreenChangeEnums.Reports, null));
            AddButton(pnlButtons, "MAIN MENU", (s, e) => SendMessage(POS_ScreenChangeEnums.MainMenu, null));
            Controls.Add(pnlButtons);
        }

        /// <summary>
        /// Every button gets the same size, margin and bold font, so the grid stays even; the click
        /// handler is the only thing that differs between them.
        /// </summary>
        private void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new System.Drawing.Size(220, 80), Margin = new Padding(10) };
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            button.Appearance.Options.UseFont = true;
            button.Click += click;
            panel.Controls.Add(button);
        }

        private static bool IsManager()
        {
            // When this returns false the click does nothing further, and this control shows no
            // message of its own.
            return GlobalPM.Instance.EmployeeHasPermissionWithOverride("CAN_ACCESS_MANAGER_OPTIONS");
        }

        /// <summary>The opening count, taken only while the drawer is closed, as the sales screen asks it.</summary>
        private static void CountDrawer()
        {
            var gpm = GlobalPM.Instance;
            using (var service = new viewWorkstationDrawerIsOpenService())
            {
                var state = service.GetById(gpm.PersistenceManager, gpm.Workstation.WorkstationId, LoggingService.Instance, gpm.GetQueryStrategy(), gpm.LoggingLevel);
                // A missing state row, a null entity or a null DrawerIsOpen all count as a closed
                // drawer, so in each of those cases the count goes ahead.
                if (state != null && !state.IsNullEntity && state.DrawerIsOpen.GetValueOrDefault())
                {
                    XtraMessageBox.Show("The drawer is already open; the Z-Out closes it.");
                    return;
                }
            }
            // The using block disposes the count form once its modal dialog closes.
            using (CashDrawerCountForm form = new CashDrawerCountForm())
            {
                form.ShowDialog();
            }
        }

        private static void RunZout()
        {
            // Any answer other than Yes cancels before ZoutProcessing is created, so nothing is
            // run or printed.
            if (XtraMessageBox.Show("Run the Z-Out?", "Z-Out", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                ReceiptPrinterTools.PrintZout(new ZoutProcessing().RunZout(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                // A failure is logged and its message shown, and nothing is printed, because
                // PrintZout never receives a result.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show("The Z-Out failed: " + ex.Message);
            }
        }
    }
}
