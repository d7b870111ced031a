/*
 * Shows a modal dialog in which the user picks a customer and then resolves that pick to a
 * Customer entity. The constructor starts a background worker that runs LoadCustomers, which pulls
 * changed rows into the persistence manager's cache and rebuilds the Customers collection from
 * that cache. When the worker completes, Customers is bound to the lookup, any load error is
 * shown, the saved grid layout is applied and Accept is enabled. Closing the lookup popup,
 * changing its value, or using its Plus and Ellipsis buttons fills the summary labels. Accept
 * loads the entity by CustomerCode before returning OK, and every close saves the grid layout.
 */
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Customers;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT_CoreUi.Forms;
using RT_CoreUi.Utilities;
using RT_CoreUi.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace POS2_5.Prompts
{
    public partial class SelectCustomerPrompt : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The row whose details the summary labels show. Only the CloseUp and EditValueChanged
        /// handlers assign it, and Accept refuses to continue while it is null.
        /// </summary>
        private CustomerViewModel selectedCustomer;
        /// <summary>
        /// Collects each Customer entity created through the Plus button's AddOrUpdateCustomer
        /// dialog.
        /// </summary>
        private EntityList<Customer> _customerEntities;
        /// <summary>
        /// Set on the worker thread when LoadCustomers throws, then shown and cleared in
        /// RunWorkerCompleted. RunWorkerCompleted runs on the UI thread, so the message box is
        /// raised there instead of from the worker.
        /// </summary>
        private string _loadErrorMessage;

        /// <summary>
        /// InitializeComponent must run first because every control used below is created in it.
        /// Accept stays disabled until the worker finishes, so nothing can be accepted against a
        /// half-loaded list.
        /// </summary>
        public SelectCustomerPrompt()
        {
            InitializeComponent();
            // Must exist before RunWorkerAsync, since LoadCustomers clears and fills this
            // collection on the worker thread.
            Customers = new ObservableCollection<CustomerViewModel>();
            _customerEntities = new EntityList<Customer>();
            btnAccept.Enabled = false;
            progressPanel1.Show();
            bgwLoadCustomers.RunWorkerAsync();
            // Replaces the designer's 500-pixel minimum popup width with a size computed from the
            // factors 0.4 and 0.4.
            searchLookupCustomer.Properties.PopupFormMinSize = PopupFormUtilities.GetPopupFormScreenSize(.4M, .4M);
        }

        /// <summary>
        /// The lookup's rows. They reach the lookup only when RunWorkerCompleted assigns the
        /// collection to bsCustomers.
        /// </summary>
        public ObservableCollection<CustomerViewModel> Customers { get; set; }
        /// <summary>
        /// The result callers read after OK. Accept assigns it even when the lookup returns nothing
        /// usable and the dialog stays open.
        /// </summary>
        public Customer Customer { get; set; }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // A null selection shows a message and keeps the dialog open.
            if (selectedCustomer is null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("You must select a customer to continue.");
                return;
            }
            else
            {
                // Get the Customer Entity from the ID
                using (CustomerService service = new CustomerService())
                {
                    // Fetches the full entity again through the service using the view model's
                    // CustomerCode, which is the lookup's ValueMember.
                    Customer = service.GetById(GlobalPM.Instance.PersistenceManager, selectedCustomer.CustomerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }
                // Rejects both a null reference and an entity flagged IsNullEntity. Only a real
                // entity sets DialogResult, which ends a modal ShowDialog with OK.
                if ((Customer is not null) && (!Customer.IsNullEntity))
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("No Customer selected");
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread and loads incrementally. It finds the newest ModifyDate
        /// already cached and fetches only rows modified after it, then rebuilds Customers from the
        /// whole cache. For example, if the newest cached row has ModifyDate 10:00, only rows with
        /// ModifyDate &gt; 10:00 are fetched. An empty cache gives null, so no date clause is added
        /// and everything is fetched.
        /// </summary>
        private void LoadCustomers()
        {
            // Wall-clock start time for the trace written at the end, which covers the fetch.
            DateTime start = DateTime.Now;
            try
            {
                // Read from the primary-detail cache before the branch, though only the non-store
                // branch uses it. On an empty cache FirstOrDefault returns null and the ?. yields
                // a null date.
                var maxModDate = GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.viewCustomerPrimaryDetail>(QueryStrategy.CacheOnly)
                    .OrderByDescending(i => i.ModifyDate)?.FirstOrDefault()?.ModifyDate;

                // Clearing first matters because the refill copies the entire cache, so without it
                // earlier rows would appear twice.
                Customers.Clear();

                // Store filtering switches to the by-store view, restricted to the current
                // CompanyCode and InvGroupId.
                if (GlobalPM.Instance.FilterCustomersByStore)
                {
                    // Refresh Fetch from the Service
                    using (viewCustomerByStoreService service = new viewCustomerByStoreService())
                    {
                        RdbQuery viewCustQuery = new RdbQuery(typeof(RT2_5.Models.viewCustomerByStore));
                        viewCustQuery.AddClause(RT2_5.Models.viewCustomerByStore.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                        viewCustQuery.AddClause(RT2_5.Models.viewCustomerByStoreDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                        // Taken across every cached by-store row, not only those matching the
                        // company and inventory group clauses above.
                        var storeMaxModDate = GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.viewCustomerByStore>(QueryStrategy.CacheOnly)
                            .OrderByDescending(i => i.ModifyDate)?.FirstOrDefault()?.ModifyDate;
                        if (storeMaxModDate is not null)
                        {
                            viewCustQuery.AddClause(RT2_5.Models.viewCustomerByStoreDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, storeMaxModDate);
                        }

                        // Pages of PageSizePOSCustomerList rows, fetched without overlapping
                        // pages.
                        PagedRdbQuery pagedCustQuery = new PagedRdbQuery(viewCustQuery) { PageSize = GlobalPM.Instance.PageSizePOSCustomerList, PagesShouldOverlap = false };
                        // The returned list is discarded, and the loop below reads the fetched
                        // rows back from the cache with CacheOnly.
                        service.ToEntityListPaged(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, pagedCustQuery, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        // No clause is applied here, so every cached by-store row becomes a view
                        // model, inactive ones included.
                        var cachedEntities = GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.viewCustomerByStore>(QueryStrategy.CacheOnly);
                        foreach (var customer in cachedEntities?.ToList())
                        {
                            Customers.Add(new CustomerViewModel(customer));
                        }
                    }
                }
                else
                {
                    // Refresh Fetch from the Service
                    using (viewCustomerPrimaryDetailService service = new viewCustomerPrimaryDetailService())
                    {
                        RdbQuery viewCustQuery = new RdbQuery(typeof(RT2_5.Models.viewCustomerPrimaryDetail));
                        if (maxModDate is not null)
                        {
                            viewCustQuery.AddClause(RT2_5.Models.viewCustomerPrimaryDetailDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, maxModDate);
                        }
                        PagedRdbQuery pagedCustQuery = new PagedRdbQuery(viewCustQuery) { PageSize = GlobalPM.Instance.PageSizePOSCustomerList, PagesShouldOverlap = false };
                        service.ToEntityListPaged(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, pagedCustQuery, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        // This second query runs only against the cache. It keeps rows whose
                        // Inactive flag is false, so inactive customers are fetched but not
                        // listed.
                        RdbQuery viewCustPriamryDetailQuery = new RdbQuery(typeof(RT2_5.Models.viewCustomerPrimaryDetail));
                        viewCustPriamryDetailQuery.AddClause(RT2_5.Models.viewCustomerPrimaryDetailDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                        var cachedEntities = GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.viewCustomerPrimaryDetail>(viewCustPriamryDetailQuery, QueryStrategy.CacheOnly);
                        foreach (var customer in cachedEntities?.ToList())
                        {
                            Customers.Add(new CustomerViewModel(customer));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows added before the exception stay in Customers, so a failed load can still
                // bind a partial list. The message is kept for the UI thread.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true, nameof(LoadCustomers), @"Prompts/SelectCustomerPrompt.cs");
                _loadErrorMessage = ex.Message;
            }
            // Sits outside the try, so the elapsed time is traced whether the load succeeded or
            // failed.
            LoggingService.Instance.LogTrace("Message", $"Select Customer Prompt LoadCustomers Total Milliseconds: {DateTime.Now.Subtract(start).TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// e.Value is the chosen row's CustomerCode. A null or non-numeric value, such as closing
        /// the popup without a pick, fails TryParse and leaves the labels unchanged.
        /// </summary>
        private void searchLookupCustomer_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (long.TryParse(e.Value?.ToString(), out long selectedId))
            {
                // The match compares the view model's CustomerCode with the parsed long.
                selectedCustomer = Customers.FirstOrDefault(i => i.CustomerCode.Equals(selectedId));
                lblName.Text = selectedCustomer.FullName;
                // Without a primary address the label goes back to the designer's "--", as in a
                // fresh dialog.
                var address = selectedCustomer.Addresses?.FirstOrDefault(i => i.IsPrimary);
                // Formats the address as Address1, a space, Address2, a comma and space, City, a
                // comma with no space, State, a space and Zip.
                if (address is not null)
                    lblAddress.Text = $"{address.Address1} {address.Address2}, {address.City},{address.State} {address.Zip}";
                else
                    lblAddress.Text = "--";
                lblPhone.Text = selectedCustomer.Phone;
                lblEmail.Text = selectedCustomer.Email;
            }
        }
        /// <summary>
        /// LoadCustomers catches its own exceptions, so failures reach the completion handler
        /// through _loadErrorMessage and not through e.Error.
        /// </summary>
        private void bgwLoadCustomers_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadCustomers();
        }
        /// <summary>
        /// Runs after DoWork finishes, on the thread that started the worker.
        /// </summary>
        private void bgwLoadCustomers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Binding happens only here, so the lookup has no rows while the progress panel is
            // visible.
            bsCustomers.DataSource = Customers;
            if (_loadErrorMessage is not null)
            {
                // Shown once, then cleared, so a later completion would not repeat it.
                DevExpress.XtraEditors.XtraMessageBox.Show(_loadErrorMessage);
                _loadErrorMessage = null;
            }
            // Runs after a failed load as well, so the grid layout is applied even when the
            // customer fetch fails.
            LoadEmployeeLayout();
            // Enabled even after a failed load. Accept still guards against a missing selection.
            btnAccept.Enabled = true;
            progressPanel1.Hide();
        }

        /// <summary>
        /// Handles only the Plus and Ellipsis buttons. The Combo button keeps its default popup
        /// behaviour.
        /// </summary>
        private void searchLookupCustomer_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                try
                {
                    // Plus opens the add-customer dialog. On OK the new customer is added to both
                    // collections, and its CustomerCode is placed in the lookup so that
                    // EditValueChanged can find the new row.
                    using (AddOrUpdateCustomer addorUpdateCust = new AddOrUpdateCustomer())
                    {
                        if (addorUpdateCust.ShowDialog() == DialogResult.OK)
                        {
                            var customer = addorUpdateCust.ResultingCustomer;
                            _customerEntities.Add(customer);
                            Customers.Add(new CustomerViewModel(customer, false));
                            searchLookupCustomer.EditValue = customer.CustomerCode;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors in this branch are both shown to the user and logged.
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, nameof(searchLookupCustomer_Properties_ButtonClick), @"Prompts/SelectCustomerPrompt.cs");
                }
            }
            // Ellipsis opens a search filter and queries the primary-detail view through the
            // service.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                try
                {
                    CustomerViewModel customerVM = null;
                    using (var filterForm = new CustomerSearchFilterForm())
                    {
                        filterForm.SetLogo(POS2_5.Properties.Resources.Logo_Tray);
                        if (filterForm.ShowDialog() == DialogResult.OK)
                        {
                            var parameters = filterForm.SearchParams;
                            using (viewCustomerPrimaryDetailService service = new viewCustomerPrimaryDetailService())
                            {
                                RdbQuery lookUpCustomer = new RdbQuery(typeof(RT2_5.Models.viewCustomerPrimaryDetail));

                                // Each blank filter field is skipped. Names match with Contains,
                                // while phone, mobile and email must match exactly. If every field
                                // is blank, the query has no clauses.
                                if (!string.IsNullOrWhiteSpace(parameters.FirstName))
                                {
                                    lookUpCustomer.AddClause(RT2_5.Models.viewCustomerPrimaryDetailDataRow.FirstNameEntityColumn, EntityQueryOp.Contains, parameters.FirstName);
                                }
                                if (!string.IsNullOrWhiteSpace(parameters.LastName))
                                {
                                    lookUpCustomer.AddClause(RT2_5.Models.viewCustomerPrimaryDetailDataRow.LastNameEntityColumn, EntityQueryOp.Contains, parameters.LastName);
                                }
                                if (!string.IsNullOrWhiteSpace(parameters.Phone))
                                {
                                    lookUpCustomer.AddClause(RT2_5.Models.viewCustomerPrimaryDetailDataRow.PhoneEntityColumn, EntityQueryOp.EQ, parameters.Phone);
                                }
                                if (!string.IsNullOrWhiteSpace(parameters.Mobile))
                                {
                                    lookUpCustomer.AddClause(RT2_5.Models.viewCustomerPrimaryDetailDataRow.MobileEntityColumn, EntityQueryOp.EQ, parameters.Mobile);
                                }
                                if (!string.IsNullOrWhiteSpace(parameters.Email))
                                {
                                    lookUpCustomer.AddClause(RT2_5.Models.viewCustomerPrimaryDetailDataRow.EmailEntityColumn, EntityQueryOp.EQ, parameters.Email);
                                }

                                var customerResults = service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, lookUpCustomer, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                // Exactly one result is used directly, several open a picker
                                // dialog, and zero leaves everything unchanged.
                                if (customerResults?.Count() == 1)
                                {
                                    var currentCust = customerResults.FirstOrDefault();

                                    var custVM = new CustomerViewModel(currentCust);
                                    // Check to see if it was already in the collection and add it if not
                                    var existingCustomer = Customers.FirstOrDefault(f => f.CustomerId?.Equals(custVM.CustomerId) ?? false);
                                    if (existingCustomer == null)
                                    {
                                        Customers.Add(custVM);
                                    }
                                    customerVM = custVM;
                                }
                                if (customerResults?.Count() > 1)
                                {
                                    List<CustomerBaseViewModel> customersToDisplay = new List<CustomerBaseViewModel>();
                                    foreach (var cust in customerResults)
                                    {
                                        customersToDisplay.Add(new CustomerBaseViewModel(cust));
                                    }
                                    using (var searchResultDlg = new CustomerSearchResultForm(customersToDisplay, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo))
                                    {
                                        if (searchResultDlg.ShowDialog() == DialogResult.OK)
                                        {
                                            var selectedCust = searchResultDlg.SelectedCustomer;
                                            // Copies the picked base view model property by
                                            // property. Addresses is not among the copied
                                            // properties.
                                            var custVM = new CustomerViewModel()
                                            {
                                               CustomerCode = selectedCust.CustomerCode,
                                               CustomerId = selectedCust.CustomerId,
                                               FirstName = selectedCust.FirstName,
                                               LastName = selectedCust.LastName,
                                               Suffix = selectedCust.Suffix,
                                               Phone = selectedCust.Phone,
                                               Email = selectedCust.Email,
                                               Fax = selectedCust.Fax,
                                               Mobile = selectedCust.Mobile,
                                               Notes = selectedCust.Notes,
                                               AccountNumber = selectedCust.AccountNumber,
                                               StoreCredit = selectedCust.StoreCredit,
                                               ModifyDate = selectedCust.ModifyDate,
                                               ARBalance = selectedCust.ARBalance,
                                               IsWholesaler = selectedCust.IsWholesaler,
                                               AREnabled = selectedCust.AREnabled,
                                               ARFinanceAllowed = selectedCust.ARFinanceAllowed,
                                               IsTaxExempt = selectedCust.IsTaxExempt,
                                               PriceLevel = selectedCust.PriceLevel,
                                               CustomerCompany = selectedCust.CustomerCompany,
                                               UDF1 = selectedCust.UDF1,
                                               UDF2 = selectedCust.UDF2,
                                               UDF3 = selectedCust.UDF3,
                                               UDF4 = selectedCust.UDF4,
                                               UDF5 = selectedCust.UDF5,
                                               UDF6 = selectedCust.UDF6,
                                               UDF7 = selectedCust.UDF7,
                                               UDF8 = selectedCust.UDF8,
                                               LoyaltyId = selectedCust.LoyaltyId,
                                               LoyaltyLookup = selectedCust.LoyaltyLookup,
                                            };
                                            var existingCustomer = Customers.FirstOrDefault(f => f.CustomerId?.Equals(custVM.CustomerId) ?? false);
                                            if (existingCustomer == null)
                                            {
                                                Customers.Add(custVM);
                                            }
                                            customerVM = custVM;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Puts the code in the lookup and fills the labels here, using the same
                    // address format as the selection handlers.
                    if (customerVM is not null)
                    {
                        searchLookupCustomer.EditValue = customerVM.CustomerCode;
                        lblName.Text = customerVM.FullName;
                        var address = customerVM.Addresses?.FirstOrDefault(i => i.IsPrimary);
                        if (address is not null)
                            lblAddress.Text = $"{address.Address1} {address.Address2}, {address.City},{address.State} {address.Zip}";
                        else
                            lblAddress.Text = "--";
                        lblPhone.Text = customerVM.Phone;
                        lblEmail.Text = customerVM.Email;
                    }
                }
                catch (Exception ex)
                {
                    // Errors in this branch are only logged, unlike the Plus branch, which also
                    // shows them.
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, nameof(searchLookupCustomer_Properties_ButtonClick), @"Prompts/SelectCustomerPrompt.cs");
                }
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to Cancel ends the modal dialog, and Customer keeps whatever it
            // last held.
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Repeats the CloseUp lookup for value changes. The Plus and Ellipsis handlers feed it by
        /// setting EditValue, and any exception is logged instead of escaping the event.
        /// </summary>
        private void searchLookupCustomer_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A null EditValue becomes an empty string, which fails TryParse and leaves the
                // labels as they are.
                if (long.TryParse(searchLookupCustomer.EditValue?.ToString() ?? string.Empty, out long selectedId))
                {
                    selectedCustomer = Customers.FirstOrDefault(i => i.CustomerCode.Equals(selectedId));
                    lblName.Text = selectedCustomer.FullName;
                    var address = selectedCustomer.Addresses?.FirstOrDefault(i => i.IsPrimary);
                    if (address is not null)
                        lblAddress.Text = $"{address.Address1} {address.Address2}, {address.City},{address.State} {address.Zip}";
                    else
                        lblAddress.Text = "--";
                    lblPhone.Text = selectedCustomer.Phone;
                    lblEmail.Text = selectedCustomer.Email;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, nameof(searchLookupCustomer_EditValueChanged), @"Prompts/SelectCustomerPrompt.cs");
            }
        }

        /// <summary>
        /// Runs on every close, including Cancel and Accept, so grid changes made in the popup are
        /// saved each time.
        /// </summary>
        private void SelectCustomerPrompt_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveEmployeeLayout();
        }
        /// <summary>
        /// Applies the stored layout to the popup grid view. It is called only after loading ends,
        /// so it affects the populated grid.
        /// </summary>
        private void LoadEmployeeLayout()
        {
            try
            {
                // A failure is only logged, and the grid keeps its designer layout.
                LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, searchLookupCustomer.Properties.PopupView, false, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, nameof(LoadEmployeeLayout), @"Prompts/SelectCustomerPrompt.cs");
            }
        }

        /// <summary>
        /// Internal so that other code in the assembly can save the layout outside the closing
        /// event. The layout is stored under the name "CustomerInfoWidget", and failures are only
        /// logged.
        /// </summary>
        internal void SaveEmployeeLayout()
        {
            try
            {
                LayoutsManager.SaveCustomLayout(
                GlobalPM.Instance.PersistenceManager,
                searchLookupCustomer.Properties.PopupView,
                "CustomerInfoWidget",
                GlobalPM.Instance.GetQueryStrategy(),
                LoggingService.Instance,
                GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, nameof(SaveEmployeeLayout), @"Prompts/SelectCustomerPrompt.cs");
            }
        }
    }
}
