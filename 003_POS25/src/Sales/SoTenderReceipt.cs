/*
 * Runs a tender screen for a sales-order transaction. It lists the transaction's non-refunded
 * receipt tenders in a grid and sums them against the total plus the cash advantage amount. From
 * that sum, the minimum deposit and the open work order count, it enables the tender, hold and
 * complete buttons. The grid is bound to the _tenders list, so a removal goes through that list
 * and is followed by a grid refresh and SetPaidAmount. Cash change and cancelled cash tenders are
 * saved as negative CASH receipt tenders. Drawer openings are saved as an audit before the drawer
 * is triggered.
 */
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using EntityServices.Services;

namespace POS2_5.Sales
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using POS2_5.Common;
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraBars;
    using DevExpress.Utils.Menu;
    using System.Collections.Generic;
    using System.Diagnostics;
    using EntityServices.Utilities;
    using RT2_5.Models;
    using EntityServices.DTO;
    using IdeaBlade.Persistence;
    using POS2_5.ViewModels;
    using Newtonsoft.Json;
    using EntityServices.Enums;
    using System.Threading.Tasks;
    using RT2_5.Models.Unmapped;
    using System.IO;

    

    /// <summary>
    /// Signature for TenderEvent listeners, which receive a label and an amount.
    /// </summary>
    public delegate void TenderUpdateEvent(string label, decimal amount);

    public partial class SoTenderReceipt : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing list for bsTenders and the grid: grid row indexes index straight into it, and
        /// SetPaidAmount sums it to get _paid.
        /// </summary>
        List<ReceiptTenderDisplayViewModel> _tenders;
        Transaction _transaction;
        int _woCount;
        int _openWoCount;
        int _loyaltyPoints;
        /// <summary>
        /// Sum of the Amount of every entry in _tenders. It is recalculated only by SetPaidAmount
        /// and is 0 until then.
        /// </summary>
        decimal _paid;
        /// <summary>
        /// Overpayment above total plus cash advantage amount, floored at 0 by SetPaidAmount.
        /// </summary>
        decimal _changeDue;
        bool _changeGiven;
        /// <summary>
        /// Minimum deposit fraction taken from company settings, or 0 when the minimum deposit is
        /// turned off. At 0, the hold button is enabled for any paid amount.
        /// </summary>
        decimal _minDepositPerc = 0.0M;
        decimal _minDepositAmt = 0.0M;
        public string TransactionStatusNew = "Held";

        List<POS2_5.ViewModels.TenderTypeViewModel> _customTenders;

        const string No_Response_From_Processor = "No Reponse From Processor";
        const string Already_Received_Required_Anount = "Already Received the required amount. Check if change is due";
        const string Change_Due = "CHANGE DUE";

        EpsProviderEnum _epsSettings;
        /// <summary>
        /// Starts with a no-op handler, so raising the event needs no null check even when nobody
        /// has subscribed.
        /// </summary>
        internal event TenderUpdateEvent TenderEvent = (a, b) => { };
        bool _blockExit = false;

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private SimpleButton btnGiftCard;
        private SimpleButton btnCard;
        private SimpleButton btnCash;
        private DevExpress.XtraGrid.GridControl gcTenders;
        private BindingSource bsTenders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTenders;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderType;
        private DevExpress.XtraGrid.Columns.GridColumn colEpsSurchargeAmt;
        private DevExpress.XtraGrid.Columns.GridColumn colCashAdvantageAmt;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private LabelControl labelControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private LabelControl lblAD;
        private LabelControl lblAmountDue;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private SimpleButton btnReturn;
        private SimpleButton btnComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colRemove;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private FlowLayoutPanel flowLayoutPanel1;
        private SimpleButton btnStoreCredit;
        private SimpleButton btnAR;
        private SimpleButton btnCustomTender;
        private SimpleButton btnCheck;
        private LabelControl labelControl4;
        private LabelControl lblPaid;
        private LabelControl lblRemaining;
        private LabelControl labelControl1;
        private BackgroundWorker bgwHandleQuantities;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private LabelControl lblMinimum;
        private LabelControl labelControl3;
        private SimpleButton btnPlaceOnHold;
        private LabelControl lblOpenWoWarning;
        private DevExpress.XtraGrid.Columns.GridColumn colTimestamp;
        private SimpleButton btnCreditToken;
        private LabelControl lblNonCashLabel;
        private LabelControl lblNonCashAmt;

        public SoTenderReceipt(Transaction transaction, int woCount, int openWoCount, int points = 0)
        {
            InitializeComponent();
            _transaction = transaction;
            _woCount = woCount;
            _openWoCount = openWoCount;
            _loyaltyPoints = points;
            _customTenders = new List<POS2_5.ViewModels.TenderTypeViewModel>();
            _tenders = new List<ReceiptTenderDisplayViewModel>();
            _minDepositPerc = GlobalPM.Instance.CompanyInfo.UseSOMinDeposit ? GlobalPM.Instance.CompanyInfo.SOMinDeposit : 0.0M;
            // The setting is multiplied in directly as a fraction: 0.25 on a 200.00 total gives a
            // 50.00 minimum deposit.
            _minDepositAmt = _transaction.Total * _minDepositPerc;

            // Unlike the deposit setting, the cash advantage percentage is divided by 100: a
            // 100.00 total at 3 gives 103.00. This value only feeds the label and is not stored.
            decimal adjustedAmount = _transaction.Total + _transaction.Total * (GlobalPM.Instance.CompanyInfo.CashAdvantagePerc / 100);
            if (GlobalPM.Instance.CashAdvantageEnabled)
            {
                lblAmountDue.Text = $"Cash {transaction.Total:C}, Non-Cash {adjustedAmount:C}";
            }
            else
            {
                lblAmountDue.Text = $"{transaction.Total:C}";
            }

            // The non-cash labels show only when the transaction carries a nonzero cash advantage
            // amount. SetPaidAmount repeats this check each time it runs.
            if (_transaction.CashAdvantageAmt != 0)
            {
                lblNonCashAmt.Text = _transaction.CashAdvantageAmt.ToString("C");
                lblNonCashAmt.Visible = true;
                lblNonCashLabel.Visible = true;
                
            }
            else
            {
                lblNonCashAmt.Visible = false;
                lblNonCashLabel.Visible = false;
            }
                
            // _paid is still 0 here, so Paid shows zero and Remaining shows the bare total,
            // without the cash advantage amount that SetPaidAmount later includes.
            lblPaid.Text = string.Format("{0:C}", _paid);

            lblMinimum.Text = string.Format("{0:C}", _minDepositAmt);

            lblRemaining.Text = string.Format("{0:C}", _transaction.Total - _paid);

            // set tender button states
            var customer = (Customer)_transaction.Customer;

            // An empty tooltip clears any hint when no work order is open.
            btnComplete.ToolTip = _openWoCount > 0 ? "You must complete all associated Work Orders." : "";

            lblOpenWoWarning.Visible = _openWoCount > 0;


            // Existing tenders are loaded before the button states are set. However, _paid is not
            // recalculated here, so the labels above still show the value _paid had at
            // construction until the Load handler's SetPaidAmount refreshes them and the buttons.
            LoadExistingTenders();
            // Binding must follow LoadExistingTenders so that the grid shows the loaded tenders.
            // Later removals change this same list instance.
            bsTenders.DataSource = _tenders;
            // The customer is passed in from the cast above. A null or null-entity customer takes
            // the walk-in branch of SetUIState.
            SetUIState(customer);
            UpdateCompleteButtonState();
        }

        private void LoadExistingTenders()
        {
            try
            {
                // Tenders marked IsRefunded are skipped, so voided cash tenders saved by
                // VoidCashTender do not reappear or count toward _paid. If an exception occurs
                // partway, it is logged and the list keeps whatever was added before the failure.
                var receiptTenders = _transaction.ReceiptTenders.ToList();
                foreach (var receiptTender in receiptTenders)
                {
                    if (!receiptTender.IsRefunded)
                    {
                        _tenders.Add(new ReceiptTenderDisplayViewModel(receiptTender));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
        private void UpdateCompleteButtonState()
        {
            // Place on hold needs at least the minimum deposit. For example, paid 50.00 against a
            // 50.00 minimum enables it.
            btnPlaceOnHold.Enabled = _paid >= _minDepositAmt;

            // Complete is enabled only when the paid amount reaches the transaction total with its
            // cash advantage amount, and no associated work order is still open.
            var allowSave = _paid < _transaction.Total + _transaction.CashAdvantageAmt;
            // Example: total 100.00 with cash advantage 3.00 and paid 103.00 gives false. If two
            // work orders exist and one is still open, it turns true again and Complete stays
            // disabled.
            if ((!allowSave) && _woCount > 0)
            {
                allowSave = _openWoCount > 0;
            }
            
            btnComplete.Enabled = !allowSave;
        }

        private void SetUIState(Customer customer, bool disableTenders = false)
        {
            // disableTenders overrides every customer and inventory group setting and turns all
            // tender buttons off.
            if (disableTenders)
            {
                SetTenderButtonsEnabled(false);
            }
            else if (customer != null && !customer.IsNullEntity)
            {
                // For a known customer, each tender needs both the customer's flag and the
                // inventory group's flag. Visibility is left as it is in this branch.
                btnAR.Enabled = customer.AREnabled && GlobalPM.Instance.CompanyInfo.EnableAccounting;
                btnCash.Enabled = customer.CashEnabled && GlobalPM.Instance.InvGroup.AllowCash;
                btnCard.Enabled = customer.CreditCardEnabled && GlobalPM.Instance.InvGroup.AllowCredit;
                btnCheck.Enabled = customer.CheckEnabled && GlobalPM.Instance.InvGroup.AllowCheck;
                btnGiftCard.Enabled = customer.GiftCardEnabled && GlobalPM.Instance.InvGroup.AllowGiftCard;

                // get customers saved cards
                SetSavedCreditCardButton();
            }
            else
            {
                // Walk-in customers cannot use AR. Each other tender is enabled and shown exactly
                // when the inventory group allows it, and the saved-card token button is hidden.
                btnAR.Enabled = false;
                btnCash.Enabled = GlobalPM.Instance.InvGroup.AllowCash;
                btnCash.Visible = GlobalPM.Instance.InvGroup.AllowCash;
                btnCard.Enabled = GlobalPM.Instance.InvGroup.AllowCredit;
                btnCard.Visible = GlobalPM.Instance.InvGroup.AllowCredit;
                btnCheck.Enabled = GlobalPM.Instance.InvGroup.AllowCheck;
                btnCheck.Visible = GlobalPM.Instance.InvGroup.AllowCheck;
                btnGiftCard.Enabled = GlobalPM.Instance.InvGroup.AllowGiftCard;
                btnGiftCard.Visible = GlobalPM.Instance.InvGroup.AllowGiftCard;
                btnCreditToken.Visible = false;
            }
        }

        private void gcTenders_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The data source index, not the visible row handle, is used so that the index
                // matches _tenders even when the grid is sorted. A negative value means no data
                // row is focused.
                var source = gvTenders.GetFocusedDataSourceRowIndex();
                if (source < 0)
                    return;

                var selected = _tenders[source];
                if (selected != null)
                {
                    LaunchTenderOptions(selected);
                    // Runs whether or not a tender was removed, so the totals and buttons always
                    // reflect _tenders after the dialog closes.
                    SetPaidAmount();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

        }

        void LaunchTenderOptions(ReceiptTenderDisplayViewModel selected)
        {
            var globalPm = GlobalPM.Instance;

            try
            {
                using (var frm = new TenderOptionSelection(selected.TenderType))
                {
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        var success = false;
                        // The match is on the exact upper-case tender type text. Both card
                        // spellings share one void path. Any other type, including custom tenders,
                        // only shows a message and leaves success false.
                        switch (selected.TenderType)
                        {
                            case "CASH":
                                success = selected.RemoveCashTender();
                                break;
                            case "CREDIT/DEBIT":
                            case "CREDIT CARD":
                                success = selected.RemoveCreditCardTender();
                                break;
                            case "CHECK":
                                success = selected.RemoveCheckTender();
                                break;
                            case "GIFT CARD":
                                success = selected.RemoveGiftCardTender();
                                break;
                            case "AR CHARGE":
                                success = selected.RemoveARTender();
                                break;
                            case "STORE CREDIT":
                                success = selected.RemoveStoreCreditTender();
                                break;
                            default:
                                XtraMessageBox.Show($"{selected.TenderType} does not have a void option.");
                                break;
                        }

                        if (success)
                        {
                            // The entry leaves the grid only after the type-specific void reports
                            // success. Otherwise the tender stays listed and counted.
                            _tenders.Remove(selected);
                            gvTenders.RefreshData();
                            var audit = new procCreateTransactionAuditSearchDTO
                            {
                                AuditLog = $"{selected.TenderType} Tender Removed",
                                AuditTimestampUTC = DateTime.UtcNow,
                                Cashier = globalPm.CurrentCashier.EmployeeId,
                                CompanyCode = globalPm.CompanyCode,
                                LoggenInUser = globalPm.Employee.EmployeeId,
                                InvGroupId = globalPm.InvGroupId,
                                TransactionId = _transaction.Id,
                                WorkstationId = globalPm.Workstation.WorkstationId
                            };
                            // This audit is written synchronously on the UI thread, unlike
                            // CreateTransactionAudit, which hands its save to Task.Run. Any
                            // exception is caught and logged below.
                            TransactionAuditUtil.CreateTransactionAudit(GlobalPM.Instance.PersistenceManager, audit, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        void SetPaidAmount()
        {
            var sw = new Stopwatch();
            sw.Start();
            // The receipt total includes the cash advantage amount. For example, 100.00 plus 3.00
            // gives 103.00.
            var receiptTotal = _transaction.Total + _transaction.CashAdvantageAmt;
            try
            {
                // Example: tenders of 60.00 and 50.00 give paid 110.00, change 7.00 and _changeDue
                // 7.00. Paid 90.00 gives change -13.00, which is floored to 0.
                _paid = _tenders.Sum(o => o.Amount);

                var change = _paid - receiptTotal;
                _changeDue = change > 0 ? change : 0;

                // Tender buttons stay enabled only while something remains to pay. Once paid
                // reaches the receipt total, they are all disabled.
                SetTenderButtonsEnabled(_paid < receiptTotal);
                btnPlaceOnHold.Enabled = _paid >= _minDepositAmt;

                // This only ever turns Complete on. When the condition is false, the button keeps
                // whatever state it had before.
                if (_paid >= receiptTotal && _openWoCount == 0)
                    btnComplete.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally block refreshes the labels even when the calculation above threw,
                // using whatever _paid holds at that point.
                if (_transaction.CashAdvantageAmt != 0)
                {
                    lblNonCashAmt.Text = _transaction.CashAdvantageAmt.ToString("C");
                    lblNonCashAmt.Visible = true;
                    lblNonCashLabel.Visible = true;
                }
                else
                {
                    lblNonCashAmt.Visible = false;
                    lblNonCashLabel.Visible = false;
                }
                lblPaid.Text = string.Format("{0:C}", _paid);
                // After an overpayment this shows a negative remaining amount. For example, 103.00
                // minus 110.00 shows -7.00.
                lblRemaining.Text = string.Format("{0:C}", receiptTotal - _paid);
                sw.Stop();
                LoggingService.Instance.LogInfo("SoTenderReceipt", $"SetPaidAmount({_paid:C}) out of Receipt Total{_transaction.Total:C} Change Due: {_changeDue:C}", sw.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            }

        }

        // overload that opens drawer attached to workstation 
        void OpenCashDrawer(string cashDrawerCode, string printerName)
        {
            try
            {
                
                // A blank or whitespace drawer code falls back to a fixed default code.
                if (String.IsNullOrWhiteSpace(cashDrawerCode))
                    cashDrawerCode = "7";

                // The drawer-open audit is saved before the drawer is triggered. If creating or
                // saving it throws, the catch below logs the error and the drawer does not open.
                var cashDrawerAudit = CashDrawerAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                cashDrawerAudit.WorkstationId = GlobalPM.Instance.Workstation.WorkstationId;
                cashDrawerAudit.EmployeeId = GlobalPM.Instance.Employee.EmployeeId;
                cashDrawerAudit.TimeStamp = DateTime.Now;
                cashDrawerAudit.DrawerOpened = true;
                var auditEntities = new EntityList<Entity> { cashDrawerAudit };
                GlobalPM.Instance.SaveEntitesSafely(auditEntities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                CashDrawerUtilities.OpenDrawer(printerName, cashDrawerCode, true);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);

            }
        }

        // overload that finds the receipt printer layout
        void OpenCashDrawer(string cashDrawerCode)
        {
            try
            {
                var wsPrinterLayouts = new EntityList<WorkstationPrinterLayout>();
                // A workstation without a sales receipt layout id passes 0 to the lookup.
                wsPrinterLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesReceiptLayoutId.GetValueOrDefault());

                string printerName = String.Empty;
                // Only the first matching layout is used. Its printer and drawer code win when the
                // code is non-blank; otherwise control falls through to the workstation's own
                // printer and drawer code.
                if (wsPrinterLayouts?.Count > 0)  // if found check printer subset attached to drawer
                {
                    long layoutId = wsPrinterLayouts[0].PrinterLayoutId;
                    printerName = wsPrinterLayouts[0].PrinterName;
                    cashDrawerCode = wsPrinterLayouts[0].CashDrawerCode;
                    if (!String.IsNullOrWhiteSpace(cashDrawerCode))
                    {
                        // The early return keeps the workstation fallback below from opening the
                        // drawer a second time.
                        OpenCashDrawer(cashDrawerCode, printerName);
                        return;
                    }
                }

                // open using workstation printer name and code
                OpenCashDrawer(GlobalPM.Instance.Workstation.CashDrawerCode, GlobalPM.Instance.Workstation.PrinterName);
            }
            catch (Exception ex)
            {

                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);

            }
        }

        public Transaction ResultingTransaction { get; private set; }
        bool CreateCashChangeReceiptTender(decimal change)
        {
            var sw = DateTime.Now;
            try
            {
                var global = GlobalPM.Instance;
                var tenderType = GlobalPM.Instance.GetTenderType("CASH");

                // The amount is stored as the negative of the change, so 7.00 of change is saved
                // as a -7.00 CASH tender.
                var receiptTender = ReceiptTender.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId,
                    global.Workstation.WorkstationId, global.Employee.EmployeeId, _transaction.Id,
                    tenderType.Id, tenderType.TenderType, 0 - change, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                receiptTender.TenderTimeStamp = DateTime.Now;
                // The fixed CHANGE DUE reason marks this negative tender as change handed back.
                receiptTender.Reason = Change_Due;
                receiptTender.CheckNumber = string.Empty;

                // The save result is checked before auditing. Both a null SaveResult and a failed
                // one count as failure.
                var tenderSaveResult = global.SaveEntities_NoRejectChanges(new EntityList<Entity> { receiptTender }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel, 3);
                if (tenderSaveResult.SaveResult != null && tenderSaveResult.SaveResult.Ok)
                {
                    CreateTransactionAudit($"Change Due to Customer via CASH: {change}");
                    LoggingService.Instance.LogDebug($"CreateChangeReceiptTender Total Milliseconds: {DateTime.Now.Subtract(sw).TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                }
                else
                {
                    LoggingService.Instance.LogInfo($"Failure to create ReceiptTender", GlobalPM.Instance.LoggingLevel);
                    XtraMessageBox.Show("Failure to create ReceiptTender");
                    // On a failed save the unsaved entity is deleted, the method returns false,
                    // and no audit is written.
                    receiptTender.Delete();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);

                return false;
            }
        }

        bool VoidCashTender(decimal change)
        {
            var sw = DateTime.Now;
            try
            {
                var global = GlobalPM.Instance;
                var tenderType = GlobalPM.Instance.GetTenderType("CASH");

                // As with change, the voided amount is stored negated, for example 20.00 becomes
                // -20.00.
                var receiptTender = ReceiptTender.Create(global.PersistenceManager, global.CompanyCode, global.InvGroupId,
                    global.Workstation.WorkstationId, global.Employee.EmployeeId, _transaction.Id,
                    tenderType.Id, tenderType.TenderType, 0 - change, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                receiptTender.TenderTimeStamp = DateTime.Now;
                receiptTender.Reason = "Cancelled Tender";
                receiptTender.CheckNumber = string.Empty;
                // Marking it refunded keeps LoadExistingTenders from listing this entry when the
                // form is opened again.
                receiptTender.IsRefunded = true;

                // The void audit is created before the tender is saved, so it is produced even
                // when the save below fails.
                CreateVoidCashTenderAudit(receiptTender);

                var tenderSaveResult = global.SaveEntities_NoRejectChanges(new EntityList<Entity> { receiptTender }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel, 3);
                if (tenderSaveResult.SaveResult != null && tenderSaveResult.SaveResult.Ok)
                {
                    // The drawer opens only after the void tender has been saved successfully.
                    OpenCashDrawer(GlobalPM.Instance.Workstation.CashDrawerCode);

                    LoggingService.Instance.LogDebug($"CreateRemovedCashTender Total Milliseconds: {DateTime.Now.Subtract(sw).TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                }
                else
                {
                    // A failed save logs its exception when one is present. Unlike the change
                    // tender path, the entity is not deleted here.
                    if (tenderSaveResult?.SaveResult?.Exception != null)
                    {
                        LoggingService.Instance.LogException(tenderSaveResult?.SaveResult?.Exception, GlobalPM.Instance.ExCoreInfo, true);
                    }

                    XtraMessageBox.Show("Failure to create ReceiptTender");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);

                return false;
            }
        }

        void CreateTransactionAudit(string log)
        {
            try
            {
                var globalPm = GlobalPM.Instance;
                // CurrentCashier is read with a null check, so a missing cashier leaves Cashier
                // null instead of throwing.
                var audit = new procCreateTransactionAuditSearchDTO
                {
                    AuditLog = log,
                    AuditTimestampUTC = DateTime.UtcNow,
                    Cashier = globalPm.CurrentCashier?.EmployeeId,
                    CompanyCode = globalPm.CompanyCode,
                    InvGroupId = globalPm.InvGroupId,
                    LoggenInUser = globalPm.Employee.EmployeeId,
                    ManagerOverrideId = null,
                    OverrideRequired = false,
                    TransactionNumber = _transaction.TransactionNumber,
                    TransactionId = _transaction.Id,
                    TransactionDetailId = null,
                    WorkOrderId = null,
                    WorkOrderDetailId = null,
                    WorkOrderNumber =  string.Empty,
                    WorkstationId = globalPm.Workstation.WorkstationId,
                    RecoveryJSON = JsonConvert.SerializeObject(new RecoverableTransaction(_transaction, _transaction.TransactionDetails?.ToList()))
                };

                // The DTO, including the recovery JSON, is built on the calling thread, and only
                // the save runs on the thread pool. The task is not awaited, so an exception
                // inside the save is not seen by the catch below.
                Task.Run(() => TransactionAuditUtil.CreateTransactionAudit(globalPm.PersistenceManager, audit, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
    }
}
