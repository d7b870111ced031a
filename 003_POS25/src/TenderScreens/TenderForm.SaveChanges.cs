/*
 * Completes a tender by deciding whether the transaction is closed out or held, applying AR
 * payment and loyalty changes to the customer, and then saving through the shared persistence
 * manager. A checkpoint is opened before any entity is touched. It is rolled back when the save
 * reports failure or when an exception reaches the outer catch. Stock deduction, receipt printing
 * or emailing, and pick tickets run only after a successful save, and their errors are logged
 * without undoing it. Status and timing lines build up in a string that is returned whatever the
 * outcome, and the UI is re-enabled in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Services;
using IdeaBlade.Persistence;
using POS2_5.Utilities;

namespace POS2_5.TenderScreens
{
    /// <summary>
    /// This is the primary Tender Form Screen. Manages Closing out orders for cash, card, Ar and other payments. Requires a valid Transaction.
    /// </summary>
    public partial class TenderForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns the accumulated log text rather than a success flag. Callers learn the outcome
        /// from the form's DialogResult, which is set to OK only on the successful-save path.
        /// </summary>
        private string SaveChangesAndCloseForm()
        {
            // Filled only when an email-capable receipt flow finds a workstation layout.
            RT2_5.Models.PrinterLayout sRecPrinterLayout = null;
            string response = string.Empty;

            // BTW: We can do this for the entire form instead of just a single save in the manager
            GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

            // Declared outside the try so the success check after the save can read it. It is
            // assigned only by the SaveChanges call.
            SaveResult saveResult;
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                // When the workstation has no sales-receipt layout id, GetValueOrDefault looks up
                // key 0. A failed lookup leaves workstationLayout null, which the receipt code
                // checks before using it.
                GlobalPM.Instance.WorkstationLayouts.TryGetValue(GlobalPM.Instance.Workstation.SalesReceiptLayoutId.GetValueOrDefault(), out var workstationLayout);
                response += Environment.NewLine + LogLineUtil.Timing("Retreive WorkstationPrinterLayout", ref sw, true);

                // Materialised once so the open-work-order checks and the AR-payment sum below
                // both read the same snapshot of the details.
                var transactionDetails = _transaction.TransactionDetails.ToList();

                var saveList = new EntityList<Entity>();
                // Defaults to completing the transaction. Only the type-3 branch below can turn
                // this off.
                var closeOutTransaction = true;

                #region Handle Transaction Type

                // The prompts in this branch call type 3 a Sales Order. It starts as not closed
                // and is completed only if it is fully paid, has no open work orders, and the user
                // confirms.
                if (_transaction.TransactionTypeId == 3)
                {
                    closeOutTransaction = false;

                    //IF YOU ARE HERE, SO WAS THE SAVE_LIST TO ISSUE BALANCE INVENTORY
                    if (_transaction.TotalPayments >= (_transaction.Total + _transaction.CashAdvantageAmt))
                    {
                        response += Environment.NewLine + "Sales Order is fully paid. Checking for Open Work Orders";
                        var openWorkOrders = WorkOrderUtils.GetWorkOrdersByTransactionId(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                        // Only the status string "OPEN" blocks completion. Work orders in any
                        // other status are ignored.
                        int numOpenWorkOrders = openWorkOrders.Count(i => i.WorkOrderStatus == "OPEN");
                        if (numOpenWorkOrders == 0)
                        {
                            // A count of zero means every detail line has a shipping detail id,
                            // and the prompt then says all items were shipped or picked up.
                            // Otherwise only the payment is mentioned. Both prompts set the flag
                            // from the answer in the same way.
                            if (transactionDetails.Count(i => i.TransactionShippingDetailId == null) == 0)
                            {
                                var sw1 = System.Diagnostics.Stopwatch.StartNew();
                                var question = "This Sales Order has been fully paid off and all items either shipped or picked up. Do you want to mark it as completed?";
                                // Answering No leaves closeOutTransaction false, so the order is
                                // saved as Held further down.
                                var result = XtraMessageBox.Show(question, "Confirm", MessageBoxButtons.YesNo);
                                response += LogLineUtil.Timing(Environment.NewLine + "SO Fully Paid Prompt For Complete", ref sw1, false);

                                LoggingService.Instance.LogTrace("TenderForm", $"Prompting if user wants to close paid off SO. Result: {result}", GlobalPM.Instance.LoggingLevel);

                                closeOutTransaction = result == DialogResult.Yes;
                            }
                            else
                            {
                                var sw1 = System.Diagnostics.Stopwatch.StartNew();
                                var question = "This Sales Order has been fully paid off. Do you want to mark it as completed?";
                                var result = XtraMessageBox.Show(question, "Confirm", MessageBoxButtons.YesNo);
                                response += LogLineUtil.Timing(Environment.NewLine + "SO Fully Paid Prompt For Complete", ref sw1, false);

                                LoggingService.Instance.LogTrace("TenderForm", $"Prompting if user wants to close paid off SO. Result: {result}", GlobalPM.Instance.LoggingLevel);

                                closeOutTransaction = result == DialogResult.Yes;
                            }
                        }
                        else
                        {
                            // Informs the user without asking anything. The order stays held until
                            // the listed work orders are completed.
                            var sw1 = System.Diagnostics.Stopwatch.StartNew();
                            XtraMessageBox.Show(string.Format("There are {0} work orders that are not completed.\r\nPlease Complete the work order(s) to close the Sales Order out.", numOpenWorkOrders));
                            response += LogLineUtil.Timing(Environment.NewLine + "SO Open WO Prompt For Complete", ref sw1, false);
                            closeOutTransaction = false;
                        }
                    }
                }
                response += Environment.NewLine + LogLineUtil.Timing("Handle Transaction Type", ref sw, true);
                #endregion

                // The AR, completion stamping and loyalty steps run only when the transaction is
                // being closed out. Held transactions only get a status change.
                if (closeOutTransaction)
                {
                    // Restarted so the completion timings exclude time spent in the Sales Order
                    // prompts above.
                    sw.Restart();
                    response += Environment.NewLine + "Starting Process to Complete this Transaction.";

                    #region Deduct Quantities From Stores RPC
                    // Stock is deducted only after the save below succeeds.
                    #endregion


                    #region Check For AR and process
                    try
                    {
                        // A missing or non-positive customer code skips all AR handling, as do
                        // cash sales with no customer.
                        if (_transaction.CustomerCode != null && _transaction.CustomerCode > 0)
                        {
                            if (_transaction.Customer != null && !_transaction.Customer.IsNullEntity)
                            {
                                var customer = _transaction.Customer;
                                var maximumAttempts = 3;
                                if (customer != null && !customer.IsNullEntity)
                                {
                                    // Adds up the line prices of the detail lines flagged as AR
                                    // payments. Without such lines the sum is 0 and the else
                                    // branch below runs instead.
                                    var arPayment = transactionDetails?.Where(x => x.IsArPayment).Sum(y => y.TotalLineItemPrice) ?? 0;
                                    if (arPayment > 0)
                                    {
                                        // The do-while always fetches the customer at least once
                                        // and tries at most 3 times. It stops as soon as a real,
                                        // non-null entity comes back, and the fetch replaces the
                                        // navigation copy with a fresh read.
                                        do
                                        {
                                            using (var service = new EntityServices.Services.CustomerService())
                                            {
                                                // Casting CustomerCode to long is safe at this point
                                                // because the outer check already required it to be
                                                // non-null and positive.
                                                customer = service.GetById(GlobalPM.Instance.PersistenceManager, (long)_transaction.CustomerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                            }
                                            maximumAttempts--;
                                        } while (maximumAttempts > 0 && (customer == null || customer.IsNullEntity)); //If we can't get the customer, retry until we can... max out at 3 times

                                        var emailAr = true;
                                        // Errors while loading or choosing unpaid invoices are
                                        // only logged. Execution falls through to the balance
                                        // update, so the payment still lowers the AR balance.
                                        try
                                        {
                                            //New processing for selecting which invoices the AR payment are applying to.

                                            var customerCode = string.Empty;

                                            var listUnPaidInvoices = new List<EntityServices.ViewModels.QB_UnPaidInvoiceViewModel>();

                                            //load the unpaid invoices for the customer
                                            using (var srv = new EntityServices.Services.viewQuickBooksUnpaidInvoiceService())
                                            {
                                                var dto = new EntityServices.DTO.viewQuickBooksUnpaidInvoiceSearchDTO(GlobalPM.Instance.CompanyCode);
                                                dto.CustomerCode = customer.CustomerCode;
                                                // Asks only for the customer's invoices that still
                                                // carry a balance, for the invoice-allocation
                                                // prompt.
                                                dto.ExcludeFullyPaid = true;
                                                var results = srv.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                                                foreach (var r in results!)
                                                {
                                                    listUnPaidInvoices.Add(new EntityServices.ViewModels.QB_UnPaidInvoiceViewModel(r));
                                                }
                                            }

                                            // The prompt appears only when at least one unpaid
                                            // invoice exists. With none, no invoice allocation is
                                            // recorded.
                                            if (listUnPaidInvoices.Count > 0)
                                            {
                                                using var prompt = new POS2_5.Prompts.QB_UnpaidInvoicePrompt(listUnPaidInvoices, arPayment);

                                                emailAr = false;

                                                // The main stopwatch is paused while the modal
                                                // prompt is open. The user's wait is timed
                                                // separately by sw1 and kept out of the step
                                                // timings.
                                                sw.Stop();
                                                var sw1 = System.Diagnostics.Stopwatch.StartNew();
                                                // On OK, the allocation XML is stored on the
                                                // transaction and the prompt's own entities are
                                                // added to the list. On Cancel the blob stays unset,
                                                // but the balance reduction below still happens.
                                                if (prompt.ShowDialog() == DialogResult.OK)
                                                {
                                                    var xml = prompt.XmlString;
                                                    _transaction.ArInvoiceBlob = xml;
                                                    emailAr = true;

                                                    saveList.AddRange(prompt.SaveList);
                                                }
                                                response += Environment.NewLine + LogLineUtil.Timing("--AR Unpaid Invoice Prompt", ref sw1, false);
                                                sw.Start();
                                            }
                                        }
                                        catch (Exception exUnpaid)
                                        {
                                            LoggingService.Instance.LogException(exUnpaid, GlobalPM.Instance.ExCoreInfo);
                                        }

                                        // Subtracts the payment from the balance just read. For
                                        // example, a balance of 500 and AR payment lines totalling
                                        // 200 give a new balance of 300.
                                        var resultingARBalance = (customer.ARBalance - arPayment);
                                        var saveEntityList = new EntityList<Entity>();

                                        // Records the AR change as a charge of 0.0 and a payment
                                        // equal to the summed AR payment. The audit is built
                                        // before ARBalance is overwritten, so it can see the
                                        // balance before the change.
                                        var arAudit = ArAuditUtility.CreateArAuditRecord(_transaction, customer, 0.0M, arPayment);

                                        if (arAudit != null && !arAudit.IsNullEntity)
                                            saveList.Add(arAudit);

                                        customer.ARBalance = resultingARBalance;

                                        var log = $"Customer: {customer.FullName} - {customer.CustomerId}" + $"{Environment.NewLine}Audit Created for Initial Balance: {arAudit.InitialBalance}" + $"{Environment.NewLine}---AR Charges: {arAudit.ChargeAmount}" + $"{Environment.NewLine}---AR Payments: {arAudit.PaymentAmount}" + $"{Environment.NewLine}---Resulting Balance: {arAudit.ResultingBalance}" + $"{Environment.NewLine}New Customer Balance Before Save: {customer.ARBalance}";

                                        saveList.Add(customer);
                                        LoggingService.Instance.LogTrace("AR Handling", log, GlobalPM.Instance.LoggingLevel);
                                    }
                                    else
                                    {
                                        // When there is no AR payment, the customer is still
                                        // flagged modified and queued once. The Contains check
                                        // stops a duplicate entry.
                                        customer.SetModified();
                                        if (!saveList.Contains(customer))
                                        {
                                            saveList.Add(customer);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception arEx)
                    {
                        LoggingService.Instance.LogException(arEx, GlobalPM.Instance.ExCoreInfo);
                        // Rethrown after logging, unlike the other inner catches. An AR failure
                        // therefore reaches the outer catch, which rolls back the checkpoint and
                        // shows the message, and the save never runs.
                        throw;
                    }
                    #endregion

                    response += Environment.NewLine + LogLineUtil.Timing("Check For AR and Process", ref sw, true);

                    // Completion is stamped with the current time and the logged-in employee. A
                    // held transaction keeps whatever EndDate it already had.
                    _transaction.EndDate = DateTime.Now;
                    _transaction.TransactionStatus = "Complete";
                    _transaction.EmployeeId = GlobalPM.Instance.Employee.EmployeeId;

                    #region Loyalty Program
                    try
                    {
                        // Loyalty runs only when the sale earned points and the customer is
                        // enrolled. The company setting must also allow loyalty.
                        if (_vm.TotalLoyaltyPoints > 0)
                        {
                            if (_transaction.Customer != null && !_transaction.Customer.IsNullEntity && _transaction.Customer.RtLoyaltyEnabled && GlobalPM.Instance.CompanyInfo.AllowRtLoyalty)
                            {
                                //Loyalty during a normal sale
                                var swLoyalty = System.Diagnostics.Stopwatch.StartNew();
                                var changeAmount = _vm.TotalLoyaltyPoints;
                                var customer = _transaction.Customer;

                                #region Make Loyalty Audit
                                // PointsBefore is captured before the balance is raised below, so
                                // the audit records the balance before the earn.
                                var auditParams = new RT2_5.Models.Unmapped.LoyaltyAuditParams
                                {
                                    CustomerCode = customer!.CustomerCode,
                                    PointsBefore = customer.RtLoyaltyPointsBalance,
                                    PointsChanged = changeAmount,
                                    AuditType = "Loyalty Earned",
                                    EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                    TransactionId = _transaction?.Id
                                };
                                var auditLoyalty = RT2_5.Models.LoyaltyAudit.Create(GlobalPM.Instance.PersistenceManager, auditParams);
                                if (!saveList.Contains(auditLoyalty))
                                    saveList.Add(auditLoyalty);
                                #endregion

                                // Earned and balance both rise by the same amount. Redeemed
                                // changes only when points are converted.
                                customer.RtLoyaltyPointsEarned += changeAmount;
                                customer.RtLoyaltyPointsBalance += changeAmount;

                                if (!saveList.Contains(customer))
                                    saveList.Add(customer);


                                // The point threshold that triggers conversion into store credit.
                                // A value of 0 or less turns conversion off.
                                var LoyaltyConversion = GlobalPM.Instance.CompanyInfo.RtLoyaltyPointThreshhold;

                                // The comparison is strictly greater than, so a balance exactly
                                // equal to the threshold is not converted in this pass.
                                if (customer.RtLoyaltyPointsBalance > LoyaltyConversion && LoyaltyConversion > 0)
                                {
                                    // Counts whole threshold blocks. With a threshold of 100 and a
                                    // balance of 250, 250/100 = 2.5, which truncates to 2.
                                    var convert = Convert.ToInt32(Math.Truncate(customer.RtLoyaltyPointsBalance / (decimal)LoyaltyConversion));

                                    if (convert >= 1)
                                    {
                                        // Continuing the example, 2 blocks of 100 convert 200
                                        // points. With a point dollar value of 5.00 the credit is
                                        // 10.00, and an unset dollar value gives 0.
                                        var convertAmount = LoyaltyConversion * convert;
                                        var dollarVal = (GlobalPM.Instance.CompanyInfo.LoyaltyPointsDollarValue ?? 0.0M) * convert;

                                        #region Make Loyalty Audit
                                        // This audit is built before the balance is reduced, so
                                        // PointsBefore holds 250 and PointsChanged holds -200 in
                                        // the example.
                                        var auditParams2 = new RT2_5.Models.Unmapped.LoyaltyAuditParams
                                        {
                                            CustomerCode = customer.CustomerCode,
                                            PointsBefore = customer.RtLoyaltyPointsBalance,
                                            PointsChanged = 0 - convertAmount,
                                            AuditType = "Points Converted",
                                            EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                            TransactionId = _transaction?.Id,
                                            DollarsEarned = dollarVal
                                        };
                                        var auditLoyalty2 = RT2_5.Models.LoyaltyAudit.Create(GlobalPM.Instance.PersistenceManager, auditParams2);
                                        if (!saveList.Contains(auditLoyalty2))
                                            saveList.Add(auditLoyalty2);
                                        #endregion


                                        #region Make Store Credit Audit
                                        //StoreCreditAudit
                                        var scParams = new RT2_5.Models.Unmapped.StoreCreditAuditParams
                                        {
                                            CompanyCode = GlobalPM.Instance.CompanyCode,
                                            CreatedBy = GlobalPM.Instance.Employee.EmployeeId,
                                            InvGroupId = GlobalPM.Instance.InvGroupId,
                                            WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                                            CustomerId = customer.CustomerCode,
                                            Increment = true,
                                            Amount = dollarVal,
                                            TimeStamp = DateTime.Now,
                                            OldValue = customer.StoreCredit ?? 0.0M,
                                            TransactionId = _transaction?.Id,
                                            ChangeType = "Loyalty Value Add"
                                        };
                                        // OldValue was read from StoreCredit before the credit is
                                        // raised below, with a null credit treated as 0.0.
                                        var scAudit = RT2_5.Models.StoreCreditAudit.Create(GlobalPM.Instance.PersistenceManager, scParams);
                                        if (!saveList.Contains(scAudit))
                                            saveList.Add(scAudit);
                                        #endregion


                                        // Customer updates
                                        customer.RtLoyaltyPointsBalance -= convertAmount;
                                        // After this, the example customer has 50 points left,
                                        // redeemed has grown by 200, and store credit has grown by
                                        // 10.00.
                                        customer.RtLoyaltyPointsRedeemed += convertAmount;
                                        customer.StoreCredit = (customer.StoreCredit ?? 0.0M) + dollarVal;


                                        if (!saveList.Contains(customer))
                                            saveList.Add(customer);

                                    }
                                }
                                response += LogLineUtil.Timing("Loyalty Handling", ref swLoyalty, false);
                            }
                        }
                    }
                    catch (Exception loyEx)
                    {
                        // Loyalty errors are logged and swallowed, so the sale still completes and
                        // saves even though the points step failed.
                        LoggingService.Instance.LogException(loyEx, GlobalPM.Instance.ExCoreInfo);
                    }
                    #endregion
                }
                else
                {
                    response += Environment.NewLine + "Marking Transaction as Held.";
                    // Any transaction not closed out is saved as Held. This covers every type-3
                    // order that failed a completion check or was declined.
                    _transaction.TransactionStatus = "Held";
                    // Flags the row modified in case assigning the status did not move it out of
                    // Unchanged, so the held state still counts as a change for the save.
                    if (_transaction.RowState == DataRowState.Unchanged)
                        _transaction.SetModified();
                }

                response += Environment.NewLine + "TransactionStatus: " + _transaction.TransactionStatus;
                response += Environment.NewLine + "Transaction EndDate: " + (_transaction.EndDate?.ToString() ?? "Not Set");
                #region Save Changes

                response += Environment.NewLine + LogLineUtil.Timing("Handle AllowComplete", ref sw, true);

                // Stamped on both the completed and the held paths, just before the transaction
                // joins the list.
                _transaction.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;

                saveList.Add(_transaction);

                #region Add Tenders

                // Tenders are queued only when the view model holds at least one receipt tender
                // entity. A null collection counts as none.
                if (_vm.ReceiptTenderEntities?.Count > 0)
                {
                    foreach (var item in _vm.ReceiptTendersToSave)
                    {
                        saveList.Add(item);
                    }
                }
                #endregion

                response += Environment.NewLine + LogLineUtil.Timing("Build Save List", ref sw, true);

                // Saves through the shared persistence manager that the checkpoint was opened on.
                // A null result is treated the same as a failed save below.
                saveResult = GlobalPM.Instance.SaveChanges(3);

                response += $"{Environment.NewLine}Save Result Ok: {saveResult?.Ok ?? false}";

                response += Environment.NewLine + LogLineUtil.Timing("Save Complete", ref sw, true);

                #endregion

                // Everything after this point needs a committed transaction id. Printing,
                // emailing, stock RPCs and pick tickets all look the transaction up by Id.
                if (saveResult != null && saveResult.Ok)
                {
                    ResultingTransaction = _transaction;
                    ResultingTransaction.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;

                    if (closeOutTransaction)
                    {
                        try
                        {
                            // Stock is deducted only for completed transactions and only after a
                            // successful save, so held orders keep their stock. A failure here is
                            // logged, and the saved sale is not rolled back.
                            EntityServices.Utilities.InvStoreQtyUtil.DeductQuantitiesFromStore_RPC(GlobalPM.Instance.PersistenceManager, _transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        }
                        catch (Exception exQty)
                        {
                            LoggingService.Instance.LogException(exQty, GlobalPM.Instance.ExCoreInfo);
                        }
                        response += Environment.NewLine + LogLineUtil.Timing("Deduct Quantities From Store RPC", ref sw, true);
                    }

                    var transEmail = ResultingTransaction.Customer?.Email;
                    var cashPmt = ResultingTransaction.ReceiptTenders?.Where(w => w.TenderType.Equals("CASH"))?.Any() ?? false;

                    response += Environment.NewLine + LogLineUtil.Timing("Check For Cash Tenders", ref sw, true);

                    // Falls back to 1 when there is no workstation or no configured print action.
                    // The NoPrint setting skips all receipt handling but not the pick ticket.
                    var printEmailOption = (int?)GlobalPM.Instance.Workstation?.DefaultReceiptPrintAction ?? 1;
                    if (printEmailOption != (int)EntityServices.Enums.PrintOptionEnum.NoPrint)
                    {
                        // With a customer email on file, the user may choose to email. Without
                        // one, only printing is offered.
                        if (!string.IsNullOrWhiteSpace(transEmail))
                        {
                            //if we have a custom layout, get it
                            if (workstationLayout != null && !workstationLayout.IsNullEntity)
                            {
                                sRecPrinterLayout = workstationLayout.PrinterLayout;
                            }
                            switch (printEmailOption)
                            {
                                // AutoPrint prints the customer copy straight away, even when an
                                // email exists, and does not ask about emailing.
                                case (int)EntityServices.Enums.PrintOptionEnum.AutoPrint:
                                    {
                                        EntityServices.Utilities.ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                                        response += Environment.NewLine + LogLineUtil.Timing("AutoPrintReceipt", ref sw, true);
                                        break;
                                    }
                                default:
                                    {
                                        sw.Restart();
                                        using var printEmailForm = new RT_CoreUi.Forms.PrintEmailPrompt(IconOptions.Icon);

                                        var sw1 = System.Diagnostics.Stopwatch.StartNew();
                                        var result = printEmailForm.ShowDialog();
                                        response += Environment.NewLine + LogLineUtil.Timing("Prompt Print Option (Email)(Requires User Input)", ref sw1, false);

                                        // Cancelling the print/email prompt sends nothing. Nothing
                                        // is also a valid choice inside the dialog.
                                        if (result == DialogResult.OK)
                                        {
                                            sw.Restart();

                                            switch (printEmailForm.OptionResult)
                                            {
                                                case RT_CoreUi.Enums.PrintEmailOptionEnum.Print:
                                                    {
                                                        EntityServices.Utilities.ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                                                        break;
                                                    }
                                                case RT_CoreUi.Enums.PrintEmailOptionEnum.Email:
                                                    {
                                                        Common.Utils.ReceiptPrinterTools.EmailReceipt(_transaction.Id, EntityServices.Enums.EmailTypeEnum.Basic, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                                        break;
                                                    }
                                                case RT_CoreUi.Enums.PrintEmailOptionEnum.PrintAndEmail:
                                                    {
                                                        Common.Utils.ReceiptPrinterTools.PrintReceiptAndEmail(_transaction.Id, EntityServices.Enums.EmailTypeEnum.Basic, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                                                        break;
                                                    }
                                                case RT_CoreUi.Enums.PrintEmailOptionEnum.Nothing:
                                                default:
                                                    break;
                                            }
                                        }

                                        response += Environment.NewLine + LogLineUtil.Timing("Process Print Option (Email)", ref sw, true);
                                        break;
                                    }
                            }
                        }
                        else // No Email, Handle as Normal
                        {
                            sw.Restart();
                            var autoPrint = false;
                            // Without an email, AutoPrint prints without asking. Every other
                            // option asks a yes/no question before printing.
                            if (printEmailOption == (int)EntityServices.Enums.PrintOptionEnum.AutoPrint)
                            {
                                autoPrint = true;
                                response += Environment.NewLine + LogLineUtil.Timing("Check Print Settings - AutoPrint", ref sw, true);
                            }
                            else
                            {
                                var sw1 = System.Diagnostics.Stopwatch.StartNew();
                                autoPrint = XtraMessageBox.Show("Print Receipt?", "Print", MessageBoxButtons.YesNo) == DialogResult.Yes;
                                response += Environment.NewLine + LogLineUtil.Timing("Show Print Receipt Prompt (Requires User Input)", ref sw1, true);
                                response += Environment.NewLine + LogLineUtil.Timing("Check Print Settings, Prompt", ref sw, true);
                            }
                            if (autoPrint)
                            {
                                EntityServices.Utilities.ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
                                response += Environment.NewLine + LogLineUtil.Timing("Print Receipt", ref sw, true);
                            }
                        }
                    }

                    #region Pick Ticket
                    try
                    {
                        // Falls back to NoAutoPrint when the workstation or its setting is
                        // missing. The pick ticket step runs for both completed and held saves,
                        // whatever the receipt option.
                        var autoPickTicketType = (EntityServices.Enums.AutoPrintTypeEnum)(GlobalPM.Instance.Workstation?.AutoPrintPickTicket ?? (int)EntityServices.Enums.AutoPrintTypeEnum.NoAutoPrint);
                        switch (autoPickTicketType)
                        {
                            case EntityServices.Enums.AutoPrintTypeEnum.Prompt:
                                var question = "Print Pick Ticket";
                                var result = XtraMessageBox.Show(question, "Print", MessageBoxButtons.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    sw.Restart();
                                    Common.Utils.ReceiptPrinterTools.PrintPickTicket(_transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                    response += Environment.NewLine + LogLineUtil.Timing("Print Pick Ticket", ref sw, true);
                                }
                                break;
                            case EntityServices.Enums.AutoPrintTypeEnum.Auto:
                                sw.Restart();
                                Common.Utils.ReceiptPrinterTools.PrintPickTicket(_transaction.Id, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                response += Environment.NewLine + LogLineUtil.Timing("Auto Print Pick Ticket", ref sw, true);
                                break;
                            case EntityServices.Enums.AutoPrintTypeEnum.NoAutoPrint:
                            default:
                                break;
                        }

                    }
                    catch (Exception ePT)
                    {
                        // Pick-ticket errors are logged only, so the form still reaches its OK
                        // result below.
                        LoggingService.Instance.LogException(ePT, GlobalPM.Instance.ExCoreInfo);
                    }
                    #endregion

                    // Setting DialogResult on a modal WinForms form closes it. This happens only
                    // after a successful save.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    XtraMessageBox.Show("There was an issue saving the Transaction!");
                    // The form stays open after a failed save, and the checkpoint rollback undoes
                    // the edits made on this pass.
                    GlobalPM.Instance.RollbackCheckpoint();
                }
            }
            catch (Exception ex)
            {
                // The rollback comes first so the edits are undone before the user sees the error.
                // The form stays open with its DialogResult unchanged.
                GlobalPM.Instance.RollbackCheckpoint();
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path, including the successful one that closes the form, because
                // the caller disables the UI before this method runs.
                EnableUI();
            }
            // The timing and status text is returned on success, failure and exception alike, so
            // the caller can log each attempt.
            return response;
        }
    }
}
