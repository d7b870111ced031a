/*
 * Records refunds paid back to the customer in one of five tender types, and prompts the cashier
 * for the amount when a tender needs it. ProcessRefund_Split picks a Prompt method by tender name.
 * Each Prompt method shows an amount dialog and passes the entered value to a Create method. The
 * Create method builds ReceiptTender rows, adjusts customer balances where needed, calls the card
 * processor for card and gift card refunds, and saves. Results travel back as
 * MethodResult<Entity>, with ContinueOn reporting success. Refund tenders are stored as negative
 * amounts, although each path gets to that sign in its own way.
 */
using DevExpress.XtraEditors;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.TenderScreens;
using POS2_5.TenderScreens.Models;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.Utilities
{
    /// <summary>
    /// Stateless helpers. Shared settings come from GlobalPM.Instance, EpsSettings and
    /// DataCapParams, and card calls go through EpsTransaction.Instance, so results depend on that
    /// global configuration.
    /// </summary>
    public static class RefundTenderUtil
    {
        #region PromptTenderAmount_Split

        /// <summary>
        /// Entry point for one split refund. tenderType must match one of the five case labels
        /// exactly. Any other name leaves the switch and returns a result that holds only the log
        /// line. customerCode is checked only for store credit. Each branch returns the result of
        /// its Prompt method directly, so the outer catch only handles exceptions that escape those
        /// methods.
        /// </summary>
        public static MethodResult<Entity> ProcessRefund_Split(PersistenceManager pm, QueryStrategy queryStrategy, string tenderType, decimal refundAmount, CompanyInfo companyInfo, long invGroupId, long workstationId, long employeeId, long transactionId, string transactionNum, long customerCode, string token, string expDate, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var rslt = new MethodResult<Entity>();
            try
            {
                // Mark the current state logged changes so we can roll back in the event of an error
                pm.BeginCheckpoint();

                // Refund the correct amount of change based upon tenderType preference

                var tType = GlobalPM.Instance.GetTenderType(tenderType);
                // The log is written before any branch runs, so even an unmatched tender type
                // returns this line.
                rslt.Log += $"Creating a {tenderType} Refund ReceiptTender Tender for {refundAmount:C}";

                // The transaction is loaded once here and handed to the gift card, credit card and
                // AR paths. The cash and store credit paths work from transactionId alone.
                var transaction = EntityTools.GetTransactionById(pm, queryStrategy, transactionId, logger, exCoreInfo);
                var pos = GlobalPM.Instance;

                // The sign of the amount differs by branch. Gift card and store credit get
                // Math.Abs(refundAmount). Cash, credit card and AR get the raw value, although
                // their prompts show the absolute value anyway.
                switch (tenderType)
                {
                    case "CASH":
                        rslt = PromptCashRefundAmount(pm, companyInfo.CompanyCode, invGroupId, workstationId, employeeId, transactionId, refundAmount, logger, exCoreInfo);
                        return rslt;

                    case "GIFT CARD":
                        rslt = PromptGiftCardRefundAmount(pm, transaction, Math.Abs(refundAmount), companyInfo, invGroupId, workstationId, employeeId, transactionId, transactionNum, customerCode, logger, exCoreInfo);
                        return rslt;

                    case "STORE CREDIT":
                        // Store credit is booked against a customer's balance, so a zero code
                        // stops the refund before any dialog opens. The warning is returned with
                        // ContinueOn false.
                        if (customerCode == 0)
                        {
                            rslt.ContinueOn = false;
                            rslt.Warn = true;
                            rslt.WarningMessage = @"No Customer has been selected! Store Credit Requires a customer.";
                            return rslt;
                        }
                        rslt = PromptStoreCreditRefundAmount(pm, companyInfo.CompanyCode, invGroupId, workstationId, employeeId, transactionId, Math.Abs(refundAmount), customerCode, logger, exCoreInfo);
                        return rslt;

                    case "CREDIT CARD":
                        rslt = PromptCreditCardRefundAmount(pm, queryStrategy, transaction, refundAmount, companyInfo, invGroupId, workstationId, employeeId, transactionId, transactionNum, customerCode, token, expDate, logger, exCoreInfo);
                        return rslt;

                    case "AR CHARGE":
                        rslt = PromptArRefundAmount(pm, queryStrategy, transaction, refundAmount, companyInfo, invGroupId, workstationId, employeeId, transactionId, transactionNum, customerCode, logger, exCoreInfo);
                        return rslt;
                }
            }
            catch (Exception ex)
            {
                // The checkpoint opened above is rolled back only when an exception reaches this
                // level. The nested Create methods roll back on their own failures.
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(ex, exCoreInfo, true, "ProcessRefund_Split");
                rslt.Log += Environment.NewLine + ex.Message;
                rslt.ContinueOn = false;
                rslt.Exception = ex;
            }

            // The result is reached only after an exception or an unmatched tender type.
            return rslt;
        }

        /// <summary>
        /// Issues a credit card refund through whichever credit processor is configured. DataCap,
        /// SigTest and Shift4 go through the card processor. OfflineCredit records a manually entered card
        /// refund. NoProcessing does nothing and returns the empty result. cashAdvAmt is passed
        /// through to the tender and stored as a negative value.
        /// </summary>
        public static MethodResult<Entity> CreateCreditReceiptTender(PersistenceManager pm, Transaction transaction, decimal refundAmount, long invGroupId, long workstationId, long employeeId, long transactionId,
            long customerCode, string token, string expDate, ILoggingService logger, ExCoreInfo exCoreInfo, decimal cashAdvAmt = 0)
        {
            // ResultList starts empty, so a declined card or a cancelled offline dialog still
            // returns a non-null list with no tenders in it.
            var rslt = new MethodResult<Entity>();
            rslt.ResultList = new List<Entity>();
            EntityList<Entity> entityList = new EntityList<Entity>();

            // The credit processor setting alone chooses the branch below. The tender type is
            // fixed to "CREDIT CARD" on every path.
            var epsProvider = EpsSettings.GetProcessor_Credit();

            var pos = GlobalPM.Instance;

            ReceiptTender receiptTender;

            try
            {
                // The view model is built before the switch, so a null transaction throws here and
                // goes to the catch. It never reaches the null check in the processor branch.
                // Nothing below reads transactionModel.
                var printerLayout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(transaction.TransactionTypeId);
                var transactionModel = new TransactionViewModel(transaction, printerLayout, GlobalPM.Instance.InvGroup.ConsolidateReceiptItems, true, false);
                transactionModel.ShowArBalanceOnReceipt = GlobalPM.Instance.CompanySettings.ShowARBalanceOnReceipt;
                transactionModel.HideTotalDiscounts = GlobalPM.Instance.InvGroup.HideTotalDiscount;

                switch (epsProvider)
                {
                    //-------------- DataCap REFUND LOGIC ---------------------
                    case EpsProviderEnum.DataCap:
                    case EpsProviderEnum.SigTest:
                    case EpsProviderEnum.Shift4:
                        // The transaction is checked before the processor return runs, so a card
                        // is never refunded for a refund that cannot be recorded.
                        if (transaction == null || transaction.IsNullEntity)
                        {
                            rslt.ContinueOn = false;
                            rslt.Log += Environment.NewLine + @"Transaction was not loaded";
                            rslt.Warn = true;
                            rslt.WarningMessage = @"Transaction was not found by Id.";
                            return rslt;
                        }

                        // refundAmount is sent as given. When the call comes from the prompt path,
                        // it is the positive amount the cashier entered.
                        var epsResponse = EpsTransaction.Instance.RunReturn((refundAmount), "", transactionId, customerCode, default, false, token, expDate);

                        if (EpsTransaction.Instance == null)
                        {
                            XtraMessageBox.Show(@"No Response From Processor");
                        }

                        // Only response code "1" is treated as approved. Any other code, or no
                        // response, leaves rslt with its empty ResultList and no tender is
                        // written.
                        if (epsResponse != null && epsResponse.Code == "1")
                        {
                            rslt = CreateReceiptTenderEpsAndSave(pm,
                                "CREDIT CARD",
                                pos.CompanyCode, invGroupId, workstationId, employeeId, transactionId, epsResponse, logger, exCoreInfo, cashAdvAmt);
                            // Receipts are printed only after the tender and charge rows are
                            // saved.
                            if (rslt.ContinueOn)
                            {
                                // With itemized receipts enabled, the full transaction receipt is
                                // printed as the merchant copy, unless merchant copies are
                                // suppressed. Without itemized receipts, the processor's own slip
                                // is printed, and the suppress flag is passed along.
                                if (DataCapParams.Credit_PrintItemizedReceipt)
                                {
                                    if (!DataCapParams.Credit_SuppressMerchantCopy)
                                    {
                                        ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager,
                                            transaction.Id, GlobalPM.Instance.CompanyLabel, "Merchant Copy");
                                    }
                                }
                                else
                                {
                                    ReceiptPrinterTools.PrintEpsReceipt(epsResponse, transaction, logger, exCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                                }
                            }
                        }
                        else
                        {
                            // On a decline, the processor slip is printed only when
                            // Credit_ProviderInt is 1.
                            if (DataCapParams.Credit_ProviderInt.Equals(1))
                            {
                                ReceiptPrinterTools.PrintEpsReceipt(epsResponse, transaction, logger, exCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                            }
                        }
                        // Approved or not, the result goes back to the caller from here. On a
                        // decline, ContinueOn stays at its initial value.
                        return rslt;

                    //-------------- OFFLINE CREDIT / DCAP FALLBACK REFUND LOGIC ---------------------
                    case EpsProviderEnum.OfflineCredit:
                        // If neither flag is set, no dialog opens and control drops to the generic
                        // success result below.
                        if (DataCapParams.Credit_IsOfflineCredit || DataCapParams.Credit_Enabled)
                        {
                            using (var form = new OfflineCreditTenderForm(refundAmount, "CREDIT CARD", false)) //use the existing form from the non-refund process
                            {
                                // Cancelling the dialog returns the result with an empty
                                // ResultList and nothing saved.
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    var cAmount = form.rAmount;

                                    var amt = cAmount.Amount;

                                    // The entered amount is forced negative. For example, 40.00
                                    // from the form becomes -40.00 and is stored as the refund
                                    // tender.
                                    if (amt > 0)
                                        amt = -amt;

                                    EntityList<Entity> entityList2 = new EntityList<Entity>();
                                    // The helper returns several entities. Only the first
                                    // ReceiptTender among them is stamped and reported, so the
                                    // lookup below filters by exact type.
                                    EntityList<Entity> rTenders = TenderCreation.CreateReceiptTenderOfflineCredit_CardType(transaction.Id, amt, cAmount.OfflineCardType, 0);
                                    entityList2.AddRange(rTenders);
                                    // GetType().Equals matches ReceiptTender exactly, not
                                    // subclasses.
                                    var entity = rTenders.FirstOrDefault(i => i.GetType().Equals(typeof(ReceiptTender)));
                                    receiptTender = entity as ReceiptTender;
                                    if (receiptTender == null || receiptTender.IsNullEntity)
                                    {
                                        var s = "Receipt Tender for Offline Credit was not created!";
                                        rslt.Log += Environment.NewLine + s;
                                        rslt.ContinueOn = false;
                                        rslt.Warn = true;
                                        rslt.WarningMessage = s;
                                        return rslt;
                                    }
                                    // The timestamp, an empty reason and an empty check number are
                                    // set the same way as on the processor-created tenders.
                                    receiptTender.TenderTimeStamp = DateTime.Now;
                                    receiptTender.Reason = string.Empty;
                                    receiptTender.CheckNumber = string.Empty;

                                    rslt.ResultList.Add(receiptTender);

                                    if (receiptTender != null && !receiptTender.IsNullEntity)
                                    {
                                        // The save goes through the global manager rather than pm,
                                        // so it commits every pending change held there, not just
                                        // this tender. Warn is set to true whatever the outcome.
                                        // WarningMessage is empty when no exception comes back.
                                        var result = GlobalPM.Instance.SaveChanges(SaveStrategy.Normal);
                                        rslt.ContinueOn = result?.Ok ?? false;
                                        rslt.Warn = true;
                                        rslt.Exception = result?.Exception;
                                        rslt.WarningMessage = result?.Exception?.Message ?? string.Empty;
                                    }

                                    return rslt;
                                }

                                return rslt;
                            }
                        }

                        // Reached when offline credit is not enabled. The refund is reported as
                        // successful without a tender being created.
                        rslt.ContinueOn = true;
                        rslt.Log += "OFFLINE CREDIT PROCESS";
                        return rslt;

                    //-------------- NO PROCESSING REFUND LOGIC ---------------------
                    case EpsProviderEnum.NoProcessing:
                        // With no processor configured, the empty result leaves the method with
                        // its initial ContinueOn value.
                        break;
                }
            }
            catch (Exception e)
            {
                // The rollback applies to whatever checkpoint is open on pm, including one begun
                // by ProcessRefund_Split.
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(e, exCoreInfo, true, "CreateCreditReceiptTender");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// Loads the refund onto a gift card through the processor using PrepaidIssue, which sends
        /// it to the workstation's prepaid provider (DataCap or Shift4). Without a configured
        /// prepaid processor a default result is returned without issuing anything.
        /// </summary>
        private static MethodResult<Entity> CreateGiftCardAndSave(PersistenceManager pm, Transaction transaction, decimal refundAmount,
            CompanyInfo companyInfo, long invGroupId, long workstationId, long employeeId, long transactionId, string transactionNum, long customerCode, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // rslt has no ResultList here. A provider that matches no case returns it as
            // constructed.
            var rslt = new MethodResult<Entity>();
            try
            {
                var epsProvider = EpsSettings.GetProcessor_GiftCard();
                EpsCardResponse response;

                switch (epsProvider)
                {
                    //-------------- DataCap GiftCard LOGIC ---------------------
                    // GetProcessor_GiftCard names any configured prepaid processor Inucapture.
                    case EpsProviderEnum.Inucapture:
                    case EpsProviderEnum.DataCap:
                        response = EpsTransaction.Instance.PrepaidIssue(refundAmount, transactionNum, transactionId);

                        // A null response is treated the same as a failure code. Only "1" leads to
                        // a saved gift card tender.
                        if (response?.Code == "1")
                        {
                            rslt = CreateReceiptTenderEpsAndSave(pm, "GIFT CARD", companyInfo.CompanyCode, invGroupId, workstationId, employeeId, transactionId, response, logger, exCoreInfo, 0);
                            if (rslt.ContinueOn)
                            {
                                if (DataCapParams.Credit_PrintItemizedReceipt)
                                {
                                    if (!DataCapParams.Credit_SuppressMerchantCopy)
                                    {
                                        ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager,
                                            transaction.Id, GlobalPM.Instance.CompanyLabel, "Merchant Copy");
                                    }
                                }
                                else
                                {
                                    ReceiptPrinterTools.PrintEpsReceipt(response, transaction, logger, exCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                                }
                            }
                            return rslt;
                        }

                        // Any response other than approval reaches this point, and the cashier
                        // sees a single generic reload warning.
                        rslt.ContinueOn = false;
                        rslt.Warn = true;
                        rslt.WarningMessage = "There was an issue reloading the gift card.";
                        return rslt;
                }
            }
            catch (Exception e)
            {
                // Exceptions from PrepaidIssue or from saving both end here, with the open
                // checkpoint on pm rolled back.
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(e, exCoreInfo, true, "CreateGiftCardAndSave");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// Turns an approved processor response into a ReceiptTender and a linked ReceiptCharge,
        /// and saves both in one call. The refund amount comes from the processor's response, not
        /// from the cashier's entry. The receipt shows what the processor actually returned.
        /// </summary>
        private static MethodResult<Entity> CreateReceiptTenderEpsAndSave(PersistenceManager pm, string tenderType, long companyCode, long invGroupId, long workstationId,
            long employeeId, long transactionId, EpsCardResponse epsResponse, ILoggingService logger, ExCoreInfo exCoreInfo, decimal cashAdvAmt = 0)
        {
            var rslt = new MethodResult<Entity>();
            rslt.ResultList = new List<Entity>();

            try
            {
                // This opens a checkpoint on pm again, even when ProcessRefund_Split has already
                // begun one.
                pm.BeginCheckpoint();

                var tType = GlobalPM.Instance.GetTenderType(tenderType);

                // The response amount is a string. An empty or unparseable value records a zero
                // tender rather than failing the refund.
                if (!decimal.TryParse(epsResponse.Amount, out decimal refundAmount))
                {
                    refundAmount = 0m;
                }

                // A positive amount is flipped and an already negative one is kept. For example,
                // "12.50" becomes -12.50, and "-12.50" stays -12.50.
                var refundAmt = (refundAmount > 0) ? -refundAmount : refundAmount;

                // This overload receives the logger, but takes GlobalPM.Instance.ExCoreInfo rather
                // than the exCoreInfo parameter.
                var rTender = ReceiptTender.Create(pm, companyCode, invGroupId, workstationId, employeeId,
                    transactionId, tType.Id, tType.TenderType, refundAmt, logger, GlobalPM.Instance.ExCoreInfo);

                rTender.TenderTimeStamp = DateTime.Now;
                rTender.Reason = string.Empty;
                rTender.CheckNumber = string.Empty;
                // The cash advantage amount follows the same sign rule as the tender. For example,
                // 1.50 is stored as -1.50, and 0 stays 0.
                rTender.CashAdvantageAmt = (cashAdvAmt > 0) ? -cashAdvAmt : cashAdvAmt;

                // The charge is tied to the tender through rTender.Id, so the tender must be
                // created first. The processor label is always "DataCap", whichever card provider
                // ran.
                var rCharge = ReceiptCharge.Create(pm, companyCode, workstationId, rTender.Id, "DataCap", logger, exCoreInfo.LoggingLevel);

                rCharge.CardType = epsResponse.CardType;
                rCharge.MaskedCardNumber = epsResponse.CardNumLast4;
                rCharge.CardHolderName = epsResponse.CardHolderName;
                rCharge.ApprovalCode = epsResponse.AuthCode;
                rCharge.TransNum = epsResponse.TransId;
                rCharge.TimeStamp = DateTime.Now;
                rCharge.Voided = false;
                rCharge.Token = epsResponse.Token;
                rCharge.ExpDate = epsResponse.ExpDate;
                rCharge.TimeStampUTC = DateTime.UtcNow;
                rCharge.TextResponse = epsResponse.ReasonText;
                rCharge.AcqRefData = epsResponse.AcqRefData;
                rCharge.ProcessData = epsResponse.ProcessData;
                rCharge.InvoiceNumber = epsResponse.InvoiceNumber;
                rCharge.EntryMethod = epsResponse.EntryMethod;
                rCharge.AppLabel = epsResponse.ApplicationLabel;
                rCharge.Aid = epsResponse.AID;
                rCharge.Tvr = epsResponse.TVR;
                rCharge.Iad = epsResponse.IAD;
                rCharge.Tsi = epsResponse.TSI;
                rCharge.Cvm = epsResponse.CVM;
                rCharge.Date = epsResponse.Date;
                rCharge.Time = epsResponse.Time;
                rCharge.Arc = epsResponse.ARC;
                rCharge.MerchantId = "";
                rCharge.TerminalId = "";
                // The EMV data is stored as a JSON string. When the response has none, an empty
                // string is stored, never null.
                rCharge.EmvJson = epsResponse.JsonData != null ? JsonConvert.SerializeObject(epsResponse.JsonData) : "";

                rslt.ResultList.Add(rTender);
                rslt.ResultList.Add(rCharge);

                // Only these two entities are saved. Any other pending changes in pm stay unsaved
                // here.
                var result = pm.SaveChanges(new EntityList<Entity> { rTender, rCharge });
                rslt.ContinueOn = result?.Ok ?? false;
                return rslt;
            }
            catch (Exception e)
            {
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(e, exCoreInfo, true, "CreateReceiptTenderEpsAndSave");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// The amount arrives already negative from PromptCashRefundAmount and is stored as given.
        /// This method opens no checkpoint, and its catch does not roll one back.
        /// </summary>
        private static MethodResult<Entity> CreateCashReceiptTenderAndSave(PersistenceManager pm, long companyCode,
            long invGroupId, long workstationId, long employeeId, long transactionId, decimal refundAmount, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var rslt = new MethodResult<Entity>();
            rslt.ResultList = new List<Entity>();
            try
            {
                TenderType tType = GlobalPM.Instance.GetTenderType("CASH");
                var rTender = ReceiptTender.Create(pm, companyCode, invGroupId, workstationId, employeeId, transactionId, tType.Id, tType.TenderType, refundAmount);

                rTender.TenderTimeStamp = DateTime.Now;
                // The tender's reason is "Change Due" rather than the empty string used by the
                // other tender types.
                rTender.Reason = "Change Due";
                rTender.CheckNumber = string.Empty;

                rslt.ResultList.Add(rTender);

                var result = pm.SaveChanges(new EntityList<Entity> { rTender });
                rslt.ContinueOn = result?.Ok ?? false;
                return rslt;
            }
            catch (Exception e)
            {
                // The exception is logged with the third argument false, where the processor paths
                // pass true.
                logger.LogException(e, exCoreInfo, false, "CreateCashReceiptTenderAndSave");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// Adds the refund to the customer's store credit, writes an audit row, and creates a
        /// negative STORE CREDIT tender. All three are saved together. refundAmount is expected
        /// positive, because it is added to the balance and then negated for the tender.
        /// </summary>
        public static MethodResult<Entity> CreateReceiptTenderStoreCreditAndSave(PersistenceManager pm, long companyCode, long invGroupId, long workstationId,
            long employeeId, long transactionId, decimal refundAmount, long customerCode, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            MethodResult<Entity> rslt = new MethodResult<Entity>();
            rslt.ResultList = new List<Entity>();
            try
            {
                // The checkpoint lets the balance change on the customer be rolled back if
                // anything below throws before the save.
                pm.BeginCheckpoint();

                var entityList = new EntityList<Entity>();

                TenderType tType = GlobalPM.Instance.GetTenderType("STORE CREDIT");

                // The customer is looked up through the global persistence manager. The save below
                // goes through pm.
                using (var cs = new CustomerService())
                {
                    var customer = cs.GetById(GlobalPM.Instance.PersistenceManager,
                        customerCode, (ILoggingService)LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.LoggingLevel);

                    // A null balance is treated as zero before the addition, so the total is never
                    // null.
                    if (customer.StoreCredit == null)
                    {
                        customer.StoreCredit = 0;
                    }

                    // The new total is computed from the balance before the change. For example, a
                    // balance of 10.00 and a refund of 15.00 give 25.00.
                    var newTotal = customer.StoreCredit + refundAmount;
                    var increment = true;

                    //Audit Store Credit
                    //User increased SC using a return
                    var SCaudit = StoreCreditAudit.Create(GlobalPM.Instance.PersistenceManager,
                       GlobalPM.Instance.CompanyCode, customer.CustomerCode, GlobalPM.Instance.InvGroupId,
                        GlobalPM.Instance.Workstation.WorkstationId);

                    // OldValue must be read before StoreCredit is overwritten two lines below.
                    // Otherwise the audit row would record the new balance as the old one.
                    SCaudit.OldValue = customer.StoreCredit.GetValueOrDefault();
                    SCaudit.Amount = refundAmount;
                    SCaudit.Increment = increment;
                    SCaudit.TimeStamp = DateTime.Now;
                    SCaudit.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                    SCaudit.ChangeType = "Sales Return";
                    SCaudit.TransactionId = transactionId;

                    entityList.Add(SCaudit);

                    // The customer entity is added after its balance changes, so the save writes
                    // the new total.
                    customer.StoreCredit = newTotal;
                    entityList.Add(customer);

                    // CreateReceiptTender negates the amount. A 15.00 refund is passed as -15.00
                    // for the tender.
                    var rTender = CreateReceiptTender(tType, transactionId, refundAmount, companyCode, invGroupId, workstationId, employeeId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    entityList.Add(rTender);
                    rslt.ResultList.Add(rTender);

                    // The audit row, the customer and the tender are all committed in one
                    // SaveChanges call.
                    var result = pm.SaveChanges(entityList);
                    rslt.ContinueOn = result?.Ok ?? false;
                }

                return rslt;
            }
            catch (Exception e)
            {
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(e, exCoreInfo, false, "CreateReceiptTenderStoreCreditAndSave");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// Books a refund against the customer's accounts receivable. The customer comes from
        /// transaction.CustomerCode, not from the customerCode argument. refundAmount arrives
        /// negative from PromptArRefundAmount. If the transaction has no customer, nothing is
        /// created and ResultList comes back empty.
        /// </summary>
        public static MethodResult<Entity> CreateArChargeTender(PersistenceManager pm, QueryStrategy queryStrategy, Transaction transaction, decimal refundAmount,
            CompanyInfo companyInfo, long invGroupId, long workstationId, long employeeId, long transactionId, string transactionNum, long customerCode,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            MethodResult<Entity> rslt = new MethodResult<Entity>();
            rslt.ResultList = new List<Entity>();
            EntityList<Entity> entityList = new EntityList<Entity>();
            try
            {
                // A null customer code on the transaction counts as 0, and the whole AR update is
                // skipped.
                var custCode = transaction.CustomerCode ?? 0;
                if (custCode > 0)
                {
                    using (CustomerService cs = new CustomerService())
                    {
                        var customer = cs.GetById(GlobalPM.Instance.PersistenceManager,
                            custCode, (ILoggingService)LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.LoggingLevel);

                        // With a negative refundAmount, this lowers the balance. For example, a
                        // balance of 100.00 and a refund of -30.00 give 70.00.
                        var arBalanceTotal = customer.ARBalance + refundAmount;

                        // The audit record is built from the customer before ARBalance is updated,
                        // and it is added only when one comes back.
                        var arAudit = ArAuditUtility.CreateArAuditRecord(transaction, customer, refundAmount, 0);
                        if (arAudit != null && !arAudit.IsNullEntity)
                        {
                            entityList.Add(arAudit);
                        }

                        customer.ARBalance = arBalanceTotal;
                        entityList.Add(customer);

                        // The transaction is included in the save alongside the customer and
                        // tender.
                        entityList.Add(transaction);

                        TenderType tType = GlobalPM.Instance.GetTenderType("AR CHARGE");

                        var credit = refundAmount;
                        var amt = credit + refundAmount;

                        // CreateReceiptTender negates the amount, so the -30.00 from the example
                        // is passed to the tender as 30.00.
                        var rTender = CreateReceiptTender(tType, transactionId, refundAmount, companyInfo.CompanyCode, invGroupId, workstationId, employeeId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                        // Any positive amount is flipped back, so the saved AR tender is negative,
                        // for example -30.00.
                        if (rTender.Amount > 0)
                            rTender.Amount = -rTender.Amount;

                        entityList.Add(rTender);
                        rslt.ResultList.Add(rTender);

                        // The audit, customer, transaction and tender are saved together through
                        // pm.
                        var result = pm.SaveChanges(entityList);
                        rslt.ContinueOn = result?.Ok ?? false;
                    }
                }
                // Reached after a save or when there was no customer. ContinueOn reflects the save
                // only in the first case.
                return rslt;
            }
            catch (Exception e)
            {
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(e, exCoreInfo, false, "CreateArChargeTender");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// Shared by the store credit and AR paths. It always negates the amount it receives, so
        /// callers control the final sign by what they pass in.
        /// </summary>
        private static ReceiptTender CreateReceiptTender(TenderType type, long transactionId,
            decimal amount, long companyCode, long invGroupId, long workstationId, long employeeId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // The tender is created in the global persistence manager, not in a pm passed by
                // the caller.
                var rTender = ReceiptTender.Create(GlobalPM.Instance.PersistenceManager, companyCode,
                    invGroupId, workstationId, employeeId, transactionId, type.Id, type.TenderType, -amount, logger, GlobalPM.Instance.ExCoreInfo);

                rTender.TenderTimeStamp = DateTime.Now;
                rTender.Reason = string.Empty;
                rTender.CheckNumber = string.Empty;
                return rTender;
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo, true, "CreateReceiptTender");
                // A failure returns null after logging, and the callers add the result to their
                // entity lists.
                return null;
            }
        }
        #endregion

        #region PromptAmount Methods

        /// <summary>
        /// Asks for the cash amount to hand back and records it as a negative CASH tender. If the
        /// dialog is cancelled, the result comes back as constructed, with no tender.
        /// </summary>
        private static MethodResult<Entity> PromptCashRefundAmount(PersistenceManager pm, long companyCode, long invGroupId, long workstationId,
            long employeeId, long transactionId, decimal refundAmount, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var rslt = new MethodResult<Entity>();
            try
            {
                // The dialog is seeded with the absolute refund amount. A negative or positive
                // refundAmount shows the same value.
                var cAmountParams = new OpenAmountParams
                {
                    Amount = Math.Abs(refundAmount),
                    TenderName = "CASH Refund",
                    ShowCheckNumber = false,
                    PreventOverpay = true
                };
                using (var form = new CheckTenderForm(cAmountParams))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The final amount is whatever the cashier confirms, which can differ from
                        // the suggested refund.
                        var s_change = form.rAmount.Amount;

                        // The entered amount is negated here, before saving. Confirming 20.00
                        // records a tender of -20.00.
                        decimal change = (-s_change);

                        // The cash tender is saved on its own, without the checkpoint handling the
                        // other Create methods use.
                        rslt = CreateCashReceiptTenderAndSave(pm, companyCode, invGroupId, workstationId, employeeId, transactionId, change, logger, exCoreInfo);
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo, false, "PromptCashRefundAmount");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// Prompts for the store credit amount and passes it to
        /// CreateReceiptTenderStoreCreditAndSave unchanged. If the dialog is cancelled, nothing is
        /// saved.
        /// </summary>
        public static MethodResult<Entity> PromptStoreCreditRefundAmount(PersistenceManager pm, long companyCode,
            long invGroupId, long workstationId, long employeeId, long transactionId, decimal refundAmount, long customerCode,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var rslt = new MethodResult<Entity>();
            try
            {
                var cAmountParams = new OpenAmountParams
                {
                    Amount = Math.Abs(refundAmount),
                    TenderName = "STORE CREDIT Refund",
                    ShowCheckNumber = false,
                    PreventOverpay = true
                };
                using (var form = new CheckTenderForm(cAmountParams))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The amount is kept positive so it can be added to the customer's
                        // balance. The negation happens when the tender is built.
                        var change = form.rAmount.Amount;

                        rslt = CreateReceiptTenderStoreCreditAndSave(pm, companyCode, invGroupId, workstationId,
                             employeeId, transactionId, change, customerCode, logger, exCoreInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // Rolls back any checkpoint still open on pm, including the one opened by the
                // store credit save.
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(e, exCoreInfo, false, "PromptStoreCreditRefundAmount");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// Prompts for the gift card refund amount, then loads that amount onto a card through the
        /// prepaid processor.
        /// </summary>
        private static MethodResult<Entity> PromptGiftCardRefundAmount(
            PersistenceManager pm, Transaction transaction, decimal refundAmount, CompanyInfo companyInfo, long invGroupId,
            long workstationId, long employeeId, long transactionId, string transactionNum, long customerCode,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var rslt = new MethodResult<Entity>();
            try
            {
                var cAmountParams = new OpenAmountParams
                {
                    Amount = Math.Abs(refundAmount),
                    TenderName = "GIFT CARD Refund",
                    ShowCheckNumber = false,
                    PreventOverpay = true
                };
                using (var form = new CheckTenderForm(cAmountParams))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        var change = form.rAmount.Amount;

                        // The positive entered amount is what PrepaidIssue receives. The tender
                        // amount itself comes from the processor response.
                        rslt = CreateGiftCardAndSave(pm, transaction, change, companyInfo, invGroupId, workstationId, employeeId, transactionId, transactionNum, customerCode, logger, exCoreInfo);
                    }
                }
            }
            catch (Exception e)
            {
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(e, exCoreInfo, false, "PromptGiftCardRefundAmount");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// For offline credit, the amount dialog is skipped, because CreateCreditReceiptTender
        /// opens its own offline entry form. Other providers first confirm the amount here.
        /// </summary>
        public static MethodResult<Entity> PromptCreditCardRefundAmount(PersistenceManager pm, QueryStrategy queryStrategy, Transaction transaction,
            decimal refundAmount, CompanyInfo companyInfo, long invGroupId, long workstationId, long employeeId, long transactionId, 
            string transactionNum, long customerCode, string token, string expDate, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var rslt = new MethodResult<Entity>();
            try
            {
                var epsProvider = EpsSettings.GetProcessor_Credit();

                // The provider is read here and again inside CreateCreditReceiptTender. Both reads
                // have to agree for the offline form to be the only prompt.
                if (epsProvider == EpsProviderEnum.OfflineCredit)
                {
                    rslt = CreateCreditReceiptTender(pm, transaction, refundAmount, invGroupId, workstationId, employeeId, transactionId, customerCode, token, expDate, logger, exCoreInfo, 0);
                }
                else
                {
                    // The dialog is seeded with the absolute refund amount, as on the other tender
                    // prompts.
                    var cAmountParams = new OpenAmountParams
                    {
                        Amount = Math.Abs(refundAmount),
                        TenderName = "CREDIT CARD Refund",
                        ShowCheckNumber = false,
                        PreventOverpay = true
                    };

                    using (var form = new CheckTenderForm(cAmountParams))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // The positive confirmed amount goes to the processor return.
                            // CreateReceiptTenderEpsAndSave later applies the negative sign from
                            // the response.
                            var change = form.rAmount.Amount;

                            rslt = CreateCreditReceiptTender(pm, transaction, change, invGroupId, workstationId, employeeId, transactionId, customerCode, token, expDate, logger, exCoreInfo, 0);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(e, exCoreInfo, false, "PromptCreditCardRefundAmount");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }
            return rslt;
        }

        /// <summary>
        /// Prompts for the AR refund amount and passes it negated to CreateArChargeTender, which
        /// lowers the customer's AR balance by that amount.
        /// </summary>
        public static MethodResult<Entity> PromptArRefundAmount(PersistenceManager pm, QueryStrategy queryStrategy, Transaction transaction,
            decimal refundAmount, CompanyInfo companyInfo, long invGroupId, long workstationId, long employeeId, long transactionId,
            string transactionNum, long customerCode, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var rslt = new MethodResult<Entity>();
            try
            {
                var cAmountParams = new OpenAmountParams
                {
                    Amount = Math.Abs(refundAmount),
                    TenderName = "AR CHARGE Refund",
                    ShowCheckNumber = false,
                    PreventOverpay = true
                };
                using (var form = new CheckTenderForm(cAmountParams))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The negation comes first, so the AR balance falls by the entered value.
                        // For example, 30.00 entered becomes -30.00.
                        decimal change = (-form.rAmount.Amount);

                        // queryStrategy and transactionNum are passed through.
                        // CreateArChargeTender takes its customer from the transaction.
                        rslt = CreateArChargeTender(pm, queryStrategy, transaction, change, companyInfo, invGroupId, workstationId, employeeId, transactionId, transactionNum, customerCode, logger, exCoreInfo);
                    }
                }
            }
            catch (Exception e)
            {
                if (pm.IsCheckpointing)
                    pm.RollbackCheckpoint();
                logger.LogException(e, exCoreInfo, false, "PromptArRefundAmount");
                rslt.Log += Environment.NewLine + e.Message;
                rslt.ContinueOn = false;
                rslt.Exception = e;
            }

            // When the dialog is cancelled, the result comes back untouched, with no ResultList
            // set.
            return rslt;
        }

        #endregion
    }
}
