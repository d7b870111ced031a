/*
 * Shows three values from DebugSettings.Default for editing and offers buttons that reload cached
 * inventory group, company and workstation data. The constructor copies the stored settings into
 * the editors. Save writes them back, calls Save, and sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.Utilities;

namespace POS2_5.SettingsForms
{
    public partial class DebugSettingsForm : XtraForm
    {
        public DebugSettingsForm()
        {
            InitializeComponent();


            // Without EDIT_ADMIN_DEBUG_SETTINGS the two tax-exempt-under editors are hidden but
            // still loaded. Save then writes their stored values back unchanged.
            bool bEdit = GlobalPM.Instance.EmployeeHasPermission("EDIT_ADMIN_DEBUG_SETTINGS");
            chkTaxExemptUnder.Visible = bEdit;
            spinExemptUnder.Visible = bEdit;

            spinExemptUnder.EditValue = DebugSettings.Default.TaxExemptUnder;
            chkTaxExemptUnder.Checked = DebugSettings.Default.UseTaxExemptUnder;
            chkEnforceVarMinPrice.Checked = DebugSettings.Default.EnforceVarMinPrice;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DebugSettings.Default.TaxExemptUnder = spinExemptUnder.Value;
            DebugSettings.Default.UseTaxExemptUnder = chkTaxExemptUnder.Checked;
          
            DebugSettings.Default.EnforceVarMinPrice = chkEnforceVarMinPrice.Checked;
            DebugSettings.Default.Save();
            DialogResult = DialogResult.OK;
        }

        private void chkCustomerRequireFirstOrLastName_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkHideBarcode_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkUseAltSales_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkUsePrintSpecialOrder_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each reload button passes GlobalPM.Instance to one POSQuickRefreshCacheDataUtil loader.
        /// Its confirmation shows only after the load call returns.
        /// </summary>
        private void btnFetchInvGroup_Click(object sender, EventArgs e)
        {
            POSQuickRefreshCacheDataUtil.LoadInvGroup(GlobalPM.Instance);
            XtraMessageBox.Show("InvGroup Reloaded");
        }

        private void btnFetchCompanyInfo_Click(object sender, EventArgs e)
        {
            // Company data is reloaded for the current company code held by GlobalPM.Instance.
            POSQuickRefreshCacheDataUtil.LoadCompanyInfo(GlobalPM.Instance, GlobalPM.Instance.CompanyCode);
            XtraMessageBox.Show("CompanyInfo, CompanyLabels and CompanySettings Reloaded");
        }

        private void btnFetchWorkstation_Click(object sender, EventArgs e)
        {
            // Reloads the workstation named by GlobalPM.Instance.WorkstationName.
            POSQuickRefreshCacheDataUtil.LoadWorkstation(GlobalPM.Instance, GlobalPM.Instance.WorkstationName);
            XtraMessageBox.Show("Workstation Reloaded");
        }
    }


}
