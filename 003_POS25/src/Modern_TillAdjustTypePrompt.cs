using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace POS2_5
{
    /// <summary>
    /// Asks which kind of till adjustment is wanted, money paid into the drawer or paid out of it,
    /// and how much; OK carries the choice in TillAdjustType and Amount, and RecordAdjustment
    /// records it.
    /// </summary>
    public class Modern_TillAdjustTypePrompt : XtraForm
    {
        public const string PaidIn = "Paid In";
        public const string PaidOut = "Paid Out";
        private readonly NumericUpDown _amount;

        public string TillAdjustType { get; private set; }

        public decimal Amount => _amount.Value;

        public Modern_TillAdjustTypePrompt()
        {
            Text = "Till Adjust";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 250);
            Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            panel.Controls.Add(new LabelControl { Text = "Amount" });
            _amount = new NumericUpDown { DecimalPlaces = 2, Maximum = 100000, Width = 270 };
            panel.Controls.Add(_amount);
            AddChoice(panel, PaidIn);
            AddChoice(panel, PaidOut);
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(270, 45), DialogResult = DialogResult.Cancel };
            panel.Controls.Add(btnCancel);
            CancelButton = btnCancel;
            Controls.Add(panel);
        }

        private void AddChoice(FlowLayoutPanel panel, string type)
        {
            SimpleButton button = new SimpleButton { Text = type, Size = new Size(270, 45) };
            button.Click += (s, e) =>
            {
                TillAdjustType = type;
                DialogResult = DialogResult.OK;
            };
            panel.Controls.Add(button);
        }

        /// <summary>
        /// Records the adjustment as an opening of this workstation's drawer with its type and
        /// amount, which the Till Adjusts report lists, then opens the drawer.
        /// </summary>
        public void RecordAdjustment()
        {
            var gpm = GlobalPM.Instance;
            var adjustment = CashDrawerAudit.Create(gpm.PersistenceManager, gpm.CompanyCode, LoggingService.Instance, gpm.LoggingLevel);
            adjustment.WorkstationId = gpm.Workstation.WorkstationId;
            adjustment.EmployeeId = gpm.Employee.EmployeeId;
            adjustment.DrawerOpened = true;
            adjustment.TillAdjustType = TillAdjustType;
            adjustment.Amount = Amount;
            var result = gpm.SaveEntitesSafely(new EntityList<Entity> { adjustment }, LoggingService.Instance, gpm.LoggingLevel);
            if (result.SaveResult == null || !result.SaveResult.Ok)
            {
                XtraMessageBox.Show("The till adjust was not saved.");
                return;
            }
            CashDrawerUtilities.OpenCashDrawer(gpm.PersistenceManager, gpm.Workstation.CashDrawerCode, LoggingService.Instance, gpm.GetQueryStrategy(), gpm.ExCoreInfo);
        }
    }
}
