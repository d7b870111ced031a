/*
 * Updates a ClickOnce-installed program. When the form loads, it starts an asynchronous update of
 * the current deployment and reports progress through events that move the bar and change the
 * label. When the update completes, the program restarts if it succeeded, or the form closes after
 * a cancel or an error. A copy that is not network-deployed closes at once, and the Cancel button
 * stops any download that is running.
 */
using System;
using System.ComponentModel;
using System.Deployment.Application;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RT_CoreUi.Forms
{
    /// <summary>
    /// Downloads the waiting ClickOnce update with a progress bar and restarts the program on the
    /// new version; a copy that is not network-deployed has nothing to update and closes.
    /// </summary>
    public class UpdateAppForm : XtraForm
    {
        private readonly LabelControl _lblStatus;
        private readonly ProgressBar _progress = new ProgressBar { Location = new Point(16, 52), Size = new Size(388, 20) };

        public UpdateAppForm()
        {
            Ui.Dialog(this, "Updating", 420, 130);
            StartPosition = FormStartPosition.CenterScreen;
            _lblStatus = Ui.Label(this, "Downloading the update...", 16, 18);
            Controls.Add(_progress);
            Ui.Button(this, "Cancel", 304, 84, 100, (s, e) => Cancel());
            // The work starts on Load rather than in the constructor, so Close can be called while
            // the form is still being shown.
            Load += UpdateAppForm_Load;
        }

        private void UpdateAppForm_Load(object sender, EventArgs e)
        {
            if (!ApplicationDeployment.IsNetworkDeployed)
            {
                Close();
                return;
            }

            try
            {
                var deployment = ApplicationDeployment.CurrentDeployment;
                deployment.UpdateProgressChanged += Deployment_UpdateProgressChanged;
                deployment.UpdateCompleted += Deployment_UpdateCompleted;
                // Returns at once; the two handlers above report the outcome.
                deployment.UpdateAsync();
            }
            catch (DeploymentException ex)
            {
                XtraMessageBox.Show("The update could not start: " + ex.Message);
                Close();
            }
        }

        private void Deployment_UpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            // Clamped to 0–100, the bar's default range, because ProgressBar.Value throws outside
            // its Minimum and Maximum.
            _progress.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            // Integer division to kilobytes; for example, 2,560,000 bytes shows as 2,500 KB.
            _lblStatus.Text = $"Downloading the update... {e.BytesCompleted / 1024:N0} of {e.BytesTotal / 1024:N0} KB";
        }

        private void Deployment_UpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                _lblStatus.Text = "The update was cancelled.";
                Close();
                return;
            }

            if (e.Error != null)
            {
                XtraMessageBox.Show("The update failed: " + e.Error.Message);
                Close();
                return;
            }

            _lblStatus.Text = "The update is installed. Restarting...";
            // Reached only when the update was neither cancelled nor failed; the program starts
            // again on the new version.
            Application.Restart();
        }

        private void Cancel()
        {
            // UpdateAsyncCancel is requested only for a deployed copy, because CurrentDeployment
            // is only available then.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment.CurrentDeployment.UpdateAsyncCancel();
            }
            Close();
        }
    }
}
