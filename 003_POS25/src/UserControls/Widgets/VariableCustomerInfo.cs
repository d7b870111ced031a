/*
 * Lets the user pick a customer from a searchable dropdown and shows up to five configurable lines
 * of that customer's details. The constructor loads the employee's saved grid layout and UDF
 * column captions. SecondaryInitialize reads the line configuration, and SetDataSource supplies
 * the customer list. Choosing a customer by closing the dropdown, using the Plus, Search or Delete
 * buttons, opening the details form or resetting all end in SetCustomer, which fills the value
 * labels and raises CustomerSelected. Leaving the editor updates Customer and raises
 * CustomerSelected directly. The handlers share _customers and bsCustomers, so SetDataSource must
 * run before any selection; otherwise _customers is null when they touch it.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Customers;
using POS2_5.Enums;
using POS2_5.Properties;
using POS2_5.Services;
using RT2_5.Models;
using RT_CoreUi.Controls;
using RT_CoreUi.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AddOrUpdateCustomer = POS2_5.Customers.AddOrUpdateCustomer;
using CustomerSearchFilterForm = RT_CoreUi.Forms.CustomerSearchFilterForm;
using Customer = RT2_5.Models.Customer;
using CustomerSearchResultForm = RT_CoreUi.Forms.CustomerSearchResultForm;
using CustomerService = EntityServices.Services.CustomerService;
using CustomerSearchDTO = EntityServices.DTO.CustomerSearchDTO;
using CustomerInfoConfiguration = RT2_5.Models.CustomerInfoConfiguration;
using DataTable = System.Data.DataTable;
using viewCustomerPrimaryDetailService = EntityServices.Services.viewCustomerPrimaryDetailService;
using LayoutsManager = EntityServices.Utilities.LayoutsManager;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.EntityModel;
using CustomerDataRow = RT2_5.Models.CustomerDataRow;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Layout;

namespace POS2_5.UserControls.Widgets
{
    public partial class VariableCustomerInfo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Label text and binding key for each of the five lines. It stays null until
        /// SecondaryInitialize runs, and every reader guards with ?. so an unset configuration
        /// gives empty value lines.
        /// </summary>
        CustomerInfoConfiguration _customerInfoConfiguration;
        /// <summary>
        /// Holds the same list instance the caller passed to SetDataSource. The Add, RemoveAt and
        /// Insert calls below therefore also change the caller's list, and
        /// bsCustomers.ResetBindings must follow each change so the dropdown shows it.
        /// </summary>
        private List<CustomerViewModel> _customers;

        /// <summary>
        /// Each event starts with an empty delegate, so raising it never fails when nothing is
        /// subscribed. RecallCustomerTransaction is invoked without ?. in ShowDetails and depends
        /// on this.
        /// </summary>
        internal event MainMessagePumpEvent SendMessage = delegate { };

        internal event SelectCustomerEvent CustomerSelected = delegate { };
        internal event ClearCustomerEvent CustomerCleared = delegate { };
        internal event RecallTransaction RecallCustomerTransaction = delegate { };

        /// <summary>
        /// Builds the controls, then loads the saved popup layout and UDF captions. The popup
        /// columns must exist before the layout can be applied to them.
        /// </summary>
        public VariableCustomerInfo()
        {
            InitializeComponent();
            LoadEmployeeLayout();
        }

        /// <summary>
        /// The customer currently shown, or null. Handlers assign it before calling SetCustomer.
        /// SetCustomer's early return compares against the editor value, not this property.
        /// </summary>
        public CustomerViewModel Customer { get; set; }
        /// <summary>
        /// Set by ShowDetails when the details form returns a transaction to reorder. It is
        /// assigned before the ReorderReceipt message is sent, so a listener can read it while
        /// handling that message.
        /// </summary>
        public TransactionViewModel ReorderTransaction { get; private set; }
        public long RecallTransactionId { get; private set; }

        /// <summary>
        /// Call once the global configuration is available and before SetCustomer. Otherwise the
        /// value lines resolve against a null configuration and stay empty.
        /// </summary>
        public void SecondaryInitialize()
        {
            _customerInfoConfiguration = GlobalPM.Instance.CustomerInfoConfiguration;

            ConfigureLabels();
        }

        /// <summary>
        /// Installs a new customer list as the dropdown's rows. Find text and column filters left
        /// from an earlier search are cleared so they cannot hide rows of the new list.
        /// </summary>
        public void SetDataSource(List<CustomerViewModel> customers)
        {
            _customers = customers;

            bsCustomers.DataSource = _customers;
            lookupCustomer.Properties.DataSource = bsCustomers;

            lookupCustomer.Properties.PopupView.ClearFindFilter();

            foreach (GridColumn column in lookupCustomer.Properties.PopupView.Columns)
            {
                column.ClearFilter();
            }

            // Logs 0 when a null list is passed instead of throwing. The selection handlers that
            // later use _customers are not guarded the same way.
            LoggingService.Instance.LogTrace("Load Customer Dropdown", $"Customer Loaded Count: {_customers?.Count ?? 0}", GlobalPM.Instance.LoggingLevel);
        }

        private void ConfigureLabels()
        {
            if (_customerInfoConfiguration is null || _customerInfoConfiguration.IsNullEntity)
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(_customerInfoConfiguration?.Line1Label) && !string.IsNullOrWhiteSpace(_customerInfoConfiguration?.Line1Binding))
            {
                lblLine1.Visible = true;
                lblLine1Value.Visible = true;
                // A Windows Forms binding reads the label text from the configuration object now,
                // instead of copying a string once. Adding it again on a later call would give the
                // label a second Text binding.
                lblLine1.DataBindings.Add("Text", _customerInfoConfiguration, nameof(_customerInfoConfiguration.Line1Label));
            }
            else
            {
                lblLine1.Visible = false;
                lblLine1Value.Visible = false;
            }
            if (!string.IsNullOrWhiteSpace(_customerInfoConfiguration.Line2Label) && !string.IsNullOrWhiteSpace(_customerInfoConfiguration.Line2Binding))
            {
                lblLine2.Visible = true;
                lblLine2Value.Visible = true;
                lblLine2.DataBindings.Add("Text", _customerInfoConfiguration, nameof(_customerInfoConfiguration.Line2Label));
            }
            else
            {
                lblLine2.Visible = false;
                lblLine2Value.Visible = false;
            }
            if (!string.IsNullOrWhiteSpace(_customerInfoConfiguration.Line3Label) && !string.IsNullOrWhiteSpace(_customerInfoConfiguration.Line3Binding))
            {
                lblLine3.Visible = true;
                lblLine3Value.Visible = true;
                lblLine3.DataBindings.Add("Text", _customerInfoConfiguration, nameof(_customerInfoConfiguration.Line3Label));
            }
            else
            {
                lblLine3.Visible = false;
                lblLine3Value.Visible = false;
            }
            if (!string.IsNullOrWhiteSpace(_customerInfoConfiguration.Line4Label) && !string.IsNullOrWhiteSpace(_customerInfoConfiguration.Line4Binding))
            {
                lblLine4.Visible = true;
                lblLine4Value.Visible = true;
                lblLine4.DataBindings.Add("Text", _customerInfoConfiguration, nameof(_customerInfoConfiguration.Line4Label));
            }
            else
            {
                lblLine4.Visible = false;
                lblLine4Value.Visible = false;
            }
            if (!string.IsNullOrWhiteSpace(_customerInfoConfiguration.Line5Label) && !string.IsNullOrWhiteSpace(_customerInfoConfiguration.Line5Binding))
            {
                lblLine5.Visible = true;
                lblLine5Value.Visible = true;
                lblLine5.DataBindings.Add("Text", _customerInfoConfiguration, nameof(_customerInfoConfiguration.Line5Label));
            }
            else
            {
                lblLine5.Visible = false;
                lblLine5Value.Visible = false;
            }
        }

        /// <summary>
        /// Loads the employee's saved column layout into the popup grid and passes the
        /// cost-visibility permission along. Any failure is logged and the designer layout stays in
        /// place.
        /// </summary>
        private void LoadEmployeeLayout()
        {
            try
            {
                bool canSeeCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
                LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, lookupCustomer.Properties.PopupView, canSeeCost, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                // The data source, display member and value member are set again after the layout
                // loads, so the editor still shows DisplayName and stores CustomerCode whatever
                // the layout held. At construction the data source is still the design-time type,
                // so there are no rows until SetDataSource.
                lookupCustomer.Properties.DataSource = bsCustomers.DataSource;
                lookupCustomer.Properties.DisplayMember = nameof(CustomerViewModel.DisplayName);
                lookupCustomer.Properties.ValueMember = nameof(CustomerViewModel.CustomerCode);

                SetUdfLabels();
            }
            catch(Exception ex) { LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo); }
        }

        /// <summary>
        /// Makes the given customer current, fills the five value labels and raises
        /// CustomerSelected. It returns early only when a non-null customer has the same code the
        /// editor already holds. For example, editor 42 and customer 42 does nothing, while a null
        /// customer always goes through so clearing always refreshes. Callers that need a refresh
        /// for the same customer clear EditValue first.
        /// </summary>
        public void SetCustomer(CustomerViewModel customer = null)
        {
            string timings = "SetCustomer Timing";
            DateTime setCustStart = DateTime.Now;

            long vmCustomerCode = customer?.CustomerCode ?? 0;

            // A null editor value becomes "0", and any unparsable value also leaves customerCode
            // at 0 because TryParse fails.
            long.TryParse(lookupCustomer.EditValue?.ToString() ?? "0", out long customerCode);

            if (customerCode == vmCustomerCode && customer != null) { return; }

            try
            {
                Customer = customer;

                // A null customer gives a null editor value, so the editor shows its NullText
                // prompt.
                lookupCustomer.EditValue = Customer?.CustomerCode;

                // Fills the lines in order 1 to 5 through the switch. Hidden lines still receive
                // text, so showing them later needs no refill.
                for (int i = 0; i < 5; i++)
                {
                    switch (i)
                    {
                        case 0:
                            lblLine1Value.Text = GetValueFromCustomer(_customerInfoConfiguration?.Line1Binding ?? string.Empty);
                            break;
                        case 1:
                            lblLine2Value.Text = GetValueFromCustomer(_customerInfoConfiguration?.Line2Binding ?? string.Empty);
                            break;
                        case 2:
                            lblLine3Value.Text = GetValueFromCustomer(_customerInfoConfiguration?.Line3Binding ?? string.Empty);
                            break;
                        case 3:
                            lblLine4Value.Text = GetValueFromCustomer(_customerInfoConfiguration?.Line4Binding ?? string.Empty);
                            break;
                        case 4:
                            lblLine5Value.Text = GetValueFromCustomer(_customerInfoConfiguration?.Line5Binding ?? string.Empty);
                            break;
                        default:
                            break;
                    }
                }

                // Also raised with null when a customer is cleared, so subscribers must handle a
                // null argument.
                CustomerSelected?.Invoke(customer);
            }
            catch (Exception ex) { LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true); }


            // The elapsed time includes the CustomerSelected subscribers, because they run
            // synchronously before this line.
            timings += $"{Environment.NewLine}SetCustomer Full Total Milliseconds: {DateTime.Now.Subtract(setCustStart).TotalMilliseconds}";
            LoggingService.Instance.LogTrace("Message", timings, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Replaces the UDF column captions with the company's own label names. It uses the first
        /// CompanyLabel row for the current company code, and a blank label falls back to "UDF1"
        /// through "UDF8". A missing manager, company or label row returns early and leaves the
        /// captions unchanged.
        /// </summary>
        private void SetUdfLabels()
        {
            GlobalPM appInfo = GlobalPM.Instance;

            try
            {
                if (appInfo == null)
                {
                    return;
                }

                if (appInfo.PersistenceManager is null) { return; }

                if (appInfo.CompanyInfo is null || appInfo.CompanyInfo.IsNullEntity) { return; }

                RdbQuery query = new RdbQuery(typeof(CompanyLabel));
                query.AddClause(CompanyLabel.CompanyCodeEntityColumn, EntityQueryOp.EQ, appInfo.CompanyCode);

                var companyLabels = appInfo.PersistenceManager.GetEntities<CompanyLabel>(query, GlobalPM.Instance.GetQueryStrategy());

                CompanyLabel companyLabel = companyLabels?.FirstOrDefault();

                if (companyLabel is null || companyLabel.IsNullEntity) { return; }

                colUDF1.Caption = !string.IsNullOrWhiteSpace(companyLabel?.CustUdf1Label) ? companyLabel.CustUdf1Label : "UDF1";
                colUDF2.Caption = !string.IsNullOrWhiteSpace(companyLabel?.CustUdf2Label) ? companyLabel.CustUdf2Label : "UDF2";
                colUDF3.Caption = !string.IsNullOrWhiteSpace(companyLabel?.CustUdf3Label) ? companyLabel.CustUdf3Label : "UDF3";
                colUDF4.Caption = !string.IsNullOrWhiteSpace(companyLabel?.CustUdf4Label) ? companyLabel.CustUdf4Label : "UDF4";
                colUDF5.Caption = !string.IsNullOrWhiteSpace(companyLabel?.CustUdf5Label) ? companyLabel.CustUdf5Label : "UDF5";
                colUDF6.Caption = !string.IsNullOrWhiteSpace(companyLabel?.CustUdf6Label) ? companyLabel.CustUdf6Label : "UDF6";
                colUDF7.Caption = !string.IsNullOrWhiteSpace(companyLabel?.CustUdf7Label) ? companyLabel.CustUdf7Label : "UDF7";
                colUDF8.Caption = !string.IsNullOrWhiteSpace(companyLabel?.CustUdf8Label) ? companyLabel.CustUdf8Label : "UDF8";
            }
            catch (Exception ex)
            {
                // appInfo cannot be null here, because the null check is the first statement in
                // the try and returns before anything can throw.
                LoggingService.Instance.LogException(ex, appInfo.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Turns a configured binding key into display text for the current customer. Keys must
        /// match exactly, including case. An empty key, an unknown key or an exception all end at
        /// string.Empty. A null Customer yields empty text or a zero amount, except for the two
        /// address keys, which may return null.
        /// </summary>
        private string GetValueFromCustomer(string fieldName)
        {
            try
            {
                switch (fieldName)
                {
                    case "Address1":
                        return Customer?.PrimaryAddress1;
                    case "Address2":
                        return Customer?.PrimaryAddress2;
                    case "CityStateZip":
                        // Joins city, state and zip exactly as stored, with no separator added
                        // here. String concatenation treats null parts as empty, so Trim never
                        // sees null even when Customer is null.
                        return (Customer?.PrimaryCity + Customer?.PrimaryState + Customer?.PrimaryZip).Trim();
                    case "Email":
                        return Customer?.Email ?? string.Empty;
                    case "Phone":
                        return Customer?.Phone ?? string.Empty;
                    case "Mobile":
                        return Customer?.Mobile ?? string.Empty;
                    case "UDF1":
                        return Customer?.UDF1 ?? string.Empty;
                    case "UDF2":
                        return Customer?.UDF2 ?? string.Empty;
                    case "UDF3":
                        return Customer?.UDF3 ?? string.Empty;
                    case "UDF4":
                        return Customer?.UDF4 ?? string.Empty;
                    case "UDF5":
                        return Customer?.UDF5 ?? string.Empty;
                    case "UDF6":
                        return Customer?.UDF6 ?? string.Empty;
                    case "UDF7":
                        return Customer?.UDF7 ?? string.Empty;
                    case "UDF8":
                        return Customer?.UDF8 ?? string.Empty;
                    case "StoreCredit":
                        // The "C" format uses the current culture's currency format. A null
                        // customer formats 0, for example "$0.00" under en-US.
                        return string.Format("{0:C}", Customer?.StoreCredit ?? 0);
                    case "ARBalance":
                        return string.Format("{0:C}", Customer?.ARBalance ?? 0);
                    case "TaxCertificate":
                        return Customer?.TaxCertificateNum ?? "";
                    case "AccountNumber":
                         return Customer?.AccountNumber ?? "";
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return string.Empty;
        }

        private void lookupShipping_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When focus leaves the editor with a value that parses and differs from the current
        /// customer, it looks that code up in _customers and raises CustomerSelected. This path
        /// does not call SetCustomer, so the value labels are not refilled here. An empty editor
        /// fails TryParse and returns, and a code missing from the list raises the event with null.
        /// </summary>
        private void lookupCustomer_Leave(object sender, EventArgs e)
        {
            if (!long.TryParse(lookupCustomer.EditValue?.ToString(), out long id))
            {
                return;
            }

            if (id == Customer?.CustomerCode)
            {
                return;
            }

            Customer = _customers.FirstOrDefault(i => i.CustomerCode.Equals(id));

            CustomerSelected?.Invoke(Customer);
        }

        /// <summary>
        /// Loads a fresh copy of the current customer by company and code, then opens it in the
        /// add-or-update form. The form opens read-only when the employee lacks EDIT_CUSTOMER.
        /// After OK it updates the list entry, then handles any recall and reorder results. It does
        /// nothing when no customer is selected or the search finds none.
        /// </summary>
        internal void ShowDetails()
        {
            try
            {
                if (Customer == null) { return; }

                Customer cust;
                using (CustomerService service = new CustomerService())
                {
                    cust = service.SearchBy(GlobalPM.Instance.PersistenceManager,
                        new CustomerSearchDTO() { CompanyCode = GlobalPM.Instance.CompanyCode, CustomerCode = Customer.CustomerCode },
                        LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel)?.FirstOrDefault();
                }

                if (cust == null || cust.IsNullEntity) { return; }

                using (AddOrUpdateCustomer form = new AddOrUpdateCustomer(cust, !GlobalPM.Instance.EmployeeHasPermission("EDIT_CUSTOMER"), false))
                {
                    form.SetReorderButtonVisible(true);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Replaces the edited customer at its original index, so the dropdown
                        // order stays the same. A customer not found in _customers is skipped and
                        // stays unrefreshed.
                        CustomerViewModel vmDupe = _customers.FirstOrDefault(i => i.CustomerCode.Equals(cust.CustomerCode));
                        if (vmDupe != null)
                        {
                            var idx = _customers.IndexOf(vmDupe);
                            _customers.RemoveAt(idx);
                            _customers.Insert(idx, new CustomerViewModel(form.ResultingCustomer, false));
                            bsCustomers.ResetBindings(false);
                            // Clearing the editor first stops SetCustomer from seeing the same
                            // code and returning early. Without it the value labels would keep the
                            // pre-edit data.
                            lookupCustomer.EditValue = null;
                            SetCustomer(_customers[idx]);
                        }

                        // A positive id asks the listener to recall that transaction. This can
                        // happen in the same OK as a reorder request.
                        if (form.RecallTransactionId > 0)
                        {
                            RecallCustomerTransaction(form.RecallTransactionId);
                        }
                        if (form.ReorderTransaction != null)
                        {
                            ReorderTransaction = form.ReorderTransaction;
                            SendMessage?.Invoke(POS_ScreenChangeEnums.ReorderReceipt, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and also shown to the user as a message box.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Only the customer editor is toggled; the Details button keeps its own state.
        /// </summary>
        public void SetUI(bool enabled)
        {
            lookupCustomer.Enabled = enabled;
        }

        /// <summary>
        /// Stores the popup grid layout under the "CustomerInfoWidget" key for the employee, to be
        /// read back by LoadEmployeeLayout on the next construction.
        /// </summary>
        internal void SaveEmployeeLayout()
        {
            try
            {
                LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, lookupCustomer.Properties.PopupView, "CustomerInfoWidget", GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Clears the editor and Customer, then calls SetCustomer with null, which always passes
        /// the early-return check. The lines are blanked and CustomerSelected is raised with null,
        /// but CustomerCleared is not raised, unlike the Delete button.
        /// </summary>
        internal void ResetControl()
        {
            lookupCustomer.EditValue = null;
            Customer = null;
            SetCustomer(Customer);
        }

        /// <summary>
        /// Runs when the dropdown closes. e.Value holds the chosen CustomerCode, and a code
        /// different from the current one is looked up and passed to SetCustomer; a code missing
        /// from the list clears the customer. Find text and column filters are reset on every
        /// close, even a cancelled one, so the next open shows the full list.
        /// </summary>
        private void lookupCustomer_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (long.TryParse(e.Value?.ToString(), out long id) && id != Customer?.CustomerCode)
            {
                Customer = _customers.FirstOrDefault(i => i.CustomerCode.Equals(id));
                SetCustomer(Customer);
            }

            LoggingService.Instance.LogTrace("Customer Dropdown Check", $"Customer Count: {_customers?.Count ?? 0}", GlobalPM.Instance.LoggingLevel);

            lookupCustomer.Properties.PopupView.ClearFindFilter();

            foreach (GridColumn column in lookupCustomer.Properties.PopupView.Columns)
            {
                column.ClearFilter();
            }
        }

        /// <summary>
        /// Handles the editor's extra buttons, and errors are only logged. Delete clears the
        /// selection, raising CustomerSelected(null) and then CustomerCleared. Plus creates a
        /// customer and selects it. Search runs a filtered query against the customer detail view
        /// and selects a match.
        /// </summary>
        private void lookupCustomer_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    Customer = null;
                    SetCustomer(Customer);
                    lookupCustomer.EditValue = null;
                    // Moves focus off every real row, so no stale customer row stays highlighted
                    // in the popup.
                    searchLookUpEdit1View.FocusInvalidRow();
                    CustomerCleared?.Invoke();
                }
                else if (e.Button.Kind == ButtonPredefines.Plus)
                {
                    using (AddOrUpdateCustomer newAccount = new AddOrUpdateCustomer())
                    {
                        if (newAccount.ShowDialog() == DialogResult.OK)
                        {
                            Customer cust = newAccount.ResultingCustomer;

                            if (cust != null && !cust.IsNullEntity)
                            {
                                CustomerViewModel vm = new CustomerViewModel(cust, true);
                                // The new customer is appended without a duplicate check and then
                                // selected, so it appears in the dropdown at once.
                                _customers.Add(vm);
                                bsCustomers.ResetBindings(false);
                                SetCustomer(vm);
                            }
                        }
                    }
                }
                else if (e.Button.Kind == ButtonPredefines.Search)
                {
                    using (CustomerSearchFilterForm search = new CustomerSearchFilterForm())
                    {
                        search.SetLogo(Resources.Logo_Tray);

                        if (search.ShowDialog() == DialogResult.OK)
                        {
                            CustomerSearchFilterViewModel vm = search.SearchParams;

                            using (viewCustomerPrimaryDetailService service = new viewCustomerPrimaryDetailService())
                            {
                                // Always limits results to active customers. Name filters use
                                // Contains, while phone, mobile and email must match exactly.
                                // Blank fields add no clause, so an empty search returns every
                                // active customer.
                                RdbQuery query = new RdbQuery(typeof(viewCustomerPrimaryDetail));
                                query.AddClause(viewCustomerPrimaryDetail.InactiveEntityColumn, EntityQueryOp.EQ, false);

                                if (!string.IsNullOrWhiteSpace(vm.FirstName))
                                {
                                    query.AddClause(viewCustomerPrimaryDetail.FirstNameEntityColumn, EntityQueryOp.Contains, vm.FirstName);
                                }

                                if (!string.IsNullOrWhiteSpace(vm.LastName))
                                {
                                    query.AddClause(viewCustomerPrimaryDetail.LastNameEntityColumn, EntityQueryOp.Contains, vm.LastName);
                                }

                                if (!string.IsNullOrWhiteSpace(vm.Phone))
                                {
                                    query.AddClause(viewCustomerPrimaryDetail.PhoneEntityColumn, EntityQueryOp.EQ, vm.Phone);
                                }

                                if (!string.IsNullOrWhiteSpace(vm.Mobile))
                                {
                                    query.AddClause(viewCustomerPrimaryDetail.MobileEntityColumn, EntityQueryOp.EQ, vm.Mobile);
                                }

                                if (!string.IsNullOrWhiteSpace(vm.Email))
                                {
                                    query.AddClause(viewCustomerPrimaryDetail.EmailEntityColumn, EntityQueryOp.EQ, vm.Email);
                                }


                                var results = service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                                // A single match is selected directly. It is added to _customers
                                // only when no entry has the same CustomerId; list entries with a
                                // null CustomerId never match. Either way the newly built view
                                // model becomes the selection.
                                if (results?.Count() == 1)
                                {
                                    viewCustomerPrimaryDetail cust = results.FirstOrDefault();
                                    CustomerViewModel custVM = new CustomerViewModel(cust);
                                    CustomerViewModel cvEntity = _customers.FirstOrDefault(f => f.CustomerId?.Equals(custVM.CustomerId) ?? false);

                                    if (cvEntity == null)
                                    {
                                        _customers.Add(custVM);
                                        bsCustomers.ResetBindings(false);
                                    }

                                    SetCustomer(custVM);
                                }

                                // Several matches open a picker, and zero matches do nothing.
                                // Count() runs the enumeration again for each check.
                                if (results?.Count() > 1)
                                {
                                    List<CustomerBaseViewModel> recordsVM = new List<CustomerBaseViewModel>();

                                    foreach (viewCustomerPrimaryDetail cust in results)
                                    {
                                        recordsVM.Add(new CustomerBaseViewModel(cust));
                                    }

                                    using (CustomerSearchResultForm frm = new CustomerSearchResultForm(recordsVM, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo))
                                    {
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            CustomerBaseViewModel entity = frm.SelectedCustomer;

                                            // Copies the picker's chosen record field by field
                                            // into a new view model. Properties not listed here
                                            // keep their default values.
                                            CustomerViewModel custVM = new CustomerViewModel()
                                            {
                                                CustomerCode = entity.CustomerCode,
                                                CustomerId = entity.CustomerId,
                                                FirstName = entity.FirstName,
                                                LastName = entity.LastName,
                                                Suffix = entity.Suffix,
                                                Phone = entity.Phone,
                                                Email = entity.Email,
                                                Fax = entity.Fax,
                                                Mobile = entity.Mobile,
                                                Notes = entity.Notes,
                                                AccountNumber = entity.AccountNumber,
                                                StoreCredit = entity.StoreCredit,
                                                ModifyDate = entity.ModifyDate,
                                                ARBalance = entity.ARBalance,
                                                IsWholesaler = entity.IsWholesaler,
                                                AREnabled = entity.AREnabled,
                                                ARFinanceAllowed = entity.ARFinanceAllowed,
                                                IsTaxExempt = entity.IsTaxExempt,
                                                PriceLevel = entity.PriceLevel,
                                                CustomerCompany = entity.CustomerCompany,
                                                UDF1 = entity.UDF1,
                                                UDF2 = entity.UDF2,
                                                UDF3 = entity.UDF3,
                                                UDF4 = entity.UDF4,
                                                UDF5 = entity.UDF5,
                                                UDF6 = entity.UDF6,
                                                UDF7 = entity.UDF7,
                                                UDF8 = entity.UDF8,
                                                LoyaltyId = entity.LoyaltyId,
                                                LoyaltyLookup = entity.LoyaltyLookup,
                                                PrimaryAddress1 = entity.PrimaryAddress1,
                                                PrimaryAddress2 = entity.PrimaryAddress2,
                                                PrimaryCity = entity.PrimaryCity,
                                                PrimaryState = entity.PrimaryState,
                                                PrimaryZip = entity.PrimaryZip
                                            };

                                            // Same CustomerId duplicate check as the single-match
                                            // path. An existing entry is left in the list, but the
                                            // freshly built view model is what gets selected.
                                            CustomerViewModel cvEntity = _customers.FirstOrDefault(f => f.CustomerId?.Equals(custVM.CustomerId) ?? false);

                                            if (cvEntity == null)
                                            {
                                                _customers.Add(custVM);
                                                bsCustomers.ResetBindings(false);
                                            }

                                            SetCustomer(custVM);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; unlike ShowDetails, no message box is shown.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// The Details button goes through the same ShowDetails path that other code can call
        /// directly.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            ShowDetails();
        }
    }
}
