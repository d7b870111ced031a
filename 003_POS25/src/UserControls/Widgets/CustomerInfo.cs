/*
 * Implements a customer panel for the point-of-sale screen. It lets the cashier search for a
 * customer, create one or pick one from a list, and then shows that customer's name, picture and
 * up to five configurable detail lines. Typing in the lookup waits briefly, then runs a
 * stored-procedure search on a worker thread and returns the matching rows as suggestions. Closing
 * the popup loads the full customer by code, raises CustomerSelected and fills the labels through
 * SetCustomer. Labels are shown and filled from a shared CustomerInfoConfiguration, so
 * SecondaryInitialize must run before any customer is set. Other outcomes, such as recalling or
 * reordering a past transaction, are passed to the host through the events.
 */
namespace POS2_5.UserControls.Widgets
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using EntityServices.DTO;
    using EntityServices.Services;
    using EntityServices.Utilities;
    using EntityServices.ViewModels;
    using global::EntityServices;
    using global::EntityServices.Utilities;
    using global::POS2_5.Enums;
    using RT_CoreUi.Utilities;
    using global::POS2_5.Customers;
    using RT_CoreUi.Controls;
    using RT_CoreUi.ViewModels;
    using global::RT2_5.Models;
    using DataRow = System.Data.DataRow;
    using PassthruRdbQuery = IdeaBlade.Persistence.Rdb.PassthruRdbQuery;
    using GlobalPM = global::POS2_5.GlobalPM;

    public partial class CustomerInfo : XtraUserControl
    {
        #region Variables

        /// <summary>
        /// Copy of the shared GlobalPM configuration, assigned only in SecondaryInitialize; while
        /// it is null every detail line resolves to an empty binding and shows an empty string.
        /// </summary>
        private CustomerInfoConfiguration _customerInfoConfiguration;

        #endregion

        #region Properties 

        /// <summary>
        /// The customer shown by the panel; SetCustomer and UpdateCusterDetailsInUI assign it, and
        /// GetValueFromCustomer and ShowDetails read from it, so it can be null when nothing is
        /// selected.
        /// </summary>
        public CustomerViewModel Customer { get; set; }

        /// <summary>
        /// The transaction that is being recalled. This is used to set the line items and totals on the current transaction
        /// </summary>
        public TransactionViewModel ReorderTransaction { get; private set; }

        /// <summary>
        /// The recalled item. This is used to sell an item. This is a flattened object so all the
        /// details will have be gone through to locate the parent and set the data accordingly.
        /// </summary>
        public POS2_5.ViewModels.FlatTransactionHistoryViewModel ReorderItem { get; private set; }

        #endregion

        #region Events

        /// <summary>
        /// Each event starts with a no-op handler, so Invoke without a null check does not throw
        /// when no host has subscribed.
        /// </summary>
        internal event MainMessagePumpEvent SendMessage = (a, b) => { };

        /// <summary>
        /// Raised with the chosen view model; in LookUpCustomer_CloseUp it fires before
        /// SetCustomer, so handlers there run before Customer and the labels change.
        /// </summary>
        internal event SelectCustomerEvent CustomerSelected = (a) => { };

        /// <summary>
        /// Raised only from the lookup's Close button, after the panel has already been cleared.
        /// </summary>
        internal event ClearCustomerEvent CustomerCleared = () => { };

        /// <summary>
        /// Carries the transaction id picked in a customer dialog; raised only when that id is
        /// greater than zero.
        /// </summary>
        internal event RecallTransaction RecallCustomerTransaction = (a) => { };

        #endregion

        #region Constructor

        public CustomerInfo()
        {
            // The designer builds the lookup columns and wires ButtonClick; the CloseUp and
            // AutoSuggest handlers are attached here instead.
            this.InitializeComponent();

            this.lookUpCustomer.CloseUp += this.LookUpCustomer_CloseUp;
            this.lookUpCustomer.AutoSuggest += this.lookupCustomers_AutoSuggest;

            // Sizes the search popup to 60% of the screen in each direction, taking over from the
            // fixed PopupWidth set in the designer.
            this.lookUpCustomer.Properties.PopupFormSize = PopupFormUtilities.GetPopupFormScreenSize(.6m, .6m);

            // Runs after InitializeComponent because it rewrites the lookup columns that the
            // designer creates.
            this.SetUpLookup();
        }

        public void SetFontFamily(string fontFamily)
        {
            // Times the whole font pass; the elapsed time is logged whether or not a control
            // failed.
            var stopWatch = Stopwatch.StartNew();

            try
            {
                // Applies the family to every label, the lookup and the button; an exception part
                // way through is logged and leaves the remaining controls unchanged.
                FontUtility.SetDefaultFont(this.label, fontFamily);
                FontUtility.SetDefaultFont(this.lblCustomerName, fontFamily);

                FontUtility.SetDefaultFont(this.lblLine1, fontFamily);
                FontUtility.SetDefaultFont(this.lblLine1Value, fontFamily);

                FontUtility.SetDefaultFont(this.lblLine2, fontFamily);
                FontUtility.SetDefaultFont(this.lblLine2Value, fontFamily);

                FontUtility.SetDefaultFont(this.lblLine3, fontFamily);
                FontUtility.SetDefaultFont(this.lblLine3Value, fontFamily);

                FontUtility.SetDefaultFont(this.lblLine4, fontFamily);
                FontUtility.SetDefaultFont(this.lblLine4Value, fontFamily);

                FontUtility.SetDefaultFont(this.lblLine5, fontFamily);
                FontUtility.SetDefaultFont(this.lblLine5Value, fontFamily);

                FontUtility.SetDefaultFont(this.lookUpCustomer, fontFamily);

                FontUtility.SetDefaultFont(this.btnDetails, fontFamily);

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            LoggingService.Instance.LogInfo(LogLineUtil.Timing("SetFontFamily Called on CustomerInfo", stopWatch.Elapsed), GlobalPM.Instance.LoggingLevel);
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// Set the labels on the lookup based on the company label if a label is there.
        /// </summary>
        private void SetUpLookup()
        {
            // Walks the designer's lookup columns and changes only the user-defined and address
            // ones; every other column keeps its designer caption and visibility.
            var collection = this.lookUpCustomer.Properties.Columns;
            // May be null; every branch below guards it with ?. so a missing CompanyLabel hides
            // all UDF and address columns instead of throwing.
            var companyLabel = GlobalPM.Instance.CompanyLabel;

            for (int i = 0; i < collection.Count; i++)
            {
                LookUpColumnInfo items = collection[i];

                switch (items.FieldName)
                {
                    case "UDF1":
                        // Uses the company's caption when it is non-blank and otherwise falls back
                        // to the field name; for example a CustUdf1Label of "Region" titles the
                        // column "Region", and a blank one titles it "UDF1".
                        items.Caption = string.IsNullOrWhiteSpace(companyLabel?.CustUdf1Label) ? "UDF1" : companyLabel.CustUdf1Label;
                        items.Visible = companyLabel?.CustSearchShowUDF1 ?? false;
                        break;
                    case "UDF2":
                        items.Caption = string.IsNullOrWhiteSpace(companyLabel?.CustUdf2Label) ? "UDF2" : companyLabel.CustUdf2Label;
                        items.Visible = companyLabel?.CustSearchShowUDF2 ?? false;
                        break;
                    case "UDF3":
                        items.Caption = string.IsNullOrWhiteSpace(companyLabel?.CustUdf3Label) ? "UDF3" : companyLabel.CustUdf3Label;
                        items.Visible = companyLabel?.CustSearchShowUDF3 ?? false;
                        break;
                    case "UDF4":
                        items.Caption = string.IsNullOrWhiteSpace(companyLabel?.CustUdf4Label) ? "UDF4" : companyLabel.CustUdf4Label;
                        items.Visible = companyLabel?.CustSearchShowUDF4 ?? false;
                        break;
                    case "UDF5":
                        items.Caption = string.IsNullOrWhiteSpace(companyLabel?.CustUdf5Label) ? "UDF5" : companyLabel.CustUdf5Label;
                        items.Visible = companyLabel?.CustSearchShowUDF5 ?? false;
                        break;
                    case "UDF6":
                        items.Caption = string.IsNullOrWhiteSpace(companyLabel?.CustUdf6Label) ? "UDF6" : companyLabel.CustUdf6Label;
                        items.Visible = companyLabel?.CustSearchShowUDF6 ?? false;
                        break;
                    case "UDF7":
                        items.Caption = string.IsNullOrWhiteSpace(companyLabel?.CustUdf7Label) ? "UDF7" : companyLabel.CustUdf7Label;
                        items.Visible = companyLabel?.CustSearchShowUDF7 ?? false;
                        break;
                    case "UDF8":
                        items.Caption = string.IsNullOrWhiteSpace(companyLabel?.CustUdf8Label) ? "UDF8" : companyLabel.CustUdf8Label;
                        items.Visible = companyLabel?.CustSearchShowUDF8 ?? false;
                        break;
                    case "PrimaryAddress1":
                        // One company flag, CustSearchShowAddress, controls all five address
                        // columns, so they are always shown or hidden together.
                        items.Visible = companyLabel?.CustSearchShowAddress ?? false;
                        break;
                    case "PrimaryAddress2":
                        items.Visible = companyLabel?.CustSearchShowAddress ?? false;
                        break;
                    case "PrimaryCity":
                        items.Visible = companyLabel?.CustSearchShowAddress ?? false;
                        break;
                    case "PrimaryState":
                        items.Visible = companyLabel?.CustSearchShowAddress ?? false;
                        break;
                    case "PrimaryZip":
                        items.Visible = companyLabel?.CustSearchShowAddress ?? false;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Moves the synchronous database search onto a thread-pool task so the editor's typing is
        /// not blocked while the stored procedure runs.
        /// </summary>
        private Task<List<CustomerViewModel>> GetDataAsync(string filter)
        {
            return Task.Run(() =>
                {
                    return this.GetDataViaPassthrough(filter);
                });
        }

        /// <summary>
        /// Returns the List as an ICollection, which is the type the AutoSuggest QuerySuggestions
        /// task carries.
        /// </summary>
        public async Task<ICollection> QueryCustomersAsync(string searchText)
        {
            return await this.GetDataAsync(searchText);
        }

        private void lookupCustomers_AutoSuggest(object sender, LookUpEditAutoSuggestEventArgs e)
        {
            try
            {
                // The user type nothing or deleted everything, take no action.
                var filter = (e.Text?.ToString()) ?? string.Empty;

                // Searches shorter than the company minimum are cancelled; with
                // CustomerSearchMinChar set to 3, "ab" triggers no query while "abc" does.
                if (string.IsNullOrWhiteSpace(filter) ||
                    filter.Length < GlobalPM.Instance.CompanySettings.CustomerSearchMinChar)
                {
                    // Setting Cancel tells the editor no suggestions are coming for this text.
                    e.Cancel = true;
                    return;
                }

                // The task waits 400ms to return control to the DevEx code.
                // This allows the type ahead to be cancelled before we run
                // our search against the database.
                var waitTask = Task.Delay(400, e.CancellationToken);

                // The query runs as a continuation of the delay, registered with the same token,
                // so once the user types again the token is cancelled and the continuation is
                // cancelled too; Unwrap turns the nested task into the single task of results the
                // editor expects.
                e.QuerySuggestions = waitTask.ContinueWith(
                    async _ => await this.QueryCustomersAsync(filter),
                    e.CancellationToken
                ).Unwrap();
            }
            catch (Exception ex)
            {
                // Errors while setting up the search are only logged, so the editor simply shows
                // no suggestions.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs when the lookup popup closes; e.Value holds the chosen row's ValueMember, which the
        /// designer sets to CustomerCode.
        /// </summary>
        private void LookUpCustomer_CloseUp(object sender, CloseUpEventArgs e)
        {
            // This is used to keep track of how long this method takes to find the customer.
            var customerTimer = new Stopwatch();
            customerTimer.Start();

            try
            {
                // A popup closed with no selection is rejected, so the editor keeps its previous
                // value.
                if (e.Value == null)
                {
                    e.AcceptValue = false;
                    return;
                }

                // Codes of zero or less are treated as no customer, and no database call is made
                // for them.
                var codeValue = (long?)(e?.Value) ?? 0;

                CustomerViewModel customer = null;

                if (codeValue > 0)
                {
                    // The suggestion rows carry only the search columns, so the full customer
                    // entity is loaded again by code before it is wrapped in a view model.
                    var cust = EntityTools.GetCustomerByCustomerCode(GlobalPM.Instance.PersistenceManager, codeValue, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    // A null result or a null entity leaves customer null, so no event is raised
                    // and the panel is not changed.
                    if (cust != null && !cust.IsNullEntity)
                    {
                        customer = new CustomerViewModel(cust, false);
                    }
                }

                if (customer != null)
                {
                    this.CustomerSelected?.Invoke(customer);
                    this.SetCustomer(customer);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                customerTimer.Stop();
                // The finally block logs the elapsed milliseconds for every exit path, including
                // the early return for a null value.
                LoggingService.Instance.LogInfo(nameof(EntityTools), nameof(this.LookUpCustomer_CloseUp), customerTimer.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            }
        }

        /// <summary>
        /// Pull Customer data using data passthrough.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<CustomerViewModel> GetDataViaPassthrough(string filter)
        {
            // Single quotes are removed before the text is placed inside the N'...' string literal
            // of the query; for example "O'Neil" is searched as "ONeil".
            filter = filter.Replace("'", "");

            List<CustomerViewModel> customerList = new List<CustomerViewModel>();

            string passthruQuery = $"DECLARE	@return_value int EXEC	@return_value = [dbo].[SearchCustomers] @SearchString= N'{filter}'";

            // The passthrough query needs an entity type to materialise into; a dynamic type is
            // created here, and the rows come back as DataRows read by position.
            var tempType = EntityTools.CreateType(typeof(int), "SearchCustomersPassThru", LoggingService.Instance, "TRACE");

            IdeaBlade.Persistence.IEntityQuery passThruQuery = new PassthruRdbQuery(tempType, passthruQuery);

            var dynamicList = GlobalPM.Instance.PersistenceManager.GetEntities<IdeaBlade.Persistence.DynamicEntity>(passThruQuery);

            if (dynamicList != null)
            {
                if (dynamicList.Count > 0)
                {
                    // Each returned row becomes one view model; rows whose first value is null are
                    // skipped.
                    foreach (DataRow customerData in dynamicList)
                    {
                        var firstValue = customerData?.ItemArray?.Any() == true ? customerData.ItemArray.FirstOrDefault() : null;

                        if (firstValue != null)
                        {
                            try
                            {
                                // This is the order of return from the stored procedure. The order needs
                                // to be kept here as to not cause a null reference.
                                var itemUtilities = new ItemArrayUtilities(customerData.ItemArray);
                                // The indexes must match the column order returned by
                                // SearchCustomers: 0 is the code, 1 the id, 2 and 3 the names, 4
                                // email, 5 phone, 6 account number, 7 company, 8 to 15 the eight
                                // UDFs and 16 to 20 the billing address parts.
                                var customerCode = itemUtilities.GetLong(0);
                                var customerId = itemUtilities.GetString(1);
                                var firstName = itemUtilities.GetString(2);
                                var lastName = itemUtilities.GetString(3);
                                var email = itemUtilities.GetString(4);
                                var phone = itemUtilities.GetString(5);
                                var accountNumber = itemUtilities.GetString(6);
                                var customerCompany = itemUtilities.GetString(7);
                                var uD1 = itemUtilities.GetString(8);
                                var uD2 = itemUtilities.GetString(9);
                                var uD3 = itemUtilities.GetString(10);
                                var uD4 = itemUtilities.GetString(11);
                                var uD5 = itemUtilities.GetString(12);
                                var uD6 = itemUtilities.GetString(13);
                                var uD7 = itemUtilities.GetString(14);
                                var uD8 = itemUtilities.GetString(15);
                                // The billing address columns are stored in the Primary address
                                // properties, which are the fields the lookup columns and the
                                // CityStateZip line display.
                                var billAddr1 = itemUtilities.GetString(16);
                                var billAddr2 = itemUtilities.GetString(17);
                                var billCity = itemUtilities.GetString(18);
                                var billState = itemUtilities.GetString(19);
                                var billZip = itemUtilities.GetString(20);

                                var vm = new CustomerViewModel()
                                {
                                    CustomerCode = customerCode,
                                    CustomerCompany = customerCompany,
                                    CustomerId = customerId,
                                    FirstName = firstName,
                                    LastName = lastName,
                                    Email = email,
                                    Phone = phone,
                                    UDF1 = uD1,
                                    UDF2 = uD2,
                                    UDF3 = uD3,
                                    UDF4 = uD4,
                                    UDF5 = uD5,
                                    UDF6 = uD6,
                                    UDF7 = uD7,
                                    UDF8 = uD8,
                                    PrimaryAddress1 = billAddr1,
                                    PrimaryAddress2 = billAddr2,
                                    PrimaryCity = billCity,
                                    PrimaryState = billState,
                                    PrimaryZip = billZip
                                };

                                customerList.Add(vm);
                            }
                            catch (Exception ex)
                            {
                                // A row that fails to convert is logged and dropped, and the rest
                                // of the results are still returned.
                                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                            }
                        }
                    }
                }
            }

            // Returns an empty list, never null, when the query yields nothing.
            return customerList;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Must run before a customer is set; until then there is no configuration, so detail lines
        /// stay on their designer text and the value labels are filled with empty strings.
        /// </summary>
        public void SecondaryInitialize()
        {
            try
            {
                // The configuration is cached on GlobalPM, so it is loaded from the database once
                // per missing or null entity and then shared by every instance of this control.
                if (GlobalPM.Instance.CustomerInfoConfiguration == null ||
                    GlobalPM.Instance.CustomerInfoConfiguration.IsNullEntity)
                {
                    //Load the customer info configuration
                    GlobalPM.Instance.CustomerInfoConfiguration = EntityTools.GetCustomerInfoConfiguration(
                        GlobalPM.Instance.PersistenceManager, 
                        GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.CompanyCode,
                        LoggingService.Instance,
                        GlobalPM.Instance.ExCoreInfo);
                }

                this._customerInfoConfiguration = GlobalPM.Instance.CustomerInfoConfiguration;

                // Applies the visibility of each line and binds the line captions from the
                // configuration just read.
                this.ConfigureLabels();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void ConfigureLabels()
        {
            var stopWatch = Stopwatch.StartNew();

            try
            {
                // Without a configuration the labels keep their designer state, which shows all
                // five lines with "--".
                if (this._customerInfoConfiguration == null || this._customerInfoConfiguration.IsNullEntity)
                    return;

                if (!string.IsNullOrWhiteSpace(this._customerInfoConfiguration?.Line1Label) &&
                !string.IsNullOrWhiteSpace(this._customerInfoConfiguration?.Line1Binding))
                {
                    this.lblLine1.Visible = true;
                    this.lblLine1Value.Visible = true;
                    // The caption label is data-bound to the configuration's LineNLabel property
                    // rather than copied, while the value label is filled later by
                    // UpdateCusterDetailsInUI from LineNBinding.
                    this.lblLine1.DataBindings.Add("Text", this._customerInfoConfiguration, nameof(this._customerInfoConfiguration.Line1Label));
                }
                else
                {
                    this.lblLine1.Visible = false;
                    this.lblLine1Value.Visible = false;
                }

                if (!string.IsNullOrWhiteSpace(this._customerInfoConfiguration.Line2Label) &&
                    !string.IsNullOrWhiteSpace(this._customerInfoConfiguration.Line2Binding))
                {
                    this.lblLine2.Visible = true;
                    this.lblLine2Value.Visible = true;
                    this.lblLine2.DataBindings.Add("Text", this._customerInfoConfiguration, nameof(this._customerInfoConfiguration.Line2Label));
                }
                else
                {
                    this.lblLine2.Visible = false;
                    this.lblLine2Value.Visible = false;
                }

                if (!string.IsNullOrWhiteSpace(this._customerInfoConfiguration.Line3Label) &&
                    !string.IsNullOrWhiteSpace(this._customerInfoConfiguration.Line3Binding))
                {
                    this.lblLine3.Visible = true;
                    this.lblLine3Value.Visible = true;
                    this.lblLine3.DataBindings.Add("Text", this._customerInfoConfiguration, nameof(this._customerInfoConfiguration.Line3Label));
                }
                else
                {
                    this.lblLine3.Visible = false;
                    this.lblLine3Value.Visible = false;
                }

                if (!string.IsNullOrWhiteSpace(this._customerInfoConfiguration.Line4Label) &&
                    !string.IsNullOrWhiteSpace(this._customerInfoConfiguration.Line4Binding))
                {
                    this.lblLine4.Visible = true;
                    this.lblLine4Value.Visible = true;
                    this.lblLine4.DataBindings.Add("Text", this._customerInfoConfiguration, nameof(this._customerInfoConfiguration.Line4Label));
                }
                else
                {
                    this.lblLine4.Visible = false;
                    this.lblLine4Value.Visible = false;
                }

                if (!string.IsNullOrWhiteSpace(this._customerInfoConfiguration.Line5Label) &&
                    !string.IsNullOrWhiteSpace(this._customerInfoConfiguration.Line5Binding))
                {
                    this.lblLine5.Visible = true;
                    this.lblLine5Value.Visible = true;
                    this.lblLine5.DataBindings.Add("Text", this._customerInfoConfiguration, nameof(this._customerInfoConfiguration.Line5Label));
                }
                else
                {
                    this.lblLine5.Visible = false;
                    this.lblLine5Value.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the timing line below is still written.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

            LoggingService.Instance.LogTrace(LogLineUtil.Timing(nameof(this.ConfigureLabels), ref stopWatch, false), GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// With no argument it clears the panel; ResetControl and the Close button call it this
        /// way.
        /// </summary>
        public void SetCustomer(CustomerViewModel customer = null)
        {
            var logMessage = $"{nameof(this.SetCustomer)} Timing";

            var setCustomerTime = DateTime.Now;
            // A null customer counts as code 0, which is also what an empty lookup parses to.
            var code = customer?.CustomerCode ?? 0;

            var parsedCode = 0L;
            // EditValue holds the lookup's current CustomerCode; when it is null or not numeric,
            // parsedCode stays 0.
            long.TryParse(this.lookUpCustomer.EditValue?.ToString() ?? "0", out parsedCode);

            // When the lookup already holds this customer's code, only the Customer property is
            // replaced and the labels and lookup are left as they are.
            if (parsedCode == code && customer != null)
            {
                this.Customer = customer;
                return;
            }

            try
            {
                // The lookup text is cleared before the labels are refreshed, so the name label,
                // not the search box, shows the chosen customer.
                this.lookUpCustomer.EditValue = null;

                this.UpdateCusterDetailsInUI(customer);
            }
            catch (Exception wEx)
            {
                LoggingService.Instance.LogException(wEx, GlobalPM.Instance.ExCoreInfo, true);
            }

            // Elapsed time is measured with DateTime.Now and appended to the message, then logged
            // at trace level.
            logMessage += 
                $"{Environment.NewLine}{nameof(this.SetCustomer)} Full Total Milliseconds: {DateTime.Now.Subtract(setCustomerTime).TotalMilliseconds}";

            LoggingService.Instance.LogTrace("Message", logMessage, GlobalPM.Instance.LoggingLevel);
        }

        private void UpdateCusterDetailsInUI(CustomerViewModel customer)
        {
            // Stores the customer first because GetValueFromCustomer reads this.Customer rather
            // than taking it as a parameter.
            this.Customer = customer;

            // Falls back from the full name to the company; a customer with a blank FullName and
            // company "Acme Supply" is shown as "Acme Supply", and a null customer as an empty
            // string.
            this.lblCustomerName.Text = string.IsNullOrWhiteSpace(this.Customer?.FullName)
                ? this.Customer?.CustomerCompany ?? string.Empty
                : this.Customer.FullName;

            if (!string.IsNullOrWhiteSpace(this.Customer?.ImageUrl))
            {
                // Setting ImageLocation makes the PictureBox load the image from that path or URL.
                this.customerPicture.ImageLocation = this.Customer?.ImageUrl;
            }
            else
            {
                // Without an image URL the location is cleared and the built-in placeholder image
                // from resources is restored.
                this.customerPicture.ImageLocation = string.Empty;
                this.customerPicture.Image = Properties.Resources.customerPicture_Image;
            }

            // Each index fills one of the five value labels from the binding name configured for
            // that line; a missing configuration passes an empty name, which yields an empty
            // string.
            for (int i = 0; i < 5; i++)
            {
                switch (i)
                {
                    case 0:
                        this.lblLine1Value.Text = this.GetValueFromCustomer(this._customerInfoConfiguration?.Line1Binding ?? string.Empty);
                        break;
                    case 1:
                        this.lblLine2Value.Text = this.GetValueFromCustomer(this._customerInfoConfiguration?.Line2Binding ?? string.Empty);
                        break;
                    case 2:
                        this.lblLine3Value.Text = this.GetValueFromCustomer(this._customerInfoConfiguration?.Line3Binding ?? string.Empty);
                        break;
                    case 3:
                        this.lblLine4Value.Text = this.GetValueFromCustomer(this._customerInfoConfiguration?.Line4Binding ?? string.Empty);
                        break;
                    case 4:
                        this.lblLine5Value.Text = this.GetValueFromCustomer(this._customerInfoConfiguration?.Line5Binding ?? string.Empty);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Maps a configured binding name to a display string from Customer; names not listed here,
        /// including the empty string, return an empty string.
        /// </summary>
        private string GetValueFromCustomer(string fieldName)
        {
            try
            {
                switch (fieldName)
                {
                    case "Address1":
                        return this.Customer?.PrimaryAddress1;
                    case "Address2":
                        return this.Customer?.PrimaryAddress2;
                    case "CityStateZip":
                        // Joins city, state and zip into one line and trims the ends; for example
                        // Austin, TX and 78701 give "Austin, TX 78701".
                        return (this.Customer?.PrimaryCity + ", " + this.Customer?.PrimaryState + " " + this.Customer?.PrimaryZip).Trim();
                    case "Email":
                        return this.Customer?.Email ?? string.Empty;
                    case "Phone":
                        return this.Customer?.Phone ?? string.Empty;
                    case "Mobile":
                        return this.Customer?.Mobile ?? string.Empty;
                    case "UDF1":
                        return this.Customer?.UDF1 ?? string.Empty;
                    case "UDF2":
                        return this.Customer?.UDF2 ?? string.Empty;
                    case "UDF3":
                        return this.Customer?.UDF3 ?? string.Empty;
                    case "UDF4":
                        return this.Customer?.UDF4 ?? string.Empty;
                    case "UDF5":
                        return this.Customer?.UDF5 ?? string.Empty;
                    case "UDF6":
                        return this.Customer?.UDF6 ?? string.Empty;
                    case "UDF7":
                        return this.Customer?.UDF7 ?? string.Empty;
                    case "UDF8":
                        return this.Customer?.UDF8 ?? string.Empty;
                    case "StoreCredit":
                        // Formatted as currency in the current culture; under en-US a store credit
                        // of 12.5 shows as "$12.50", and a null customer shows the zero amount.
                        return $"{this.Customer?.StoreCredit ?? 0.00M:C}";
                    case "ARBalance":
                        return $"{this.Customer?.ARBalance ?? 0.00M:C}";
                    case "TaxCertificate":
                        return this.Customer?.TaxCertificateNum ?? "";
                    case "AccountNumber":
                        return this.Customer?.AccountNumber ?? "";
                    case "CustomerCompany":
                        return this.Customer?.CustomerCompany ?? "";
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

        /// <summary>
        /// Opens the full customer editor for the current customer and applies whatever the dialog
        /// returns to this panel and to the host.
        /// </summary>
        internal void ShowDetails()
        {
            try
            {
                if (this.Customer == null)
                    return;

                Customer customer;

                using (var customerService = new CustomerService())
                {
                    // The customer is fetched again by company and customer code, so the dialog
                    // works on the stored entity rather than on the search view model.
                    customer = customerService.SearchBy(
                        GlobalPM.Instance.PersistenceManager,
                        new CustomerSearchDTO
                        {
                            CompanyCode = GlobalPM.Instance.CompanyCode,
                            CustomerCode = this.Customer.CustomerCode,
                        },
                        LoggingService.Instance, 
                        GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.LoggingLevel)?.FirstOrDefault();
                }

                if (customer == null || customer.IsNullEntity)
                    return;

                // The second argument is the negation of the employee's EDIT_CUSTOMER permission.
                using (var frm = new POS2_5.Customers.AddOrUpdateCustomer(customer, !GlobalPM.Instance.EmployeeHasPermission("EDIT_CUSTOMER"), false))
                {
                    // The editor's reorder button is turned on, which is how ReorderTransaction
                    // and ReorderItem can come back from it.
                    frm.SetReorderButtonVisible(true);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // After OK, a recall, a whole-transaction reorder and a single-item
                        // reorder are each handled if present, in that order, before the customer
                        // is refreshed.
                        if (frm.RecallTransactionId > 0)
                        {
                            this.RecallCustomerTransaction.Invoke(frm.RecallTransactionId);
                        }

                        if (frm.ReorderTransaction != null)
                        {
                            // The property is set before the message is sent, so the receiver of
                            // ReorderReceipt can read it from this control.
                            this.ReorderTransaction = frm.ReorderTransaction;
                            this.SendMessage?.Invoke(POS_ScreenChangeEnums.ReorderReceipt, null);
                        }

                        if (frm.ReorderItem != null)
                        {
                            this.ReorderItem = frm.ReorderItem;
                            this.SendMessage?.Invoke(POS_ScreenChangeEnums.ReorderItem, null);
                        }

                        // Copies the dialog's saved customer into the existing view model, so
                        // references other code holds to Customer see the edits, and then redraws
                        // the labels.
                        this.Customer.Reset_Update(frm.ResultingCustomer, true);

                        this.UpdateCusterDetailsInUI(this.Customer);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                // Unlike the other handlers, a failure here is also shown to the user.
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enables/disables the control
        /// </summary>
        /// <param name="enabled">Whether to enable or disable the control</param>
        public void SetUI(bool enabled)
        {
            // Only the search box is toggled; the Details button stays enabled.
            this.lookUpCustomer.Enabled = enabled;
        }

        #region Actions

        internal void SaveEmployeeLayout()
        {
            try
            {

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        internal void ResetControl()
        {
            // Clearing EditValue first makes SetCustomer's code check see 0 for the lookup, and
            // the null customer then clears the labels and picture.
            this.lookUpCustomer.EditValue = null;
            this.customerPicture.ImageLocation = string.Empty;
            this.SetCustomer();
        }

        #endregion

        #endregion

        #region UI Event Handlers

        /// <summary>
        /// Handles the lookup's extra buttons from the designer: Close clears the customer, Plus
        /// creates one and Delete opens the customer list.
        /// </summary>
        private void lookupCustomer_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
                {
                    // The panel is cleared before CustomerCleared is raised, so handlers see an
                    // empty Customer.
                    this.SetCustomer();
                    this.lookUpCustomer.EditValue = null;

                    this.CustomerCleared?.Invoke();
                }
                else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                {
                    // The override variant of the permission check is used for creating a
                    // customer.
                    if (GlobalPM.Instance.EmployeeHasPermissionWithOverride("CAN_CREATE_CUSTOMER"))
                    {
                        // The host is asked to hide itself while the modal dialog is open.
                        this.SendMessage?.Invoke(POS_ScreenChangeEnums.HideParent, null);

                        using (var frm = new POS2_5.Customers.AddOrUpdateCustomer())
                        {
                            var dr = frm.ShowDialog();

                            if (dr == DialogResult.OK)
                            {
                                var customer = frm.ResultingCustomer;

                                if (customer != null && !customer.IsNullEntity)
                                {
                                    // The new entity is wrapped in a view model and shown;
                                    // CustomerSelected is raised afterwards with this.Customer.
                                    this.SetCustomer(new CustomerViewModel(customer, false));

                                    this.CustomerSelected?.Invoke(this.Customer);
                                }
                            }
                            else
                            {
                                // When the dialog is cancelled the host is told to show itself
                                // again.
                                this.SendMessage?.Invoke(POS_ScreenChangeEnums.ShowParent, null);
                            }
                        }
                    }
                }
                else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                {
                    this.SendMessage?.Invoke(POS_ScreenChangeEnums.HideParent, null);

                    // Opens the customer list, which can return a selected customer, a transaction
                    // to recall, or a transaction or item to reorder.
                    using (var frm = new SalesCustomerListForm())
                    {
                        var dr = frm.ShowDialog();

                        if (dr == DialogResult.OK)
                        {
                            if (frm.SelectedCustomer != null)
                            {
                                this.SetCustomer(frm.SelectedCustomer);

                                this.CustomerSelected?.Invoke(this.Customer);
                            }

                            // Each result is acted on independently, so one OK from the list can
                            // both select a customer and start a recall or reorder.
                            if (frm.RecallTransactionId > 0)
                            {
                                this.RecallCustomerTransaction.Invoke(frm.RecallTransactionId);
                            }

                            if (frm.ReorderTransaction != null)
                            {
                                // Stored before the message is sent so the ReorderReceipt receiver
                                // can read it.
                                this.ReorderTransaction = frm.ReorderTransaction;
                                this.SendMessage?.Invoke(POS_ScreenChangeEnums.ReorderReceipt, null);
                            }

                            if (frm.ReorderItem != null)
                            {
                                this.ReorderItem = frm.ReorderItem;
                                this.SendMessage?.Invoke(POS_ScreenChangeEnums.ReorderItem, null);
                            }
                        }
                        else
                        {
                            this.SendMessage?.Invoke(POS_ScreenChangeEnums.ShowParent, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// The Details button opens the same editor as ShowDetails and does nothing when no
        /// customer is set.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            this.ShowDetails();
        }

        internal void HideDetailsButton()
        {
            // Hides the button only; its grid cells stay reserved in the layout.
            this.btnDetails.Hide();
        }

        #endregion
    }
}
