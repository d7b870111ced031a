using DevExpress.XtraEditors;
using POS2_5.Enums;
using POS2_5.UserControls.Widgets;
using System.Windows.Forms;

namespace POS2_5.UserControls
{
    /// <summary>
    /// Hosts the clock in/out widget for the signed-in employee, each time the main window shows it;
    /// once the employee clocks in or out, or closes it, the main window goes back to the screen
    /// this was opened from.
    /// </summary>
    public class ClockInOrOut : XtraUserControl
    {
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        private readonly POS_ScreenChangeEnums _screenToReturnTo;

        public ClockInOrOut(POS_ScreenChangeEnums screenToReturnTo)
        {
            _screenToReturnTo = screenToReturnTo;
            ClockInOrOutWidget widget = new ClockInOrOutWidget { Anchor = AnchorStyles.None };
            widget.ClockInComplete += ReturnToScreen;
            widget.ClockOutComplete += ReturnToScreen;
            widget.CloseWidget += ReturnToScreen;
            ParentChanged += (s, e) =>
            {
                if (Parent != null)
                {
                    widget.SetEmployee(GlobalPM.Instance.Employee);
                }
            };
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 1 };
            table.Controls.Add(widget);
            Controls.Add(table);
        }

        private void ReturnToScreen()
        {
            SendMessage(_screenToReturnTo, null);
        }
    }
}
