/*
 * Modal dialog that asks how a card will be entered: Debit, Swipe, Manual or Cancel. ShowForm and
 * ShowForm2 each create a dialog, show it modally, dispose it and then read static results. The
 * Load handler resets those results and a button handler fills them in. ShowForm returns a mode
 * string and ShowForm2 returns the DataCapGetAmount flags. Load decides which buttons appear from
 * the configured secure device and the employee's manual-entry permission.
 */
using System;
using System.Windows.Forms;
using EntityServices.Services;
using POS2_5.ZalvatiaClasses.DataCapClasses;

namespace POS2_5.EpsClasses.DataCapClasses
{
    public partial class DataCapPrompt : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared across every dialog instance and reset to cancel on each Load, so a dialog closed
        /// with the window X (no button) returns cancel.
        /// </summary>
        static string mReturn;
        private bool usePrepaid=false;
        /// <summary>
        /// Static like mReturn, but replaced with a fresh instance on every Load, so an object
        /// returned by an earlier ShowForm2 call keeps its values when later dialogs run.
        /// </summary>
        static DataCapGetAmount rAmount = new DataCapGetAmount();

        public DataCapPrompt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns "SecureDevice" after Debit or Swipe, "Prompt" after Manual, and "**Cancel**"
        /// after Cancel or closing the window. Dispose is called here because a form shown with
        /// ShowDialog is not disposed when it closes.
        /// </summary>
        public static string ShowForm(bool isPrepaid)
        {
            DataCapPrompt f = new DataCapPrompt();
            f.usePrepaid = isPrepaid;
            f.ShowDialog();
            f.Dispose();
            return mReturn;
        }

        public static string ShowForm(bool isPrepaid, string headerText)
        {
            DataCapPrompt f = new DataCapPrompt();
            f.Text = headerText;
            f.usePrepaid = isPrepaid;
            f.ShowDialog();
            f.Dispose();
            return mReturn;
        }

        /// <summary>
        /// Returns the shared flags object: Proceed is set true only by Debit, Swipe or Manual, and
        /// AllowManual carries the permission read on Load.
        /// </summary>
        public static DataCapGetAmount ShowForm2()
        {
            DataCapPrompt f = new DataCapPrompt();
            f.usePrepaid = false;
            f.ShowDialog();
            f.Dispose();
            return rAmount;
        }

        private void DataCapPrompt_Load(object sender, EventArgs e)
        {
            mReturn = "**Cancel**";
            rAmount = new DataCapGetAmount();

            rAmount.AllowManual = GlobalPM.Instance.EmployeeHasPermission("ALLOW_MANUAL_CREDIT_CARD");
            //manual allowed based upon permission

            DataCapSecureDeviceId secureDeviceId = new DataCapSecureDeviceId();
            // Prepaid dialogs check the prepaid device setting instead of the regular one.
            // FindDevice returns null for an unknown id, which the null-conditional test below
            // treats as no PIN pad.
            if (usePrepaid)
                secureDeviceId = DataCapSecureDevice.FindDevice(DataCapParams.PrePaid_SecureDeviceId);
            else
                secureDeviceId = DataCapSecureDevice.FindDevice(DataCapParams.SecureDeviceId);

            // The match is case-sensitive on the display name: for example "UIC 795 PIN pad" shows
            // Debit while "MagTek Mini MSR HID" hides it.
            if (secureDeviceId?.DisplayName?.Contains("PIN pad") == true)
            {
                buttonDebit.Visible = true;
            }
            else
            {
                buttonDebit.Visible = false;
            }

            buttonManual.Visible = rAmount.AllowManual;

            // With both left-column buttons hidden, column 0 is auto-sized instead of taking a
            // relative 50% share, so that half of the width is not held for them.
            if (!buttonDebit.Visible && !buttonManual.Visible)
            {
                tablePanel1.Columns[0].Style = DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize;
            }
        }

        /// <summary>
        /// Debit and Swipe both report "SecureDevice" and set isSwipe; only isDebit tells them
        /// apart in the ShowForm2 result.
        /// </summary>
        private void buttonDebit_Click(object sender, EventArgs e)
        {
            EpsLogging.WriteLogEntry("User selected Debit Card");
            mReturn = "SecureDevice";
            rAmount.isSwipe = true;
            rAmount.isDebit = true;
            rAmount.Proceed = true;
            this.Close();
        }

        private void buttonSwipe_Click(object sender, EventArgs e)
        {
            EpsLogging.WriteLogEntry("User selected Swipe Card");
            mReturn = "SecureDevice";
            rAmount.isSwipe = true;
            rAmount.isDebit = false;
            rAmount.Proceed = true;
            this.Close();
        }

        private void buttonManual_Click(object sender, EventArgs e)
        {
            EpsLogging.WriteLogEntry("User selected Manual Card Entry");
            mReturn = "Prompt";
            rAmount.isSwipe = false;
            rAmount.isDebit = false;
            rAmount.Proceed = true;
            this.Close();
        }

        /// <summary>
        /// Sets the same values Load starts with, so pressing Cancel and closing the window give
        /// the same result.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            EpsLogging.WriteLogEntry("User cancelled Prompt Window");
            mReturn = "**Cancel**";
            rAmount.isSwipe = false;
            rAmount.isDebit = false;
            rAmount.Proceed = false;
            this.Close();
        }
    }
}
