/*
 * Sends customer SMS notices, shows the SMS history and adds or removes technicians on the work
 * order form, all through the shared _vm view model. The two SMS senders and the history viewer
 * check the customer in the same way and do nothing unless it passes. Errors in those three are
 * logged through LoggingService and not shown to the user. Adding a technician builds a lookup
 * list from _vm.Employees, lets the user pick one, loads that Employee and appends it to
 * _vm.WorkOrderTechnicians. Removing a technician or a comment first asks for a Yes/No
 * confirmation.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.Prompts;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
#endregion

namespace POS2_5.WorkOrders
{
    public partial class WorkOrderTabbedLayout : XtraForm
    {
        // Sends the "work order complete" SMS to the customer
        private void SendSmsToCustomer_Completed()
        {
            try
            {
                // A customer that is null, is a null entity or has a blank phone makes the send a
                // silent no-op, so the user gets no message that nothing went out.
                if (_vm.Customer != null && !_vm.Customer.IsNullEntity && !string.IsNullOrWhiteSpace(_vm.Customer.Phone))
                {
                    string phone = _vm.Customer.Phone;
                    SmsUtility_POS.SendMessage_WorkOrderComplete(phone, _vm.WorkOrderNum, _vm.Customer, _vm.Id);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed so a failed send leaves the form usable.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        // Sends the "need contact" SMS to the customer
        private void SendSmsToCustomer_NeedContact()
        {
            try
            {
                // Same guard as the completion SMS, so both notices need a usable phone number.
                if (_vm.Customer != null && !_vm.Customer.IsNullEntity && !string.IsNullOrWhiteSpace(_vm.Customer.Phone))
                {
                    string phone = _vm.Customer.Phone;
                    SmsUtility_POS.SendMessage_WorkOrderNeedContact(phone, _vm.WorkOrderNum, _vm.Customer, _vm.Id);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        // Shows the SMS history of this work order
        private void ShowSmsHistory()
        {
            try
            {
                // The history form is loaded by work order id and number, yet it only opens when
                // the customer has a phone.
                if (_vm.Customer != null && !_vm.Customer.IsNullEntity && !string.IsNullOrWhiteSpace(_vm.Customer.Phone))
                {
                    using (var frm = new POS2_5.InformationForms.SmsHistoryForm())
                    {
                        frm.SetWorkOrder(_vm.Id, _vm.WorkOrderNum);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnAddTechnician_Click(object sender, EventArgs e)
        {
            GlobalPM global = GlobalPM.Instance;
            List<GeneralLookupViewModel> employees = new List<GeneralLookupViewModel>();
            // A null Employees collection falls back to an empty list, so the dialog opens with no
            // choices instead of throwing.
            foreach (EmployeeBaseViewModel emp in _vm.Employees?.ToList() ?? new List<EmployeeBaseViewModel>())
            {
                employees.Add(new GeneralLookupViewModel(emp.EmployeeId, emp.UserName, false));
            }

            using (SelectTechnician form = new SelectTechnician(employees))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    long techId = form.TechnicianId;
                    // The pick returns only an id, so the full Employee is loaded here using the
                    // global persistence manager and query strategy.
                    Employee technician = EntityTools.GetEmployeeById(global.PersistenceManager, techId, global.GetQueryStrategy());
                    _vm.WorkOrderTechnicians.Add(new WorkOrderTechnicianViewModel(global.CompanyCode, technician, 0m));
                    // Without this refresh the labor grid would not show the newly added
                    // technician.
                    gvLaborRecords.RefreshData();
                }
            }
        }

        // handle remove tech
        private void btnRemoveTech_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the technician in place.
            if (XtraMessageBox.Show("Are you sure you want to delete this technician?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DeleteTechnicianAndTime();
            }
        }

        // handle remove comment
        private void btnRemoveComment_Click(object sender, EventArgs e)
        {
            // The comment is deleted only when the user answers Yes.
            if (XtraMessageBox.Show("Are you sure you want to delete this comment?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DeleteComment();
            }
        }

        private void panelControl10_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
