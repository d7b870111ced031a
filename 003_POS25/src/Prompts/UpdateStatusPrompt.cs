using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Shows the progress of the update download that GlobalPM.CheckForUpdates started, and closes
    /// with OK once the download has completed.
    /// </summary>
    public partial class UpdateStatusPrompt : XtraForm
    {
        public UpdateStatusPrompt()
        {
            InitializeComponent();
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            GlobalPM globalPM = GlobalPM.Instance;
            lblStatus.Text = $"Downloading update: {globalPM.UpdatePercentageComplete}% ({globalPM.UpdateBytesComplete:N0} of {globalPM.UpdateBytesTotal:N0} bytes)";

            if (globalPM.IsUpdateComplete)
            {
                timerProgress.Stop();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
