/*
 * Lets a user list estimates filtered by status and date range, pick one, and either hand it back
 * to the caller or act on it in place. Loading runs on a BackgroundWorker. LoadData copies the
 * filter choices into fields on the UI thread, the worker fills the shared view model, and the
 * completion handler rebinds the grid and records the focused row as the selected transaction.
 * Recall, convert-to-sale and convert-to-sales-order fetch the full Transaction, set
 * ResultingTransaction and ActionType, then close the dialog with OK, while Create closes with OK
 * and no transaction. Preview, email, SMS, void and print act on the focused row and leave the
 * form open; void reloads the list afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.Common.Utils;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using DevExpress.XtraReports.UI;
using POS2_5.Utilities;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT_CoreUi.Utilities;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using POS2_5.Enums;
using EntityServices.ViewModels;
using DevExpress.Utils;
using POS2_5.UserControls.Widgets;

namespace POS2_5.Sales
{
    public partial class EstimateRecallForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared between the UI thread and the loader's worker thread. The worker fills
        /// HeldTransactions, and the button handlers read the focused row from it.
        /// </summary>
        private HeldTransactionsViewModel _vm;
        /// <summary>
        /// Filter snapshot taken by LoadData on the UI thread, so the worker does not have to read
        /// widget state. It holds the Display texts of the checked statuses, which are "Held",
        /// "Open" and "Started" by default.
        /// </summary>
        private List<string> _statusList;
        /// <summary>
        /// Start and end of the date filter, captured together with the status list just before the
        /// worker starts.
        /// </summary>
        private DateTime _dateStart;
        private DateTime _dateEnd;
        /// <summary>
        /// Output read by the caller after the dialog closes. It is null after Create; otherwise it
        /// is the fully loaded transaction for the chosen estimate.
        /// </summary>
        public Transaction ResultingTransaction { get; set; }
        /// <summary>
        /// Tells the caller what to do with ResultingTransaction. It keeps the EstimateCreate
        /// default unless a recall or conversion succeeds, which is why the Create button only has
        /// to clear the transaction.
        /// </summary>
        public SalesScreenStartEnum ActionType { get; set; } = SalesScreenStartEnum.EstimateCreate;

        /// <summary>
        /// Sets up the filters and button visibility. The estimates themselves are not fetched
        /// until the Load event, so the grid is empty until then.
        /// </summary>
        public EstimateRecallForm()
        {
            InitializeComponent();

            this._vm = new HeldTransactionsViewModel();
            this._statusList = new List<string>();
            // The default date window starts a week back; the end date is left to the widget.
            dateRangeWidget1.SetStartDate(DateTime.Today.AddDays(-7));
            GetStatusData();
            // The SMS button only appears when SMS sending is configured, so its handler can only
            // be reached in that case.
            btnSendSms.Visible = SmsUtility.CheckIsConfigured(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
            // The permission result is passed to LoadCustomLayout along with the main grid view;
            // what it changes is decided by that method.
            var isVisible = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
            LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, gvEstimateRecall, isVisible, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// Fills the status filter widget with four choices. The numbers are lookup ids, and the
        /// strings are what LoadData later passes to the view model.
        /// </summary>
        private void GetStatusData()
        {
            var selectDataList = new List<GeneralLookupViewModel>();
            selectDataList.Add(new GeneralLookupViewModel(2, "Held", false) { Selected = true });
            selectDataList.Add(new GeneralLookupViewModel(3, "Open", false) { Selected = true });
            selectDataList.Add(new GeneralLookupViewModel(0, "Started", false) { Selected = true });
            // Voided starts unchecked, so it is left out of the status list until the user ticks
            // it and applies the filters.
            selectDataList.Add(new GeneralLookupViewModel(5, "Voided", false));

            generalListSelectWidget1.SelectDataList = new System.Collections.ObjectModel.ObservableCollection<GeneralLookupViewModel>(selectDataList);
            generalListSelectWidget1.RefreshData();
        }

        /// <summary>
        /// Triggers the initial load with the constructor's default filters.
        /// </summary>
        private void EstimateRecallForm_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Shared entry point for the initial load, Apply Filters and the reload after a void. It
        /// reads the widgets, so it belongs on the UI thread. It must not run while the worker is
        /// busy, because RunWorkerAsync throws InvalidOperationException in that case.
        /// </summary>
        private void LoadData()
        {
            progressPanel1.Visible = true;
            // Keeping Apply Filters disabled until the worker completes stops a second click from
            // starting the busy worker again.
            btnApplyFilters.Enabled = false;
            // Only the Display strings of checked items are kept. If nothing is checked, the list
            // is empty and goes to LoadEstimates as it is.
            _statusList = generalListSelectWidget1.SelectDataList.Where(x => x.Selected).Select(i => i.Display).ToList();
            _dateStart = dateRangeWidget1.GetStartDate();
            _dateEnd = dateRangeWidget1.GetEndDate();

            // Work continues in bgwLoadData_DoWork on a worker thread, and this method returns at
            // once.
            this.bgwLoadData.RunWorkerAsync();
        }

        /// <summary>
        /// Runs off the UI thread and uses only the snapshot fields and the view model, not the
        /// form's controls.
        /// </summary>
        private void bgwLoadData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                _vm.LoadEstimates(_statusList, _dateStart, _dateEnd);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so RunWorkerCompleted still runs. It binds
                // whatever HeldTransactions holds at that point and still restores the progress
                // panel and button.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        private void bgwLoadData_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs back on the UI thread. Rebinding the BindingSource to the freshly loaded collection
        /// is what makes the grid show the new rows.
        /// </summary>
        private void bgwLoadData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            bsHeldTransactions.DataSource = _vm.HeldTransactions;
            gvEstimateRecall.RefreshData();
            btnApplyFilters.Enabled = true;
            // Restores the controls disabled in LoadData; after this, another load may start.
            progressPanel1.Visible = false;

            //set current selected transaction in vm
            this.SetSelectedTransaction(gvEstimateRecall.FocusedRowHandle);
        }

        /// <summary>
        /// Maps a grid row handle to the view model's list. Row handles follow the view's sort and
        /// filter order, while HeldTransactions follows data-source order, so GetDataSourceRowIndex
        /// is needed; for example, if sorting puts source row 4 at the top, handle 0 yields index
        /// 4.
        /// </summary>
        private void SetSelectedTransaction(int rowHandle)
        {
            // Negative handles do not point to a data row. In that case SelectedTransaction keeps
            // whatever it held before.
            if (rowHandle > -1)
            {
                var index = this.gvEstimateRecall.GetDataSourceRowIndex(rowHandle);
                // An out-of-range index falls back to the first item. With 10 loaded estimates,
                // index 12 becomes 0 and the first estimate is selected instead.
                if(index < 0 || !(index < _vm.HeldTransactions.Count))
                {
                    index = 0;
                }
                var selectedTransaction = this._vm.HeldTransactions[index];
                _vm.SelectedTransaction = selectedTransaction;
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it. Cancel tells the caller
        /// to ignore ResultingTransaction.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Create needs no selection: it returns OK with no transaction, and ActionType still holds
        /// EstimateCreate.
        /// </summary>
        private void btnEstimateCreate_Click(object sender, EventArgs e)
        {
            this.ResultingTransaction = null;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Refreshes the selection from the focused row, checks its status, and loads the full
        /// Transaction through TransactionService. Only then does it close with OK.
        /// </summary>
        private void btnEstimateRecall_Click(object sender, EventArgs e)
        {
            // Start time for the trace of how long the recall takes up to closing the form.
            var tStart = DateTime.Now;
            try
            {
                this.SetSelectedTransaction(gvEstimateRecall.FocusedRowHandle);

                // With no selection, nothing happens and no message is shown.
                if (_vm.SelectedTransaction != null)
                {
                    //allow held, open or started transactions
                    if (_vm.SelectedTransaction.TransactionStatus == "Held" || _vm.SelectedTransaction.TransactionStatus == "Open" || _vm.SelectedTransaction.TransactionStatus == "Started")
                    {
                        // Reached only for Held, Open or Started estimates; the two conversion
                        // buttons accept only Held and Open.
                        LoggingService.Instance.LogTrace("Message", "Starting Recall of Estimate", GlobalPM.Instance.LoggingLevel);
                        Transaction resultingTransaction = null;
                        using (var svc = new TransactionService())
                        {
                            resultingTransaction = svc.GetById(GlobalPM.Instance.PersistenceManager, _vm.SelectedTransaction.Id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        }

                        // Both null and a null-entity object are rejected before the transaction
                        // is handed to the caller.
                        if (resultingTransaction != null && !resultingTransaction.IsNullEntity)
                        {
                            this.ResultingTransaction = resultingTransaction;
                            // Set together with ResultingTransaction, so the caller sees a
                            // matching pair once the dialog returns OK.
                            this.ActionType = SalesScreenStartEnum.EstimateRecall;
                            LoggingService.Instance.LogTrace("Message", string.Format("Click Recall To Close Recall Form Total Milliseconds: {0}", DateTime.Now.Subtract(tStart).TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            XtraMessageBox.Show("Resulting Estimate was empty");
                        }
                    }
                    else
                    {
                        // Any other status, such as "Voided", is refused, and the status is shown
                        // to the user.
                        XtraMessageBox.Show("You cannot recall a Estimate with status of " + _vm.SelectedTransaction.TransactionStatus);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while loading is logged and shown, and the form stays open.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reloads with the current widget values. The button is disabled during a load, so the
        /// worker is not busy when this runs.
        /// </summary>
        private void btnApplyFilters_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnEstimatePreview_Click(object sender, EventArgs e)
        {
            var tStart = DateTime.Now;
            try
            {
                this.SetSelectedTransaction(gvEstimateRecall.FocusedRowHandle);

                if (_vm.SelectedTransaction != null)
                {
                    // Only the id and company label are passed along with the persistence manager;
                    // the grid row object itself is not used.
                    ReceiptPrintUtil.Instance.PreviewReceipt(GlobalPM.Instance.PersistenceManager, _vm.SelectedTransaction.Id, GlobalPM.Instance.CompanyLabel);
                }
            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Emails the focused estimate using the grid row's view model rather than a loaded
        /// Transaction.
        /// </summary>
        private void btnEstimateEmail_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetSelectedTransaction(gvEstimateRecall.FocusedRowHandle);

                // The row is resolved again here. Unlike SetSelectedTransaction, an out-of-range
                // index does nothing instead of falling back to the first row.
                var rowHandle = gvEstimateRecall.FocusedRowHandle;
                if (rowHandle > -1)
                {
                    var index = this.gvEstimateRecall.GetDataSourceRowIndex(rowHandle);
                    if (index > -1 && index < _vm.HeldTransactions.Count)
                    {
                        var vm = _vm.HeldTransactions[index];
                        ReceiptPrinterTools.EmailReceipt(vm, EmailTypeEnum.Estimate, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }
                }

            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the SMS prompt for the focused estimate and passes the chosen message type to one
        /// of the helpers below.
        /// </summary>
        private void btnSendSms_Click(object sender, EventArgs e)
        {
            try
            {
                var rowHandle = this.gvEstimateRecall.FocusedRowHandle;
                if (rowHandle > -1)
                {
                    var index = this.gvEstimateRecall.GetDataSourceRowIndex(rowHandle);
                    if (index > -1 && index < _vm.HeldTransactions.Count)
                    {
                        var transaction = _vm.HeldTransactions[index];
                        using (var promptForm = new SendSmsToCustomerPrompt())
                        {
                            // Configures the prompt before it is shown; the prompt's Result then
                            // decides which helper runs.
                            promptForm.SetWorkOrder();
                            // Cancelling the prompt sends nothing.
                            if (promptForm.ShowDialog() == DialogResult.OK)
                            {
                                switch (promptForm.Result)
                                {
                                    case SmsPromptResultEnum.SmsTransactionCreated:
                                        SendSmsToCustomer(transaction);
                                        break;
                                    case SmsPromptResultEnum.SmsReadyForPickup:
                                        SendSmsToCustomer_ReadyForPickup(transaction);
                                        break;
                                    case SmsPromptResultEnum.SmsNeedContact:
                                        SendSmsToCustomer_NeedContact(transaction);
                                        break;
                                    case SmsPromptResultEnum.SmsReadyToShip:
                                        SendSmsToCustomer_ReadyToShip(transaction);
                                        break;
                                    case SmsPromptResultEnum.SmsReviewHistory:
                                        ShowSmsHistory(transaction);
                                        break;
                                    // Any other result is ignored.
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Failures here are only logged; unlike the recall and preview buttons, this
                // method shows no message box.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Asks for confirmation first. Answering No changes nothing and skips the reload.
        /// </summary>
        private void btnEstimateVoid_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Are you sure you would like to VOID this Estimate?", "Confrim VOID", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                VoidEstimate(LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                // The list is reloaded whether or not the void succeeded, unless a load is already
                // running, so the grid shows the stored state either way.
                if (!this.bgwLoadData.IsBusy)
                    LoadData();
            }
        }

        /// <summary>
        /// Voids the focused estimate inside a persistence checkpoint. It loads the Transaction
        /// entity, refuses if any tender is not refunded, sets the void fields and saves. A failed
        /// save or an exception rolls back to the checkpoint.
        /// </summary>
        private void VoidEstimate(ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // GET THE CURRENT TRANSACTION
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
                // The checkpoint above is opened before any entity is touched, so
                // RollbackCheckpoint in the failure paths undoes the changes made after it.
                var rowHandle = this.gvEstimateRecall.FocusedRowHandle;
                if (rowHandle > -1)
                {
                    var index = this.gvEstimateRecall.GetDataSourceRowIndex(rowHandle);
                    // If the index is out of range, SelectedTransaction keeps its previous value,
                    // and that estimate is the one voided.
                    if (index > -1 && index < _vm.HeldTransactions.Count)
                    {
                        _vm.SelectedTransaction = _vm.HeldTransactions[index];
                    }

                    var entitiesToSave = new EntityList<Entity>();
                    // Loads the entity by id rather than using the grid row, because the entity is
                    // what gets changed and saved.
                    var transaction = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _vm.SelectedTransaction.Id, logger, exCoreInfo);
                    // Deposits are tenders not yet refunded, and one of them is enough to block
                    // the void. For example, three tenders with two refunded still leave one, so
                    // the method stops here.
                    var deposits = transaction.ReceiptTenders?.Where(w => !w.IsRefunded).ToList();
                    if (deposits.Count > 0)
                    {
                        XtraMessageBox.Show("Estimate has active deposits and cannot be voided without refunds. To refund recover in sales and void from there");
                        return;
                    }
                    // The same employee is recorded as voider and as last modifier. VoidedDate
                    // uses local time.
                    transaction.VoidedBy = GlobalPM.Instance.Employee.EmployeeId;
                    transaction.VoidedDate = DateTime.Now;
                    transaction.IsVoided = true;
                    transaction.VoidedReason = GetVoidedReason();
                    // The literal "Voided" matches the format rule on TransactionStatus in the
                    // main grid and the Voided filter entry, which is unchecked by default.
                    transaction.TransactionStatus = "Voided";
                    transaction.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
                    entitiesToSave.Add(transaction);

                    // ATTEMPT TO SAVE TRANSACTION SAFELY
                    var result = GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    // RESULTS FROM SAVE METHOD
                    if (result.SaveResult != null && result.SaveResult.Ok)
                    {
                        // Only on a successful save are the cached quantities cleared and the save
                        // operation logged; the checkpoint is not rolled back on this path.
                        GlobalPM.Instance.RemoveQuantitiesFromCache();
                        LoggingService.Instance.LogInfo(string.Format("Save Result from Voiding Transaction: {0}", result.SaveResult.SaveOperation), GlobalPM.Instance.LoggingLevel);
                    }
                    else
                    {
                        LoggingService.Instance.LogInfo(string.Format("Save Result from Voiding Transaction: {0}.\r\nException:{1}", result.SaveResult.SaveOperation, result.SaveResult?.Exception?.Message), GlobalPM.Instance.LoggingLevel);
                        // Rolling back to the checkpoint undoes the void fields set above, so the
                        // in-memory entity returns to its state before the attempt.
                        GlobalPM.Instance.RollbackCheckpoint();
                        XtraMessageBox.Show("The Estimate could not be voided.");
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions, including one thrown by the save call, also roll back before the
                // message is shown.
                GlobalPM.Instance.RollbackCheckpoint();
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Returns the text stored as VoidedReason. It returns an empty string both when the
        /// company bypasses the reason and when the user cancels the prompt, so cancelling does not
        /// stop the void.
        /// </summary>
        private string GetVoidedReason()
        {
            // Bypass Void Reason Check
            if (GlobalPM.Instance.CompanyInfo.BypassVoidReason)
                return string.Empty;
            
            // Attempt to retrieve reason from user
            using (var promptForm = new ReasonPrompt())
            {
                // Only OK yields the typed reason.
                if (promptForm.ShowDialog() == DialogResult.OK)
                {
                    return promptForm.ResultingReason;
                }
            }
            //Return an empty reason
            return string.Empty;
        }

        /// <summary>
        /// Sends the plain transaction-created message. Blank or missing phone numbers are skipped
        /// silently, and a missing CustomerCode becomes the default value of its type through
        /// GetValueOrDefault.
        /// </summary>
        private void SendSmsToCustomer(HeldTransactionViewModel transaction)
        {
            try
            {
                if (transaction != null && !string.IsNullOrWhiteSpace(transaction.CustomerPhone))
                {
                    var phoneNumber = transaction.CustomerPhone;
                    POS2_5.Utilities.SmsUtility_POS.SendMessage_Test(phoneNumber, transaction.CustomerCode.GetValueOrDefault());
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Loads the Customer by code before sending, so the ready-for-pickup call gets the phone,
        /// the transaction number, the customer record and the id.
        /// </summary>
        private void SendSmsToCustomer_ReadyForPickup(HeldTransactionViewModel transaction)
        {
            try
            {
                if (transaction != null && !string.IsNullOrWhiteSpace(transaction.CustomerPhone))
                {
                    var phoneNumber = transaction.CustomerPhone;
                    Customer customer = null;
                    using (var svc = new CustomerService())
                    {
                        // A missing code is looked up as the default value, and whatever the
                        // service returns for it is what reaches the SMS call.
                        customer = svc.GetById(GlobalPM.Instance.PersistenceManager, transaction.CustomerCode.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }
                    POS2_5.Utilities.SmsUtility_POS.SendMessage_SalesOrderReadyForPickup(phoneNumber, transaction.TransactionNumber, customer, transaction.Id);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Same flow as the ready-for-pickup helper, but sends the ready-to-ship message.
        /// </summary>
        private void SendSmsToCustomer_ReadyToShip(HeldTransactionViewModel transaction)
        {
            try
            {
                if (transaction != null && !string.IsNullOrWhiteSpace(transaction.CustomerPhone))
                {
                    var phoneNumber = transaction.CustomerPhone;
                    Customer customer = null;
                    using (var svc = new CustomerService())
                    {
                        customer = svc.GetById(GlobalPM.Instance.PersistenceManager, transaction.CustomerCode.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }
                    POS2_5.Utilities.SmsUtility_POS.SendMessage_SalesOrderReadyToShip(phoneNumber, transaction.TransactionNumber, customer, transaction.Id);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Same flow again, for the need-contact message.
        /// </summary>
        private void SendSmsToCustomer_NeedContact(HeldTransactionViewModel transaction)
        {
            try
            {
                if (transaction != null && !string.IsNullOrWhiteSpace(transaction.CustomerPhone))
                {
                    var phoneNumber = transaction.CustomerPhone;
                    Customer customer = null;
                    using (var svc = new CustomerService())
                    {
                        customer = svc.GetById(GlobalPM.Instance.PersistenceManager, transaction.CustomerCode.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }
                    POS2_5.Utilities.SmsUtility_POS.SendMessage_SalesOrderNeedContact(phoneNumber, transaction.TransactionNumber, customer, transaction.Id);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Opens the SMS history for the transaction. It also requires a customer phone, so
        /// estimates without one show no history. The dialog's result is not used.
        /// </summary>
        private void ShowSmsHistory(HeldTransactionViewModel transaction)
        {
            try
            {
                if (transaction != null && !string.IsNullOrWhiteSpace(transaction.CustomerPhone))
                {
                    using (var promptForm = new POS2_5.InformationForms.SmsHistoryForm())
                    {
                        promptForm.SetTransaction(transaction.Id, transaction.TransactionNumber);
                        if (promptForm.ShowDialog() == DialogResult.OK)
                        {
                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Works like Recall, but only Held or Open estimates qualify, so a Started estimate gets
        /// the refusal message. On success, ActionType becomes EstimateConvertToSalesOrder.
        /// </summary>
        private void btnConvertToSalesOrder_Click(object sender, EventArgs e)
        {
            var tStart = DateTime.Now;
            try
            {
                this.SetSelectedTransaction(gvEstimateRecall.FocusedRowHandle);

                if (_vm.SelectedTransaction != null)
                {
                    //allow held or open transactions
                    if (_vm.SelectedTransaction.TransactionStatus == "Held" || _vm.SelectedTransaction.TransactionStatus == "Open")
                    {
                        LoggingService.Instance.LogTrace("Message", "Starting Recall of Estimate", GlobalPM.Instance.LoggingLevel);
                        Transaction resultingTransaction = null;
                        using (var svc = new TransactionService())
                        {
                            resultingTransaction = svc.GetById(GlobalPM.Instance.PersistenceManager, _vm.SelectedTransaction.Id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        }

                        // The same null and null-entity check as Recall guards the handoff to the
                        // caller.
                        if (resultingTransaction != null && !resultingTransaction.IsNullEntity)
                        {
                            this.ResultingTransaction = resultingTransaction;
                            this.ActionType = SalesScreenStartEnum.EstimateConvertToSalesOrder;
                            LoggingService.Instance.LogTrace("Message", string.Format("Click Recall To Close Recall Form Total Milliseconds: {0}", DateTime.Now.Subtract(tStart).TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            XtraMessageBox.Show("Resulting Estimate was empty");
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show("You cannot recall a Estimate with status of " + _vm.SelectedTransaction.TransactionStatus);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the sales-order conversion, accepting Held and Open only, but it returns
        /// EstimateConvertToSale.
        /// </summary>
        private void btnConvertToSales_Click(object sender, EventArgs e)
        {
            var tStart = DateTime.Now;
            try
            {
                this.SetSelectedTransaction(gvEstimateRecall.FocusedRowHandle);

                if (_vm.SelectedTransaction != null)
                {
                    //allow held or open transactions
                    if (_vm.SelectedTransaction.TransactionStatus == "Held" || _vm.SelectedTransaction.TransactionStatus == "Open")
                    {
                        LoggingService.Instance.LogTrace("Message", "Starting Recall of Estimate", GlobalPM.Instance.LoggingLevel);
                        Transaction resultingTransaction = null;
                        using (var svc = new TransactionService())
                        {
                            resultingTransaction = svc.GetById(GlobalPM.Instance.PersistenceManager, _vm.SelectedTransaction.Id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        }

                        if (resultingTransaction != null && !resultingTransaction.IsNullEntity)
                        {
                            this.ResultingTransaction = resultingTransaction;
                            this.ActionType = SalesScreenStartEnum.EstimateConvertToSale;
                            LoggingService.Instance.LogTrace("Message", string.Format("Click Recall To Close Recall Form Total Milliseconds: {0}", DateTime.Now.Subtract(tStart).TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            XtraMessageBox.Show("Resulting Estimate was empty");
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show("You cannot recall a Estimate with status of " + _vm.SelectedTransaction.TransactionStatus);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints the grid control under the title "Estimate List" together with the current
        /// employee's user name. Failures are logged only.
        /// </summary>
        private void PrintGrid()
        {
            try
            {
                var globals = GlobalPM.Instance;
                var report = "Estimate List";
                GridControlUtilities.PrintGrid(gcSalesOrderRecall, report, this.LookAndFeel, globals.Employee.UserName, LoggingService.Instance, globals.ExCoreInfo);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// A thin wrapper, so any printing error is caught inside PrintGrid.
        /// </summary>
        private void btnPrintGrid_Click(object sender, EventArgs e)
        {
            PrintGrid();
        }
    }
}
