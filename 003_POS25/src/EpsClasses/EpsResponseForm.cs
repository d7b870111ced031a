/*
 * Shows the result of a card command in a topmost dialog. The constructor keeps the response and,
 * for any status other than "Approved", resizes the form and enlarges the Close button. Load binds
 * five labels to the response's properties and, only on approval, starts a 3000 ms timer that
 * closes the form by clicking Close. FormClosing stops the timer and sets the public IsClosed
 * flag.
 */
using EntityServices.Enums;
using POS2_5.EpsClasses.DataCapClasses;
using RT2_5.Models;
using System;
using System.Windows.Forms;

namespace POS2_5.EpsClasses
{
    public partial class EpsResponseForm : DevExpress.XtraEditors.XtraForm
    {
        private EpsCardResponse _response;
        public bool IsClosed = false;

        public EpsResponseForm(EpsCardResponse response)
        {
            InitializeComponent();
            _response = response;
            // The null-conditional with "!= true" treats a null CmdStatus as not approved, so such
            // responses also get the larger layout.
            if (_response.CmdStatus?.Equals("Approved") != true)
            {
                Size = RT_CoreUi.Utilities.PopupFormUtilities.GetPopupFormScreenSize(0.3m, 0.3m);
                btnClose.Height = 60;
            }
        }

        private void EpsResponseForm_Load(object sender, EventArgs e)
        {
            lblCmdStatus.DataBindings.Add("Text", _response, "CmdStatus");
            lblReasonText.DataBindings.Add("Text", _response, "ReasonText_label");
            lblCardLast4.DataBindings.Add("Text", _response, "CardLast4_label");
            lblTimeStamp.DataBindings.Add("Text", _response, "TimeStamp_label");
            lblTransNum.DataBindings.Add("Text", _response, "TransNum_label");

            if (_response.CmdStatus?.Equals("Approved") == true)
            {
                timerAutoClose.Start();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void timerAutoClose_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from ticking again while the close runs.
            timerAutoClose.Stop();
            btnClose.PerformClick();
        }

        private void EpsResponseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerAutoClose.Stop();
            IsClosed = true;
        }
    }
}
