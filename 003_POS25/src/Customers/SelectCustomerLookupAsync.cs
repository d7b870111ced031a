/*
 * Shows the paged list of active customers, a hundred per page, in a modal picker and returns the
 * chosen one through SelectedCustomer. The Select button and a double-click on a row both go
 * through SelectCustomer, which sets OK only when a real customer is selected. Cancel or Escape
 * closes the dialog with SelectedCustomer left null.
 */
using DevExpress.XtraEditors;
using EntityServices.Models;
using EntityServices.Services;
using RT2_5.Models;
using RT_CoreUi.Controls;
using RT_CoreUi.Enums;
using System.Windows.Forms;

namespace POS2_5.Customers
{
    /// <summary>
    /// Picks one customer from the paged customer list; SelectedCustomer is set when the dialog returns OK.
    /// </summary>
    public class SelectCustomerLookupAsync : XtraForm
    {
        private readonly CustomerPagedListUC _uc;

        public RT_CoreUi.ViewModels.CustomerViewModel SelectedCustomer { get; private set; }

        public SelectCustomerLookupAsync()
        {
            Text = "Select Customer";
            StartPosition = FormStartPosition.CenterScreen;
            Size = RT_CoreUi.Utilities.PopupFormUtilities.GetPopupFormScreenSize(0.8M, 0.8M);

            _uc = new CustomerPagedListUC(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            _uc.SetAndApplyFilters(new CustomerFilterProperties { PageSize = 100, Inactive = false });
            _uc.Dock = DockStyle.Fill;
            _uc.EnableGridDoubleClick();
            _uc.RT_CoreMessage += (messageEnum, payload) =>
            {
                // Only the grid's select message with this exact payload string counts as a
                // selection; every other message is ignored.
                if (messageEnum == RT_CoreMessageEnum.SelectRecord && payload as string == "Select Current Customer")
                {
                    SelectCustomer();
                }
            };

            SimpleButton btnSelect = new SimpleButton { Text = "Select", Dock = DockStyle.Right, Width = 140 };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Right, Width = 140, DialogResult = DialogResult.Cancel };
            btnSelect.Click += (s, e) => SelectCustomer();
            PanelControl pnlButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 48 };
            pnlButtons.Controls.AddRange(new Control[] { btnSelect, btnCancel });
            CancelButton = btnCancel;

            // Docking is applied from the last added control, so the button panel takes the bottom
            // strip before the list fills the rest.
            Controls.Add(_uc);
            Controls.Add(pnlButtons);
        }

        /// <summary>
        /// With no selected row, or on the null entity, nothing is set and the dialog stays open.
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
    }
}
