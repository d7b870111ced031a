using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RT_CoreUi.Forms
{
    /// <summary>
    /// Shown while the program validates its licence, company and workstation at start: a title,
    /// the step under way and the steps done so far.
    /// </summary>
    public class ValidationDisplay : XtraForm
    {
        private readonly LabelControl _lblStep;
        private readonly ListBox _steps = new ListBox { Location = new Point(16, 84), Size = new Size(388, 120), IntegralHeight = false };
        private readonly ProgressBar _progress = new ProgressBar { Location = new Point(16, 214), Size = new Size(388, 14), Style = ProgressBarStyle.Marquee };

        public ValidationDisplay()
        {
            Text = "Validating";
            ClientSize = new Size(420, 244);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ControlBox = false;
            Font = new Font("Segoe UI", 10F);
            var title = Ui.Label(this, "Validating license, company and workstation...", 16, 14);
            title.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            _lblStep = Ui.Label(this, "Starting", 16, 50);
            Controls.Add(_steps);
            Controls.Add(_progress);
        }

        /// <summary>Shows the step under way and adds it to the list; callable from any thread.</summary>
        public void SetStatus(string step)
        {
            if (IsDisposed)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetStatus(step)));
                return;
            }

            _lblStep.Text = step;
            _steps.Items.Add(step);
            _steps.TopIndex = _steps.Items.Count - 1;
        }
    }
}
