/*
 * Removes a credit card charge from a tender receipt and builds the transaction audit text for
 * voided credit, cash, check, store credit and AR charge tenders. It also handles the gift card
 * and store credit tender buttons and the form's load setup. These methods work on the shared
 * `_transaction`, add display rows to `_tenders` and refresh `gvTenders`, and save entities
 * through the `GlobalPM.Instance` persistence manager. Card behaviour is chosen from the
 * `DataCapParams` settings, and card calls go through `EpsTransaction.Instance`. Each audit
 * builder hands its finished text to `CreateTransactionAudit`, and each button handler and the
 * load handler call `SetPaidAmount` in their `finally` blocks.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using POS2_5.Common;
using Utils = POS2_5.Common.Utils;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.TenderScreens.Models;
using POS2_5.ViewModels;
using RT2_5.Models;


namespace POS2_5.Sales
{
    public partial class SoTenderReceipt : DevExpress.XtraEditors.XtraForm
    {
        #region methods
        /// <summary>
        /// Voids a charge on a credit card and creates audit for the receipt 
        /// </summary>
        /// <param name="allowRemove"></param>
        /// <param name="receiptTender"></param>
        /// <param name="receiptCharge"></param>
        /// <returns></returns>
        private bool RemoveCharge(bool allowRemove, ReceiptTender receiptTender, ReceiptCharge receiptCharge)
        {
            EpsCardResponse response = null;
            // A tender paid through several charges gives each charge back its share of the amount.
            var chargeCount = receiptTender != null ? receiptTender.ReceiptCharges.Count : 1;
            // `IndexOf` returns -1 when the charge is not in the tender's charge list. With a null
            // tender, `ChargeShare` is called with a zero amount, index 0 and a count of 1.
            var chargeIndex = receiptTender != null ? receiptTender.ReceiptCharges.IndexOf(receiptCharge) : 0;
            var chargeAmount = ChargeShare(receiptTender != null ? receiptTender.Amount : decimal.Zero, chargeIndex, chargeCount);
            // With offline credit or the Clover provider, no processor is contacted. A success
            // response is made up with only `Code` set, so the card fields copied onto the new
            // charge below come from an otherwise empty response.
            if(DataCapParams.Credit_IsOfflineCredit || DataCapParams.Credit_Provider == EpsProviderEnum.CLOVER)
            {
                response = new EpsCardResponse { Code = "1" };
            }
            else
            {
                // A charge dated today or later is voided, and an older one is returned. A null
                // charge is treated as dated yesterday, so it always takes the return path. For
                // example, a charge stamped yesterday at 23:59 has a `Date` earlier than
                // `DateTime.Today` and goes to `RunReturn`.
                if((receiptCharge != null ? receiptCharge.TimeStamp.Date : DateTime.Today.AddDays(-1)) >= DateTime.Today) //void
                {
                    // The void passes the original charge record along with the share amount and
                    // the transaction number.
                    response = EpsTransaction.Instance.RunVoid(receiptCharge, chargeAmount,
                        _transaction.TransactionNumber, null, string.Empty);
                }
                else //return
                {
                    // The return is not tied to the original charge. It sends the share amount,
                    // the transaction number and the customer code, which is 0 when the
                    // transaction has no customer.
                    response = EpsTransaction.Instance.RunReturn(
                        chargeAmount,
                        _transaction.TransactionNumber,
                        null, _transaction.CustomerCode.GetValueOrDefault(), decimal.Zero, true, string.Empty, string.Empty);
                }
            }
            // A null response from the processor blocks removal and tells the user. No audit,
            // reversal tender or charge is created.
            if (response == null)
            {
                allowRemove = false;
                XtraMessageBox.Show(No_Response_From_Processor);
            }
            else if (response.Code == "1")
            {
                // This branch reads receiptTender directly, so it expects it to be non-null even
                // though the processor calls above allow nulls; a null receiptCharge is allowed.
                allowRemove = true;
                // The audit records the whole tender amount rather than this charge's share, and
                // it is built before any reversal entities exist.
                CreateVoidCreditAudit(receiptTender, receiptCharge);
                // The original charge is flagged as voided in memory, and the save further down
                // persists that flag.
                if (receiptCharge != null) receiptCharge.Voided = true;
                // The reversal tender carries the negated share, e.g. an original tender of 25.00
                // with one charge gives -25.00, so the tenders on the transaction net to zero.
                decimal amountPositive = decimal.Zero - chargeAmount;
                // The reversal tender is placed on the current transaction and reuses the original
                // tender's `TenderId`.
                ReceiptTender rt = ReceiptTender.Create(
                    GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId,
                    GlobalPM.Instance.Workstation.WorkstationId, GlobalPM.Instance.Employee.EmployeeId,
                    _transaction.Id,
                    receiptTender.TenderId,
                    "CREDIT CARD",
                    amountPositive,
                    EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);
                rt.InvGroupId = GlobalPM.Instance.InvGroupId;
                // The cash advantage amount is shared and negated the same way as the tender amount
                // so both totals net out.
                rt.CashAdvantageAmt = decimal.Zero - ChargeShare(receiptTender.CashAdvantageAmt, chargeIndex, chargeCount);
                // `IsRefunded` marks this new tender as the reversal entry, not as a payment.
                rt.IsRefunded = true;
                // The new charge hangs off the reversal tender through `rt.Id`. It keeps the
                // original processor when a charge was given, and the type's default otherwise.
                ReceiptCharge rc = ReceiptCharge.Create(
                    GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.CompanyCode,
                    GlobalPM.Instance.Workstation.WorkstationId,
                    rt.Id,
                    receiptCharge != null ? receiptCharge.OriginalProcessor : default,
                    EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.LoggingLevel);
                // From here on, the new charge copies card, approval and EMV details from the
                // processor response. On the offline or Clover path, these are whatever the
                // made-up response holds.
                rc.CardType = response.CardType;
                rc.MaskedCardNumber = response.CardNumLast4;
                rc.CardHolderName = response.CardHolderName;
                rc.ApprovalCode = response.AuthCode;
                rc.TranCode = response.TranCode;
                rc.TransNum = response.TransId;
                rc.TimeStamp = DateTime.Now;
                rc.Voided = false;
                rc.Token = response.Token;
                rc.ExpDate = response.ExpDate;
                rc.TimeStampUTC = DateTime.UtcNow;
                rc.TextResponse = response.ReasonText;
                rc.AcqRefData = response.AcqRefData;
                rc.ProcessData = response.ProcessData;
                rc.InvoiceNumber = response.InvoiceNumber;
                rc.EntryMethod = response.EntryMethod;
                rc.AppLabel = response.ApplicationLabel;
                rc.Aid = response.AID;
                rc.Tvr = response.TVR;
                rc.Iad = response.IAD;
                rc.Tsi = response.TSI;
                rc.Cvm = response.CVM;
                rc.Date = response.Date;
                rc.Time = response.Time;
                rc.Arc = response.ARC;
                // Merchant and terminal ids are stored as empty strings, not taken from the
                // response.
                rc.MerchantId = "";
                rc.TerminalId = "";
                // EMV data is serialized to JSON with Newtonsoft when present, and stored as an
                // empty string when absent.
                rc.EmvJson = response.JsonData != null ? Newtonsoft.Json.JsonConvert.SerializeObject(response.JsonData) : "";
                // A single save writes the voided flag, the reversal tender and its charge through
                // the shared persistence manager before anything is printed.
                var result = GlobalPM.Instance.SaveChanges(3);
                //print receipt
                if (!DataCapParams.Credit_SuppressMerchantCopy)
                {
                    // Printing is skipped entirely when merchant copies are suppressed, so on this
                    // path the suppress flag passed in is false.
                    Utils.ReceiptPrinterTools.PrintEpsReceipt(response, _transaction,
                        EntityServices.Services.LoggingService.Instance,
                        GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                }
            }
            else if(DataCapParams.Credit_ProviderInt.Equals(1))
            {
                // A decline blocks removal here too, even after an earlier charge was voided; this
                // provider also prints the decline.
                allowRemove = false;
                Utils.ReceiptPrinterTools.PrintEpsReceipt(response, _transaction,
                        EntityServices.Services.LoggingService.Instance,
                        GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
            }
            else
            {
                // Any other response code, for any provider other than 1, refuses removal without
                // a message or a printout.
                allowRemove = false;
            }
            // `allowRemove` is assigned in every branch above, so the returned value reflects only
            // the processor outcome.
            return allowRemove;
        }

        /// <summary>
        /// Create audit for a voided credit card
        /// </summary>
        /// <param name="thisTender"></param>
        /// <param name="charge"></param>
        private void CreateVoidCreditAudit(ReceiptTender thisTender, ReceiptCharge charge)
        {
            // Audit text for a voided credit tender is built one line at a time, each on a new
            // line, and the whole text goes to `CreateTransactionAudit` as one entry.
            string tenderAudit = "Receipt Tender Voided: CREDIT CARD";
            // The charge fields use null-conditional access, so a null charge yields empty values
            // instead of an exception.
            tenderAudit += Environment.NewLine + "CardHolderName:" + charge?.CardHolderName;
            tenderAudit += Environment.NewLine + "MaskedCardNumber:" + charge?.MaskedCardNumber;
            // The tender is read directly here, so a null tender throws at this point. The amount
            // is formatted as currency under the current culture.
            tenderAudit += string.Format("{0}Amount:{1:C}", Environment.NewLine, thisTender.Amount);
            // For a null charge, the formatted date comes out empty, because string.Format writes
            // null arguments as empty text.
            tenderAudit += string.Format("{0}Charge DateTime:{1:yyyy-MM-dd HH:mm:ss}", Environment.NewLine, charge?.TimeStamp);
            tenderAudit += Environment.NewLine + "EntryMethod:" + charge?.EntryMethod;
            tenderAudit += Environment.NewLine + "TransNum:" + charge?.TransNum;
            CreateTransactionAudit(tenderAudit);
        }

        /// <summary>
        /// Creates a transaction audit for a voided Cash Tender
        /// </summary>
        /// <param name="thisTender"></param>
        private void CreateVoidCashTenderAudit(ReceiptTender thisTender)
        {
            //audit
            var auditTender = "Receipt Tender Voided: CASH";
            // The first line records the cash taken at the tender's creation time. The second
            // records the same amount given back at the current time.
            auditTender += string.Format("{0}Received Amount:{1:C} From Customer. DateTime:{2:yyyy-MM-dd HH:mm:ss}",
                Environment.NewLine,
                thisTender.Amount,
                thisTender.CreateDate);
            // The returned amount is always the full tender amount, since a cash void is not
            // split.
            auditTender += string.Format("{0}Voided {1} Amount, Returned {2:C} To Customer. DateTime:{3:yyyy-MM-dd HH:mm:ss}",
                Environment.NewLine,
                "CASH",
                thisTender.Amount,
                DateTime.Now);
            CreateTransactionAudit(auditTender);
        }

        /// <summary>
        /// Creates a transaction audit for a voided check tender
        /// </summary>
        /// <param name="receiptTender"></param>
        private void CreateVoidCheckAudit(ReceiptTender receiptTender)
        {
            //audit
            var auditTender = "Receipt Tender Voided: CHECK";
            // Like the cash audit, this records the check amount received at the tender's creation
            // date and the same amount returned now.
            auditTender += string.Format("{0}Received Amount:{1:C} From Customer. DateTime:{2:yyyy-MM-dd HH:mm:ss}",
                Environment.NewLine,
                receiptTender.Amount,
                receiptTender.CreateDate);
            auditTender += string.Format("{0}Voided {1} Amount, Returned {2:C} To Customer. DateTime:{3:yyyy-MM-dd HH:mm:ss}",
                Environment.NewLine,
                "CHECK",
                receiptTender.Amount,
                DateTime.Now);
            CreateTransactionAudit(auditTender);
        }

        /// <summary>
        /// Creates a transaction audit for a voided store credit tender
        /// </summary>
        /// <param name="receiptTender"></param>
        private void CreateVoidStoreCreditTenderAudit(ReceiptTender receiptTender)
        {
            //audit
            var auditTender = "Receipt Tender Voided: STORE CREDIT";
            // The first line records the store credit redeemed when the tender was created, and
            // the next line the same amount returned to the account now.
            auditTender += string.Format("{0}Redeemed {1} Amount:{2:C} from customer account. DateTime:{3:yyyy-MM-dd HH:mm:ss}",
                Environment.NewLine,
                "STORE CREDIT",
                receiptTender.Amount,
                receiptTender.CreateDate
            );
            // `DateTime.Now` stamps the return, so the two lines show both when the credit was
            // used and when it was given back.
            auditTender += string.Format("{0}Returned {1} Amount:{2:C} To customer account. DateTime:{3:yyyy-MM-dd HH:mm:ss}",
                Environment.NewLine,
                "STORE CREDIT",
                receiptTender.Amount,
                DateTime.Now
            );
            CreateTransactionAudit(auditTender);
        }

        /// <summary>
        /// Creates a transaction audit for a voided AR charge tender
        /// </summary>
        /// <param name="receiptTender"></param>
        private void CreateVoidARChargAudit(ReceiptTender receiptTender)
        {
            //audit
            var auditTender = "Receipt Tender Voided: AR CHARGE";
            // The AR audit pairs the charge added to the customer account at creation with the
            // same amount refunded now.
            auditTender += string.Format("{0}{1} Amount:{2:C} Added to customer account. DateTime:{3:yyyy-MM-dd HH:mm:ss}",
                Environment.NewLine,
                "AR CHARGE",
                receiptTender.Amount,
                receiptTender.CreateDate
            );
            // The amounts on both lines are the tender's full amount, and the format strings
            // repeat the "AR CHARGE" label.
            auditTender += string.Format("{0}{1} Amount:{2:C} Refunded to customer account. DateTime:{3:yyyy-MM-dd HH:mm:ss}",
                Environment.NewLine,
                "AR CHARGE",
                receiptTender.Amount,
                DateTime.Now
            );
            CreateTransactionAudit(auditTender);
        }
        #endregion

        #region form events
        /// <summary>
        /// Show gift card tender screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGiftCard_Click(object sender, EventArgs e)
        {
            try
            {
                // When nothing remains to pay (zero or negative balance), the handler exits at
                // once. The `finally` block still runs `SetPaidAmount`.
                var currBal = GetRemainingAmount();
                if (currBal <= decimal.Zero)
                {
                    return;
                }
                // A checkpoint is opened on the shared persistence manager before any gift card
                // tender entity is created.
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
                // This check always passes after the early return above.
                if (currBal > decimal.Zero)
                {
                    OpenAmountParams parms = new OpenAmountParams
                    {
                        Amount = currBal,
                        TenderName = "GIFT CARD",
                        ShowCheckNumber = false
                    };
                    // Offline prepaid mode records the gift card as a tender built locally from
                    // the amount entered in the dialog, without any processor call.
                    if (DataCapParams.PrePaid_IsOfflineCredit)
                    {
                        using (TenderScreens.CheckTenderForm frm = new TenderScreens.CheckTenderForm(parms))
                        {
                            if (frm.ShowDialog() == DialogResult.OK) //save UI value to data object
                            {
                                CheckGetAmount response = frm.rAmount;
                                EntityList<Entity> el = new EntityList<Entity>();
                                //rt = postPaid not connected to or processed via a provider
                                ReceiptTender rTender = TenderCreation.CreateReceiptTenderOfflineGiftCard(_transaction.Id, response.Amount);
                                el.Add(rTender);
                                // Only the new tender is saved here, through `SaveEntitesSafely`.
                                SaveResultWrapper wrp = GlobalPM.Instance.SaveEntitesSafely(el, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                // The tender reaches the grid only when the save reports success
                                // and the tender exists. A failed save leaves the grid as it was.
                                if (wrp.SaveResult != null && wrp.SaveResult.Ok)
                                {
                                    if (rTender != null)
                                    {
                                        _tenders.Add(new ReceiptTenderDisplayViewModel(rTender));
                                        gvTenders.RefreshData();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        using (TenderScreens.CheckTenderForm frm = new TenderScreens.CheckTenderForm(parms))
                        {
                            // The amount entered in the dialog, not the remaining balance, is what
                            // goes to the processor as the prepaid sale amount.
                            if (frm.ShowDialog() == DialogResult.OK) //save UI value to data object
                            {
                                //set the amount, transactionId, for the charge
                                EpsRequestParams r = new EpsRequestParams()
                                {
                                    Amount = frm.rAmount.Amount,
                                    TransactionNumber = _transaction.TransactionNumber,
                                    TransactionId = _transaction.Id,
                                    CustomerCode = _transaction.CustomerCode.GetValueOrDefault()
                                };

                                //return the EPSRequest Result (error or ecr,EpsResponse)
                                EpsRequestResult requestResult = EpsTransaction.Instance.PrepaidSale(r);
                                // A null result shows the no-response message. A result with any
                                // code other than "1" leaves the tenders unchanged and shows
                                // nothing.
                                if (requestResult == null)
                                    XtraMessageBox.Show(No_Response_From_Processor);
                                else if (requestResult.EpsCardResponse.Code == "1")
                                {
                                    EntityList<Entity> el = new EntityList<Entity>();
                                    // The new tender is the first `ReceiptTender` among the
                                    // entities returned by the prepaid sale.
                                    var entites = requestResult.NewEntities.ToList();
                                    //get tenderReceipt from entites for a new tender (ie currBal > 0)
                                    ReceiptTender rTender = entites?.FirstOrDefault(b => b.GetType() == typeof(ReceiptTender)) as ReceiptTender;
                                    el.Add(rTender);
                                    //Save charge and tender objects to database
                                    SaveResultWrapper wrp = GlobalPM.Instance.SaveEntitesSafely(el, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                    // The grid gets the tender only after a successful save. The
                                    // approval receipt below prints whenever the code is "1",
                                    // whatever the save result.
                                    if (wrp.SaveResult != null && wrp.SaveResult.Ok)
                                    {
                                        if (rTender != null)
                                        {
                                            _tenders.Add(new ReceiptTenderDisplayViewModel(rTender));
                                            gvTenders.RefreshData();
                                        }
                                    }
                                    //Reprint the Credit/DEBIT Card Approval Screens (merchant and Customer),
                                    Utils.ReceiptPrinterTools.PrintEpsReceipt(requestResult.EpsCardResponse, _transaction, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and its message shown, and the `finally` block still
                // runs.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // `SetPaidAmount` runs on every exit from this handler: the early return, a
                // cancelled dialog, success or an exception.
                SetPaidAmount();
            }
        }

        /// <summary>
        /// Show store credit tender screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStoreCredit_Click(object sender, EventArgs e)
        {
            try
            {
                // Store credit needs a customer on the transaction. Without one, the handler does
                // nothing beyond the `finally` call.
                if (!_transaction.CustomerCode.HasValue)
                {
                    return;
                }
                decimal currBal = GetRemainingAmount();
                if (currBal <= decimal.Zero)
                {
                    return;
                }
                Customer customer;
                decimal scAmt;
                using (CustomerService service = new CustomerService())
                {
                    customer = service.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    scAmt = customer.StoreCredit.GetValueOrDefault();
                    // The amount offered is capped at the customer's store credit. For example, a
                    // remaining balance of 40.00 with 25.00 of credit offers 25.00, and a missing
                    // credit value counts as zero.
                    if (currBal > scAmt) currBal = scAmt;
                }
                // With zero store credit, the cap brings `currBal` to zero, so no dialog opens.
                if (currBal > decimal.Zero)
                {
                    using (TenderScreens.StoreCreditTenderForm frm = new TenderScreens.StoreCreditTenderForm(currBal))
                    {
                        if (frm.ShowDialog() == DialogResult.OK) //save UI value to data object
                        {
                            CheckGetAmount response = frm.rAmount;
                            var pm = GlobalPM.Instance;
                            using (CustomerService service = new CustomerService())
                            {
                                // The customer is loaded again after the dialog, so the debit is
                                // checked against the balance read at that moment rather than the
                                // one read before the dialog opened.
                                customer = service.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                // If the entered amount is greater than this freshly read balance,
                                // nothing is saved, but the button text is still refreshed below.
                                scAmt = customer.StoreCredit.GetValueOrDefault();
                                //current store credit
                                if (scAmt >= response.Amount)
                                {
                                    EntityList<Entity> el = new EntityList<Entity>();
                                    //adding SC for record keeping...
                                    decimal changeAmt = decimal.Zero - response.Amount;
                                    // The new balance is the old balance minus the redeemed
                                    // amount. For example, 25.00 of credit with 10.00 redeemed
                                    // leaves 15.00.
                                    decimal newValue = scAmt - response.Amount;
                                    bool increment = false;
                                    //create audit
                                    StoreCreditAudit storeAudit = StoreCreditAudit.Create(
                                        GlobalPM.Instance.PersistenceManager,
                                        GlobalPM.Instance.CompanyCode,
                                        customer.CustomerCode,
                                        GlobalPM.Instance.InvGroupId,
                                        GlobalPM.Instance.Workstation.WorkstationId);
                                    // The audit keeps the balance before the change and the
                                    // redeemed amount, with `Increment` false for this sales
                                    // redeem.
                                    storeAudit.OldValue = scAmt;
                                    storeAudit.Amount = response.Amount;
                                    storeAudit.Increment = increment;
                                    storeAudit.TimeStamp = DateTime.Now;
                                    storeAudit.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                                    storeAudit.ChangeType = "Sales Redeem";
                                    storeAudit.TransactionId = _transaction.Id;
                                    el.Add(storeAudit);
                                    //end store credit
                                    customer.StoreCredit = newValue;
                                    el.Add(customer);
                                    TenderType tt = TenderCreation.GetTenderType("STORE CREDIT");
                                    // The tender is created with the STORE CREDIT tender type and
                                    // the redeemed amount.
                                    ReceiptTender rTender = TenderCreation.CreateReceiptTender(_transaction.Id, tt, response.Amount, decimal.Zero);
                                    el.Add(rTender);
                                    // The audit, the customer update and the tender are saved
                                    // together in a single `SaveEntities_NoRejectChanges` call.
                                    SaveResultWrapper wrp = pm.SaveEntities_NoRejectChanges(el, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel, 3);
                                    if (wrp.SaveResult != null && wrp.SaveResult.Ok)
                                    {
                                        if (rTender != null)
                                        {
                                            _tenders.Add(new ReceiptTenderDisplayViewModel(rTender));
                                            gvTenders.RefreshData();
                                            //tender audit
                                            decimal tAmt = _transaction.ReceiptTenders.Sum(i => i.Amount);
                                            //append to transaction audit
                                            string auditTender = string.Format("Customer paid {0:C} with {1}", response.Amount, "STORE CREDIT");
                                            auditTender += string.Format("Remaining Balance: {0}", currBal);//remaining balance
                                            // The transaction audit line is written only when the
                                            // save succeeded and the tender exists.
                                            CreateTransactionAudit(auditTender);
                                        }
                                    }
                                }
                                // The button shows the `StoreCredit` value held on the loaded
                                // customer entity, or zero when that value or the customer is
                                // null.
                                btnStoreCredit.Text = string.Format("Store Credit ({0:C})", (customer?.StoreCredit).GetValueOrDefault());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                SetPaidAmount();
            }
        }
        
        /// <summary>
        /// Set up form on load.
        /// Was throwing error when was in constructor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TenderReceipt_Load(object sender, EventArgs e)
        {
            try
            {
                
                // Accepted custom tender types for the current company are loaded into
                // `_customTenders`, one view model for each search result.
                using (var svc = new EntityServices.Services.TenderTypeService())
                {
                    TenderTypeSearchDTO dto = new TenderTypeSearchDTO(GlobalPM.Instance.CompanyCode)
                    {
                        IsCustomTender = true,
                        Accepted = true
                    };
                    EntityList<TenderType> results = svc.SearchBy(
                            GlobalPM.Instance.PersistenceManager,
                            dto,
                            EntityServices.Services.LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.LoggingLevel);
                    
                    foreach (var tType in results.ToList())
                    {
                        _customTenders.Add(new POS2_5.ViewModels.TenderTypeViewModel(tType));
                    }
                }
                

                // The credit processor settings are read once at load into `_epsSettings`.
                _epsSettings = EpsSettings.GetProcessor_Credit();
                var invGroup = GlobalPM.Instance.InvGroup;
                var customer = _transaction.Customer;
                // A customer that is null or a null entity is handled by the else branch, which
                // relies on inventory group settings alone.
                if (customer != null && !customer.IsNullEntity)
                {
                    // `StoreCredit` is nullable, and a null value compares as not greater than
                    // zero, so the button stays hidden.
                    btnStoreCredit.Visible = customer.StoreCredit > 0;
                    if (btnStoreCredit.Visible)
                    {
                        btnStoreCredit.Text = string.Format("Store Credit ({0:C})", customer.StoreCredit);
                    }
                    btnAR.Visible = customer.AREnabled;
                    // AR is enabled only while the balance is below the limit. For example, a
                    // balance of 500 with a limit of 500 disables the button and sets the limit
                    // tooltip.
                    btnAR.Enabled = customer.ARBalance < customer.ARLimit && customer.AREnabled;
                    if (!btnAR.Enabled)
                    {
                        btnAR.ToolTip = "Customer ARBalance is at the limit set for this customer";
                    }
                    else
                    {
                        btnAR.AutoSize = true;
                        btnAR.Text = "AR Charge";
                        btnAR.ToolTip = string.Empty;
                    }
                    // For a known customer, each tender button needs both the inventory group
                    // setting and the matching customer flag, except gift card, which follows the
                    // group only.
                    btnGiftCard.Visible = invGroup.AllowGiftCard;
                    btnCard.Visible = invGroup.AllowCredit && customer.CreditCardEnabled;
                    btnCash.Visible = invGroup.AllowCash && customer.CashEnabled;
                    btnCheck.Visible = invGroup.AllowCheck && customer.CheckEnabled;
                }
                else
                {
                    // Without a customer, store credit and AR are hidden, and the other buttons
                    // follow the inventory group settings.
                    btnStoreCredit.Visible = false;
                    btnAR.Visible = false;
                    btnGiftCard.Visible = invGroup.AllowGiftCard;
                    btnCard.Visible = invGroup.AllowCredit;
                    btnCash.Visible = invGroup.AllowCash;
                    btnCheck.Visible = invGroup.AllowCheck;
                }
            }
            catch (Exception ex)
            {
                // Load errors are logged only, with no message box, and the form still opens with
                // whatever setup completed.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            finally
            {
                // `SetPaidAmount` runs once the load finishes, including after a load error.
                SetPaidAmount();
            }
        }
        #endregion
    }
}
