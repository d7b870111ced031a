/*
 * Shows the paged customer list in a dialog and hands the chosen customer back through its
 * properties once DialogResult is OK. There are three ways to finish: Select, a double-click on a
 * row, or a recall or reorder picked in the Details form. Each of them fills SelectedCustomer and
 * closes with OK, while Cancel closes and leaves the properties unset. The list shows active
 * customers a hundred per page, and the employee's permission decides whether the AR balance
 * shows. The Details path opens AddOrUpdateCustomer, refreshes the edited row and copies any
 * recall or reorder request into RecallTransactionId, ReorderTransaction and ReorderItem for the
 * caller.
 */
using DevExpress.XtraEditors;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Controls;
using RT_CoreUi.Enums;
using System;
using System.Windows.Forms;

namespace POS2_5.Customers
{
    /// <summary>
    /// The paged customer list as a dialog for the sales screens. Select hands back the chosen
    /// customer; Details opens the customer, whose history can hand back a recall or a reorder.
    /// </summary>
    public class SalesCustomerListForm : XtraForm
    {
        /// <summary>
        /// The grid control holds the list, its paging and the current row, and both Select and
        /// Details read the chosen customer from it.
        /// </summary>
        private readonly CustomerPagedListUC _uc;

        public RT_CoreUi.ViewModels.CustomerViewModel SelectedCustomer { get; private set; }
        /// <summary>
        /// Stays zero unless a recall was chosen in the Details form, and is meant to be read
        /// together with SelectedCustomer after OK.
        /// </summary>
        public long RecallTransactionId { get; private set; }
        public TransactionViewModel ReorderTransaction { get; private set; }
        public POS2_5.ViewModels.FlatTransactionHistoryViewModel ReorderItem { get; private set; }

        public SalesCustomerListForm()
        {
            Text = "Customers";
            StartPosition = FormStartPosition.CenterScreen;
            Size = RT_CoreUi.Utilities.PopupFormUtilities.GetPopupFormScreenSize(0.8M, 0.8M);

            _uc = new CustomerPagedListUC(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            // Active customers only, one hundred per page.
            _uc.SetAndApplyFilters(new CustomerFilterProperties { PageSize = 100, Inactive = false });
            _uc.ShowARBalance(GlobalPM.Instance.EmployeeHasPermission("CAN_VIEW_AR_INFO"));
            _uc.Dock = DockStyle.Fill;
            _uc.EnableGridDoubleClick();
            // The grid raises all its messages through this event, and only the select message
            // with this exact payload string is acted on; every other message is ignored.
            _uc.RT_CoreMessage += (messageEnum, payload) =>
            {
                // A double-click on a row selects that customer, as in the customer list screen.
                if (messageEnum == RT_CoreMessageEnum.SelectRecord && payload as string == "Select Current Customer")
                {
                    SelectCustomer();
                }
            };

            SimpleButton btnSelect = new SimpleButton { Text = "Select", Dock = DockStyle.Right, Width = 140 };
            SimpleButton btnDetails = new SimpleButton { Text = "Details", Dock = DockStyle.Right, Width = 140 };
            // Its DialogResult closes the form by itself, and setting it as CancelButton makes
            // Escape do the same.
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Right, Width = 140, DialogResult = DialogResult.Cancel };
            btnSelect.Click += (s, e) => SelectCustomer();
            btnDetails.Click += (s, e) => ShowDetails();
            PanelControl pnlButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 48 };
            pnlButtons.Controls.AddRange(new Control[] { btnSelect, btnDetails, btnCancel });
            CancelButton = btnCancel;

            // Docking is applied from the last added control, so the button panel takes the bottom
            // strip first and the list fills what is left above it.
            Controls.Add(_uc);
            Controls.Add(pnlButtons);
        }

        /// <summary>
        /// When no row is selected, or the row is the null entity, nothing is set and the dialog
        /// stays open; otherwise the customer is wrapped and OK closes the modal dialog.
        /// </summary>
        private void SelectCustomer()
        {
            Customer customer = _uc.GetSelectedCustomerVM();
            if (customer != null && !customer.IsNullEntity)
            {
                SelectedCustomer = new RT_CoreUi.ViewModels.CustomerViewModel(customer, true);
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Opens the selected customer in AddOrUpdateCustomer with the reorder button shown,
        /// read-only unless the employee has EDIT_CUSTOMER.
        /// </summary>
        private void ShowDetails()
        {
            Customer customer = _uc.GetSelectedCustomerVM();
            if (customer == null || customer.IsNullEntity)
            {
                return;
            }
            try
            {
                using (AddOrUpdateCustomer frm = new AddOrUpdateCustomer(customer, !GlobalPM.Instance.EmployeeHasPermission("EDIT_CUSTOMER"), false))
                {
                    frm.SetReorderButtonVisible(true);
                    // Any result other than OK leaves this dialog open and its properties
                    // unchanged.
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    if (frm.ResultingCustomer != null && !frm.ResultingCustomer.IsNullEntity)
                    {
                        // Keeps the grid row in step with the edits saved in the details form.
                        _uc.RefreshCustomerInGrid(frm.ResultingCustomer);
                    }
                    // A recall or reorder chosen in the customer's history also selects the customer.
                    if (frm.RecallTransactionId > 0 || frm.ReorderTransaction != null || frm.ReorderItem != null)
                    {
                        RecallTransactionId = frm.RecallTransactionId;
                        ReorderTransaction = frm.ReorderTransaction;
                        ReorderItem = frm.ReorderItem;
                        // Wraps the customer read before the details form opened, not
                        // ResultingCustomer.
                        SelectedCustomer = new RT_CoreUi.ViewModels.CustomerViewModel(customer, true);
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error from the details form is logged and shown, and the list stays open.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
