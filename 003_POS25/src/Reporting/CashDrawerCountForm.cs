/*
 * Lets the cashier enter how many of each bill and coin are in the drawer, with a running total.
 * On Open Drawer it saves that total as an opening count for the GlobalPM workstation, store and
 * employee. Only a successful save prints the count receipt and closes the dialog with OK; a
 * failed save shows a message and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using POS2_5.Common.Utils;
using RT2_5.Models;

namespace POS2_5.Reporting
{
    /// <summary>
    /// The opening count of the cash drawer: the cashier counts each denomination and OK records
    /// the count, which opens the drawer for this workstation, and prints it.
    /// </summary>
    public class CashDrawerCountForm : XtraForm
    {
        /// <summary>
        /// Order matters: the box at index i counts Denominations[i], and the receipt reads
        /// Count(0) as hundreds through Count(9) as pennies, so reordering this array breaks the
        /// printout.
        /// </summary>
        private static readonly decimal[] Denominations = { 100m, 50m, 20m, 10m, 5m, 1m, 0.25m, 0.10m, 0.05m, 0.01m };
        private readonly NumericUpDown[] _counts;
        private readonly LabelControl _lblTotal;

        public CashDrawerCountForm()
        {
            Text = "Cash Drawer Count";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 520);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(12), AutoScroll = true };
            // Creates one box per denomination at the same index, each holding a count from 0 to
            // 100000.
            _counts = Denominations.Select(d => new NumericUpDown { Maximum = 100000, Width = 120 }).ToArray();
            for (int i = 0; i < Denominations.Length; i++)
            {
                // Each pair added fills one row of the two-column table: the face value, then its
                // box.
                table.Controls.Add(new LabelControl { Text = Denominations[i].ToString("C") });
                table.Controls.Add(_counts[i]);
                // The handler reads _lblTotal only when a count changes, and by then the label
                // below already exists.
                _counts[i].ValueChanged += (sender, e) => _lblTotal.Text = Total.ToString("C");
            }
            _lblTotal = new LabelControl { Text = 0m.ToString("C") };
            table.Controls.Add(new LabelControl { Text = "Total" });
            table.Controls.Add(_lblTotal);
            var btnOk = new SimpleButton { Text = "Open Drawer", Size = new Size(120, 36) };
            var btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(120, 36) };
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;
            table.Controls.Add(btnOk);
            table.Controls.Add(btnCancel);
            Controls.Add(table);
        }

        /// <summary>
        /// Sums face value times count, e.g. 3 twenties and 2 quarters give 60.00 + 0.50 = 60.50.
        /// </summary>
        private decimal Total => Denominations.Select((d, i) => d * _counts[i].Value).Sum();

        /// <summary>
        /// The argument is a position in Denominations, not a face value: Count(2) is the number of
        /// twenties.
        /// </summary>
        private int Count(int denomination) => (int)_counts[denomination].Value;

        private void btnOk_Click(object sender, EventArgs e)
        {
            var gpm = GlobalPM.Instance;
            var count = CashDrawerCount.Create(gpm.PersistenceManager, gpm.CompanyCode, LoggingService.Instance, gpm.LoggingLevel);
            count.WorkstationId = gpm.Workstation.WorkstationId;
            count.InvGroupId = gpm.InvGroupId;
            count.EmployeeId = gpm.Employee.EmployeeId;
            // This timestamp is both saved and printed, so the receipt and the record agree.
            count.CountDate = DateTime.Now;
            count.CountAmount = Total;
            count.IsOpeningCount = true;
            var result = gpm.SaveEntitesSafely(new EntityList<Entity> { count }, LoggingService.Instance, gpm.LoggingLevel);
            // A missing SaveResult is treated as a failed save.
            if (result.SaveResult != null && result.SaveResult.Ok)
            {
                var printed = new CashDrawerCountViewModel
                {
                    StoreName = gpm.InvGroupName, WorkstationName = gpm.WorkstationName, UserName = gpm.Username, TimeStamp = count.CountDate,
                    OneHundredDollarCount = Count(0), FiftyDollarCount = Count(1), TwentyDollarCount = Count(2), TenDollarCount = Count(3),
                    FiveDollarCount = Count(4), OneDollarCount = Count(5), TwentyFiveCentCount = Count(6), TenCentCount = Count(7),
                    FiveCentCount = Count(8), OneCentCount = Count(9), DrawerOpenAmount = count.CountAmount
                };
                ReceiptPrinterTools.PrintCashDrawerCount(new List<CashDrawerCountViewModel> { printed }, LoggingService.Instance, gpm.ExCoreInfo);
                DialogResult = DialogResult.OK;
            }
            else
            {
                XtraMessageBox.Show("The drawer count was not saved.");
            }
        }
    }
}
