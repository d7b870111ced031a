/*
 * Tracks the POS inactivity countdown, configures and handles alert popups, logs minimize and
 * restore changes, and releases components when the form is disposed. The timer tick reads the
 * timeout start and duration to show the remaining time in the status bar. Alerts are shown
 * through ShowAlert, and the BeforeFormShow handler then picks behaviour from each alert's tag.
 * The resize handler uses a minimized flag so that only state changes are logged.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Linq;
using System.Device.Location;
using System.Drawing;
using System.Threading;
using System.Deployment.Application;

using System.Linq.Expressions;

using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

using EntityServices.Models;
using EntityServices.Services;

using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using System.Security.Cryptography;

using DevExpress.XtraPrinting.BarCode;


#endregion

namespace POS2_5
{
    public partial class POSMain : XtraForm
    {

        #region POS Timeout

        /// <summary>
        /// Only updates the caption when the company setting enables the POS timeout; once the
        /// elapsed time passes the duration, the caption is no longer changed here.
        /// </summary>
        private void timerPosCountdown_Tick(object sender, EventArgs e)
        {
            // Calculate the time difference of now subtracted by the starting time.
            if (GlobalPM.Instance.CompanyInfo.UsePosTimeout)
            {
                // Example: with a 5 minute duration and a start 3 minutes 20 seconds ago, timeLeft
                // is 1:40 and the caption reads "01:40".
                TimeSpan elapsedTime = DateTime.Now.Subtract(_timeoutStart);

                // If the difference is less than or equal to the allowed timeout time.
                if (elapsedTime <= _timeoutDuration)
                {
                    // Calculate the timeout time left by subtracting the current elapsed time from the original timeout time.
                    TimeSpan timeLeft = _timeoutDuration.Subtract(elapsedTime);

                    // The colon is escaped because TimeSpan custom formats require it; mm is only
                    // the minutes component, so a remaining time of 1 hour 5 minutes would show
                    // "05:00".
                    barTimeoutCountdown.Caption = timeLeft.ToString(@"mm\:ss");

                } // End if elapsed time.

            }
            
        }  // End timerPosCountdown_Tick

        #endregion

        #region Old Custom Loading methods

        private void barButtonWorkOrder_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        private void btnReports_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        private void barBtnInventoryManagement_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        #endregion

        #region Alert Notification methods

        /// <summary>
        /// Runs before each popup appears and uses the AlertInfo tag to decide whether it is
        /// pinned, templated, cancelled or timed.
        /// </summary>
        private void alertControl1_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            // A null or empty template list makes this false, so the popup shows with whatever
            // settings the control already has.
            if (alertControl1.HtmlTemplates?.Count > 0)
            {
                string tag = e.HtmlPopup.AlertInfo?.Tag?.ToString(); // Determine which window is to be open...
                switch (tag)
                {
                    // The update warning is kept to a single instance on screen.
                    case "UpdateWarn":
                        // Check if the window is already open...
                        var existingAlert = alertControl1.HtmlPopupList?.FirstOrDefault(alert => alert.AlertInfo?.Tag?.ToString() == "UpdateWarn");
                        // See if this window is open yet...
                        if (existingAlert is null)
                        {
                            // Pinned popups stay open instead of closing after AutoFormDelay.
                            e.HtmlPopup.Pinned = true; // Make it remain on screen...
                            // Determine which template to use
                            var templateToUse = alertControl1.HtmlTemplates?.FirstOrDefault(t => t?.Id != null && t.Id == "updateAlert");
                            // If no template has the id "updateAlert", the popup keeps its default
                            // template.
                            if (templateToUse != null)
                            {
                                e.HtmlPopup.HtmlTemplate.Assign(templateToUse);
                            }
                        }
                        else
                        {
                            e.Cancel = true; // Prevent the window from opening again...
                        }
                        break;
                    case "Delay5Sec":
                        // AutoFormDelay is in milliseconds and is set on the control itself, so it
                        // stays in effect for later popups until another tag changes it.
                        alertControl1.AutoFormDelay = 5 * 1000;
                        break;
                    case "Delay2Sec":
                        alertControl1.AutoFormDelay = 2 * 1000;
                        break;
                    default:
                        // Any other tag, including a missing one, gets a one second delay.
                        alertControl1.AutoFormDelay = 1000;
                        break;
                }
            }
        } // End of alertControl1_BeforeFormShow...
        /// <summary>
        /// Both the close and OK elements close the popup; a click anywhere else toggles pinning,
        /// so clicking the body keeps it open or lets it auto-close again.
        /// </summary>
        private void alertControl1_HtmlElementMouseClick(object sender, AlertHtmlElementMouseEventArgs e)
        {
            // ParentHasId also catches clicks on child elements nested inside the button.
            if (e.ElementId == "closeButton" || e.ParentHasId("closeButton"))
                e.HtmlPopup.Close();
            else if (e.ElementId == "okButton" || e.ParentHasId("okButton"))
                e.HtmlPopup.Close();
            else
                e.HtmlPopup.Pinned = !e.HtmlPopup.Pinned;
        } // End of alertControl1_HtmlElementMouseClick...
        private void ShowAlert(AlertInfo info)
        {
            // The form is passed as the owner, and BeforeFormShow then applies the rules for the
            // info's tag.
            this.alertControl1.Show(this, info);
        } // End of ShowAlert...

        #endregion

        #region Minimize Logging Code

        /// <summary>
        /// Resize fires repeatedly, so the flag ensures a single log entry per minimize and per
        /// restore.
        /// </summary>
        private void POSMain_Resize(object sender, EventArgs e)
        {
            try
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    if (_formIsMinimized == false)
                    {
                        LoggingService.Instance.LogTrace("POSMain", "Form Minimized", GlobalPM.Instance.LoggingLevel);
                        _formIsMinimized = true;
                    }
                }
                else
                {
                    if (_formIsMinimized)
                    {
                        _formIsMinimized = false;  // reset flag.
                        LoggingService.Instance.LogTrace("POSMain", "Form Size Restored", GlobalPM.Instance.LoggingLevel);
                    }
                }

            }
            catch (Exception ex)
            {

                // Exceptions are logged and not rethrown, so resizing continues.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);

            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only for explicit disposal, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    } // End Class POSMain
} // End Namespace
