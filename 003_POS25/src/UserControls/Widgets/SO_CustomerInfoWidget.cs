/*
 * A customer panel for a sales order. A customer is chosen through the type-ahead lookup, the Plus
 * button (new customer form) or the Search button (customer list form). The panel then shows the
 * customer's name, picture and six configurable info fields, plus bill-to and ship-to pickers
 * filled from the customer's addresses. Every path goes through SetCustomer, which stores the
 * customer in the shared view model and redraws the labels. The address code fills _vm.Addresess,
 * which bsAddresses binds to both address lookups. Recalling a saved transaction uses
 * SetCustomerInfo_bgw, which builds the address list on a BackgroundWorker and then matches the
 * transaction's stored bill and ship addresses back onto that list. Parents hear about changes
 * through the internal events.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Enums;
using POS2_5.Properties;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Utilities;
using RT_CoreUi.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace POS2_5.UserControls.Widgets
{
    public partial class SO_CustomerInfoWidget : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the selected customer, the configuration that names the six info fields, and the
        /// one address list shared by both address lookups. SelectedCustomer reads straight from
        /// here.
        /// </summary>
        private SO_CustomerInfoWidgetViewModel _vm;

        /// <summary>
        /// Kept apart from the lookups' EditValue. During a recall this is built from the
        /// transaction's stored address, so it can hold an address that no lookup row shows.
        /// </summary>
        private AddressViewModel _selectedBillToAddress;
        private AddressViewModel _selectedShipToAddress;
        /// <summary>
        /// Becomes false when SetAllowUserClear gets a positive transaction id, so the customer
        /// lookup's Delete button refuses to clear. ResetControl sets it back to true.
        /// </summary>
        private bool _allowUserClear = true;
        /// <summary>
        /// Created once in the constructor. Its IsBusy flag makes SetCustomerInfo_bgw skip a recall
        /// while a previous one is still running.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _bgwSetCustomerInfo;
        /// <summary>
        /// Restarted just before the worker starts and read in RunWorkerCompleted, so the logged
        /// time covers building the address list and matching the stored addresses.
        /// </summary>
        private Stopwatch _setCustomerInfo_Time = new Stopwatch();
        /// <summary>
        /// Each event starts with an empty delegate, so raising it never hits a null invocation
        /// list, even when no parent has subscribed.
        /// </summary>
        internal event MainMessagePumpEvent SendMessage = delegate { };
        internal event SelectCustomerEvent CustomerSelected = delegate { };
        internal event SetCustomerBillShipToEvent BillShipToSet = delegate { };
        internal event ClearCustomerEvent CustomerCleared = delegate { };
        internal event SendSmsPromptEvent SendSmsPrompt = delegate { };
        internal event RecallTransaction RecallCustomerTransaction = delegate { };
        /// <summary>
        /// Id of the recall in progress. RunWorkerCompleted uses it to query that transaction's
        /// stored addresses and to decide whether clearing is allowed, then sets it back to 0.
        /// </summary>
        private long _setCustomerInfo_TransactionId = 0;
        /// <summary>
        /// Collects timing lines from SetCustomerInfo_bgw and from the completion handler. It is
        /// written to the trace log once and then emptied.
        /// </summary>
        string _setCustomerInfo_Log = string.Empty;
        /// <summary>
        /// True when the recalled transaction has an "AR CHARGE" tender or an AR payment detail.
        /// While it is true, SetUI keeps the customer lookup disabled. ResetControl clears it.
        /// </summary>
        bool _hasArActivity = false;

        public SO_CustomerInfoWidget()
        {
            InitializeComponent();
            // Created before any handler can run, because SetCustomer, the address handlers and
            // the worker all read and write through this view model.
            _vm = new SO_CustomerInfoWidgetViewModel();

            // Popup sizes are fractions of the screen. The customer popup uses 0.6 of each
            // dimension, and each address popup is at least half the screen.
            lookupCustomer.Properties.PopupFormSize = PopupFormUtilities.GetPopupFormScreenSize(0.6m, 0.6m);
            lookupBillTo.Properties.PopupFormMinSize = PopupFormUtilities.GetPopupFormScreenSize(0.5m, 0.5m);
            lookupShipTo.Properties.PopupFormMinSize = PopupFormUtilities.GetPopupFormScreenSize(0.5m, 0.5m);
            // The customer lookup's AutoSuggest and CloseUp are wired here, while the address
            // lookups' handlers are wired by the designer code.
            lookupCustomer.AutoSuggest += lookupCustomers_AutoSuggest;
            lookupCustomer.CloseUp += LookUpCustomer_CloseUp;

            if (_bgwSetCustomerInfo == null)
            {
                // DoWork builds the address view models off the UI thread. RunWorkerCompleted then
                // binds and matches them. The worker is started from the UI thread, so its
                // completion runs back on the UI thread.
                _bgwSetCustomerInfo = new System.ComponentModel.BackgroundWorker();
                _bgwSetCustomerInfo.DoWork += _bgwSetCustomerInfo_DoWork;
                _bgwSetCustomerInfo.RunWorkerCompleted += _bgwSetCustomerInfo_RunWorkerCompleted;
            }

            // Applies the company's captions and visibility to the search popup's UDF and address
            // columns before the first search.
            SetUpLookup();

            foreach (EditorButton btn in lookupShipTo.Properties.Buttons)
            {
                if (btn.Kind.Equals(ButtonPredefines.Delete))
                {
                    // When the company requires a ship-to, the ship-to lookup's Delete button is
                    // hidden, so the user cannot empty it. Missing settings count as not required,
                    // so the button stays visible.
                    btn.Visible = (GlobalPM.Instance.CompanySettings?.SORequireShipTo ?? false) == false;
                }
            }
        }

        /// <summary>
        /// Runs the SearchCustomers stored procedure with the filter as its search string, through
        /// a passthrough query. Each returned row is mapped by position into a CustomerViewModel.
        /// It is called on a thread-pool thread from GetCustomerDataAsync. When there are no rows
        /// it returns an empty list, never null.
        /// </summary>
        public List<CustomerViewModel> GetDataViaPassthrough(string filter)
        {
            // The filter is placed directly inside the command's N'...' string literal, so single
            // quotes are removed first. For example, "O'Brien" is searched as "OBrien".
            filter = filter.Replace("'", "");
            List<CustomerViewModel> data = new List<CustomerViewModel>();

            string sqlCommand = $"DECLARE	@return_value int EXEC	@return_value = [dbo].[SearchCustomers] @SearchString= N'{filter}'";
            // Builds at run time the entity type the passthrough query returns. Each row is then
            // read as a DynamicEntity item array.
            Type typeOf = EntityServices.Utilities.EntityTools.CreateType(typeof(int), "SearchCustomersPassThru", EntityServices.Services.LoggingService.Instance, "TRACE");

            IEntityQuery query = new PassthruRdbQuery(typeOf, sqlCommand);

            // The persistence manager runs the command and returns one DynamicEntity per row. A
            // null result skips the loop and gives an empty list.
            IList<DynamicEntity> results = GlobalPM.Instance.PersistenceManager.GetEntities<DynamicEntity>(query);

            if (results != null)
            {
                if (results.Count > 0)
                {
                    foreach (DynamicEntity item in results)
                    {
                        //Do not know what to do with a record that is null,
                        //so i am skipping them for now.
                        bool noNullsInRow = item.ItemArray?.Any() ?? false;
                        // A row is used only if its item array has elements and its first value,
                        // read below as the customer code, is not null. Other rows are dropped
                        // without logging.
                        object firstObjInRow = noNullsInRow ? item.ItemArray.FirstOrDefault() : null;

                        if (firstObjInRow != null)
                        {
                            try
                            {
                                // All reads are by position. If the procedure's select list
                                // changes order, every field below shifts, and a non-numeric value
                                // at position 0 throws into the catch.
                                EntityServices.Utilities.ItemArrayUtilities itemArray = new EntityServices.Utilities.ItemArrayUtilities(item.ItemArray);
                                //Matching SearchCustomers SELECT fields

                                long CustomerCode = itemArray.GetLong(0);
                                string CustomerId = itemArray.GetString(1);
                                string FirstName = itemArray.GetString(2);
                                string LastName = itemArray.GetString(3);
                                string Email = itemArray.GetString(4);
                                string Phone = itemArray.GetString(5);
                                string CustomerCompany = itemArray.GetString(7);
                                string UDF1 = itemArray.GetString(8);
                                string UDF2 = itemArray.GetString(9);
                                string UDF3 = itemArray.GetString(10);
                                string UDF4 = itemArray.GetString(11);
                                string UDF5 = itemArray.GetString(12);
                                string UDF6 = itemArray.GetString(13);
                                string UDF7 = itemArray.GetString(14);
                                string UDF8 = itemArray.GetString(15);
                                string PrimaryAddress1 = itemArray.GetString(16);
                                string PrimaryAddress2 = itemArray.GetString(17);
                                string PrimaryCity = itemArray.GetString(18);
                                string PrimaryState = itemArray.GetString(19);
                                string PrimaryZip = itemArray.GetString(20);

                                // CustomerCode becomes the lookup's value member, so a chosen
                                // suggestion reaches LookUpCustomer_CloseUp as this number.
                                CustomerViewModel vm = new CustomerViewModel()
                                {
                                    CustomerCode = CustomerCode,
                                    CustomerCompany = CustomerCompany,
                                    CustomerId = CustomerId,
                                    Email = Email,
                                    FirstName = FirstName,
                                    LastName = LastName,
                                    Phone = Phone,
                                    UDF1 = UDF1,
                                    UDF2 = UDF2,
                                    UDF3 = UDF3,
                                    UDF4 = UDF4,
                                    UDF5 = UDF5,
                                    UDF6 = UDF6,
                                    UDF7 = UDF7,
                                    UDF8 = UDF8,
                                    PrimaryAddress1 = PrimaryAddress1,
                                    PrimaryAddress2 = PrimaryAddress2,
                                    PrimaryCity = PrimaryCity,
                                    PrimaryState = PrimaryState,
                                    PrimaryZip = PrimaryZip
                                };

                                data.Add(vm);
                            }
                            catch (Exception ex)
                            {
                                // A row that fails to convert is logged and dropped. The other
                                // rows still reach the suggestion list.
                                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: false);
                            }
                        }
                    }
                }
            }
            // The list keeps the row order the procedure returned.
            return data;
        }

        /// <summary>
        /// For each UDF column, the caption is the company's label, or the field name when that
        /// label is blank. Visibility comes from the matching CustSearchShowUDF flag. With no
        /// CompanyLabel, all UDF and address columns are hidden. Name, phone, email, company and id
        /// columns keep their designer settings.
        /// </summary>
        private void SetUpLookup()
        {
            var columns = this.lookupCustomer.Properties.Columns;
            var table = GlobalPM.Instance.CompanyLabel;
            for (int i = 0; i < columns.Count; i++)
            {
                var column = columns[i];

                switch (column.FieldName)
                {
                    case "UDF1":
                        // For example, a CustUdf1Label of "Loyalty #" becomes the caption, while a
                        // null or whitespace label leaves the caption "UDF1".
                        column.Caption = string.IsNullOrWhiteSpace(table?.CustUdf1Label) ? "UDF1" : table.CustUdf1Label;
                        column.Visible = table?.CustSearchShowUDF1 ?? false;
                        break;
                    case "UDF2":
                        column.Caption = string.IsNullOrWhiteSpace(table?.CustUdf2Label) ? "UDF2" : table.CustUdf2Label;
                        column.Visible = table?.CustSearchShowUDF2 ?? false;
                        break;
                    case "UDF3":
                        column.Caption = string.IsNullOrWhiteSpace(table?.CustUdf3Label) ? "UDF3" : table.CustUdf3Label;
                        column.Visible = table?.CustSearchShowUDF3 ?? false;
                        break;
                    case "UDF4":
                        column.Caption = string.IsNullOrWhiteSpace(table?.CustUdf4Label) ? "UDF4" : table.CustUdf4Label;
                        column.Visible = table?.CustSearchShowUDF4 ?? false;
                        break;
                    case "UDF5":

                        column.Caption = string.IsNullOrWhiteSpace(table?.CustUdf5Label) ? "UDF5" : table.CustUdf5Label;
                        column.Visible = table?.CustSearchShowUDF5 ?? false;
                        break;
                    case "UDF6":
                        column.Caption = string.IsNullOrWhiteSpace(table?.CustUdf6Label) ? "UDF6" : table.CustUdf6Label;
                        column.Visible = table?.CustSearchShowUDF6 ?? false;
                        break;
                    case "UDF7":
                        column.Caption = string.IsNullOrWhiteSpace(table?.CustUdf7Label) ? "UDF7" : table.CustUdf7Label;
                        column.Visible = table?.CustSearchShowUDF7 ?? false;
                        break;
                    case "UDF8":
                        column.Caption = string.IsNullOrWhiteSpace(table?.CustUdf8Label) ? "UDF8" : table.CustUdf8Label;
                        column.Visible = table?.CustSearchShowUDF8 ?? false;
                        break;
                    case "PrimaryAddress1":
                        // All five primary-address columns share the one CustSearchShowAddress
                        // flag, so they show or hide together.
                        column.Visible = table?.CustSearchShowAddress ?? false;
                        break;
                    case "PrimaryAddress2":
                        column.Visible = table?.CustSearchShowAddress ?? false;
                        break;
                    case "PrimaryCity":
                        column.Visible = table?.CustSearchShowAddress ?? false;
                        break;
                    case "PrimaryState":
                        column.Visible = table?.CustSearchShowAddress ?? false;
                        break;
                    case "PrimaryZip":
                        column.Visible = table?.CustSearchShowAddress ?? false;
                        break;
                }
            }
        }

        async System.Threading.Tasks.Task<List<CustomerViewModel>> GetCustomerDataAsync(string filter)
        {
            // Task.Run moves the synchronous database search off the UI thread, so typing in the
            // lookup stays responsive while the query runs.
            return await System.Threading.Tasks.Task.Run(() =>
            {
                return GetDataViaPassthrough(filter);
            });
        }

        public async System.Threading.Tasks.Task<ICollection> QueryCustomersAsync(string searchText)
        {
            // The list is returned as an ICollection, the result type the AutoSuggest
            // QuerySuggestions task is built from.
            return await GetCustomerDataAsync(searchText);
        }

        private void lookupCustomers_AutoSuggest(object sender, LookUpEditAutoSuggestEventArgs e)
        {
            try
            {
                // Reads the text typed so far. A null text becomes an empty string and is rejected
                // by the check below.
                string filter = e.Text?.ToString() ?? string.Empty;

                // No query runs for blank text or for text shorter than CustomerSearchMinChar.
                // With a minimum of 3, "ab" is cancelled and "abc" goes on to the delayed search.
                if (string.IsNullOrWhiteSpace(filter) || filter.Length < GlobalPM.Instance.CompanySettings.CustomerSearchMinChar)
                {
                    e.Cancel = true;
                    return;
                }

                // The 400 ms delay uses e.CancellationToken. If the token is cancelled during the
                // delay, the delay ends cancelled and the continuation, which carries the same
                // token, does not run. So only a pause in typing reaches the database.
                var delayTask = System.Threading.Tasks.Task.Delay(400, e.CancellationToken);
                // ContinueWith with an async lambda yields a task of a task. Unwrap turns it into
                // the task of the customer list that the editor awaits to fill its popup.
                e.QuerySuggestions = delayTask.ContinueWith(async _ => await QueryCustomersAsync(filter), e.CancellationToken).Unwrap();
            }
            catch (Exception ex)
            {
                // Only exceptions thrown while setting up the suggestion task are caught here.
                // Failures inside GetDataViaPassthrough are handled per row there.
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: false);
            }
        }

        private void LookUpCustomer_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Only a normal close, where a row was picked, is handled. Escape or other closes
            // leave the current customer and addresses alone.
            if (e.CloseMode == PopupCloseMode.Normal)
            {
                // The value is the CustomerCode value member. Anything that does not parse as a
                // long ends the handler without changes.
                if (long.TryParse(e.Value?.ToString(), out long customerCode))
                {
                    // Clear the selected addresses
                    addressBillTo.ResetControl();
                    addressShipTo.ResetControl();
                    // Both address lookups are emptied before the new customer's list is bound, so
                    // no row from the previous customer's list stays selected.
                    lookupBillTo.EditValue = null;
                    lookupShipTo.EditValue = null;

                    if (e.Value == null)
                    {
                        e.AcceptValue = false;
                        return;
                    }

                    CustomerViewModel customerModel = null;

                    // Codes of zero or below are not looked up. customerModel then stays null and
                    // SetCustomer is not called.
                    if (customerCode > 0)
                    {
                        var customer = EntityServices.Utilities.EntityTools.GetCustomerByCustomerCode(GlobalPM.Instance.PersistenceManager, customerCode, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        // A missing customer and the persistence layer's null entity are treated
                        // the same, and neither is passed to SetCustomer.
                        if (customer != null && !customer.IsNullEntity)
                        {
                            customerModel = new CustomerViewModel(customer, false);
                        }
                    }

                    if (customerModel != null)
                    {
                        SetCustomer(customerModel);
                    }

                    // With no selected customer, nothing below runs and CustomerSelected is not
                    // raised.
                    if (SelectedCustomer == null) return;
                    _vm.Addresess.Clear();

                    // Active addresses for the customer code are fetched and replace
                    // SelectedCustomer.Addresses. The customer view model then carries the same
                    // list the lookups will show.
                    using (var svc = new EntityServices.Services.viewCustomerAddressService())
                    {
                        var searchArgs = new EntityServices.DTO.viewCustomerAddressSearchDTO(GlobalPM.Instance.CompanyCode)
                        {
                            ExcludeInactive = true,
                            CustomerCode = SelectedCustomer.CustomerCode
                        };

                        var addresses = svc.SearchBy(GlobalPM.Instance.PersistenceManager, searchArgs, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        SelectedCustomer.Addresses?.Clear();

                        foreach (var item in addresses?.ToList())
                        {
                            // Each address is wrapped with the customer's FullName.
                            SelectedCustomer.Addresses.Add(new CustomerAddressViewModel(item, SelectedCustomer.FullName));
                        }
                    }

                    if (SelectedCustomer.Addresses?.Count > 0)
                    {
                        var customerAddresses = SelectedCustomer.Addresses?.ToList();
                        foreach (var item in customerAddresses)
                        {
                            var address = new AddressViewModel(item);

                            if (string.IsNullOrWhiteSpace(address.Nickname))
                            {
                                // Placeholders are numbered by the address's position in the whole
                                // list, named or not. A named address followed by an unnamed one
                                // gives "[Address 2]" for the second.
                                address.Nickname = $"[Address {_vm.Addresess.Count + 1}]";
                            }

                            _vm.Addresess.Add(address);
                        }
                    }

                    // Re-assigning the data source refreshes both address lookups at once, because
                    // both are bound to bsAddresses.
                    bsAddresses.DataSource = _vm.Addresess;

                    if (_vm.Addresess.Count < 1)
                    {
                        // With no addresses, both selections are null, both address displays are
                        // blank, and ItemIndex 0 points at no row.
                        SelectedBillToAddress = null;
                        SelectedShipToAddress = null;
                        addressBillTo.ResetControl();
                        addressShipTo.ResetControl();
                        lookupBillTo.ItemIndex = 0;
                        lookupShipTo.ItemIndex = 0;
                    }
                    else
                    {
                        // The first address always becomes the bill-to. The ship-to gets the same
                        // address only when the company requires a ship-to. Otherwise it stays
                        // empty, and ItemIndex -1 leaves the lookup on its NullText.
                        var first = _vm.Addresess.FirstOrDefault();
                        SelectedBillToAddress = first;
                        addressBillTo.SetAddress(first);
                        lookupBillTo.ItemIndex = 0;

                        if (GlobalPM.Instance.CompanySettings?.SORequireShipTo ?? false)
                        {
                            SelectedShipToAddress = first;
                            addressShipTo.SetAddress(first);
                            lookupShipTo.ItemIndex = 0;
                        }
                        else
                        {
                            SelectedShipToAddress = null;
                            addressShipTo.ResetControl();
                            lookupShipTo.ItemIndex = -1;
                        }
                    }

                    // Raised last, so subscribers see the final customer and bill/ship selections.
                    CustomerSelected?.Invoke(SelectedCustomer);
                }
            }
        }

        public void SetUI(bool enabled)
        {
            // The customer lookup stays disabled while _hasArActivity is true, whatever enabled
            // says. For example, SetUI(true) after recalling an order with an AR charge enables
            // only the two address lookups.
            lookupCustomer.Enabled = enabled && !_hasArActivity;
            lookupBillTo.Enabled = enabled;
            lookupShipTo.Enabled = enabled;
        }

        private void lookupBillTo_CloseUp(object sender, CloseUpEventArgs e)
        {
            // The value is the address Id, as set by the lookup's value member.
            if (long.TryParse(e.Value?.ToString(), out long id))
            {
                // Looks up the chosen Id in the shared list. An Id not in the list sets the
                // selection to null.
                SelectedBillToAddress = _vm.Addresess.FirstOrDefault(i => i.Id.Equals(id));

                addressBillTo.SetAddress(SelectedBillToAddress);

                // "Auto-set" ship to address if required
                if (GlobalPM.Instance.CompanySettings?.SORequireShipTo ?? false)
                {
                    if (SelectedShipToAddress == null)
                    {
                        SelectedShipToAddress = SelectedBillToAddress;
                        addressShipTo.SetAddress(SelectedShipToAddress);
                        // Setting EditValue in code does not raise the ship-to CloseUp, so this
                        // branch sets SelectedShipToAddress and the display itself.
                        lookupShipTo.EditValue = e.Value;
                        lookupShipTo.Refresh();
                    }
                }
            }

            // Raised on every close, including cancelled closes and values that are not ids, so
            // subscribers must read the current selections, not assume a change.
            BillShipToSet?.Invoke();
        }

        private void lookupShipTo_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (long.TryParse(e.Value?.ToString(), out long id))
            {
                // Same Id lookup as for bill-to. An Id not in the list sets the ship-to selection
                // to null.
                SelectedShipToAddress = _vm.Addresess.FirstOrDefault(i => i.Id.Equals(id));

                addressShipTo.SetAddress(SelectedShipToAddress);

                // "Auto-set" bill to address
                if (SelectedBillToAddress == null)
                {
                    SelectedBillToAddress = SelectedShipToAddress;
                    addressBillTo.SetAddress(SelectedShipToAddress);
                    lookupBillTo.EditValue = e.Value;
                    lookupBillTo.Refresh();
                }
            }

            BillShipToSet?.Invoke();
        }

        /// <summary>
        /// This is used for recall operations
        /// </summary>
        /// <param name="transaction"></param>
        internal void SetCustomerInfo_bgw(Transaction transaction)
        {
            // The id is stored before the busy check. A call made while the worker runs still
            // replaces the id that the running completion handler will read.
            _setCustomerInfo_TransactionId = transaction?.Id ?? 0;
            if (!_bgwSetCustomerInfo.IsBusy)
            {
                // Clears everything first, including _allowUserClear and _hasArActivity, so
                // nothing from the previous customer carries into the recall.
                ResetControl();
                Stopwatch sw = Stopwatch.StartNew();
                _setCustomerInfo_Log = "SO_CustomerInfoWidget SetCustomerInfo Timing";

                // A null transaction leaves the panel cleared, and the worker is not started.
                if (transaction == null || transaction.IsNullEntity) return;

                // A transaction with no customer code looks up code 0.
                var customer = EntityServices.Utilities.EntityTools.GetCustomerByCustomerCode(GlobalPM.Instance.PersistenceManager, transaction.CustomerCode.GetValueOrDefault(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                // SetCustomer fills the name and info labels. DoWork later reads this view model's
                // Addresses to build the address list.
                SetCustomer(new CustomerViewModel(customer, true));

                if (_vm.SelectedCustomer == null) return;

                // Example: one receipt tender of type "AR CHARGE" gives accountCount 1, so
                // _hasArActivity is true and the customer lookup stays disabled after the recall.
                int accountCount = transaction?.ReceiptTenders?.Count(c => c.TenderType.Equals("AR CHARGE")) ?? 0;
                int paymentCount = transaction?.TransactionDetails?.Count(c => c.IsArPayment) ?? 0;
                _hasArActivity = accountCount > 0 || paymentCount > 0;

                _setCustomerInfo_Time.Restart();
                // SetCustomer just cleared the lookup's EditValue. This puts the code back so the
                // lookup shows the recalled customer.
                lookupCustomer.EditValue = SelectedCustomer?.CustomerCode;

                // From here on, the DoWork and RunWorkerCompleted handlers finish the recall. This
                // method returns before the addresses are bound.
                _bgwSetCustomerInfo.RunWorkerAsync();

                _setCustomerInfo_Log += EntityServices.LogLineUtil.Timing(Environment.NewLine + "BGW Startup", ref sw, false);
            }
        }

        private void _bgwSetCustomerInfo_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // On the worker thread, builds one AddressViewModel per address of the selected
            // customer into a local list, then swaps the result into the view model in one
            // assignment.
            try
            {
                _vm.Addresess.Clear();
                List<AddressViewModel> addressList = new List<AddressViewModel>();

                // Reads the customer that SetCustomerInfo_bgw stored before starting the worker.
                var customerAddresses = SelectedCustomer.Addresses?.ToList();
                foreach (var item in customerAddresses)
                {
                    var address = new AddressViewModel(item);

                    if (string.IsNullOrWhiteSpace(address.Nickname))
                    {
                        // Numbered by position in the local list, so the second address with no
                        // nickname becomes "[Address 2]".
                        address.Nickname = $"[Address {addressList.Count + 1}]";
                    }

                    addressList.Add(address);
                }

                // A new collection replaces the old one. bsAddresses is not touched on this thread
                // and is re-bound in RunWorkerCompleted.
                _vm.Addresess = new System.Collections.ObjectModel.ObservableCollection<AddressViewModel>(addressList);
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: false);
                // On failure the list becomes empty, so the completion handler binds an empty list
                // rather than a partial one.
                _vm.Addresess = new System.Collections.ObjectModel.ObservableCollection<AddressViewModel>();
                return;
            }
        }

        private void _bgwSetCustomerInfo_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Binding happens here on the UI thread, after DoWork has swapped in the new
            // collection.
            bsAddresses.DataSource = _vm.Addresess;

            using (var svc = new EntityServices.Services.TransactionAddressService())
            {
                var addressQry = new RdbQuery(typeof(TransactionAddress));
                addressQry.AddClause(TransactionAddress.TransactionIdEntityColumn, EntityQueryOp.EQ, _setCustomerInfo_TransactionId);
                // CacheOnly returns only TransactionAddress entities already in the persistence
                // manager's cache for this transaction id. If none are cached, neither address is
                // restored.
                var txAddressList = svc.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, addressQry, QueryStrategy.CacheOnly, GlobalPM.Instance.LoggingLevel);

                TransactionAddress billTo = txAddressList.FirstOrDefault(i => i.IsBillAddress);
                if (billTo != null)
                {
                    // The selection always comes from the stored transaction address. The lookup
                    // and display change only when a list entry has exactly the same Address1
                    // text, case included. Example: stored "12 Main St" matches list entry Id 7,
                    // so the lookup shows entry 7.
                    SelectedBillToAddress = new EntityServices.ViewModels.AddressViewModel(billTo);
                    var existingAddress = _vm.Addresess.FirstOrDefault(i => i.Address1.Equals(billTo.Address1));
                    if (existingAddress != null)
                    {
                        lookupBillTo.EditValue = existingAddress.Id;
                        addressBillTo.SetAddress(SelectedBillToAddress);
                    }
                }

                TransactionAddress shipTo = txAddressList.FirstOrDefault(i => i.IsShipAddress);
                if (shipTo != null)
                {
                    // The same rule as bill-to. A stored ship-to whose Address1 matches no list
                    // entry is still selected, but the lookup and the display stay empty.
                    SelectedShipToAddress = new EntityServices.ViewModels.AddressViewModel(shipTo);
                    var existingAddress = _vm.Addresess.FirstOrDefault(i => i.Address1.Equals(shipTo.Address1));
                    if (existingAddress != null)
                    {
                        lookupShipTo.EditValue = existingAddress.Id;
                        addressShipTo.SetAddress(SelectedShipToAddress);
                    }
                }

                if (billTo != null && shipTo != null)
                {
                    // Only when both a stored bill-to and a stored ship-to exist does the
                    // CHANGE_CUSTOMER_ON_SO permission decide editing. Otherwise the lookups stay
                    // as ResetControl left them.
                    SetUI(GlobalPM.Instance.EmployeeHasPermission("CHANGE_CUSTOMER_ON_SO"));
                }
            }

            // A recalled saved order has a positive id, so the customer can no longer be cleared.
            SetAllowUserClear(_setCustomerInfo_TransactionId);
            _setCustomerInfo_Log += EntityServices.LogLineUtil.Timing(Environment.NewLine + "SO Customer Widget Set Customer Info", ref _setCustomerInfo_Time, false);
            // The whole recall timing is logged once. Clearing the log and the id afterwards makes
            // the next recall start fresh.
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", _setCustomerInfo_Log, GlobalPM.Instance.LoggingLevel);
            _setCustomerInfo_Log = string.Empty;
            _setCustomerInfo_TransactionId = 0;
        }

        public void SetAllowUserClear(long transactionId)
        {
            // An id of 0 or below means an unsaved order, so clearing is allowed. An id of 1234
            // forbids it.
            _allowUserClear = transactionId <= 0;
        }

        /// <summary>
        /// Returns the panel to its empty state, with no customer, no addresses, clearing allowed
        /// and all lookups enabled.
        /// </summary>
        internal void ResetControl()
        {
            _allowUserClear = true;
            lookupBillTo.EditValue = null;
            lookupCustomer.EditValue = null;
            lookupShipTo.EditValue = null;
            SelectedBillToAddress = null;
            // SetCustomer(null) empties the view model's selection and sets every info label from
            // GetValueFromCustomer, which gives empty text without a customer.
            SetCustomer(null);
            SelectedShipToAddress = null;
            addressShipTo.ResetControl();
            addressBillTo.ResetControl();
            // Needed because SetCustomer only sets the picture when a customer has an ImageUrl.
            // Without this, the previous customer's picture would stay on screen.
            customerPicture.ImageLocation = string.Empty;
            _hasArActivity = false;
            // Runs after _hasArActivity is cleared, so the customer lookup is enabled again.
            SetUI(true);
        }

        /// <summary>
        /// Maps a configured field name to text from the selected customer. A blank or unknown
        /// name, or no selected customer, gives an empty string, so an unset slot shows nothing.
        /// Exceptions are logged and also give an empty string.
        /// </summary>
        private string GetValueFromCustomer(string fieldName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(fieldName)) return string.Empty;

                if (_vm.SelectedCustomer == null)
                {
                    return string.Empty;
                }

                switch (fieldName)
                {
                    case "Address1":
                        return _vm.SelectedCustomer.PrimaryAddress1;
                    case "Address2":
                        return _vm.SelectedCustomer.PrimaryAddress2;
                    case "CityStateZip":
                        // The parts are joined with no separators and then trimmed. "Austin", "TX"
                        // and "78701" give "AustinTX78701". Null parts join as empty, and all-null
                        // gives "".
                        string address = (_vm.SelectedCustomer.PrimaryCity + _vm.SelectedCustomer.PrimaryState + _vm.SelectedCustomer.PrimaryZip).Trim();

                        if (string.IsNullOrWhiteSpace(address))
                        {
                            return string.Empty;
                        }

                        return address;
                    case "Email":
                        return _vm.SelectedCustomer?.Email ?? string.Empty;
                    case "Phone":
                        return _vm.SelectedCustomer?.Phone ?? string.Empty;
                    case "Mobile":
                        return _vm.SelectedCustomer?.Mobile ?? string.Empty;
                    case "UDF1":
                        return _vm.SelectedCustomer?.UDF1 ?? string.Empty;
                    case "UDF2":
                        return _vm.SelectedCustomer?.UDF2 ?? string.Empty;
                    case "UDF3":
                        return _vm.SelectedCustomer?.UDF3 ?? string.Empty;
                    case "UDF4":
                        return _vm.SelectedCustomer?.UDF4 ?? string.Empty;
                    case "UDF5":
                        return _vm.SelectedCustomer?.UDF5 ?? string.Empty;
                    case "UDF6":
                        return _vm.SelectedCustomer?.UDF6 ?? string.Empty;
                    case "UDF7":
                        return _vm.SelectedCustomer?.UDF7 ?? string.Empty;
                    case "UDF8":
                        return _vm.SelectedCustomer?.UDF8 ?? string.Empty;

                    case "StoreCredit":
                        // Formatted as currency in the current culture. Under en-US, 12.5 becomes
                        // "$12.50", and a missing customer gives "$0.00".
                        return string.Format("{0:C}", _vm.SelectedCustomer?.StoreCredit ?? 0.00m);
                    case "ARBalance":
                        return string.Format("{0:C}", _vm.SelectedCustomer?.ARBalance ?? 0.00m);
                    case "TaxCertificate":
                        return _vm.SelectedCustomer?.TaxCertificateNum ?? "";
                    case "AccountNumber":
                        return _vm.SelectedCustomer?.AccountNumber ?? "";
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: true);
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the customer in the view model (null clears it) and redraws the name, picture and
        /// six info labels. It does not touch the address list or the selections. The elapsed time
        /// is written to the trace log.
        /// </summary>
        public void SetCustomer(CustomerViewModel customer = null)
        {
            string log = "SetCustomer Timing";

            DateTime sw = DateTime.Now;

            try
            {
                _vm.SetSelectedCustomer(customer);

                // The customer lookup is emptied on every call. Callers that want the lookup to
                // show the customer, such as SetCustomerInfo_bgw, set EditValue again afterwards.
                lookupCustomer.EditValue = null;
                // Uses FullName, or CustomerCompany when FullName is blank. A blank name with
                // company "Acme" shows "Acme". With neither, the label is empty.
                lblName.Text = string.IsNullOrWhiteSpace(_vm.SelectedCustomer?.FullName) ? (_vm.SelectedCustomer?.CustomerCompany ?? string.Empty) : _vm.SelectedCustomer.FullName;

                if (!string.IsNullOrWhiteSpace(_vm.SelectedCustomer?.ImageUrl))
                {
                    customerPicture.ImageLocation = _vm.SelectedCustomer.ImageUrl;
                }

                var config = _vm.SO_CustomerConfiguration;
                // Each of the six value labels is set once, in the order A1, B1, C1, A2, B2, C2.
                // With no configuration every slot name is empty, so every label becomes empty.
                for (int i = 0; i < 6; i++)
                {
                    switch (i)
                    {
                        case 0:
                            lblCAR1.Text = this.GetValueFromCustomer(config?.ColARow1Value ?? string.Empty);
                            break;
                        case 1:
                            lblCBR1.Text = this.GetValueFromCustomer(config?.ColBRow1Value ?? string.Empty);
                            break;
                        case 2:
                            lblCCR1.Text = this.GetValueFromCustomer(config?.ColCRow1Value ?? string.Empty);
                            break;
                        case 3:
                            lblCAR2.Text = this.GetValueFromCustomer(config?.ColARow2Value ?? string.Empty);
                            break;
                        case 4:
                            lblCBR2.Text = this.GetValueFromCustomer(config?.ColBRow2Value ?? string.Empty);
                            break;
                        case 5:
                            lblCCR2.Text = this.GetValueFromCustomer(config?.ColCRow2Value ?? string.Empty);
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: true);
            }

            // The elapsed time is measured with DateTime.Now and is logged even when the body
            // threw.
            log += $"{Environment.NewLine}SetCustomer Full Total Milliseconds: {DateTime.Now.Subtract(sw).TotalMilliseconds}";
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", log, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// A plain backing property. Setting it does not update the bill-to display or lookup, so
        /// callers pair it with addressBillTo.SetAddress and an EditValue or ItemIndex change.
        /// </summary>
        public AddressViewModel SelectedBillToAddress
        {
            get
            {
                return _selectedBillToAddress;
            }
            set
            {
                _selectedBillToAddress = value;
            }
        }

        /// <summary>
        /// Same rule as the bill-to property: setting it leaves addressShipTo and lookupShipTo
        /// unchanged.
        /// </summary>
        public AddressViewModel SelectedShipToAddress
        {
            get
            {
                return _selectedShipToAddress;
            }
            set
            {
                _selectedShipToAddress = value;
            }
        }
        public CustomerViewModel SelectedCustomer
        {
            // Null when there is no view model or no customer is selected.
            get => _vm?.SelectedCustomer;
        }

        /// <summary>
        /// Set when the details dialog returns a reorder transaction. The parent reads it after
        /// receiving the ReorderReceipt message.
        /// </summary>
        public TransactionViewModel ReorderTransaction { get; private set; }

        /// <summary>
        /// Set when the details dialog returns a reorder item. The parent reads it after receiving
        /// the ReorderItem message.
        /// </summary>
        public FlatTransactionHistoryViewModel ReorderItem { get; private set; }

        private void btnShowCustomerDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selected customer the button does nothing.
                if (SelectedCustomer == null) return;

                Customer selected;
                using (var customerSvc = new EntityServices.Services.CustomerService())
                {
                    var srchArgs = new EntityServices.DTO.CustomerSearchDTO() { CompanyCode = GlobalPM.Instance.CompanyCode, CustomerCode = SelectedCustomer.CustomerCode };
                    // The customer is re-read from the persistence manager by company and code, so
                    // the dialog works on the stored entity, not on the view model.
                    selected = customerSvc.SearchBy(GlobalPM.Instance.PersistenceManager, srchArgs, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel)?.FirstOrDefault();
                }

                if (selected == null || selected.IsNullEntity) return;
                // The second argument is true when the employee lacks EDIT_CUSTOMER, in which case
                // the dialog opens without editing.
                using (POS2_5.Customers.AddOrUpdateCustomer form = new Customers.AddOrUpdateCustomer(selected, !GlobalPM.Instance.EmployeeHasPermission("EDIT_CUSTOMER"), false))
                {
                    form.SetReorderButtonVisible(true);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The results below are checked one by one, so a single OK can raise a
                        // recall, both reorder messages and a customer refresh together.
                        if (form.RecallTransactionId > 0)
                        {
                            RecallCustomerTransaction?.Invoke(form.RecallTransactionId);
                        }

                        if (form.ReorderTransaction != null)
                        {
                            ReorderTransaction = form.ReorderTransaction;
                            SendMessage?.Invoke(POS_ScreenChangeEnums.ReorderReceipt, null);
                        }

                        if (form.ReorderItem != null)
                        {
                            ReorderItem = form.ReorderItem;
                            SendMessage?.Invoke(POS_ScreenChangeEnums.ReorderItem, null);
                        }

                        if (form.ResultingCustomer != null && !form.ResultingCustomer.IsNullEntity)
                        {
                            // A snapshot of the current list is compared by Id. Only addresses not
                            // yet present are appended. Existing entries are not updated, and
                            // addresses missing from the result stay.
                            var addressMap = _vm.Addresess.ToList();
                            foreach (var item in form.ResultingCustomer.CustomerAddresses?.ToList())
                            {
                                if (addressMap.FirstOrDefault(i => i.Id.Equals(item.Id)) == null)
                                {
                                    _vm.Addresess.Add(new AddressViewModel(item));
                                }
                            }

                            // The selected customer view model is updated in place from the
                            // dialog's result. SetCustomer then redraws the labels, which also
                            // clears the customer lookup's EditValue.
                            _vm.SelectedCustomer.Reset_Update(form.ResultingCustomer, false);
                            SetCustomer(_vm.SelectedCustomer);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: true);
                // Errors are logged and also shown to the user.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnSendSms_Click(object sender, EventArgs e)
        {
            // The widget only raises the event, and the subscriber does the sending.
            SendSmsPrompt?.Invoke();
        }

        internal void ShowDetails()
        {
            // Runs the same handler as clicking Details.
            btnShowCustomerDetails?.PerformClick();
        }

        /// <summary>
        /// For each of the six slots, shows the caption and value labels only when the configured
        /// caption is not blank, and binds the caption's Text to that configuration property. A
        /// blank caption hides both labels. With no configuration the method returns at once, and
        /// the designer's "--" labels stay visible.
        /// </summary>
        private void ConfigureLabels()
        {
            if (_vm.SO_CustomerConfiguration == null || _vm.SO_CustomerConfiguration.IsNullEntity) return;

            if (!string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColARow1Label) && !string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColARow1Label))
            {
                lblCAR1.Visible = true;
                lblColARow1Label.Visible = true;
                // The binding keeps the caption in step with the configuration object's
                // ColARow1Label property, not a one-time copy.
                lblColARow1Label.DataBindings.Add("Text", _vm.SO_CustomerConfiguration, "ColARow1Label");
            }
            else
            {
                lblCAR1.Visible = false;
                lblColARow1Label.Visible = false;
            }

            if (!string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColBRow1Label) && !string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColBRow1Label))
            {
                lblCBR1.Visible = true;
                lblColBRow1Label.Visible = true;
                lblColBRow1Label.DataBindings.Add("Text", _vm.SO_CustomerConfiguration, "ColBRow1Label");
            }
            else
            {
                lblCBR1.Visible = false;
                lblColBRow1Label.Visible = false;
            }

            if (!string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColCRow1Label) && !string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColCRow1Label))
            {
                lblCCR1.Visible = true;
                lblColCRow1Label.Visible = true;
                lblColCRow1Label.DataBindings.Add("Text", _vm.SO_CustomerConfiguration, "ColCRow1Label");
            }
            else
            {
                lblCCR1.Visible = false;
                lblColCRow1Label.Visible = false;
            }

            // row 2
            if (!string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColARow2Label) && !string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColARow2Label))
            {
                lblCAR2.Visible = true;
                lblColARow2Label.Visible = true;
                lblColARow2Label.DataBindings.Add("Text", _vm.SO_CustomerConfiguration, "ColARow2Label");
            }
            else
            {
                lblCAR2.Visible = false;
                lblColARow2Label.Visible = false;
            }

            if (!string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColBRow2Label) && !string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColBRow2Label))
            {
                lblCBR2.Visible = true;
                lblColBRow2Label.Visible = true;
                lblColBRow2Label.DataBindings.Add("Text", _vm.SO_CustomerConfiguration, "ColBRow2Label");
            }
            else
            {
                lblCBR2.Visible = false;
                lblColBRow2Label.Visible = false;
            }

            if (!string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColCRow2Label) && !string.IsNullOrWhiteSpace(_vm.SO_CustomerConfiguration?.ColCRow2Label))
            {
                lblCCR2.Visible = true;
                lblColCRow2Label.Visible = true;
                lblColCRow2Label.DataBindings.Add("Text", _vm.SO_CustomerConfiguration, "ColCRow2Label");
            }
            else
            {
                lblCCR2.Visible = false;
                lblColCRow2Label.Visible = false;
            }
        }

        private void SO_CustomerInfoWidget_Load(object sender, EventArgs e)
        {
            try
            {
                // The SMS button is visible only when SmsUtility reports SMS as configured. If
                // that check throws, the error is logged and the button keeps its designer
                // visibility.
                btnSendSms.Visible = SmsUtility.CheckIsConfigured(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: false);
            }

            // Runs after the SMS check whatever its outcome. This Load handler is the only place
            // the labels are configured.
            ConfigureLabels();
        }

        private void lookUpCustomer_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    // Clearing is refused once a saved order has been recalled. ResetControl runs
                    // before CustomerCleared, so subscribers already see the empty panel.
                    if (_allowUserClear)
                    {
                        ResetControl();
                        CustomerCleared?.Invoke();
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Cannot clear a customer from a saved Sales Order.");
                    }
                }
                else if (e.Button.Kind == ButtonPredefines.Plus)
                {
                    using (POS2_5.Customers.AddOrUpdateCustomer form = new POS2_5.Customers.AddOrUpdateCustomer())
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            var cust = form.ResultingCustomer;
                            // A cancelled or empty result from the new-customer form leaves the
                            // current customer untouched.
                            if (cust == null || cust.IsNullEntity)
                            {
                                return;
                            }


                            var customerVM = new CustomerViewModel(cust, false);

                            SetCustomer(customerVM);
                            // SetCustomer redraws the labels first, SetAddressInfo then loads
                            // addresses and defaults, and CustomerSelected is raised last with the
                            // completed state.
                            SetAddressInfo(customerVM);
                            CustomerSelected?.Invoke(SelectedCustomer);
                        }
                    }
                }
                else if (e.Button.Kind == ButtonPredefines.Search)
                {
                    using (POS2_5.Customers.SalesCustomerListForm form = new POS2_5.Customers.SalesCustomerListForm())
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            if (form.SelectedCustomer != null)
                            {
                                // The list form returns a ready CustomerViewModel, which is
                                // handled in the same order as a new customer.
                                SetCustomer(form.SelectedCustomer);
                                SetAddressInfo(form.SelectedCustomer);
                                CustomerSelected?.Invoke(form.SelectedCustomer);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: true);
            }
        }

        /// <summary>
        /// Used by the Plus and Search paths. A customer code missing from
        /// viewCustomerPrimaryDetail changes nothing, and the previous address list and selections
        /// stay. Otherwise every CustomerAddress row for the code replaces the shared list, with
        /// nicknames as stored and no placeholders.
        /// </summary>
        private void SetAddressInfo(CustomerViewModel custVM)
        {
            using (var svc = new EntityServices.Services.viewCustomerPrimaryDetailService())
            {
                var nsQry = new RdbQuery(typeof(viewCustomerPrimaryDetail));
                nsQry.AddClause(viewCustomerPrimaryDetail.CustomerCodeEntityColumn, EntityQueryOp.EQ, custVM.CustomerCode);
                var customers = svc.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, nsQry, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                if (customers != null && customers.Count() > 0)
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery qry = new RdbQuery(typeof(RT2_5.Models.CustomerAddress));
                    qry.AddClause(RT2_5.Models.CustomerAddress.CustomerCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, custVM.CustomerCode);
                    var custAddresses = GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.CustomerAddress>(qry, GlobalPM.Instance.GetQueryStrategy());

                    _vm.Addresess.Clear();
                    // Rebuilt in place and bound again, so both address lookups show the new
                    // customer's rows.
                    foreach (var add in custAddresses?.ToList())
                    {
                        _vm.Addresess.Add(new AddressViewModel(add));
                    }
                    bsAddresses.DataSource = _vm.Addresess;

                    // With exactly one address, both bill-to and ship-to are set to it, whatever
                    // SORequireShipTo says.
                    if (custAddresses?.Count() == 1)
                    {
                        var primary = custAddresses.FirstOrDefault();

                        SelectedBillToAddress = new EntityServices.ViewModels.AddressViewModel(primary);
                        addressBillTo.SetAddress(SelectedBillToAddress);
                        lookupBillTo.ItemIndex = 0;

                        SelectedShipToAddress = new EntityServices.ViewModels.AddressViewModel(primary);
                        addressShipTo.SetAddress(SelectedShipToAddress);
                        lookupShipTo.ItemIndex = 0;
                    }
                    else if (custAddresses?.Count() > 1)
                    {
                        // With several addresses, the primary one is preferred for bill-to, and
                        // the first address is used when none is marked primary.
                        var primary = custAddresses.FirstOrDefault(f => f.IsPrimary);
                        if (primary == null || primary.IsNullEntity)
                        {
                            primary = custAddresses.FirstOrDefault();
                        }

                        SelectedBillToAddress = new EntityServices.ViewModels.AddressViewModel(primary);
                        addressBillTo.SetAddress(SelectedBillToAddress);
                        lookupBillTo.ItemIndex = 0;

                        // The ship-to rule matches the lookup path: it copies the bill-to only
                        // when the company requires a ship-to, and otherwise stays empty with
                        // ItemIndex -1. With zero addresses, neither branch runs and the
                        // selections keep their previous values.
                        if (GlobalPM.Instance.CompanySettings?.SORequireShipTo ?? false)
                        {
                            SelectedShipToAddress = new EntityServices.ViewModels.AddressViewModel(primary);
                            addressShipTo.SetAddress(SelectedShipToAddress);
                            lookupShipTo.ItemIndex = 0;
                        }
                        else
                        {
                            SelectedShipToAddress = null;
                            addressShipTo.ResetControl();
                            lookupShipTo.ItemIndex = -1;
                        }
                    }
                }
            }
        }

        private void lookupShipTo_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Only the Delete button is handled. It clears the selection, the display and both
                // the index and the value. BillShipToSet is not raised here.
                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    SelectedShipToAddress = null;
                    addressShipTo.ResetControl();
                    lookupShipTo.ItemIndex = -1;
                    lookupShipTo.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: false);
            }
        }

        private void lookupBillTo_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Same clearing as ship-to. This Delete button is never hidden, while the ship-to
                // one is hidden when a ship-to is required.
                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    SelectedBillToAddress = null;
                    addressBillTo.ResetControl();
                    lookupBillTo.ItemIndex = -1;
                    lookupBillTo.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldIAwaitForThisCall: false);
            }
        }
    }
}
