/*
 * Runs a DevExpress WinForms tender screen that takes payments against a Transaction. The
 * constructor first loads custom tender types, which are cached on GlobalPM. It then builds a
 * TenderFormViewModel from the transaction, shows customer details, and picks which tender buttons
 * appear from customer and inventory-group flags. Finally it fills the totals labels and binds the
 * payments grid to the view model's payment list. A tender handler such as the cash button adds
 * the new tender to the view model's entity list and to its payment rows, then calls Recalculate,
 * writes an audit entry and raises TenderEvent with a message and a running total. Handlers rely
 * on _vm and _transaction, so the constructor must finish before any of them runs.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using EntityServices.Utilities;
using System.Device.Location;

namespace POS2_5.TenderScreens
{
    public partial class TenderForm : DevExpress.XtraEditors.XtraForm
    {
        private const string Gift_Card = "Gift Card";
        private const string Credit_Card = "Credit Card";
        private const string Change_Due = "CHANGE DUE";
        private const string ERROR = "ERROR";
        /// <summary>
        /// Shown by btnCash_Click when the computed balance is zero or negative, in place of
        /// opening the cash dialog.
        /// </summary>
        private const string Already_Received_Required_Anount = "Already Received the required amount. Check if change is due";
        private const string No_Response_From_Processor = "No Reponse From Processor";
        private const string There_Are_Payments = "There are still payments that have to be undone to exit!";

        private bool _isExchange;

        /// <summary>
        /// Raised with a text message and an amount. It starts with an empty delegate, so its
        /// invocation list is never null even with no subscribers.
        /// </summary>
        internal event TenderUpdateEvent TenderEvent = delegate { };

        public Transaction ResultingTransaction { get; set; }

        public bool TenderWorkOrder { get; set; }

        /// <summary>
        /// The transaction being tendered. The taxes, subtotal and total labels read it directly,
        /// while payment state comes from _vm.
        /// </summary>
        private Transaction _transaction;
        /// <summary>
        /// View model built in the constructor from _transaction. It holds Payments (bound to the
        /// grid), ReceiptTenderEntities and the derived totals such as AmountDue, IsFullyPaid and
        /// AmountRemaining.
        /// </summary>
        private TenderFormViewModel _vm;
        /// <summary>
        /// Return transactions handed to the constructor; null when the caller leaves the optional
        /// argument out.
        /// </summary>
        private List<Transaction> _returnTransactions; 

        /// <summary>
        /// Keyed by a long id. It starts empty and LoadSerialNumbers replaces it wholesale.
        /// </summary>
        private Dictionary<long, SerialNumber> _serialNumbers = new Dictionary<long, SerialNumber>();

        /// <summary>
        /// Custom tender types for this form, taken from GlobalPM's cached list. Its count decides
        /// whether btnCustomTender shows.
        /// </summary>
        private List<TenderTypeViewModel> _customTenders;

        private bool _processingTender = false;

        private bool _blockExit = false;

        private EpsProviderEnum _epsSettings;

        /// <summary>
        /// Captured at the very start of the constructor, before any loading or timing work.
        /// </summary>
        private DateTime _formOpenTime;

        /// <summary>
        /// Builds all display state inside one try block. An exception is logged and shown, but
        /// Recalculate and the timing log still run afterwards, so the form can open with only part
        /// of its labels filled.
        /// </summary>
        public TenderForm(Transaction transaction, List<Transaction> returnTransactions = null)
        {
            // Must come before every control access below, because the constructor sets properties
            // on the designer-created button and label fields right away.
            InitializeComponent();
            _formOpenTime = DateTime.Now;
            // Two timers are used. perfTimingWatch runs for the whole constructor and feeds the
            // trace messages, while perfWatch is restarted for each part so perfTimingReport
            // records each part's own duration.
            var perfTimingWatch = Stopwatch.StartNew();
            var formStart = DateTime.Now;
            var perfTimingReport = "TenderForm Constructor Timing:";
            try
            {
                Stopwatch perfWatch = Stopwatch.StartNew();
                _returnTransactions = returnTransactions;
                _customTenders = new List<TenderTypeViewModel>();
                // A null cache and an empty cache both fail this test, because null?.Count > 0 is
                // false, so the service is queried. An empty result is cached as empty, which
                // means the next form queries again.
                if (GlobalPM.Instance.CustomTenders?.Count > 0)
                {
                    _customTenders = GlobalPM.Instance.CustomTenders.ToList();
                }
                else
                {
                    using (var tenderTypeService = new TenderTypeService())
                    {
                        // The search is limited to the current company's tenders that are flagged
                        // as custom and accepted.
                        var tenderSearchDto = new TenderTypeSearchDTO(GlobalPM.Instance.CompanyCode)
                        {
                            IsCustomTender = true,
                            Accepted = true
                        };
                        var customTenders = tenderTypeService.SearchBy(GlobalPM.Instance.PersistenceManager, tenderSearchDto, LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        foreach (var tender in customTenders?.ToList())
                        {
                            // Accepted is checked again for each result, so only accepted tenders
                            // reach the list whatever the search returns.
                            if (tender.Accepted)
                            {
                                _customTenders.Add(new TenderTypeViewModel(tender));
                            }
                        }
                    }
                    // ToList stores a new list, so later changes to _customTenders leave the
                    // shared cache unchanged.
                    GlobalPM.Instance.CustomTenders = _customTenders.ToList();
                }

                // With no custom tenders the count test is false and the button hides; a null list
                // gives false the same way.
                btnCustomTender.Visible = _customTenders?.Count > 0;
                LoggingService.Instance.LogTrace("Tender Form Trace",
                    $"Load Custom Tenders, Elapsed Milliseconds: {perfTimingWatch.Elapsed.TotalMilliseconds}",
                    GlobalPM.Instance.LoggingLevel);

                _transaction = transaction;
                perfWatch.Stop();
                perfTimingReport +=
                    $"{Environment.NewLine}--Constructor Part 1 Total Milliseconds: {perfWatch.Elapsed.TotalMilliseconds}";
                perfWatch = Stopwatch.StartNew();

                var vmCreateStart = DateTime.Now;
                // Every total and the payments list used later in the constructor come from this
                // view model, so it must be built before the labels are filled and the grid is
                // bound.
                _vm = TenderFormViewModel.BuildNewViewModel(_transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, includeZeroQuantity: false, isExchange: _isExchange);
                LoggingService.Instance.LogDebug($"TenderFormViewModel Constructor Time: {DateTime.Now.Subtract(vmCreateStart).TotalMilliseconds} Milliseconds", GlobalPM.Instance.LoggingLevel);

                // Set enabled tenders for a customer or not

                #region Set Availabe Tenders for Customers or non Customers

                if (_transaction.Customer != null
                    && !_transaction.Customer.IsNullEntity)
                {
                    // Customer branch: a customer that is present and not a null entity shows the
                    // customer panel and applies the per-customer tender flags.
                    Customer customer = _transaction.Customer;

                    // Trim followed by Replace removes the gap left by an empty part. For example
                    // "Ann", "Lee" and "" give "Ann Lee " and then "Ann Lee". Only one pass of
                    // double-space replacement is made.
                    lblName.Text = $"{customer.FirstName} {customer.LastName} {customer.Suffix}"
                        .Trim().Replace("  ", " ");

                    // Fallback address: the first address in the list, whatever its flags.
                    var primaryPhysAddress =
                        customer.CustomerAddresses?.FirstOrDefault();

                    // Preferred address: the first one marked IsPrimary. It wins over the fallback
                    // when both exist, and if neither exists the address label is left as it was.
                    var shippingAddress =
                        customer.CustomerAddresses?.FirstOrDefault(a => a.IsPrimary);

                    if (shippingAddress != null &&
                        !shippingAddress.IsNullEntity) // Only gonna show primary shipping address, or default
                        lblAddress.Text =
                            $"{shippingAddress.Address1} {shippingAddress.Address2} {shippingAddress.City}, {shippingAddress.State} {shippingAddress.Zip}"
                                .Trim().Replace("  ", " ");
                    else if (primaryPhysAddress != null &&
                        !primaryPhysAddress.IsNullEntity) // backup is primary physical address
                    lblAddress.Text =
                        $"{primaryPhysAddress.Address1} {primaryPhysAddress.Address2} {primaryPhysAddress.City}, {primaryPhysAddress.State} {primaryPhysAddress.Zip}"
                        .Trim().Replace("  ", " ");

                    lblEmail.Text = _transaction.Customer.Email;

                    lblPhone.Text = _transaction.Customer.Phone;

                    // Store credit is formatted as currency. A null StoreCredit concatenates as
                    // empty, leaving only the caption and a line break.
                    btnStoreCredit.Text = "STORE CREDIT " + Environment.NewLine + customer.StoreCredit?.ToString("C");
                    btnStoreCredit.Visible = true; // always allow store credit regardless of global setting

                    lblStoreCredit.Text = $"{customer?.StoreCredit:C}";

                    // Each tender button needs both its customer flag and the matching setting. AR
                    // depends on CompanyInfo.EnableAccounting, while cash, check and credit depend
                    // on the inventory group.
                    btnArCharge.Visible = customer.AREnabled && GlobalPM.Instance.CompanyInfo.EnableAccounting; // AR Account must be Setup, Globally enabled, and enabled for customer
                    btnCash.Visible = customer.CashEnabled && GlobalPM.Instance.InvGroup.AllowCash;
                    btnCheck.Visible = customer.CheckEnabled && GlobalPM.Instance.InvGroup.AllowCheck;
                    btnCreditDebt.Visible = customer.CreditCardEnabled && GlobalPM.Instance.InvGroup.AllowCredit;
                    SetSavedCreditCardButton();
                    LoggingService.Instance.LogTrace("Tender Form Trace",
                        $"Enabled Tenders for Customer, Elapsed Milliseconds: {perfTimingWatch.Elapsed.TotalMilliseconds}",
                        GlobalPM.Instance.LoggingLevel);
                }
                else
                {
                    // Without a customer, store credit and AR are hidden and the other tenders
                    // follow the inventory-group settings alone. The customer panel is hidden too.
                    btnStoreCredit.Visible = false;
                    btnArCharge.Visible = false;
                    btnCash.Visible = GlobalPM.Instance.InvGroup.AllowCash;
                    btnCheck.Visible = GlobalPM.Instance.InvGroup.AllowCheck;
                    btnCreditDebt.Visible = GlobalPM.Instance.InvGroup.AllowCredit;

                    groupCustomerData.Hide();
                    LoggingService.Instance.LogTrace("Tender Form Trace",
                        $"Enabled Tenders for No Customer, Elapsed Milliseconds: {perfTimingWatch.Elapsed.TotalMilliseconds}",
                        GlobalPM.Instance.LoggingLevel);
                }

                #endregion
                perfWatch.Stop();
                perfTimingReport +=
                    $"{Environment.NewLine}--Constructor Part 2 Total Milliseconds: {perfWatch.Elapsed.TotalMilliseconds}";
                perfWatch = Stopwatch.StartNew();

                #region Sales Order Total handling

                // Handling for Sales Orders
                if (transaction.TransactionTypeId.Equals(3))
                {
                    // Sums the tenders already on the transaction, giving 0 when ReceiptTenders is
                    // null. For TransactionTypeId 3 this sum is shown as deposits.
                    var deposits = _transaction.ReceiptTenders?.Sum(i => i.Amount) ?? 0M;
                    TenderEvent?.Invoke($"Deposits Applied:{deposits}", deposits);
                    lblDeposits.Text = string.Format("{0:C}", deposits);
                    lblDeposits.Show();
                    lblDepositLabel.Show();
                    LoggingService.Instance.LogTrace("Tender Form Trace",
                        $"Set Totals for Sales Order, Elapsed Milliseconds: {perfTimingWatch.Elapsed.TotalMilliseconds}",
                        GlobalPM.Instance.LoggingLevel);
                }
                else
                {
                    // Other transaction types show no deposits: the label is reset to $0.00 and
                    // hidden together with its caption.
                    lblDeposits.Text = "$0.00";
                    lblDeposits.Hide();
                    lblDepositLabel.Hide();
                    LoggingService.Instance.LogTrace("Tender Form Trace",
                        $"Set Totals for Sales, Elapsed Milliseconds: {perfTimingWatch.Elapsed.TotalMilliseconds}",
                        GlobalPM.Instance.LoggingLevel);
                }
                

                #endregion
                perfWatch.Stop();
                perfTimingReport +=
                    $"{Environment.NewLine}--Constructor Part 3 Total Milliseconds: {perfWatch.Elapsed.TotalMilliseconds}";
                perfWatch = Stopwatch.StartNew();

                #region Prepaid and Loyalty Card Setup

                // Prepaid settings must be loaded before the PrePaid_ values are read on the next
                // line.
                DataCapParams.LoadPrepaidSettings();
                // The gift card button shows when either the prepaid merchant id or the Factor4
                // client id is set. If both are blank, the button is hidden.
                btnGiftCard.Visible = !string.IsNullOrWhiteSpace(DataCapParams.PrePaid_MerchantId) ||
                                      !string.IsNullOrWhiteSpace(DataCapParams.PrePaid_Factor4ClientId);

                DataCapParams.LoadLoyaltySettings();

                LoggingService.Instance.LogTrace("Tender Form Trace",
                    $"Loaded Prepaid and Loyalty EPS Configs, Elapsed Milliseconds: {perfTimingWatch.Elapsed.TotalMilliseconds}",
                    GlobalPM.Instance.LoggingLevel);

                #endregion
                perfWatch.Stop();
                perfTimingReport +=
                    $"{Environment.NewLine}--Constructor Part 4 Total Milliseconds: {perfWatch.Elapsed.TotalMilliseconds}";
                perfWatch = Stopwatch.StartNew();

                // Taxes, subtotal and total come from the transaction. Paid, change, balance and
                // discounts come from the view model.
                lblTaxes.Text = _transaction.Taxes.ToString("C");
                lblSubTotal.Text = _transaction.Subtotal.ToString("C");
                lblTotalDue.Text = _transaction.Total.ToString("C");
                lblAmountPaid.Text = _vm.AmountPaid.ToString("C");
                lblChangeDue.Text = _vm.ChangeDue.ToString("C");
                lblBalanceDue.Text = _vm.AmountRemaining.ToString("C");
                lblDiscounts.Text = _vm.TotalDiscounts.ToString("C");

                perfWatch.Stop();
                perfTimingReport +=
                    $"{Environment.NewLine}--Constructor Part 5 Total Milliseconds: {perfWatch.Elapsed.TotalMilliseconds}";
                perfWatch = Stopwatch.StartNew();

                LoggingService.Instance.LogTrace("Tender Form Trace",
                    $"Loaded Totals, Elapsed Milliseconds: {perfTimingWatch.Elapsed.TotalMilliseconds}",
                    GlobalPM.Instance.LoggingLevel);

                // The grid's source is the same list that btnCash_Click adds to, so a new payment
                // appears once the grid is refreshed.
                bsPayments.DataSource = _vm.Payments;

                var minimumDeposit = _vm.SalesOrderMinDeposit;
                // The minimum-deposit labels appear only when a positive minimum exists and the
                // type id is 3. Otherwise they keep their designer visibility.
                if (minimumDeposit > 0 && transaction.TransactionTypeId.Equals(3))
                {
                    lblMinDeposit.Visible = true;
                    lblMinDepositVal.Text = minimumDeposit.ToString("C");
                    lblMinDepositVal.Visible = true;
                }

                // && binds tighter than ||, so Accept shows when fully paid, or when the type id
                // is 3 and payments reach the minimum deposit. Example: total 100, paid 25,
                // minimum 20 on type 3 shows Accept. The same amounts on type 1 do not.
                btnAccept.Visible = _vm.IsFullyPaid || _transaction.TotalPayments >= _vm.SalesOrderMinDeposit && transaction.TransactionTypeId == 3;
                LoggingService.Instance.LogTrace("Tender Form Trace",
                    $"Checked Min Deposit Amount, Elapsed Milliseconds: {perfTimingWatch.Elapsed.TotalMilliseconds}",
                    GlobalPM.Instance.LoggingLevel);

                // Visibility was set above from the customer and the settings. Enabled is a
                // separate layer that locks every tender button once the view model reports full
                // payment.
                btnCash.Enabled = !_vm.IsFullyPaid;
                btnCheck.Enabled = !_vm.IsFullyPaid;
                btnCreditDebt.Enabled = !_vm.IsFullyPaid;
                btnCustomTender.Enabled = !_vm.IsFullyPaid;
                btnStoreCredit.Enabled = !_vm.IsFullyPaid;
                btnGiftCard.Enabled = !_vm.IsFullyPaid;
                btnArCharge.Enabled = !_vm.IsFullyPaid;
                
                btnCreditToken.Enabled = !_vm.IsFullyPaid;

                perfWatch.Stop();
                perfTimingReport +=
                    $"{Environment.NewLine}--Constructor Part 6 Total Milliseconds: {perfWatch.Elapsed.TotalMilliseconds}";
                perfWatch = Stopwatch.StartNew();
            }
            catch (Exception ex)
            {
                // An error in any part skips the parts after it. It is logged and shown to the
                // user but does not stop the form from opening.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }

            // Runs outside the try, so it is called even when setup failed partway.
            Recalculate();
            perfTimingWatch.Stop();
            perfTimingReport +=
                $"{Environment.NewLine}TenderForm Constructor Time: {DateTime.Now.Subtract(formStart).TotalMilliseconds} Milliseconds";
            // A single debug entry holds every part's timing plus the constructor total.
            LoggingService.Instance.LogDebug(perfTimingReport, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Keeps the caller's dictionary object itself, so later changes the caller makes to it
        /// show through here.
        /// </summary>
        public void LoadSerialNumbers(Dictionary<long, SerialNumber> serialNumbers)
        {
            _serialNumbers = serialNumbers;
        }

        private void gcPayments_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the cash dialog for the unpaid balance. On OK it records the resulting tender in
        /// the view model, refreshes the totals, writes an audit entry and notifies listeners.
        /// </summary>
        private void btnCash_Click(object sender, EventArgs e)
        {
            try
            {
                decimal amount;
                // The balance is AmountDue minus the sum of payments so far. For example, due 80
                // with payments of 50 and 10 gives 20, which is the amount passed to the cash
                // dialog.
                amount = _vm.AmountDue - _vm.Payments?.Sum(i => i.Amount) ?? 0M;

                // A zero or negative balance means nothing is owed, so no dialog opens and the
                // already-received message is shown instead.
                if (amount > 0)
                {
                    // The using block disposes the dialog only after its ResultingTender has been
                    // read.
                    using (var cash = new CashTenderForm(_transaction, amount))
                    {
                        if (cash.ShowDialog() == DialogResult.OK)
                        {
                            // Cancel, or a null tender, leaves all state unchanged.
                            var tender = cash.ResultingTender;

                            if (tender != null)
                            {
                                // The tender goes into both the entity list and the bound payment
                                // list. Only the bound list feeds the grid, so both adds are
                                // needed.
                                _vm.ReceiptTenderEntities.Add(tender);
                                _vm.Payments.Add(new PaymentViewModel(_vm.ReceiptTenderEntities.Count() + 1, tender));
                                gvPayments.RefreshData();

                                // Totals are recomputed right after the payment is added, before
                                // the audit and the event.
                                Recalculate();
                                // update the order's tender audit
                                var message = string.Format("Customer paid {0:C} in {1}", tender.Amount, "CASH");
                                // The total sent with TenderEvent sums the transaction's own
                                // ReceiptTenders, not the view model's lists.
                                var finalTotal = _transaction.ReceiptTenders.Sum(i => i.Amount);
                                message += string.Format("Remaining Balance: {0}", amount);

                                CreateTransactionAudit(message);

                                // Listeners receive the audit text and that total.
                                TenderEvent?.Invoke(message, finalTotal);
                            }
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show(Already_Received_Required_Anount);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog or the bookkeeping is logged and shown. Tenders added
                // before the exception stay in the view model.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Control fields for the layout, tender buttons, totals labels and payment grid columns.
        /// The constructor and the handlers reach the UI only through these.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.GroupControl groupCustomerData;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupTotalBreakout;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.GroupControl groupPaymentDetails;
        /// <summary>
        /// Payments grid. gvPayments is its view and is refreshed after each new payment.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcPayments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayments;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCash;
        private DevExpress.XtraEditors.SimpleButton btnCreditDebt;
        private DevExpress.XtraEditors.SimpleButton btnCheck;
        private DevExpress.XtraEditors.SimpleButton btnStoreCredit;
        /// <summary>
        /// Binding source whose DataSource the constructor sets to _vm.Payments.
        /// </summary>
        private System.Windows.Forms.BindingSource bsPayments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReceiptCharge;
        private DevExpress.XtraGrid.Columns.GridColumn colCardHolderName;
        private DevExpress.XtraGrid.Columns.GridColumn colCardType;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalCode;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMaskedCardNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTerminalId;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colVoided;
        private DevExpress.XtraGrid.Columns.GridColumn colToken;
        private DevExpress.XtraGrid.Columns.GridColumn colTransNum;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeStamp;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeStampUTC;
        private DevExpress.XtraGrid.Columns.GridColumn colMerchantId;
        private DevExpress.XtraGrid.Columns.GridColumn colTextResponse;
        private DevExpress.XtraGrid.Columns.GridColumn colAcqRefData;
        private DevExpress.XtraGrid.Columns.GridColumn colAid;
        private DevExpress.XtraGrid.Columns.GridColumn colAppLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colArc;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        /// <summary>
        /// Shown only when the payment is complete, or when the minimum deposit is met for type id
        /// 3.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraEditors.SimpleButton btnRemoveSelected;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnCustomTender;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderType;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.SimpleButton btnGiftCard;
        private DevExpress.XtraEditors.SimpleButton btnArCharge;
        /// <summary>
        /// The minimum-deposit caption, made visible together with lblMinDepositVal.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblMinDeposit;
        private DevExpress.XtraEditors.LabelControl lblChangeDue;
        private DevExpress.XtraEditors.LabelControl lblBalanceDue;
        private DevExpress.XtraEditors.LabelControl lblAmountPaid;
        private DevExpress.XtraEditors.LabelControl lblTotalDue;
        /// <summary>
        /// The deposits value, shown or hidden together with lblDepositLabel depending on the type
        /// id.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblDeposits;
        private DevExpress.XtraEditors.LabelControl lblDepositLabel;
        private DevExpress.XtraEditors.LabelControl lblTaxes;
        private DevExpress.XtraEditors.LabelControl lblSubTotal;
        private DevExpress.XtraEditors.LabelControl lblMinDepositVal;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.LabelControl lblPhone;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        private DevExpress.XtraEditors.LabelControl lblDiscounts;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.LabelControl lblStoreCredit;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// Disabled along with the other tender buttons once the view model reports full payment.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnCreditToken;
        private DevExpress.XtraEditors.LabelControl lblCashAdvantage;
        private DevExpress.XtraEditors.LabelControl lblCashAdvantageLabel;
    }
}
