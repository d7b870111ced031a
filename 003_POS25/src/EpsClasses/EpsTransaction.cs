/*
 * Runs card payments at the register through a Shift4, Factor4 or DataCap processor, chosen by the
 * provider number loaded into DataCapParams. It covers credit sales, returns and voids, offline
 * credit entries, loyalty issue and void, and prepaid card balance, issue, reload, redeem and
 * void. Most entry points load the matching settings, build request data from the GlobalPM session
 * (employee, workstation, zip, company), call the processor, log the CmdStatus and usually show an
 * EpsResponseForm. Approved sales (Code "1") go on to CreateReceiptTenderEps, which builds and
 * saves a ReceiptTender plus ReceiptCharge with retries and returns them to the caller. Most
 * methods catch every exception, log it, and return a response whose CmdStatus is "Error" instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Factor4GiftClasses;
using EntityServices.Factor4GiftClasses.JsonClasses;
using EntityServices.Services;
using EntityServices.Shift4Classes;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.EpsClasses.Shift4Classes;
using POS2_5.Properties;
using POS2_5.TenderScreens;
using RT2_5.Models;
using Newtonsoft.Json;

namespace POS2_5.EpsClasses
{
    /// <summary>
    /// Gateway shared by the tender screens. It keeps no instance data, so every call reads its
    /// configuration fresh from DataCapParams and GlobalPM, and callers may use the shared Instance
    /// or a new object interchangeably.
    /// </summary>
    public sealed class EpsTransaction
    {
        /// <summary>
        /// Tender label passed to the offline and cash-advantage tender forms so they present this
        /// payment as a credit card.
        /// </summary>
        private const string Credit_Card = "Credit Card";

        #region Singleton Implementation

        /// <summary>
        /// Lazy&lt;T&gt; with its default thread-safety mode builds the shared instance on the
        /// first read of Instance, and only once even if several threads ask at the same moment.
        /// </summary>
        private static readonly Lazy<EpsTransaction> lazy =
            new Lazy<EpsTransaction>(() => new EpsTransaction());

        public static EpsTransaction Instance
        {
            get
            {
                return lazy.Value;
            }
        }
        /// <summary>
        /// Public, so code may also construct its own EpsTransaction; since the class holds no
        /// fields, such an object behaves the same as Instance.
        /// </summary>
        public EpsTransaction()
        {
        }

        #endregion


        #region Credit Card Handling
        /// <summary>
        /// Records a credit payment taken without the card processor: the clerk enters amount and
        /// card type in a modal form, and the method saves the resulting tender rows. It returns
        /// null when the clerk cancels the form, a result with an empty NewEntities list when the
        /// save fails, and otherwise the saved entities. The whole operation runs inside a
        /// persistence checkpoint, so a failed save or an exception can be rolled back.
        /// </summary>
        public EpsRequestResult HandleOfflineCredit(EpsRequestParams epsPerams)
        {
            EpsRequestResult retEpsResult = new EpsRequestResult();
            try
            {
                // The checkpoint opened here is what RollbackCheckpoint undoes in both failure
                // paths below, discarding tender rows that
                // CreateReceiptTenderOfflineCredit_CardType built in memory.
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
                CheckGetAmount offlineCardResult = null;
                var cashAdvantageEnabled =  GlobalPM.Instance.CompanyInfo.CashAdvantageEnabled;
                // CashAdvantagePerc is held as a whole percentage, so 3 becomes 0.03. Here the
                // fraction only decides which form opens; the surcharge itself comes back from the
                // form in CashAdvantageAmt.
                var cashAdvPerc = cashAdvantageEnabled ? GlobalPM.Instance.CompanyInfo.CashAdvantagePerc * .01M : 0;
                // Both the enable flag and a positive rate are needed; a company with the feature
                // on but a rate of 0 gets the plain offline credit form.
                if (cashAdvantageEnabled && cashAdvPerc > 0)
                {
                    // The form is disposed when its using block ends, so rAmount has to be read
                    // inside the block, as it is here and in the plain branch.
                    using (var cashAdvTender = new EpsCashAdvTenderForm(epsPerams.Amount, Credit_Card, false, true))
                    {
                        if (cashAdvTender.ShowDialog() == DialogResult.OK)
                        {
                            offlineCardResult = cashAdvTender.rAmount;
                        }
                        else
                        {
                            // A null result is how a cancelled dialog is reported;
                            // offlineCardResult stays null, so no tender is created and null is
                            // returned.
                            retEpsResult = null;
                        }
                    }
                }
                else{
                    using (var offlineCreditTender = new OfflineCreditTenderForm(epsPerams.Amount, Credit_Card, false))
                    {
                        if (offlineCreditTender.ShowDialog() == DialogResult.OK)
                        {
                            offlineCardResult = offlineCreditTender.rAmount;
                        }
                        else
                        {
                            // Same cancel rule as the cash-advantage branch: the caller receives
                            // null and nothing is saved.
                            retEpsResult = null;
                        }
                    }
                }


                if (offlineCardResult != null)
                {
                    // The entered amount is capped at the amount requested, then the surcharge is
                    // added on top. Example: 50.00 due, clerk enters 60.00 with 1.50 cash
                    // advantage; 60.00 is cut to 50.00 and 51.50 is tendered.
                    var finalAmount = offlineCardResult.Amount;
                    if (finalAmount > epsPerams.Amount)
                    {
                        finalAmount = epsPerams.Amount;
                    }
                    finalAmount += offlineCardResult.CashAdvantageAmt;
                    // The tender helper receives the surcharge twice, once inside finalAmount and
                    // once separately as CashAdvantageAmt, and returns the entity list it built
                    // for the transaction.
                    var tenderRecord = TenderCreation.CreateReceiptTenderOfflineCredit_CardType(epsPerams.TransactionId, finalAmount, offlineCardResult.OfflineCardType, offlineCardResult.CashAdvantageAmt);
                    
                    // Only rows that are new or changed in this session are saved; rows the helper
                    // returns unchanged stay out of the save list.
                    var newEntities = tenderRecord.Where(o => o.RowState == DataRowState.Added || o.RowState == DataRowState.Modified);
                    retEpsResult.NewEntities.AddRange(newEntities);
                    // When the helper produced nothing new, the save is skipped and the result
                    // goes back with an empty NewEntities list.
                    if (retEpsResult.NewEntities.Count() > 0)
                    {
                        // SaveEntitesSafely reports failure through SaveResult instead of
                        // throwing. A null SaveResult or an Ok other than true counts as failure:
                        // the checkpoint is rolled back and the list cleared, so the caller sees
                        // no entities.
                        var saveResult = GlobalPM.Instance.SaveEntitesSafely(retEpsResult.NewEntities, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        if (saveResult.SaveResult?.Ok != true)
                        {
                            GlobalPM.Instance.RollbackCheckpoint();
                            retEpsResult.NewEntities.Clear();
                        }
                    }
                }

            }
            catch (Exception ex)
            {                
                // Any exception, including one raised while a form is open, rolls back the
                // checkpoint and is logged; the method then returns the result object as it stood
                // at that moment.
                GlobalPM.Instance.RollbackCheckpoint();
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return retEpsResult;
        }

        /// <summary>
        /// Runs a card sale against the configured credit provider and, when the provider approves
        /// (Code "1"), creates and saves the matching tender rows. showResponse forces the response
        /// window even for approvals; declines always show it. Exceptions are logged and turned
        /// into a response whose CmdStatus is "Error".
        /// </summary>
        public EpsRequestResult HandleEpsTransaction(EpsRequestParams epsRequestParams, bool showResponse = false)
        {
            // sw times the whole call for the final Tender Process trace, while sw2 is passed by
            // ref to LogLineUtil.Timing for the step-by-step Shift4 trace lines.
            var sw = Stopwatch.StartNew();
            var sw2 = Stopwatch.StartNew();
            var epsResponse = new EpsRequestResult();
            // Loads the credit provider, merchant and terminal values into the static
            // DataCapParams before any of them are read below.
            DataCapParams.LoadCreditSettings();
            try
            {
                if (DataCapParams.Credit_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                {
                    // Shift4 sales print an EPS chit on a non-approval by default; the card
                    // response can turn this off below, but nothing here turns it back on.
                    epsResponse.PrintEpsChitOnNonApprove = true;
                    LoggingService.Instance.LogTrace("EpsTransaction.RunSale Trace", LogLineUtil.Timing("Starting Shift4 CreditSale", ref sw2), GlobalPM.Instance.LoggingLevel);
                    // Workstation-specific Shift4 credit settings are reloaded on every sale,
                    // before the request is built and sent.
                    Shift4_Base.LoadWkstSettings_Credit(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                    // Tax sent to Shift4 is capped at the amount being charged, so a partial
                    // payment never claims more tax than its own total. Example: 8.25 tax on a
                    // 5.00 split tender is sent as 5.00.
                    decimal taxes = epsRequestParams.Taxes;
                    if (taxes > epsRequestParams.Amount)
                    {
                        taxes = epsRequestParams.Amount;
                    }

                    var transInfo = new Shift4TransInfo
                    {
                        Tax = taxes,
                        Total = epsRequestParams.Amount,
                        EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                        CustomerId = epsRequestParams.CustomerCode,
                        ZipCode = GlobalPM.Instance.InvGroup.Zip,
                        TerminalId = DataCapParams.TerminalId,
                        Token = epsRequestParams.Shift4Token
                    };

                    // The wait before a retry comes from the application setting
                    // Shift4_SecondsToWaitToRetry, and the transaction id ties the sale to the
                    // receipt being tendered.
                    epsResponse.EpsCardResponse = Shift4_Processor.Process_CreditSale(epsRequestParams.Amount, transInfo, epsRequestParams.TransactionId, Settings.Default.Shift4_SecondsToWaitToRetry);
                    // The ?. keeps a null card response from throwing here; only an explicit false
                    // from the processor clears the print flag.
                    if (epsResponse.EpsCardResponse?.PrintEpsChitOnNonApprove == false)
                    {
                        epsResponse.PrintEpsChitOnNonApprove = false;
                    }
                    LoggingService.Instance.LogTrace("EpsTransaction.RunSale Trace", LogLineUtil.Timing("Returning From Shift4 CreditSale", ref sw2), GlobalPM.Instance.LoggingLevel);

                }
                else
                {
                    // DataCap is used only when a merchant id is configured; with an empty one no
                    // DataCap request is sent.
                    if (DataCapParams.MerchantId != "")
                    {
                        // EMV-capable devices, or companies set to request tokens, use the EMV
                        // sale; other setups use the plain credit sale. Both calls take only the
                        // amount and the transaction id.
                        if (DataCapSecureDevice.isEMV() || GlobalPM.Instance.CompanyInfo.EPSRequestToken)
                            epsResponse.EpsCardResponse = DataCapProcessor.Process_EMVSale(epsRequestParams.Amount, epsRequestParams.TransactionId);
                        else
                            epsResponse.EpsCardResponse = DataCapProcessor.Process_CreditSale(epsRequestParams.Amount, epsRequestParams.TransactionId);
                    }
                }

                // Logs the provider name from EpsProviderEnum and the returned CmdStatus at the
                // session logging level, whatever the outcome.
                LoggingService.Instance.LogTrace("EPS Trace", $"Sales CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Credit_ProviderInt)}: {epsResponse.EpsCardResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                // print any responses that did not work
                if ((epsResponse.EpsCardResponse?.CmdStatus != "") && (showResponse || epsResponse.EpsCardResponse.Code !="1"))
                {
                    LoggingService.Instance.LogTrace("EpsTransaction.RunSale Trace", LogLineUtil.Timing("Response Window Beign Displayed", ref sw2), GlobalPM.Instance.LoggingLevel);
                    // The window opens when the status is non-empty and either the caller asked
                    // for it or the code is anything but "1", so approvals appear only with
                    // showResponse set. The sale flow waits until the clerk closes it.
                    var theForm = new EpsResponseForm(epsResponse.EpsCardResponse);
                    theForm.ShowDialog();
                    LoggingService.Instance.LogTrace("EpsTransaction.RunSale Trace", LogLineUtil.Timing("Response Window Cleared", ref sw2), GlobalPM.Instance.LoggingLevel);
                }
                // Code "1" is the approval code used throughout this class; only then does
                // CreateReceiptTenderEps run under the "CREDIT CARD" tender type, with its saved
                // rows handed back in NewEntities.
                if (epsResponse.EpsCardResponse.Code == "1")
                {
                    epsResponse.NewEntities.AddRange(Instance.CreateReceiptTenderEps(epsRequestParams, epsResponse.EpsCardResponse, "CREDIT CARD"));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                // A fresh response replaces whatever the provider returned, so the caller sees
                // CmdStatus "Error" and none of the card data from the failed attempt.
                epsResponse.EpsCardResponse = new EpsCardResponse();
                epsResponse.EpsCardResponse.CmdStatus = "Error";
            }

            LoggingService.Instance.LogTrace("Tender Process", LogLineUtil.Timing("HandleEpsTransaction", ref sw, false), GlobalPM.Instance.LoggingLevel);
            return epsResponse;
        }
        //This needs to Save the Updated Receipt.
        public EntityList<Entity> CreateReceiptTenderEps(EpsRequestParams epsParams, EpsCardResponse epsResponse, string epsType, int retryCount = 3)
        {
            var retEntity = new EntityList<Entity>();
            var sw = Stopwatch.StartNew();
            var sw2 = Stopwatch.StartNew();
            // Despite its name this is a plain string; every step appends a timing line, and the
            // whole text is written as one trace entry at the end.
            var saveStringBuilder = "Entering CreateReceiptTenderEps";
            EntityList<Entity> themEntities;
            RT2_5.Models.ReceiptTender theReceiptTender;
            RT2_5.Models.ReceiptCharge newCC;
            GlobalPM gpm;
            // Build loop: it runs once unless a connection-type PersistenceServerException
            // triggers a retry through continue; every other outcome reaches the break.
            while (true)
            {
                // A new checkpoint is opened on every pass, so a retry can roll back the
                // half-built entities of the failed pass before starting over.
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
                // The save list and both entity references are reset on each pass, so a retry
                // never saves entities left over from a failed attempt.
                themEntities = new EntityList<Entity>();
                //Create the tender
                theReceiptTender = null;
                //Create the record for the credit card;
                newCC = null;
                gpm = GlobalPM.Instance;
                try
                {
                    var theTenderType = GlobalPM.Instance.GetTenderType(epsType);
                    saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}Getting TenderType", ref sw2);
                    // The approved amount arrives as text; if it does not parse, TryParse leaves
                    // theAmount at 0 and the tender is still created, for 0.
                    decimal.TryParse(epsResponse.Amount, out var theAmount);
                    saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}Amount Set", ref sw2);
                    // The tender is created against the company, inventory group, workstation and
                    // employee held by GlobalPM, and is linked to the sale by
                    // epsParams.TransactionId.
                    theReceiptTender = ReceiptTender.Create(gpm.PersistenceManager,
                    gpm.CompanyCode, gpm.InvGroupId, gpm.Workstation.WorkstationId, gpm.Employee.EmployeeId, epsParams.TransactionId,
                    theTenderType.Id, theTenderType.TenderType, theAmount, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}ReceiptTender Created", ref sw2);
                    theReceiptTender.TenderTimeStamp = DateTime.Now;
                    theReceiptTender.Reason = string.Empty;
                    theReceiptTender.CheckNumber = string.Empty;
                    // Carries the surcharge reported in the card response onto the tender so the
                    // transaction total below can include it.
                    theReceiptTender.CashAdvantageAmt = epsResponse.CashAdvantageAmt;
                    saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}ReceiptTender Fields Set", ref sw2);
                    // The charge row is linked to the new tender by its Id and is labelled with
                    // the EpsProviderEnum name of DataCapParams.Credit_ProviderInt.
                    newCC = ReceiptCharge.Create(gpm.PersistenceManager,
                    gpm.CompanyCode, gpm.Workstation.WorkstationId, theReceiptTender.Id, Enum.GetName(typeof (EpsProviderEnum), DataCapParams.Credit_ProviderInt), LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}ReceiptCharge Created", ref sw2);
                    //Fill it out
                    newCC.CardType = epsResponse.CardType ?? String.Empty;
                    // The provider's last four digits are what gets stored as the masked card
                    // number. Each string field in this block maps a null from the provider to an
                    // empty string, while ExpDate is copied as it comes.
                    newCC.MaskedCardNumber = epsResponse.CardNumLast4 ?? String.Empty;
                    newCC.CardHolderName = epsResponse.CardHolderName ?? String.Empty;
                    newCC.ApprovalCode = epsResponse.AuthCode ?? String.Empty;
                    newCC.TransNum = epsResponse.TransId ?? String.Empty;
                    newCC.TimeStamp = DateTime.Now;
                    newCC.Voided = false;
                    //
                    // Added to support Shift4
                    //
                    newCC.Token = epsResponse.Token ?? String.Empty;
                    newCC.ExpDate = epsResponse.ExpDate;
                    // Local and UTC timestamps are both kept, each from its own clock read.
                    newCC.TimeStampUTC = DateTime.UtcNow;
                    newCC.TextResponse = epsResponse.ReasonText ?? String.Empty;
                    newCC.AcqRefData = epsResponse.AcqRefData ?? String.Empty;
                    newCC.ProcessData = epsResponse.ProcessData ?? String.Empty;
                    newCC.InvoiceNumber = epsResponse.InvoiceNumber ?? String.Empty;
                    newCC.EntryMethod = epsResponse.EntryMethod ?? String.Empty;
                    newCC.AppLabel = epsResponse.ApplicationLabel ?? String.Empty;
                    newCC.Aid = epsResponse.AID ?? String.Empty;
                    newCC.Tvr = epsResponse.TVR ?? String.Empty;
                    newCC.Iad = epsResponse.IAD ?? String.Empty;
                    newCC.Tsi = epsResponse.TSI ?? String.Empty;
                    newCC.Cvm = epsResponse.CVM ?? String.Empty;
                    newCC.Date = epsResponse.Date ?? String.Empty;
                    newCC.Time = epsResponse.Time ?? String.Empty;
                    newCC.Arc = epsResponse.ARC ?? String.Empty;
                    // Merchant and terminal ids are stored blank rather than copied from
                    // DataCapParams.
                    newCC.MerchantId = "";
                    newCC.TerminalId = "";
                    saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}ReceiptCharge Fields Set", ref sw2);
                    //Handle EMV Data
                    newCC.EmvJson = epsResponse.JsonData != null ? JsonConvert.SerializeObject(epsResponse.JsonData) : "";
                    saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}ReceiptCharge EmvJson Serialized", ref sw2);
                    //Dupe Check
                    if (!themEntities.Contains(theReceiptTender))
                    {
                        themEntities.Add(theReceiptTender);
                    }
                    if (!themEntities.Contains(newCC))
                    {
                        themEntities.Add(newCC);
                    }
                    //adding for cash advantage
                    var transaction = theReceiptTender.Transaction;
                    // The transaction's CashAdvantageAmt is recomputed as the sum over its receipt
                    // tenders rather than incremented, so a repeated pass gives the same total.
                    // Example: tenders carrying 1.50 and 2.00 give 3.50.
                    var cashAdvAmt = transaction.ReceiptTenders.Sum(s => s.CashAdvantageAmt);
                    transaction.CashAdvantageAmt = cashAdvAmt;
                    // The transaction joins the save list so the recomputed total is saved
                    // together with the tender and charge.
                    if (!themEntities.Contains(transaction))
                    {
                        themEntities.Add(transaction);
                    }
                }
                catch (PersistenceServerException ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    // Only connection-related failures are retried, and they are recognised by
                    // message text. The checkpoint is rolled back, the connection is
                    // re-established through ConnectedToPM, and the build starts over with one
                    // less retry.
                    if ((retryCount > 0) && (ex.Message.Contains("Connection") || ex.Message.Contains("This PersistenceManager is not currently connected")))
                    {
                        --retryCount;
                        GlobalPM.Instance.RollbackCheckpoint();
                        GlobalPM.Instance.ConnectedToPM();
                        sw2.Restart();
                        saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}Retrying Create After Exception", ref sw2, false);
                        continue;
                    }

                    // A server error that is not retried, or that has used up the budget, is shown
                    // to the clerk. Control then falls through to the break, and the save loop
                    // still runs with whatever entities were collected.
                    XtraMessageBox.Show(ex.Message);
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                    XtraMessageBox.Show(ex.Message);
                }

                break;
            }

            // Save loop: each pass checks the connection and saves the collected entities. Save
            // and server exceptions retry from the same shared budget; anything else ends the
            // loop.
            while (true)
            {
                try
                {
                    //will throw error if it cannot reconnect
                    GlobalPM.Instance.ConnectedToPM();
                    saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}Check Connectivity", ref sw2, false);
                    // The save goes through the GlobalPM instance captured as gpm during the
                    // build, with the session logging level.
                    var saveResult = gpm.SaveEntities_NoRejectChanges(themEntities, LoggingService.Instance,
                        GlobalPM.Instance.LoggingLevel);
                    saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}Entities Saved", ref sw2, false);
                    // Reaching this point means the save call returned without throwing; the
                    // tender and charge are then added to the returned list, tender first.
                    if (theReceiptTender != null)
                    {
                        retEntity.Add(theReceiptTender);
                        retEntity.Add(newCC);
                    }
                }
                catch (PersistenceManagerSaveException saveEx)
                {
                    //dupe two issues resulting from out-of-date new receipt tenders
                    PmCleanUpTools.FixDuplicatePKErrors(gpm.PersistenceManager, saveEx, LoggingService.Instance, gpm.ExCoreInfo);
                    // FixDuplicatePKErrors has already been given the save exception and the
                    // PersistenceManager before this log line; the retry then saves the same list
                    // again without a rollback.
                    LoggingService.Instance.LogException(saveEx, GlobalPM.Instance.ExCoreInfo);

                    if (retryCount > 0)
                    {
                        --retryCount;
                        saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}Retrying Save After Exception", ref sw2, false);
                        continue;
                    }

                    XtraMessageBox.Show(saveEx.Message);
                }
                catch (PersistenceServerException saveEx)
                {
                    // Server errors during the save are retried without reconnecting here; the
                    // reconnect happens at the top of the next pass through ConnectedToPM.
                    LoggingService.Instance.LogException(saveEx, GlobalPM.Instance.ExCoreInfo);

                    if (retryCount > 0)
                    {
                        --retryCount;
                        saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}Retrying Save After Exception", ref sw2, false);
                        continue;
                    }

                    XtraMessageBox.Show(saveEx.Message);
                }
                catch (Exception ex)
                {
                    // Other exceptions are not retried: they are logged and shown, and the caller
                    // gets an empty list.
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    XtraMessageBox.Show(ex.Message);
                }

                break;
            }

            // The total elapsed time is appended last, and the accumulated text is written as a
            // single trace entry.
            saveStringBuilder += LogLineUtil.Timing($"{Environment.NewLine}CreateReceiptTenderEPS", ref sw, false);
            LoggingService.Instance.LogTrace(saveStringBuilder, GlobalPM.Instance.LoggingLevel);

            return retEntity;
        }
        #endregion

        #region Loyalty
        /// <summary>
        /// Issues loyalty credit for a sale. With Shift4 as the loyalty provider nothing is done
        /// and the blank response is returned. For DataCap, the clerk chooses in a prompt between
        /// scanning a card and using the customer's phone; cancelling the prompt also returns the
        /// blank response. Exceptions are logged and the response built so far is returned.
        /// </summary>
        public EpsCardResponse LoyaltyIssue(decimal amount, string phone, long? pReceiptNum)
        {
            var epsResponse = new EpsCardResponse();
            try
            {
                DataCapParams.LoadLoyaltySettings();
                if (DataCapParams.Loyalty_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                {
                }
                else
                {
                    using (var theForm = new EpsLoyaltyIssuePrompt())
                    {
                        if (theForm.ShowDialog() == DialogResult.OK)
                        {
                            // Only the ScanCard and Phone choices send a request; any other prompt
                            // result leaves the blank response.
                            switch (theForm.PromptResult)
                            {
                                case EpsLoyaltyIssueEnum.ScanCard:
                                    epsResponse = DataCapProcessor.Process_LoyaltyIssue(amount, pReceiptNum);
                                    break;
                                case EpsLoyaltyIssueEnum.Phone:
                                    // StringTools.AlphaNumOnly cleans the phone before use. A
                                    // null, empty or whitespace-only result shows a message and
                                    // sends nothing.
                                    var cleanPhone = StringTools.AlphaNumOnly(phone);
                                    if (!string.IsNullOrWhiteSpace(cleanPhone))
                                    {
                                        epsResponse = DataCapProcessor.Process_LoyaltyIssue(amount, pReceiptNum, cleanPhone);
                                    }
                                    else
                                    {
                                        XtraMessageBox.Show("Cannot attach to Phone Number. Phone Number is invalid.");
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return epsResponse;
        }
        /// <summary>
        /// Voids a loyalty issue through DataCap by reference number and authorization code,
        /// passing the prompt text shown for the card swipe; Shift4 does nothing. Unlike
        /// LoyaltyIssue, it shows no response window.
        /// </summary>
        public EpsCardResponse LoyaltyVoidIssue(decimal amount, string refNo, string authCode)
        {
            var epsResponse = new EpsCardResponse();
            try
            {
                DataCapParams.LoadLoyaltySettings();
                if (DataCapParams.Loyalty_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                {
                }
                else
                {
                    epsResponse = DataCapProcessor.Process_LoyaltyVoidIssue(amount, refNo, authCode, "Swipe Loyalty Card For Void");
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return epsResponse;
        }


        #endregion
        #region PrePaid Handling
        /// <summary>
        /// Looks up a prepaid card balance with the configured provider, shows the result, and
        /// prints a balance receipt when approved. When prepaid is not configured, it does nothing
        /// and returns a blank response; exceptions give a response with CmdStatus "Error".
        /// </summary>
        public EpsCardResponse PrePaidBalance(long? receiptNum)
        {
            var epsResponse = new EpsCardResponse();

            // Called before PrePaid_IsConfigured and the prepaid provider values are read, as in
            // every prepaid method in this class.
            DataCapParams.LoadPrepaidSettings();
            if (DataCapParams.PrePaid_IsConfigured)
            {
                try
                {
                    if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                    {
                        // Shift4 prepaid requests use the prepaid workstation settings and
                        // PrePaid_TermId rather than the credit terminal.
                        Shift4_Base.LoadWkstSettings_PrePaid(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                        var transInfo = new Shift4TransInfo
                        {
                            EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                            ZipCode = GlobalPM.Instance.InvGroup.Zip,
                            TerminalId = DataCapParams.PrePaid_TermId,
                        };

                        epsResponse = Shift4_Processor.Process_PrepaidBalance(transInfo);
                    }
                    else if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Factor4))
                    {
                        var requestId = string.Empty;
                        // Each Factor4 request gets a request id. The service returns records, the
                        // first one's NextRequestId is taken (0 if none comes back), and
                        // Base36Utility encodes it as text. The same block is repeated in every
                        // Factor4 branch below.
                        using (var trans = new procGetFactor4RequestIdAndIncrementService())
                        {
                            var records = trans.SearchBy(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                            var r = records?.FirstOrDefault()?.NextRequestId;
                            int nextRequestId = r.GetValueOrDefault();
                            requestId = Base36Utility.Encode(nextRequestId);
                        }
                        // Factor4 credentials and the client, initiator, location and terminal ids
                        // all come from the prepaid settings; a balance inquiry sends no amount.
                        Factor4RequestParams requestParams = new Factor4RequestParams
                        {
                            IntegrationPassword = DataCapParams.PrePaid_Factor4AuthPassword,
                            IntegrationAuth = DataCapParams.PrePaid_Factor4AuthUser,
                            ClientId = DataCapParams.PrePaid_Factor4ClientId,
                            InitiatorId = DataCapParams.PrePaid_Factor4InitiatorId,
                            InitiatorPassword = DataCapParams.PrePaid_Factor4InitiatorPassword,
                            LocationId = DataCapParams.PrePaid_Factor4LocationId,
                            TerminalId = DataCapParams.PrePaid_Factor4TerminalId,
                            RequestId = requestId,
                        };

                        var inquiryResult = Factor4Base.Process_GiftInquiry(requestParams, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                        // Factor4 replies are mapped into the common EpsCardResponse. Header
                        // status "A" becomes CmdStatus "Approved" and Code "1"; anything else
                        // becomes "Error" and "0". Amount and Balance come from the first balance
                        // entry's difference and amount, or "0.00" when there is none. Most other
                        // Factor4 branches repeat this mapping.
                        epsResponse = new EpsCardResponse
                        {
                            CmdStatus = inquiryResult.standardHeader.status.Equals("A") ? "Approved" : "Error",
                            Amount = inquiryResult.balances?.balance?.FirstOrDefault()?.difference.ToString() ?? "0.00",
                            Balance = inquiryResult.balances?.balance?.FirstOrDefault()?.amount.ToString() ?? "0.00",
                            AuthCode = inquiryResult.identification?.approvalCode,
                            CardNum = inquiryResult.cardNum,
                            TranCode = inquiryResult.tranType,
                            InvoiceNumber = inquiryResult.identification?.transactionId,
                            RefNum = inquiryResult.standardHeader?.requestId,
                            Code = inquiryResult.standardHeader.status.Equals("A") ? "1" : "0",
                            ReasonText = inquiryResult.errorMessage?.inDepthMessage ?? string.Empty
                        };

                        // When a balance figure is present it replaces any error text, so the
                        // window reads "Balance: " followed by that amount.
                        if (inquiryResult.balances?.balance?.FirstOrDefault()?.amount != null)
                        {
                            epsResponse.ReasonText = $"Balance: {inquiryResult.balances.balance.FirstOrDefault().amount}";
                        }
                    }
                    else
                    {
                        // DataCap balance requests carry only the receipt number.
                        epsResponse = DataCapProcessor.Process_PrePaidBalance(receiptNum);
                    }

                    LoggingService.Instance.LogTrace("EPS Trace", $"Prepaid Balance CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Prepaid_ProviderInt)}: {epsResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                    // Both the window and the receipt need a non-empty CmdStatus; an approved
                    // balance (Code "1") prints its balance receipt after the clerk closes the
                    // window.
                    if (epsResponse.CmdStatus != "")
                    {
                        using (var theForm = new EpsResponseForm(epsResponse))
                        {
                            theForm.ShowDialog();
                            if (epsResponse.Code.Equals("1"))
                            {
                                ReceiptPrinterTools.PrintGiftCardBalanceReceipt(new List<EpsCardResponse>(){epsResponse}, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    epsResponse = new EpsCardResponse();
                    epsResponse.CmdStatus = "Error";
                }
            }
            return epsResponse;
        }
        /// <summary>
        /// Activates a new prepaid card for amount, then shows the result and prints a slip on
        /// approval. A zero or negative amount skips the provider call, and the blank response is
        /// still logged and checked.
        /// </summary>
        public EpsCardResponse PrepaidIssue(decimal amount, string docName, long? receiptNum)
        {
            var epsResponse = new EpsCardResponse();

            DataCapParams.LoadPrepaidSettings();
            if (DataCapParams.PrePaid_IsConfigured)
            {
                try
                {
                    // Only a positive amount is sent, so 0 or a negative value never reaches a
                    // provider.
                    if (amount > 0)
                    {
                        if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                        {
                            Shift4_Base.LoadWkstSettings_PrePaid(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                            var transInfo = new Shift4TransInfo
                            {
                                EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                ZipCode = GlobalPM.Instance.InvGroup.Zip,
                                TerminalId = DataCapParams.PrePaid_TermId,
                            };

                            // Shift4 activation sends the amount together with the employee, zip
                            // and prepaid terminal, with no receipt number.
                            epsResponse = Shift4_Processor.Process_PrepaidActivate(amount, transInfo);

                        }
                        else if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Factor4))
                        {
                            var requestId = string.Empty;
                            using (var trans = new procGetFactor4RequestIdAndIncrementService())
                            {
                                var records = trans.SearchBy(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                                var r = records?.FirstOrDefault()?.NextRequestId;
                                int nextRequestId = r.GetValueOrDefault();
                                requestId = Base36Utility.Encode(nextRequestId);
                            }
                            Factor4RequestParams requestParams = new Factor4RequestParams
                            {
                                IntegrationPassword = DataCapParams.PrePaid_Factor4AuthPassword,
                                IntegrationAuth = DataCapParams.PrePaid_Factor4AuthUser,
                                ClientId = DataCapParams.PrePaid_Factor4ClientId,
                                InitiatorId = DataCapParams.PrePaid_Factor4InitiatorId,
                                InitiatorPassword = DataCapParams.PrePaid_Factor4InitiatorPassword,
                                LocationId = DataCapParams.PrePaid_Factor4LocationId,
                                TerminalId = DataCapParams.PrePaid_Factor4TerminalId,
                                RequestId = requestId,
                            };

                            
                            // Factor4 issue carries the amount and the request id drawn just
                            // above.
                            var issueResponse = Factor4Base.Process_GiftIssue(amount, requestParams, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            epsResponse = new EpsCardResponse
                            {
                                CmdStatus = issueResponse.standardHeader.status.Equals("A") ? "Approved" : "Error",
                                Amount = issueResponse.balances?.balance?.FirstOrDefault()?.difference.ToString() ?? "0.00",
                                Balance = issueResponse.balances?.balance?.FirstOrDefault()?.amount.ToString() ?? "0.00",
                                AuthCode = issueResponse.identification?.approvalCode,
                                CardNum = issueResponse.cardNum,
                                TranCode = issueResponse.tranType,
                                InvoiceNumber = issueResponse.identification?.transactionId,
                                RefNum = issueResponse.standardHeader?.requestId,
                                Code = issueResponse.standardHeader.status.Equals("A") ? "1" : "0",
                                ReasonText = issueResponse.errorMessage?.inDepthMessage ?? string.Empty
                            };
                        }
                        else
                        {
                            // DataCap issue passes the receipt number along with the amount.
                            epsResponse = DataCapProcessor.Process_PrePaidIssue(amount, receiptNum);
                        }

                    }

                    LoggingService.Instance.LogTrace("EPS Trace", $"Prepaid Activate CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Prepaid_ProviderInt)}: {epsResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                    if (epsResponse.CmdStatus != "")
                    {
                        using (var theForm = new EpsResponseForm(epsResponse))
                        {
                            theForm.ShowDialog();
                            // Approved activations print a gift card slip rather than the balance
                            // receipt that PrePaidBalance uses.
                            if (epsResponse.Code.Equals("1"))
                            {
                                ReceiptPrinterTools.PrintGiftCardSlipReceipt(new List<EpsCardResponse>() { epsResponse }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    epsResponse = new EpsCardResponse();
                    epsResponse.CmdStatus = "Error";
                }
            }
            return epsResponse;
        }
        /// <summary>
        /// Adds value to an existing prepaid card, following the same structure as PrepaidIssue. On
        /// approval, docName and transactionType are stamped on the response before the slip
        /// prints, so the slip carries them; transactionType defaults to an empty string.
        /// </summary>
        public EpsCardResponse PrepaidReload(decimal amount, string docName, long? receiptNum, string transactionType="")
        {
            var epsResponse = new EpsCardResponse();

            DataCapParams.LoadPrepaidSettings();
            if (DataCapParams.PrePaid_IsConfigured)
            {
                try
                {
                    if (amount > 0)
                    {
                        if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                        {
                            Shift4_Base.LoadWkstSettings_PrePaid(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                            var transInfo = new Shift4TransInfo
                            {
                                EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                ZipCode = GlobalPM.Instance.InvGroup.Zip,
                                TerminalId = DataCapParams.PrePaid_TermId,
                            };

                            // Shift4 reload sends the amount and terminal data only.
                            epsResponse = Shift4_Processor.Process_PrepaidReload(amount, transInfo);
                        }
                        else if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Factor4))
                        {
                            var requestId = string.Empty;
                            using (var trans = new procGetFactor4RequestIdAndIncrementService())
                            {
                                var records = trans.SearchBy(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                                var r = records?.FirstOrDefault()?.NextRequestId;
                                int nextRequestId = r.GetValueOrDefault();
                                requestId = Base36Utility.Encode(nextRequestId);
                            }
                            Factor4RequestParams requestParams = new Factor4RequestParams
                            {
                                IntegrationPassword = DataCapParams.PrePaid_Factor4AuthPassword,
                                IntegrationAuth = DataCapParams.PrePaid_Factor4AuthUser,
                                ClientId = DataCapParams.PrePaid_Factor4ClientId,
                                InitiatorId = DataCapParams.PrePaid_Factor4InitiatorId,
                                InitiatorPassword = DataCapParams.PrePaid_Factor4InitiatorPassword,
                                LocationId = DataCapParams.PrePaid_Factor4LocationId,
                                TerminalId = DataCapParams.PrePaid_Factor4TerminalId,
                                RequestId = requestId,
                            };

                            
                            var issueResponse = Factor4Base.Process_GiftIssue(amount, requestParams, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);


                            epsResponse = new EpsCardResponse
                            {
                                CmdStatus = issueResponse.standardHeader.status.Equals("A") ? "Approved" : "Error",
                                Amount = issueResponse.balances?.balance?.FirstOrDefault()?.difference.ToString() ?? "0.00",
                                Balance = issueResponse.balances?.balance?.FirstOrDefault()?.amount.ToString() ?? "0.00",
                                AuthCode = issueResponse.identification?.approvalCode,
                                CardNum = issueResponse.cardNum,
                                TranCode = issueResponse.tranType,
                                InvoiceNumber = issueResponse.identification?.transactionId,
                                RefNum = issueResponse.standardHeader?.requestId,
                                Code = issueResponse.standardHeader.status.Equals("A") ? "1" : "0",
                                ReasonText = issueResponse.errorMessage?.inDepthMessage ?? string.Empty
                            };
                        }
                        else
                        {
                            // DataCap reload passes the receipt number with the amount.
                            epsResponse = DataCapProcessor.Process_PrePaidReload(amount, receiptNum);
                        }
                    }
                    LoggingService.Instance.LogTrace("EPS Trace", $"Prepaid Reload CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Prepaid_ProviderInt)}: {epsResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                    if (epsResponse.CmdStatus != "")
                    {
                        using (var theForm = new EpsResponseForm(epsResponse))
                        {
                            theForm.ShowDialog();
                            if (epsResponse.Code.Equals("1"))
                            {
                                // Set only for approved reloads; the same object is printed and
                                // then returned, so the caller sees these values too.
                                epsResponse.TransactionNumber = docName;
                                epsResponse.TransactionType = transactionType;
                                ReceiptPrinterTools.PrintGiftCardSlipReceipt(new List<EpsCardResponse>() { epsResponse}, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    epsResponse = new EpsCardResponse();
                    epsResponse.CmdStatus = "Error";
                }
            }
            return epsResponse;
        }

        /// <summary>
        /// Pays part or all of a sale with a prepaid card and, on approval, saves the tender rows
        /// through CreateReceiptTenderEps under tender type "GIFT CARD". It returns an
        /// EpsRequestResult like HandleEpsTransaction does, with the saved entities in NewEntities.
        /// No slip is printed here.
        /// </summary>
        public EpsRequestResult PrepaidSale(EpsRequestParams epsRequestParams)
        {
            var epsResponse = new EpsRequestResult();

            DataCapParams.LoadPrepaidSettings();
            if (DataCapParams.PrePaid_IsConfigured)
            {
                try
                {
                    // Only a positive amount is charged; otherwise the result comes back with no
                    // provider call and no window.
                    if (epsRequestParams.Amount > 0)
                    {
                        if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                        {
                            Shift4_Base.LoadWkstSettings_PrePaid(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                            var transInfo = new Shift4TransInfo
                            {
                                EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                ZipCode = GlobalPM.Instance.InvGroup.Zip,
                                TerminalId = DataCapParams.PrePaid_TermId,
                            };

                            // The Shift4 redeem passes no transaction id and waits 5 seconds
                            // before retrying; the amount the clerk keyed is sent unasked.
                            epsResponse.EpsCardResponse = Shift4_Processor.Process_CreditSale(epsRequestParams.Amount, transInfo, null, 5, false);
                        }

                        else if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Factor4))
                        {
                            var requestId = string.Empty;
                            using (var trans = new procGetFactor4RequestIdAndIncrementService())
                            {
                                var records = trans.SearchBy(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                                var r = records?.FirstOrDefault()?.NextRequestId;
                                int nextRequestId = r.GetValueOrDefault();
                                requestId = Base36Utility.Encode(nextRequestId);
                            }
                            Factor4RequestParams requestParams = new Factor4RequestParams
                            {
                                IntegrationPassword = DataCapParams.PrePaid_Factor4AuthPassword,
                                IntegrationAuth = DataCapParams.PrePaid_Factor4AuthUser,
                                ClientId = DataCapParams.PrePaid_Factor4ClientId,
                                InitiatorId = DataCapParams.PrePaid_Factor4InitiatorId,
                                InitiatorPassword = DataCapParams.PrePaid_Factor4InitiatorPassword,
                                LocationId = DataCapParams.PrePaid_Factor4LocationId,
                                TerminalId = DataCapParams.PrePaid_Factor4TerminalId,
                                RequestId = requestId,
                            };

                            
                            // The Factor4 branch uses the redeem call, and its reply is mapped
                            // only when a card number came back.
                            var saleResponse = Factor4Base.Process_GiftRedeem(epsRequestParams.Amount, requestParams, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            if (saleResponse.cardNum != null)
                            {
                                // The sign of the first balance difference is dropped, so -12.50
                                // and 12.50 both give Amount "12.50"; with no balance entry,
                                // Amount becomes "0".
                                var amount = Math.Abs(saleResponse.balances?.balance?.FirstOrDefault()?.difference ?? 0);

                                epsResponse.EpsCardResponse = new EpsCardResponse
                                {
                                    CmdStatus = saleResponse.standardHeader.status.Equals("A") ? "Approved" : "Error",
                                    Amount = amount.ToString(),
                                    Balance = saleResponse.balances?.balance?.FirstOrDefault()?.amount.ToString() ?? "0.00",
                                    AuthCode = saleResponse.identification?.approvalCode,
                                    CardNum = saleResponse.cardNum,
                                    TranCode = saleResponse.tranType,
                                    InvoiceNumber = saleResponse.identification?.transactionId,
                                    RefNum = saleResponse.standardHeader?.requestId,
                                    Code = saleResponse.standardHeader.status.Equals("A") ? "1" : "0",
                                    ReasonText = saleResponse.errorMessage?.inDepthMessage ?? string.Empty
                                };
                            }
                        }

                        else
                        {
                            // DataCap prepaid sale uses the NoNSF variant, called with the amount
                            // and transaction id.
                            epsResponse.EpsCardResponse = DataCapProcessor.Process_PrePaidNoNSFSale(epsRequestParams.Amount, epsRequestParams.TransactionId);
                        }

                        // CreateReceiptTenderEps parses the response's Amount text, so the tender
                        // records the amount the provider reported rather than the amount
                        // requested.
                        if (epsResponse.EpsCardResponse.Code == "1")
                        {
                            epsResponse.NewEntities.AddRange(Instance.CreateReceiptTenderEps(epsRequestParams, epsResponse.EpsCardResponse, "GIFT CARD"));
                            LoggingService.Instance.LogTrace("EPS Trace", $"Prepaid Sale CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Prepaid_ProviderInt)}: {epsResponse.EpsCardResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                        }
                        // The response window opens only after any tender rows have been saved,
                        // whatever the outcome.
                        if (epsResponse.EpsCardResponse.CmdStatus != "")
                        {
                            using (var theForm = new EpsResponseForm(epsResponse.EpsCardResponse))
                            {
                                theForm.ShowDialog();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    epsResponse.EpsCardResponse = new EpsCardResponse();
                    epsResponse.EpsCardResponse.CmdStatus = "Error";
                }
            }
            return epsResponse;
        }
        /// <summary>
        /// Reverses a prepaid card issue using the original response. Its Amount is parsed for the
        /// positive check, its Token identifies the Shift4 activation, its InvoiceNumber the
        /// Factor4 transaction, and its TransId and AuthCode the DataCap one.
        /// </summary>
        public EpsCardResponse PrepaidVoidIssue(EpsCardResponse origResponse, string docName, long? pReceiptNum)
        {
            var epsResponse = new EpsCardResponse();
            DataCapParams.LoadPrepaidSettings();
            if (DataCapParams.PrePaid_IsConfigured)
            {
                try
                {
                    // An unparsable Amount leaves amount at 0, so no void request is sent at all.
                    decimal.TryParse(origResponse.Amount, out var amount);
                    if (amount > 0)
                    {
                        if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                        {
                            Shift4_Base.LoadWkstSettings_PrePaid(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                            var transInfo = new Shift4TransInfo
                            {
                                EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                ZipCode = GlobalPM.Instance.InvGroup.Zip,
                                TerminalId = DataCapParams.PrePaid_TermId,
                            };

                            // Shift4 cancellation needs only the terminal data and the original
                            // token; no amount is sent.
                            epsResponse = Shift4_Processor.Process_PrepaidCancel(transInfo, origResponse.Token);

                        }
                        else if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Factor4))
                        {
                            var requestId = string.Empty;
                            using (var trans = new procGetFactor4RequestIdAndIncrementService())
                            {
                                var records = trans.SearchBy(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                                var r = records?.FirstOrDefault()?.NextRequestId;
                                int nextRequestId = r.GetValueOrDefault();
                                requestId = Base36Utility.Encode(nextRequestId);
                            }
                            // TransactionId ties this Factor4 void to the original transaction,
                            // while RequestId is the new one drawn above.
                            Factor4RequestParams requestParams = new Factor4RequestParams
                            {
                                IntegrationPassword = DataCapParams.PrePaid_Factor4AuthPassword,
                                IntegrationAuth = DataCapParams.PrePaid_Factor4AuthUser,
                                ClientId = DataCapParams.PrePaid_Factor4ClientId,
                                InitiatorId = DataCapParams.PrePaid_Factor4InitiatorId,
                                InitiatorPassword = DataCapParams.PrePaid_Factor4InitiatorPassword,
                                LocationId = DataCapParams.PrePaid_Factor4LocationId,
                                TerminalId = DataCapParams.PrePaid_Factor4TerminalId,
                                RequestId = requestId,
                                TransactionId = origResponse.InvoiceNumber,
                            };

                            
                            var voidResponse = Factor4Base.Process_Void(requestParams, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            epsResponse = new EpsCardResponse
                            {
                                CmdStatus = voidResponse.standardHeader.status.Equals("A") ? "Approved" : "Error",
                                Amount = voidResponse.balances?.balance?.FirstOrDefault()?.difference.ToString() ?? "0.00",
                                Balance = voidResponse.balances?.balance?.FirstOrDefault()?.amount.ToString() ?? "0.00",
                                AuthCode = voidResponse.identification?.approvalCode,
                                CardNum = voidResponse.cardNum,
                                TranCode = voidResponse.tranType,
                                InvoiceNumber = voidResponse.identification?.transactionId,
                                RefNum = voidResponse.standardHeader?.requestId,
                                Code = voidResponse.standardHeader.status.Equals("A") ? "1" : "0",
                                ReasonText = voidResponse.errorMessage?.inDepthMessage ?? string.Empty
                            };
                        }
                        else
                        {
                            epsResponse = DataCapProcessor.Process_PrePaidVoidIssue(amount, origResponse.TransId, origResponse.AuthCode, pReceiptNum);
                        }

                    }
                    LoggingService.Instance.LogTrace("EPS Trace", $"Prepaid Void Issue CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Prepaid_ProviderInt)}: {epsResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                    if (epsResponse.CmdStatus != "")
                    {
                        using (var theForm = new EpsResponseForm(epsResponse))
                        {
                            theForm.ShowDialog();
                            if (epsResponse.Code.Equals("1"))
                            {
                                ReceiptPrinterTools.PrintGiftCardSlipReceipt(new List<EpsCardResponse>() { epsResponse }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    epsResponse = new EpsCardResponse();
                    epsResponse.CmdStatus = "Error";
                }
            }
            return epsResponse;
        }
        /// <summary>
        /// Reverses a prepaid reload. It takes the same inputs and makes the same Shift4 and
        /// Factor4 calls as PrepaidVoidIssue, except that DataCap receives the void-reload request.
        /// </summary>
        public EpsCardResponse PrepaidVoidReload(EpsCardResponse origResponse, string docName, long? pReceiptNum)
        {
            var epsResponse = new EpsCardResponse();
            DataCapParams.LoadPrepaidSettings();
            if (DataCapParams.PrePaid_IsConfigured)
            {
                try
                {
                    // As in the void issue, an Amount that does not parse counts as 0 and skips
                    // the provider call.
                    decimal.TryParse(origResponse.Amount, out var amount);
                    if (amount > 0)
                    {
                        if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                        {
                            Shift4_Base.LoadWkstSettings_PrePaid(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                            var transInfo = new Shift4TransInfo
                            {
                                EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                ZipCode = GlobalPM.Instance.InvGroup.Zip,
                                TerminalId = DataCapParams.PrePaid_TermId,
                            };

                            // Shift4 cancels a reload the same way it cancels an issue, by the
                            // original token.
                            epsResponse = Shift4_Processor.Process_PrepaidCancel(transInfo, origResponse.Token);
                        }
                        else if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Factor4))
                        {
                            var requestId = string.Empty;
                            using (var trans = new procGetFactor4RequestIdAndIncrementService())
                            {
                                var records = trans.SearchBy(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                                var r = records?.FirstOrDefault()?.NextRequestId;
                                int nextRequestId = r.GetValueOrDefault();
                                requestId = Base36Utility.Encode(nextRequestId);
                            }
                            Factor4RequestParams requestParams = new Factor4RequestParams
                            {
                                IntegrationPassword = DataCapParams.PrePaid_Factor4AuthPassword,
                                IntegrationAuth = DataCapParams.PrePaid_Factor4AuthUser,
                                ClientId = DataCapParams.PrePaid_Factor4ClientId,
                                InitiatorId = DataCapParams.PrePaid_Factor4InitiatorId,
                                InitiatorPassword = DataCapParams.PrePaid_Factor4InitiatorPassword,
                                LocationId = DataCapParams.PrePaid_Factor4LocationId,
                                TerminalId = DataCapParams.PrePaid_Factor4TerminalId,
                                RequestId = requestId,
                                TransactionId = origResponse.InvoiceNumber,
                            };

                            
                            var voidResponse = Factor4Base.Process_Void(requestParams, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            epsResponse = new EpsCardResponse
                            {
                                CmdStatus = voidResponse.standardHeader.status.Equals("A") ? "Approved" : "Error",
                                Amount = voidResponse.balances?.balance?.FirstOrDefault()?.difference.ToString() ?? "0.00",
                                AuthCode = voidResponse.identification?.approvalCode,
                                Balance = voidResponse.balances?.balance?.FirstOrDefault()?.amount.ToString() ?? "0.00",
                                CardNum = voidResponse.cardNum,
                                TranCode = voidResponse.tranType,
                                InvoiceNumber = voidResponse.identification?.transactionId,
                                RefNum = voidResponse.standardHeader?.requestId,
                                Code = voidResponse.standardHeader.status.Equals("A") ? "1" : "0",
                                ReasonText = voidResponse.errorMessage?.inDepthMessage ?? string.Empty
                            };
                        }
                        else
                        {
                            // DataCap void reload sends the parsed amount with the original
                            // TransId and AuthCode and the receipt number.
                            epsResponse = DataCapProcessor.Process_PrePaidVoidReload(amount, origResponse.TransId, origResponse.AuthCode, pReceiptNum);
                        }
                    }
                    LoggingService.Instance.LogTrace("EPS Trace", $"Prepaid Void Reload CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Prepaid_ProviderInt)}: {epsResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                    if (epsResponse.CmdStatus != "")
                    {
                        using (var theForm = new EpsResponseForm(epsResponse))
                        {
                            theForm.ShowDialog();
                            if (epsResponse.Code.Equals("1"))
                            {
                                ReceiptPrinterTools.PrintGiftCardSlipReceipt(new List<EpsCardResponse>() { epsResponse }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    epsResponse = new EpsCardResponse();
                    epsResponse.CmdStatus = "Error";
                }
            }
            return epsResponse;
        }
        /// <summary>
        /// Reverses a prepaid sale recorded as a ReceiptCharge, with the amount supplied by the
        /// caller rather than read from the charge row. Shift4 voids by the charge's Token, Factor4
        /// by its InvoiceNumber, and DataCap by TransNum and ApprovalCode, the fields
        /// CreateReceiptTenderEps stored from the approved response.
        /// </summary>
        public EpsCardResponse PrepaidVoidSale(ReceiptCharge original, decimal amount, string docName, long? pReceiptNum)
        {
            var epsResponse = new EpsCardResponse();

            DataCapParams.LoadPrepaidSettings();
            if (DataCapParams.PrePaid_IsConfigured)
            {
                try
                {
                    if (amount > 0)
                    {
                        if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                        {
                            Shift4_Base.LoadWkstSettings_PrePaid(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                            var transInfo = new Shift4TransInfo
                            {
                                EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                                ZipCode = GlobalPM.Instance.InvGroup.Zip,
                                TerminalId = DataCapParams.PrePaid_TermId,
                            };

                            // Shift4 prepaid sale voids go through the credit void call, using the
                            // stored token.
                            epsResponse = Shift4_Processor.Process_CreditVoid(original.Token);
                        }
                        else if (DataCapParams.Prepaid_ProviderInt.Equals((int)EpsProviderEnum.Factor4))
                        {
                            var requestId = string.Empty;
                            using (var trans = new procGetFactor4RequestIdAndIncrementService())
                            {
                                var records = trans.SearchBy(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                                var r = records?.FirstOrDefault()?.NextRequestId;
                                int nextRequestId = r.GetValueOrDefault();
                                requestId = Base36Utility.Encode(nextRequestId);
                            }
                            Factor4RequestParams requestParams = new Factor4RequestParams
                            {
                                IntegrationPassword = DataCapParams.PrePaid_Factor4AuthPassword,
                                IntegrationAuth = DataCapParams.PrePaid_Factor4AuthUser,
                                ClientId = DataCapParams.PrePaid_Factor4ClientId,
                                InitiatorId = DataCapParams.PrePaid_Factor4InitiatorId,
                                InitiatorPassword = DataCapParams.PrePaid_Factor4InitiatorPassword,
                                LocationId = DataCapParams.PrePaid_Factor4LocationId,
                                TerminalId = DataCapParams.PrePaid_Factor4TerminalId,
                                RequestId = requestId,
                                TransactionId = original.InvoiceNumber,
                            };

                            
                            var voidResponse = Factor4Base.Process_Void(requestParams, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            epsResponse = new EpsCardResponse
                            {
                                CmdStatus = voidResponse.standardHeader.status.Equals("A") ? "Approved" : "Error",
                                Amount = voidResponse.balances?.balance?.FirstOrDefault()?.difference.ToString() ?? "0.00",
                                AuthCode = voidResponse.identification?.approvalCode,
                                Balance = voidResponse.balances?.balance?.FirstOrDefault()?.amount.ToString() ?? "0.00",
                                CardNum = voidResponse.cardNum,
                                TranCode = voidResponse.tranType,
                                InvoiceNumber = voidResponse.identification?.transactionId,
                                RefNum = voidResponse.standardHeader?.requestId,
                                Code = voidResponse.standardHeader.status.Equals("A") ? "1" : "0",
                                ReasonText = voidResponse.errorMessage?.inDepthMessage ?? string.Empty
                            };
                        }
                        else
                        {
                            // DataCap prepaid void sale passes the caller's amount with the
                            // charge's TransNum and ApprovalCode and the receipt number.
                            epsResponse = DataCapProcessor.Process_PrePaidVoidSale(amount, original.TransNum, original.ApprovalCode, pReceiptNum);
                        }
                    }
                    LoggingService.Instance.LogTrace("EPS Trace", $"Prepaid Void Sale CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Prepaid_ProviderInt)}: {epsResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                    if (epsResponse.CmdStatus != "")
                    {
                        using (var theForm = new EpsResponseForm(epsResponse))
                        {
                            theForm.ShowDialog();
                            if (epsResponse.Code.Equals("1"))
                            {
                                ReceiptPrinterTools.PrintGiftCardSlipReceipt(new List<EpsCardResponse>() { epsResponse }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    epsResponse = new EpsCardResponse();
                    epsResponse.CmdStatus = "Error";
                }
            }
            return epsResponse;
        }
        #endregion   

        #region Credit Returns & Voids

        /// <summary>
        /// Refunds amount to a card through the credit provider and shows the outcome; no tender
        /// rows are created here. For Shift4 it may use a stored token and expiry date and passes
        /// allowAmountChange through to the refund call. On an exception the response has CmdStatus
        /// "Error" and Code "3".
        /// </summary>
        public EpsCardResponse RunReturn(decimal amount, string docName, long? pReceiptNum, long customerId, decimal tax = 0, 
            bool allowAmountChange = true, string token = "", string expDate = "")
        {
            var epsResponse = new EpsCardResponse();
            DataCapParams.LoadCreditSettings();
            try
            {
                if (DataCapParams.Credit_ProviderInt.Equals((int) EpsProviderEnum.Shift4))
                {
                    Shift4_Base.LoadWkstSettings_Credit(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    // Shift4 gets a positive total through Math.Abs, so -25.00 and 25.00 both send
                    // Total 25.00, while the signed amount itself goes to Process_CreditRefund.
                    var transInfo = new Shift4TransInfo
                    {
                        Tax = tax,
                        Total =  Math.Abs(amount),
                        EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                        CustomerId = customerId,
                        ZipCode = GlobalPM.Instance.InvGroup.Zip,
                        TerminalId = DataCapParams.TerminalId,
                        Token = token,
                        ExpDate = expDate,
                    };
                    epsResponse = Shift4_Processor.Process_CreditRefund(amount, transInfo, pReceiptNum, allowAmountChange);
                }
                else
                {
                    if (DataCapParams.MerchantId != "")
                    {
                        // DataCap returns take a negative amount: a positive 25.00 becomes -25.00,
                        // and an amount that is already negative or zero is left as it is.
                        if (amount > 0)
                        {
                            amount = 0 - amount;
                        }
                        // The EMV return can reuse the caller's token, while the non-EMV return is
                        // sent with an empty one.
                        if (DataCapSecureDevice.isEMV() || GlobalPM.Instance.CompanyInfo.EPSRequestToken)
                            epsResponse = DataCapProcessor.Process_EMVReturn(amount, pReceiptNum, token);
                        else
                            epsResponse = DataCapProcessor.Process_CreditReturn(amount, pReceiptNum, "");
                    }
                }

                LoggingService.Instance.LogTrace("EPS Trace", $"Return CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Credit_ProviderInt)}: {epsResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                // The response window is shown for every non-empty status, approved or not.
                if (epsResponse.CmdStatus != "")
                {
                    using (var theForm = new EpsResponseForm(epsResponse))
                    {
                        theForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                epsResponse = new EpsCardResponse();
                epsResponse.CmdStatus = "Error";
                // Only this method sets a Code on its exception path, so callers can tell "3"
                // apart from the approval code "1".
                epsResponse.Code = "3";
            }
            return epsResponse;
        }
        /// <summary>
        /// Voids a credit sale recorded in the ReceiptCharge original. Shift4 voids by the charge's
        /// InvoiceNumber; DataCap uses TransNum and ApprovalCode, and the EMV path also sends
        /// AcqRefData, ProcessData and the optional token.
        /// </summary>
        public EpsCardResponse RunVoid(ReceiptCharge original, decimal amount,  string docName, long? pReceiptNum, string token = "")
        {
            var epsResponse = new EpsCardResponse();
            DataCapParams.LoadCreditSettings();
            try
            {
                if (DataCapParams.Credit_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                {
                    Shift4_Base.LoadWkstSettings_Credit(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    // Shift4 credit voids identify the sale by the stored InvoiceNumber only;
                    // neither amount nor token is sent.
                    epsResponse = Shift4_Processor.Process_CreditVoid(original.InvoiceNumber);
                }
                else
                {
                    if (DataCapParams.MerchantId != "")
                    {
                        // The EMV void passes null as the second argument and forwards the
                        // AcqRefData and ProcessData captured from the sale response.
                        if (DataCapSecureDevice.isEMV() || GlobalPM.Instance.CompanyInfo.EPSRequestToken)
                            epsResponse = DataCapProcessor.Process_EMVVoidSale(amount, null, original.TransNum, original.ApprovalCode, original.AcqRefData, original.ProcessData, token);
                        else
                            epsResponse = DataCapProcessor.Process_CreditVoidSale(amount, original.TransNum, original.ApprovalCode, pReceiptNum);
                    }
                }
                LoggingService.Instance.LogTrace("EPS Trace", $"Void CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Credit_ProviderInt)}: {epsResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                // A non-blank token suppresses the response window, so voids run with a token
                // finish without clerk interaction; without one, the window shows for any
                // non-empty status.
                if (epsResponse.CmdStatus != "" && string.IsNullOrWhiteSpace(token)) { 
                    using (var theForm = new EpsResponseForm(epsResponse))
                    {
                        theForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                epsResponse = new EpsCardResponse();
                epsResponse.CmdStatus = "Error";
            }
            return epsResponse;
        }

        /// <summary>
        /// Voids a credit return with the same provider choice and charge fields as RunVoid, but
        /// with no token and a response window that is always shown for a non-empty status.
        /// </summary>
        public EpsCardResponse RunVoidReturn(ReceiptCharge original, decimal amount, string docName, long? pReceiptNum)
        {
            var epsResponse = new EpsCardResponse();
            DataCapParams.LoadCreditSettings();
            try
            {
                if (DataCapParams.Credit_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                {
                    Shift4_Base.LoadWkstSettings_Credit(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    epsResponse = Shift4_Processor.Process_CreditVoid(original.InvoiceNumber);
                }
                else
                {
                    if (DataCapParams.MerchantId != "")
                    {

                        // The EMV void-return mirrors the EMV void: null second argument plus the
                        // stored AcqRefData and ProcessData.
                        if (DataCapSecureDevice.isEMV() || GlobalPM.Instance.CompanyInfo.EPSRequestToken)
                            epsResponse = DataCapProcessor.Process_EMVVoidReturn(amount, null, original.TransNum, original.ApprovalCode, original.AcqRefData, original.ProcessData);
                        else
                            epsResponse = DataCapProcessor.Process_CreditVoidReturn(amount, original.TransNum, original.ApprovalCode, pReceiptNum);
                    }
                }
                LoggingService.Instance.LogTrace("EPS Trace", $"Void CmdStatus From Provider {Enum.GetName(typeof(EntityServices.Enums.EpsProviderEnum), DataCapParams.Credit_ProviderInt)}: {epsResponse?.CmdStatus}", GlobalPM.Instance.LoggingLevel);
                if (epsResponse.CmdStatus != "")
                {
                    using (var theForm = new EpsResponseForm(epsResponse))
                    {
                        theForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                epsResponse = new EpsCardResponse();
                epsResponse.CmdStatus = "Error";
            }
            return epsResponse;
        }
        #endregion

        #region Shift4 Credit
        /// <summary>
        /// Requests a Shift4 token-store add and returns the resulting token text. It returns an
        /// empty string when the credit provider is not Shift4 or the call throws. It does not call
        /// LoadCreditSettings, so the provider check, terminal id and timeout use whatever credit
        /// settings DataCapParams currently holds.
        /// </summary>
        public string GetShift4Token()
        {
            var token = string.Empty;
            try
            {
                if (DataCapParams.Credit_ProviderInt.Equals((int)EpsProviderEnum.Shift4))
                {
                    Shift4_Base.LoadWkstSettings_Credit(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, 
                        GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                    // TimeoutSeconds is set only on this request; the sale and refund requests in
                    // this class leave it unset.
                    var transInfo = new Shift4TransInfo
                    {
                        EmployeeId = GlobalPM.Instance.Employee.EmployeeId,
                        ZipCode = GlobalPM.Instance.InvGroup.Zip,
                        TerminalId = DataCapParams.TerminalId,
                        TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds
                    };
                    token = Shift4_Processor.Process_TokenStore_Add(transInfo);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return token;
        }
        #endregion
    }
}
