/*
 * Lets a cashier apply payment tenders to one transaction and remove them again. The constructor
 * copies the transaction's non-refunded tenders into _tenders, binds that list to the grid,
 * computes the amount paid, and then sets the labels and buttons from the customer and
 * inventory-group settings. SetPaidAmount recomputes _paid, _changeDue, the Complete button and
 * the labels from _tenders, so it must run after any change to that list. Double-clicking a grid
 * row leads to LaunchTenderOptions, which may remove the tender and write an audit entry. The
 * cash-drawer, change-tender, cash-void and audit helpers each save records and log their own
 * failures instead of throwing.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.UI;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;

using Newtonsoft.Json;
using POS2_5.Common;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Threading.Tasks;
using DevExpress.Drawing;
using System.Windows.Forms;

namespace POS2_5.Sales
{
    public partial class TenderReceipt : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Starting with an empty handler lets the event be raised without a null check.
        /// </summary>
        internal event TenderUpdateEvent TenderEvent = new TenderUpdateEvent((tenderType, amount) => { });
        /// <summary>
        /// Holds only non-refunded tenders and is the grid's data source; _paid is always the sum
        /// of its Amount values. It is a plain List, so after it changes the grid needs
        /// gvTenders.RefreshData to show the change.
        /// </summary>
        private List<ReceiptTenderDisplayViewModel> _tenders;
        private bool _validAmount = false;
        private Transaction _transaction;
        private int _loyaltyPoints;
        private decimal _paid = 0m;
        public Transaction ResultingTransaction { get; private set; }

        /// <summary>
        /// Overpayment beyond Total plus CashAdvantageAmt, never below zero; SetPaidAmount sets it.
        /// </summary>
        private decimal _changeDue = 0m;
        private bool _changeGiven = false;
        private const string No_Response_From_Processor = "No Reponse From Processor";
        private const string Already_Received_Required_Anount =
            "Already Received the required amount. Check if change is due";
        private EpsProviderEnum _epsSettings;
        private List<TenderTypeViewModel> _customTenders;
        private decimal _remaining = 0.00m;
        private bool _blockExit = false;
        /// <summary>
        /// Stored as the Reason of the negative cash tender that CreateCashChangeReceiptTender
        /// records for change.
        /// </summary>
        private const string Change_Due = "CHANGE DUE";

        /// <summary>
        /// The order matters. InitializeComponent must run first so the labels and grid exist.
        /// LoadExistingTenders must fill _tenders before SetPaidAmount sums it.
        /// </summary>
        public TenderReceipt(Transaction transaction, int points = 0)
        {
            InitializeComponent();
            _transaction = transaction;
            _loyaltyPoints = points;
            _customTenders = new List<TenderTypeViewModel>();
            _tenders = new List<ReceiptTenderDisplayViewModel>();
            LoadExistingTenders();
            SetPaidAmount();
            // Non-cash price is the total plus the company percentage of it, e.g. Total $100.00
            // with CashAdvantagePerc 3 gives 100 + 100 × 0.03 = $103.00. It is used only for the
            // Amount Due text.
            var cashAdvantageAmt =
                _transaction.Total + (_transaction.Total * (GlobalPM.Instance.CompanyInfo.CashAdvantagePerc / 100));

            if (GlobalPM.Instance.CashAdvantageEnabled)
            {
                lblAmountDue.Text = $"Cash {transaction.Total:C}, Non-Cash {cashAdvantageAmt:C}";
            }
            else
            {
                lblAmountDue.Text = $"{transaction.Total:C}";
            }

            // Binding after the load means tenders taken earlier on this transaction show as soon
            // as the form opens.
            bsTenders.DataSource = _tenders;

            if (_transaction.CashAdvantageAmt != .00m)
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

            // These overwrite the labels SetPaidAmount just set. Here Remaining is Total minus
            // paid with no CashAdvantageAmt, e.g. Total $50.00 and $20.00 paid shows $30.00.
            lblPaid.Text = string.Format("{0:C}", _paid);
            lblRemaining.Text = string.Format("{0:C}", _transaction.Total - _paid);

            Customer customer = _transaction.Customer;
            // SetUIState runs after SetPaidAmount, so the per-customer enabling is applied last.
            // UpdateCompleteButtonState then decides the first state of the Complete button by
            // comparing paid against Total alone.
            SetUIState(customer);
            UpdateCompleteButtonState();
        }

        /// <summary>
        /// Refunded tenders are left out, so neither the grid nor _paid counts them. An exception
        /// is logged and leaves _tenders holding whatever was added before it.
        /// </summary>
        private void LoadExistingTenders()
        {
            try
            {
                // ToList takes a snapshot, so the loop walks a fixed copy of the transaction's
                // tenders.
                List<ReceiptTender> list = _transaction.ReceiptTenders.ToList();
                foreach (ReceiptTender s in list)
                {
                    if (!s.IsRefunded)
                    {
                        _tenders.Add(new ReceiptTenderDisplayViewModel(s));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void UpdateCompleteButtonState()
        {
            // Unlike SetPaidAmount, this ignores CashAdvantageAmt. Total $100.00 with $100.00 paid
            // enables Complete here even when CashAdvantageAmt is $3.00.
            var hasTheMoney = _paid >= _transaction.Total;
            btnComplete.Enabled = hasTheMoney;
        }

        /// <summary>
        /// With disableTenders set, only SetTenderButtonsEnabled(false) runs and the customer is
        /// not looked at. With a real customer, each button needs both the customer flag and the
        /// inventory-group flag, and only Enabled is set. Without a customer, AR and Credit Token
        /// are turned off, and the other buttons are shown and enabled per the inventory group
        /// alone. The Store Credit and Other Tender buttons are not touched in either branch.
        /// </summary>
        private void SetUIState(Customer customer, bool disableTenders = false)
        {
            if (disableTenders)
            {
                SetTenderButtonsEnabled(false);
            }
            else
            {
                if (customer != null && !customer.IsNullEntity)
                {
                    btnAR.Enabled = customer.AREnabled && GlobalPM.Instance.CompanyInfo.EnableAccounting;
                    btnCash.Enabled = customer.CashEnabled && GlobalPM.Instance.InvGroup.AllowCash;
                    btnCard.Enabled = customer.CreditCardEnabled && GlobalPM.Instance.InvGroup.AllowCredit;
                    // Credit Token also needs a saved card token that is not blank.
                    btnCreditToken.Enabled = customer.CreditCardEnabled && GlobalPM.Instance.InvGroup.AllowCredit &&
                                     !string.IsNullOrWhiteSpace(customer.Shift4CardToken);
                    btnCheck.Enabled = customer.CheckEnabled && GlobalPM.Instance.InvGroup.AllowCheck;
                    btnGiftCard.Enabled = customer.GiftCardEnabled && GlobalPM.Instance.InvGroup.AllowGiftCard;
                    SetSavedCreditCardButton();
                }
                else
                {
                    btnAR.Enabled = false;
                    btnCash.Enabled = GlobalPM.Instance.InvGroup.AllowCash;
                    btnCash.Visible = GlobalPM.Instance.InvGroup.AllowCash;
                    btnCard.Enabled = GlobalPM.Instance.InvGroup.AllowCredit;
                    btnCard.Visible = GlobalPM.Instance.InvGroup.AllowCredit;
                    btnCreditToken.Enabled = false;
                    btnCreditToken.Visible = false;
                    btnCheck.Enabled = GlobalPM.Instance.InvGroup.AllowCheck;
                    btnCheck.Visible = GlobalPM.Instance.InvGroup.AllowCheck;
                    btnGiftCard.Enabled = GlobalPM.Instance.InvGroup.AllowGiftCard;
                    btnGiftCard.Visible = GlobalPM.Instance.InvGroup.AllowGiftCard;
                }
            }
        }


        private void gcTenders_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The data-source index points into _tenders even when the grid is sorted or
                // grouped, which a visible row handle would not. A negative value means no data
                // row has focus.
                int focusedDataSourceRowIndex = gvTenders.GetFocusedDataSourceRowIndex();
                if (focusedDataSourceRowIndex < 0)
                    return;
                var row = _tenders[focusedDataSourceRowIndex];
                if (row != null)
                {
                    LaunchTenderOptions(row);
                    // Totals are recomputed after the dialog closes whether or not a tender was
                    // removed.
                    SetPaidAmount();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        
        /// <summary>
        /// The switch matches TenderType by exact upper-case text. A type with no case shows a
        /// message and leaves result false, so nothing is removed. Each Remove call on the view
        /// model decides success. This method then removes the row from _tenders, refreshes the
        /// grid and writes a synchronous audit, but it leaves recomputing totals to its caller.
        /// </summary>
        private void LaunchTenderOptions(ReceiptTenderDisplayViewModel selected)
        {
            var pm = GlobalPM.Instance;
            try
            {
                using (var voidForm = new TenderOptionSelection(selected.TenderType))
                {
                    // Removal proceeds only when the options dialog returns OK.
                    if (voidForm.ShowDialog() == DialogResult.OK)
                    {
                        bool result = false;
                        switch (selected.TenderType)
                        {
                            case "CASH":
                                result = selected.RemoveCashTender();
                                break;
                            case "CREDIT CARD":
                                result = selected.RemoveCreditCardTender();
                                break;
                            case "CHECK":
                                result = selected.RemoveCheckTender();
                                break;
                            case "GIFT CARD":
                                result = selected.RemoveGiftCardTender();
                                break;
                            case "AR CHARGE":
                                result = selected.RemoveARTender();
                                break;
                            case "STORE CREDIT":
                                result = selected.RemoveStoreCreditTender();
                                break;
                            default:
                                XtraMessageBox.Show(selected.TenderType + " does not have a void option.");
                                break;
                        }

                        // The tender leaves the grid and the paid amount, and an audit entry is
                        // written, only when the remove call reports success.
                        if (result)
                        {
                            // The row leaves the list and grid before the audit is built, so an
                            // exception while auditing is logged below with the tender already
                            // gone.
                            _tenders.Remove(selected);
                            gvTenders.RefreshData();
                            var auditNotes = new procCreateTransactionAuditSearchDTO
                            {
                                AuditLog = selected.TenderType + " Tender Removed",
                                AuditTimestampUTC = DateTime.UtcNow,
                                Cashier = pm.CurrentCashier.EmployeeId,
                                CompanyCode = pm.CompanyCode,
                                LoggenInUser = pm.Employee.EmployeeId,
                                InvGroupId = pm.InvGroupId,
                                TransactionId = _transaction.Id,
                                WorkstationId = pm.Workstation.WorkstationId
                            };

                            TransactionAuditUtil.CreateTransactionAudit(GlobalPM.Instance.PersistenceManager,
                                auditNotes, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        

        /// <summary>
        /// Worked case: Total $100.00, CashAdvantageAmt $3.00 and tenders of $50.00 and $60.00 give
        /// paid $110.00 and amountDue $103.00. That makes change $7.00, disables the tender
        /// buttons, enables Complete and shows Remaining as negative $7.00. With $90.00 paid,
        /// change is $0.00, the tender buttons stay enabled, Complete is disabled and Remaining is
        /// $13.00. An empty list sums to zero.
        /// </summary>
        private void SetPaidAmount()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            try
            {
                _paid = _tenders.Sum(o => o.Amount);
                decimal amountDue = _transaction.Total + _transaction.CashAdvantageAmt;
                var rem = _paid - _transaction.Total - _transaction.CashAdvantageAmt;
                _changeDue = rem > 0 ? rem : .00m;

                SetTenderButtonsEnabled(_paid < amountDue);
                if (_paid >= amountDue)
                {
                    btnComplete.Enabled = true;
                }
                else
                {
                    btnComplete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // If the sum throws, _paid keeps its previous value, and the finally block still
                // refreshes the labels from it.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally block keeps the labels and the timing log current on every call,
                // even a failed one.
                if (_transaction.CashAdvantageAmt != .00m)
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
                lblRemaining.Text = string.Format("{0:C}",
                    _transaction.Total + _transaction.CashAdvantageAmt - _paid);
                sw.Stop();
                LoggingService.Instance.LogInfo("TenderReceipt",
                    $"SetPaidAmount({_paid:C}) out of Receipt Total{_transaction.Total:C} Change Due: {_changeDue:C}", sw.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            }
        }

        /// <summary>
        /// A blank drawer code is replaced with a fixed default before use. The drawer-opened audit
        /// record is saved first, with local time, and the drawer is opened after that save call
        /// returns.
        /// </summary>
        private void OpenCashDrawer(string cashDrawerCode, string printerName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(cashDrawerCode))
                {
                    cashDrawerCode = "7";
                }

                CashDrawerAudit drawerAudit = CashDrawerAudit.Create(GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.CompanyCode, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                drawerAudit.WorkstationId = GlobalPM.Instance.Workstation.WorkstationId;
                drawerAudit.EmployeeId = GlobalPM.Instance.Employee.EmployeeId;
                drawerAudit.TimeStamp = DateTime.Now;
                drawerAudit.DrawerOpened = true;
                var drawerAuditList = new EntityList<Entity>
                {
                    drawerAudit
                };
                var result = GlobalPM.Instance.SaveEntitesSafely(drawerAuditList, LoggingService.Instance,
                    GlobalPM.Instance.LoggingLevel);
                CashDrawerUtilities.OpenDrawer(printerName, cashDrawerCode, true);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// The drawer is chosen in this order: first the printer layout for the workstation's
        /// sales-receipt layout (id 0 when none is set), and only if that layout has a non-blank
        /// code; otherwise the workstation's own drawer code and printer. Either path reaches the
        /// two-argument overload.
        /// </summary>
        private void OpenCashDrawer(string cashDrawerCode)
        {
            try
            {
                var printerLayouts = new EntityList<WorkstationPrinterLayout>();
                printerLayouts =
                    GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesReceiptLayoutId
                        .GetValueOrDefault());

                var printerName = string.Empty;
                if (printerLayouts?.Count > 0)
                {
                    var printerLayoutId = printerLayouts[0].PrinterLayoutId;
                    printerName = printerLayouts[0].PrinterName;
                    cashDrawerCode = printerLayouts[0].CashDrawerCode;
                    if (!string.IsNullOrWhiteSpace(cashDrawerCode))
                    {
                        OpenCashDrawer(cashDrawerCode, printerName);
                        return;
                    }
                }

                OpenCashDrawer(GlobalPM.Instance.Workstation.CashDrawerCode, GlobalPM.Instance.Workstation.PrinterName);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Change is recorded as a negative cash tender, e.g. $7.00 change saves an amount of
        /// -$7.00, so summing all tenders nets to what was kept. It is saved straight to the
        /// database and is not added to _tenders here. If the save does not report Ok, the unsaved
        /// entity is deleted, the user is told, and false is returned.
        /// </summary>
        private bool CreateCashChangeReceiptTender(decimal change)
        {
            var sw = DateTime.Now;
            try
            {
                GlobalPM pm = GlobalPM.Instance;
                TenderType tenderType = GlobalPM.Instance.GetTenderType("CASH");
                var rt = ReceiptTender.Create(pm.PersistenceManager, pm.CompanyCode, pm.InvGroupId,
                    pm.Workstation.WorkstationId, pm.Employee.EmployeeId, _transaction.Id, tenderType.Id,
                    tenderType.TenderType, decimal.Zero - change, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                rt.TenderTimeStamp = DateTime.Now;
                rt.Reason = Change_Due;
                rt.CheckNumber = string.Empty;
                var resultWrapper = pm.SaveEntities_NoRejectChanges(new EntityList<Entity> {rt},
                    LoggingService.Instance, GlobalPM.Instance.LoggingLevel, 3);
                if (resultWrapper.SaveResult != null && resultWrapper.SaveResult.Ok)
                {
                    // The nested interpolation just writes the literal CASH, e.g. "Change Due to
                    // Customer via CASH: 7.00".
                    CreateTransactionAudit($"Change Due to Customer via {"CASH"}: {change}");
                    LoggingService.Instance.LogDebug(
                        $"CreateChangeReceiptTender Total Milliseconds: {DateTime.Now.Subtract(sw).TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                    return true;
                }
                else
                {
                    LoggingService.Instance.LogInfo("Failure to create ReceiptTender", GlobalPM.Instance.LoggingLevel);
                    XtraMessageBox.Show("Failure to create ReceiptTender");
                    rt.Delete();
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The delete call answers with a string. A blank answer fails silently. One that starts
        /// with "Exception" is audited and shown, and the tender is kept. Any other text counts as
        /// success: the tender leaves _tenders, the text is audited and the drawer opens. This
        /// method does not refresh the grid or recompute totals itself.
        /// </summary>
        private bool VoidCashTender(ReceiptTenderDisplayViewModel vm)
        {
            var sw = DateTime.Now;
            try
            {
                var pm = GlobalPM.Instance;
                var result = EntityTools.DeleteCashTenderById(GlobalPM.Instance.PersistenceManager, vm.Id,
                    vm.Amount, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);
                if (string.IsNullOrWhiteSpace(result)) return false;
                if (result.StartsWith("Exception"))
                {
                    CreateTransactionAudit(result);
                    XtraMessageBox.Show(result);
                    return false;
                }
                _tenders.Remove(vm);
                CreateTransactionAudit(result);
                OpenCashDrawer(GlobalPM.Instance.Workstation.CashDrawerCode);
                LoggingService.Instance.LogDebug(
                    $"CreateRemovedCashTender Total Milliseconds: {DateTime.Now.Subtract(sw).TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The DTO, including a JSON snapshot of the transaction and its details, is built on the
        /// calling thread, so the recovery data reflects state at the moment of the call.
        /// CurrentCashier may be null here, but Employee and Workstation must not be.
        /// </summary>
        private void CreateTransactionAudit(string log)
        {
            try
            {
                var gp = GlobalPM.Instance;
                var audit = new procCreateTransactionAuditSearchDTO
                {
                    AuditLog = log,
                    AuditTimestampUTC = DateTime.UtcNow,
                    Cashier = gp.CurrentCashier?.EmployeeId,
                    CompanyCode = gp.CompanyCode,
                    InvGroupId = gp.InvGroupId,
                    LoggenInUser = gp.Employee.EmployeeId,
                    ManagerOverrideId = null,
                    OverrideRequired = false,
                    TransactionNumber = _transaction.TransactionNumber,
                    TransactionId = _transaction.Id,
                    TransactionDetailId = null,
                    WorkOrderId = null,
                    WorkOrderDetailId = null,
                    WorkOrderNumber = string.Empty,
                    WorkstationId = gp.Workstation.WorkstationId,
                    RecoveryJSON =
                        JsonConvert.SerializeObject(new RecoverableTransaction(
                            _transaction, _transaction.TransactionDetails?.ToList(), null, null))
                };

                // The save runs on a thread-pool task that nobody awaits, so this method returns
                // before the audit is written. An exception inside the task stays in the discarded
                // Task and never reaches the catch below, which covers only building the DTO.
                var unused = Task.Run(() =>
                  TransactionAuditUtil.CreateTransactionAudit(
                      gp.PersistenceManager, audit, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }
}
