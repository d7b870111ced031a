/*
 * Emails a transaction's receipt or estimate after the user confirms an address. The
 * single-transaction overload gathers what it needs: the email settings, the tenders that have not
 * been refunded, a subject and body from a template, and a fresh view model of the stored
 * transaction. It then shows a prompt and passes the result to the web-order routine or to the
 * list overload. The list overload attaches bill-to and ship-to addresses, may drop AR charge
 * tenders, recomputes the totals, and picks a letter or 40-column email format from the printer
 * layout. Both overloads log exceptions instead of rethrowing them.
 */
using DevExpress.XtraPrinting;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Prompts;
using POS2_5.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using POS2_5.Properties;

namespace POS2_5.Common.Utils
{
    public partial class ReceiptPrinterTools
    {
        public static void EmailReceipt(TransactionViewModel item, EmailTypeEnum typeEnum, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The timer is stopped and traced after the outer catch, so the duration is logged
            // whether the process succeeds, fails or receives a null item.
            var timing = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                if (item != null)
                {
                    // Only Estimate changes the label; every other enum value keeps "Receipt" in
                    // the default subject and body.
                    var type = "Receipt";
                    switch (typeEnum)
                    {
                        case EmailTypeEnum.Estimate:
                            type = "Estimate";
                            break;
                    }

                    // This default config is used when no stored config is found or the lookup
                    // fails. ClientId needs at least 8 characters; otherwise Substring throws
                    // here, the outer catch logs it and nothing is emailed.
                    var emailConfig = new EmailConfigViewModel(GlobalPM.Instance.CompanyInfo.ClientId.Substring(0, 8));
                    try
                    {
                        using (var emailConfigService = new EmailConfigService())
                        {
                            EmailConfig c = null;
                            // The first search filters by company only. The second adds the
                            // inventory group, and any match from it overwrites c, so a
                            // group-level config takes priority over a company-level one. If the
                            // group search returns nothing, the company match stays.
                            var search = new EmailConfigSearchDTO(GlobalPM.Instance.CompanyCode);
                            var configs = emailConfigService.GetByInvGroupId(GlobalPM.Instance.PersistenceManager, search,
                                                                             LoggingService.Instance,
                                                                             GlobalPM.Instance.GetQueryStrategy(),
                                                                             GlobalPM.Instance.LoggingLevel,
                                                                             GlobalPM.Instance.ExCoreInfo);
                            if (configs.Count > 0)
                            {
                                c = configs.FirstOrDefault();
                            }

                            search.InvGroupId = GlobalPM.Instance.InvGroupId;
                            configs = emailConfigService.GetByInvGroupId(GlobalPM.Instance.PersistenceManager, search,
                                                                                 LoggingService.Instance,
                                                                                 GlobalPM.Instance.GetQueryStrategy(),
                                                                                 GlobalPM.Instance.LoggingLevel,GlobalPM.Instance.ExCoreInfo);
                            if (configs.Count > 0)
                            {
                                c = configs.FirstOrDefault();
                            }

                            if (c != null && !c.IsNullEntity)
                            {
                                emailConfig = new EmailConfigViewModel(c, GlobalPM.Instance.CompanyInfo.ClientId.Substring(0, 8));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed config lookup is logged and the default config is kept, so the
                        // email can still be sent.
                        logger.LogException(ex,GlobalPM.Instance.ExCoreInfo, methodName: MethodBase.GetCurrentMethod()?.Name);
                    }
                    
                    using (var receiptTenderService = new ReceiptTenderService())
                    {
                        // The tender and card-response lists are cleared before reloading, so that
                        // tenders already on the view model are not added twice.
                        item.ReceiptTenders.Clear();
                        item.EpsResponses.Clear();
                        var receiptTenders = receiptTenderService.GetByTransactionId(GlobalPM.Instance.PersistenceManager,
                                                                                     item.Id,
                                                                                     LoggingService.Instance,
                                                                                     GlobalPM.Instance.GetQueryStrategy(),
                                                                                     GlobalPM.Instance.LoggingLevel);
                        foreach (var tender in receiptTenders.ToList())
                        {
                            // Refunded tenders are left out of the receipt and of TotalPayments.
                            if (!tender.IsRefunded)
                            {
                                // Because the list was just cleared, this check only skips a
                                // tender id that appears more than once in the query result.
                                if (item.ReceiptTenders?.Where(w => w.Id.Equals(tender.Id)) == null ||
                                !item.ReceiptTenders.Where(w => w.Id.Equals(tender.Id)).Any())
                                {
                                    var receiptTender = new ReceiptTenderViewModel(tender);
                                    // On a sale, a negative tender is change handed back. For
                                    // example, a "CASH" tender of -5.00 is shown as "CASH Change
                                    // Due".
                                    if (item.TransactionType.Equals(TransactionTypeEnum.Sale.ToString()) && receiptTender.Amount < 0)
                                    {
                                        receiptTender.TenderType = receiptTender.TenderType + " Change Due";
                                    }
                                    item.ReceiptTenders.Add(receiptTender);
                                    if (tender.ReceiptCharges != null && tender.ReceiptCharges.Count > 0)
                                    {
                                        // Only the first charge on a tender becomes a card
                                        // response line.
                                        item.EpsResponses.Add(new CardResponseBase(tender, tender.ReceiptCharges[0]));
                                    }
                                }
                            }
                        }

                        // Negative change tenders reduce the sum. For example, Total 100 with
                        // tenders 120 and -20 gives TotalPayments 100 and AmountDue 0.
                        item.TotalPayments = item.ReceiptTenders.Sum(x => x.Amount);
                        item.AmountDue = item.Total - item.TotalPayments;
                    }

                    // Subject and body share this default text unless an active template replaces
                    // both.
                    var subject = "Your " + type + ". Number: " + item.TransactionNumber;
                    var body = "Your " + type + ". Number: " + item.TransactionNumber;

                    using (var emailTemplateService = new EmailTemplateService())
                    {
                        var search = new EmailTemplateSearchDTO(GlobalPM.Instance.CompanyCode);
                        // The template type is the numeric value of typeEnum, so estimates and
                        // receipts can have different templates. When several match, the first one
                        // returned is used.
                        search.TypeEnum = (int)typeEnum;
                        search.ExcludeInactive = true;
                        var templates = emailTemplateService.SearchBy(GlobalPM.Instance.PersistenceManager, search,
                                                                      LoggingService.Instance,
                                                                      GlobalPM.Instance.GetQueryStrategy(),
                                                                      GlobalPM.Instance.LoggingLevel);
                        var template = templates?.FirstOrDefault();
                        if (template != null && !template.IsNullEntity)
                        {
                            // Template keywords are filled from the transaction number, the
                            // customer name and the store credit, with a null credit treated as 0.
                            var keywordReplacement = new StringKeywordUtility()
                            {
                                TransactionNumber = item.TransactionNumber,
                                CustomerName = item.CustomerName,
                                StoreCredit = item.StoreCredit.GetValueOrDefault()
                            };

                            subject = keywordReplacement.ReplaceKeywords(template.Subject);
                            body = keywordReplacement.ReplaceKeywords(template.Body);
                        }
                    }

                    Transaction trans = null;
                    using (var tService = new TransactionService())
                    {
                        // The transaction is reloaded from storage. If it is found, item is
                        // replaced by a new view model built with the layout for its type. The
                        // subject and body built from the earlier item are kept.
                        trans = tService.GetById(GlobalPM.Instance.PersistenceManager, item.Id,
                                                                      LoggingService.Instance,
                                                                      GlobalPM.Instance.GetQueryStrategy(),
                                                                      GlobalPM.Instance.LoggingLevel);
                    }
                    if (trans != null && !trans.IsNullEntity)
                    {
                        var printLayout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(trans.TransactionTypeId);
                        item = new TransactionViewModel(trans, printLayout, GlobalPM.Instance.InvGroup.ConsolidateReceiptItems, true);
                        #region Company Info and Invgroup info
                        // These company and inventory-group display settings are copied on,
                        // because the constructor above receives only the layout and the
                        // consolidation flag.
                        item.ShowArBalanceOnReceipt = GlobalPM.Instance.CompanySettings.ShowARBalanceOnReceipt;
                        item.HideTotalDiscounts = GlobalPM.Instance.InvGroup.HideTotalDiscount;
                        item.Notes1LabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotes1Label;
                        item.Notes2LabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotes2Label;
                        item.Notes3LabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotes3Label;
                        item.Notes4LabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotes4Label;
                        item.NotesLongLabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotesLongLabel;
                        item.PrintUsernameOnReceipt = GlobalPM.Instance.CompanyInfo.PrintUsernameOnReceipt;

                        #endregion

                    }
                    // The prompt is prefilled with the customer's email and the subject, which the
                    // user may change.
                    using (var prompt = new EmailReceiptInfoPrompt(item.CustomerEmail, subject))
                    {
                        // Nothing is sent if the dialog is cancelled, returns no info or has a
                        // blank address.
                        if (prompt.ShowDialog() == DialogResult.OK && prompt.EmailInfo != null &&
                            !string.IsNullOrWhiteSpace(prompt.EmailInfo.Address))
                        {
                            var emailInfo = prompt.EmailInfo;
                            // The body always comes from the default or the template. The subject
                            // and address come from the prompt.
                            emailInfo.Body = body;
                            // Web orders go to a separate routine that receives the logging
                            // service and core info instead of the company label.
                            if (item.TransactionTypeId == (long)Enums.TransactionType.WebOrder)
                            {
                                EmailWebOrderReceipt(new List<TransactionViewModel> { item }, emailConfig, emailInfo, GlobalPM.Instance.CompanyInfo.PrintStoreNameOnReceipt, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            }
                            else
                            {
                                #region Email Receipt
                                EmailReceipt(new List<TransactionViewModel> { item }, emailConfig, emailInfo, GlobalPM.Instance.CompanyInfo.PrintStoreNameOnReceipt, GlobalPM.Instance.CompanyLabel);
                                #endregion
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex,exCoreInfo,methodName:MethodBase.GetCurrentMethod()?.Name);
            }
            LoggingService.Instance.LogTrace(MethodBase.GetCurrentMethod()?.Name,
                LogLineUtil.Timing("Full Process", ref timing), GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Sends the given transactions by email using the layout chosen for them. When no layout
        /// is found, or when an exception is logged, it sends a 40-column email with no layout at
        /// the end. The only case that sends nothing is when the layout selection returns null in
        /// the fallback lookup.
        /// </summary>
        public static void EmailReceipt(List<TransactionViewModel> transactions, EmailConfigViewModel emailConfig,
            EmailSubjectBodyInfo emailInfo, bool showStoreName, CompanyLabel companyLabel)
        {
            try
            {
                #region Grab and apply addresses to the transaction view models

                using (var addressService = new TransactionAddressService())
                {
                    // All addresses are loaded in one query, using an In clause over every
                    // transaction id.
                    var ids = transactions.Select(x => x.Id).ToList();
                    RdbQuery query = new RdbQuery(typeof(TransactionAddress));
                    query.AddClause(TransactionAddress.TransactionIdEntityColumn, EntityQueryOp.In, ids);
                    var addresses = addressService.ToEntityList(GlobalPM.Instance.PersistenceManager,LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    foreach (var item in addresses)
                    {
                        // One address row can be both the bill and the ship address, so both
                        // checks run. Rows whose transaction is not in the list are skipped
                        // because Find returns null.
                        if (item.IsBillAddress)
                        {
                            var trans =
                                transactions.Find(
                                    x => x.Id.Equals(item.TransactionId));
                            trans?.SetBillToAddressInfo(new AddressViewModel(item));
                        }

                        if (item.IsShipAddress)
                        {
                            var trans =
                                transactions.Find(
                                    x => x.Id.Equals(item.TransactionId));
                            trans?.SetShipToAddressInfo(new AddressViewModel(item));
                        }
                    }
                }

                #endregion

                foreach (var transactionViewModel in transactions)
                {
                    // When the company hides AR charges, tenders whose type is exactly "AR CHARGE"
                    // are removed. The collection is cleared and refilled rather than replaced, so
                    // the view model keeps the same collection instance.
                    if (!GlobalPM.Instance.CompanyInfo.ShowArChargeOnReceipt)
                    {
                        var rts = transactionViewModel.ReceiptTenders.Where(w => !w.TenderType.Equals("AR CHARGE")).ToList();
                        transactionViewModel.ReceiptTenders.Clear();
                        foreach (var viewModel in rts)
                        {
                            transactionViewModel.ReceiptTenders.Add(viewModel);
                        }
                    }

                    // Totals are recomputed after filtering, so a hidden AR charge shows as amount
                    // due. For example, Total 50 paid with 30 cash and a 20 AR CHARGE gives
                    // TotalPayments 30 and AmountDue 20 when AR charges are hidden.
                    transactionViewModel.TotalPayments = transactionViewModel.ReceiptTenders.Sum(x => x.Amount);
                    transactionViewModel.AmountDue = transactionViewModel.Total - transactionViewModel.TotalPayments;
                }
                var printerLayouts = new EntityList<WorkstationPrinterLayout>();
                // A null selection result becomes layout id 0 for the workstation lookup.
                var printSelectionResult = GetPrinterLayoutId(transactions, true);
                printerLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(printSelectionResult?.PrinterLayoutId ?? 0);
                if (printerLayouts?.Count > 0)
                {
                    var pWorkstationLayout = printerLayouts[0];
                    // If the first workstation layout has an Id of 0 or less, neither branch
                    // sends. Control falls through to the 40-column fallback at the end.
                    if (pWorkstationLayout.Id > 0)
                    {
                        var printerLayout = pWorkstationLayout.PrinterLayout;
                        // Only a layout named exactly "Letter Receipt" uses the letter format.
                        // Every other name uses 40 columns. This path passes an empty printer
                        // name.
                        if (printerLayout.Name == "Letter Receipt")
                        {
                            EmailLetterReceipt(transactions, emailConfig, emailInfo, printerLayout, showStoreName,"");
                        }
                        else
                        {
                            Email40ColReceipt(transactions, emailConfig, emailInfo, printerLayout, showStoreName, companyLabel,"");
                        }

                        return;
                    }
                }
                else
                {
                    // With no workstation layouts, the layout is looked up directly by company and
                    // selected id, and the _printerName field is passed on.
                    using (var printerLayoutService = new PrinterLayoutService())
                    {
                        var search = new PrinterLayoutSearchDTO();
                        search.CompanyCode = GlobalPM.Instance.CompanyCode;
                        // A null selection result here returns without sending any email.
                        printSelectionResult = GetPrinterLayoutId(transactions, true);
                        if (printSelectionResult == null) return;
                        search.Id = printSelectionResult.PrinterLayoutId;
                        var layouts = printerLayoutService.SearchBy(GlobalPM.Instance.PersistenceManager, search,
                                                                    LoggingService.Instance,
                                                                    GlobalPM.Instance.GetQueryStrategy(),
                                                                    GlobalPM.Instance.LoggingLevel);
                        // If the search finds no layout, control reaches the 40-column fallback
                        // below.
                        if (layouts != null && layouts.Count > 0)
                        { 
                            var l = layouts[0];
                            if (l.Name == "Letter Receipt")
                            {
                                EmailLetterReceipt(transactions, emailConfig, emailInfo, l, showStoreName,_printerName);
                            }
                            else
                            {
                                Email40ColReceipt(transactions, emailConfig, emailInfo, l, showStoreName,companyLabel,_printerName);
                            }

                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex ,GlobalPM.Instance.ExCoreInfo, methodName:MethodBase.GetCurrentMethod()?.Name);
            }
            
            // This is the fallback: a 40-column email with a null layout, reached when no layout
            // was found or after an exception was logged above.
            Email40ColReceipt(transactions, emailConfig, emailInfo, null, showStoreName, companyLabel);
        }
    }
}
