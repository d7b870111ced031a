/*
 * Builds and emails customer receipts as DevExpress reports in a 40-column or a letter layout, and
 * sends card-payment (EPS) slips to be printed, previewed or built according to the workstation's
 * sales receipt layout. Each email method fills a report from the transactions, adds card slips
 * and shipping details, starts an email-history record on a background task, adds a PDF attachment
 * unless the receipt is embedded, and then sends. Each EPS router first reads the workstation
 * printer layouts for the sales receipt layout id. If that list is empty, it loads the printer
 * layout by the same id. When no layout is found, or the lookup throws, it falls through to the
 * 40-column slip. Company, inventory-group and workstation settings are read from the shared
 * GlobalPM.Instance session.
 */
#pragma warning disable CS0162

using System.Linq;
using System;
using System.Net.Mail;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using IdeaBlade.Persistence;
using EntityServices.ViewModels;
using EntityServices.Models;
using RT2_5.Models.Unmapped;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using EntityServices.Reports;
using EntityServices.Utilities;
using EntityServices.Services;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;

namespace POS2_5.Common.Utils
{
    public partial class ReceiptPrinterTools
    {
        #region Email Methods

        /// <summary>
        /// Builds the formatted report for an email 40 Col Receipt
        /// </summary>
        /// <param name="transactions"></param>
        /// <param name="printerName"></param>
        /// <param name="emailConfig"></param>
        /// <param name="emailInfo"></param>
        private static void Email40ColReceipt(List<TransactionViewModel> transactions,
            EmailConfigViewModel emailConfig, EmailSubjectBodyInfo emailInfo, RT2_5.Models.PrinterLayout layout, 
            bool printStoreNameOrReceipt, RT2_5.Models.CompanyLabel companyLabel, string printerName = "", string epsCopyLabel = "")
        {
            // The print parameters come from the session's inventory group, company info, company
            // settings and company labels. Only the consolidation flag is null-guarded: it becomes
            // false when no inventory group is loaded.
            var Report = new ReceiptReport(new ReceiptPrintParams
            {
                PrinterLayout = layout,
                ShowStoreName = printStoreNameOrReceipt,
                HideLineDiscounts = GlobalPM.Instance.InvGroup.HideLineDiscount,
                HideTotalDiscounts = GlobalPM.Instance.InvGroup.HideTotalDiscount,
                ShowConsolidated = GlobalPM.Instance.InvGroup?.ConsolidateReceiptItems ?? false,
                ReceiptSortFieldEnum = (EntityServices.Enums.ReceiptSortFieldEnum)GlobalPM.Instance.CompanyInfo.ReceiptSortFieldEnum,
                ReceiptSortAscending = GlobalPM.Instance.CompanyInfo.ReceiptSortAscending,
                HideLoyalty = GlobalPM.Instance.CompanySettings.HideLoyaltyOnReceipt,
                HideStoreCredit = GlobalPM.Instance.CompanySettings.HideStoreCreditOnReceipt,
                HeaderUDF1Label = GlobalPM.Instance.CompanyLabel.HeaderUdf1Label,
                HeaderUDF2Label = GlobalPM.Instance.CompanyLabel.HeaderUdf2Label,
                ShowHeaderUdf1 = GlobalPM.Instance.CompanyLabel.HeaderUdf1Show,
                ShowHeaderUdf2 = GlobalPM.Instance.CompanyLabel.HeaderUdf2Show
            }, companyLabel);

            // The barcode can also be hidden later for SendGrid (see the provider check below), so
            // either condition is enough to remove it.
            if (GlobalPM.Instance.CompanySettings.HideBarcodeOnReceipt)
            {
                Report.HideBarcode();
            }

            var docTypes = transactions.GroupBy(g => g.TransactionTypeId).Select(s => s.Key).ToList();

            //gets doc trailers to insert
            EntityList<RT2_5.Models.DocTrailerTemplate> trailers = new EntityList<RT2_5.Models.DocTrailerTemplate>();
            // Company-wide default trailers are added first, then the active trailers for the
            // session's inventory group. The per-transaction lookup below searches this combined
            // list.
            using (var docTrailerService = new DocTrailerTemplateService())
            {
                long invId = GlobalPM.Instance.InvGroupId;
                trailers.AddRange(docTrailerService.SearchBy(GlobalPM.Instance.PersistenceManager, new DocTrailerTemplateSearchDTO(GlobalPM.Instance.CompanyCode) { ShowCompanyDefaultOnly = true }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));

                trailers.AddRange(docTrailerService.SearchBy(GlobalPM.Instance.PersistenceManager, new DocTrailerTemplateSearchDTO(GlobalPM.Instance.CompanyCode) { InvGroupId = invId, ExcludeInactive = true }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));
            }

            foreach (var item in transactions)
            {
                var docTypeId = Convert.ToInt32(item.TransactionTypeId);
                // A trailer for the transaction's own inventory group wins. If there is none, a
                // trailer for the same doc type with no inventory group is used. For example, a
                // type 1 transaction in group 5 first looks for DocTypeId 1 with InvGroupId 5,
                // then for DocTypeId 1 with a null InvGroupId.
                var trailer = trailers.FirstOrDefault(f => f.DocTypeId.Equals(docTypeId) && f.InvGroupId.Equals(item.InvGroupId));
                if (trailer == null || trailer.IsNullEntity)
                    trailer = trailers.FirstOrDefault(f => f.DocTypeId.Equals(docTypeId) && f.InvGroupId.HasValue == false);
                // Both a null reference and a null-entity marker mean no match, and then
                // DocTrailer keeps its existing value.
                if (trailer != null && !trailer.IsNullEntity)
                {
                    item.DocTrailer = trailer.DocTrailer;
                }

                // SKU extensions are shown when there is no layout to say otherwise.
                item.SetShowSkuExt(layout?.ShowSkuExt ?? true);
            }

            Report.LoadLogo();

            // Receipt titles are only adjusted when exactly one transaction is emailed. Combined
            // emails keep each transaction's default title.
            if (transactions.Count == 1)
            {
                long? type = transactions?.FirstOrDefault()?.TransactionTypeId;
                // Type id 3 switches the report into sales-order form.
                if (type == 3)
                {
                    Report.SetSalesOrder();
                }

                //this is the correct doc type but not always what we want to label
                //doc as.  So we set it here...
                var trn = transactions[0];
                // A type 2 transaction, or any transaction whose items are all returns (for
                // example ReturnItemCount 2 and SalesItemCount 0), is labelled a return even if
                // its type id is 1.
                if (type == 2 || ((trn.ReturnItemCount > 0) && (trn.SalesItemCount == 0)))
                {
                    Report.SetAsReturn();
                    //Do not directly update the Financial Amounts. They are all based on the instance doc type.
                    trn.ReceiptTitleText = "Return";
                }
                else if (type == 1 && (trn.ReturnItemCount > 0) && (trn.SalesItemCount > 0))
                {
                    // A type 1 transaction with both returns and sales (for example 1 return item
                    // and 3 sale items) is titled "Exchange". Only the title text changes, not the
                    // report mode.
                    trn.ReceiptTitleText = "Exchange";
                }
            }

            // Notes labels are set on the transactions before they are bound as the report's data
            // source.
            SetNotesLabels(transactions);
            Report.DataSource = transactions;

            //Insert EPS Slips
            if (DataCapParams.PrintItemizedReceipt)
            {
                // Card responses from every transaction are flattened into a single list for one
                // EPS sub-report. This step only runs when itemized card receipts are enabled.
                List<CardResponseBase> epsResponses = transactions.SelectMany(x => x.EpsResponses).ToList();
                if (epsResponses.Count > 0)
                {
                    // A blank label leaves each response's existing CopyLabel alone. A non-blank
                    // label overwrites the label on the same response objects the transactions
                    // hold.
                    if (!string.IsNullOrWhiteSpace(epsCopyLabel))
                    {
                        foreach (var res in epsResponses)
                        {
                            res.CopyLabel = epsCopyLabel;
                        }
                    }

                    Report.LoadEpsSubReport(epsResponses);
                }
            }

            //Insert Shipping Details
            List<TransactionShippingDetailViewModel> shippingDetails = transactions.SelectMany(x => x.ShippingDetails).ToList();
            if (shippingDetails.Count > 0)
            {
                // Shipping rows are fetched again from persistence by the view models' ids. The
                // sub-report is only loaded when that query returns at least one row.
                var rows = EntityTools.GetTransactionShippingDetailsByIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), shippingDetails.Select(i => i.Id).ToList(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                if (rows.Count > 0)
                {
                    Report.LoadShippingDetailReport(rows?.ToList());
                }
            }

            // For the SendGrid provider the barcode is hidden whatever the company setting says.
            if (emailConfig.ProviderId.Equals((int)EntityServices.Enums.EmailServiceProviderEnum.SendGrid))
            {
                Report.HideBarcode();
            }

            // Transactions are grouped by Id before building the dictionary, so a transaction
            // listed twice becomes one key with the first entry's customer code. Without the
            // grouping, ToDictionary would throw on the duplicate key.
            var auditParams = new EmailHistoryParams
            {
                EmailType = "Email Receipt To Customer",
                SentBy = GlobalPM.Instance.Employee.EmployeeId,
                SentFromEmail = emailConfig.SmtpEmailAddress,
                SentToEmail = emailInfo.Address,
                Subject = emailInfo.Subject,
                Body = emailInfo.Body,
                TransactionIds = transactions.GroupBy(g => g.Id).ToDictionary(x => x.Key, y => y.FirstOrDefault().CustomerCode)
            };
            // The audit task is not awaited. The email is sent without waiting for the history
            // record, and this method never sees the task's result or any exception it raises.
            Task.Run(() => EmailOperations.CreateEmailAudit(GlobalPM.Instance.PersistenceManager, auditParams, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));

            Attachment attachment = null;
            // The attachment is only built when the receipt is not embedded. Otherwise null is
            // passed on to SendEmail.
            if (!emailConfig.EmbedReceipt)
            {
                attachment = EmailOperations.CreateAttachment(Report, "Receipt.pdf", LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }

            EmailOperations.SendEmail(emailConfig, emailInfo, Report, true, attachment, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Builds the formatted report for an email Letter Receipt
        /// </summary>
        /// <param name="transactions"></param>
        /// <param name="printerName"></param>
        /// <param name="emailConfig"></param>
        /// <param name="emailInfo"></param>
        private static void EmailLetterReceipt(List<TransactionViewModel> transactions,
            EmailConfigViewModel emailConfig, EmailSubjectBodyInfo emailInfo, RT2_5.Models.PrinterLayout layout, bool showStoreName, string printerName = "")
        {
            // The letter layout is built from the layout, the store-name flag and the
            // consolidation flag. Consolidation is false when no inventory group is loaded.
            var Report = new ReceiptLetterReport(layout, showStoreName, GlobalPM.Instance.InvGroup?.ConsolidateReceiptItems ?? false);
            Report.LoadLogo();

            foreach (var item in transactions)
            {
                // As in the 40-column path, SKU extensions are shown when no layout is given.
                item.SetShowSkuExt(layout?.ShowSkuExt ?? true);
            }

            SetNotesLabels(transactions);
            Report.DataSource = transactions;

            // Unlike the 40-column path, the shipping view models are passed on directly without
            // being fetched again from persistence.
            var shippingDetails = transactions.SelectMany(x => x.ShippingDetails).ToList();
            if (shippingDetails.Count > 0)
            {
                Report.LoadShippingDetailReport(shippingDetails);
            }

            // Card responses are loaded whenever any exist. Unlike the 40-column path, there is no
            // itemized-receipt setting check and no copy label.
            var eps = transactions.SelectMany(s => s.EpsResponses).ToList();
            if (eps?.Count > 0)
            {
                Report.LoadEpsResponses(eps);
            }

            // The audit fields match the 40-column email, including the grouping of duplicate
            // transaction ids.
            var auditParams = new EmailHistoryParams
            {
                EmailType = "Email Receipt To Customer",
                SentBy = GlobalPM.Instance.Employee.EmployeeId,
                SentFromEmail = emailConfig.SmtpEmailAddress,
                SentToEmail = emailInfo.Address,
                Subject = emailInfo.Subject,
                Body = emailInfo.Body,
                TransactionIds = transactions.GroupBy(g => g.Id).ToDictionary(x => x.Key, y => y.FirstOrDefault().CustomerCode)
            };
            Task.Run(() => EmailOperations.CreateEmailAudit(GlobalPM.Instance.PersistenceManager, auditParams, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));

            Attachment attachment = null;
            // The PDF attachment follows the same embed rule as the 40-column email.
            if (!emailConfig.EmbedReceipt)
            {
                attachment = EmailOperations.CreateAttachment(Report, "Receipt.pdf", LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }

            EmailOperations.SendEmail(emailConfig, emailInfo, Report, true, attachment, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        }

        #endregion Email Methods
        #region EPS Methods

        /// <summary>
        /// Preview an EPS tranaction slip based on printer layout
        /// </summary>
        public static void PreviewEpsReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var layouts = new EntityList<RT2_5.Models.WorkstationPrinterLayout>();
                // A workstation with no sales receipt layout id is looked up with id 0.
                layouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesReceiptLayoutId ?? 0);
                if (layouts?.Count > 0)
                {
                    long layoutId = layouts[0].PrinterLayoutId;
                    var printer = layouts[0].PrinterName;

                    // A first layout with a PrinterLayoutId of zero or less leaves the try block
                    // without returning, so the 40-column slip at the end is used.
                    if (layoutId > 0)
                    {
                        var type = layouts[0].PrinterLayout.Name;
                        // The name must equal "Letter Receipt" exactly. Any other name, including
                        // a different case, selects the 40-column slip.
                        if (type == "Letter Receipt")
                        {
                            // No printer name is passed on this path, unlike the same branch in
                            // PrintEpsReceipt.
                            PrintEpsLetterReceipt(epsResponses, logger, exCoreInfo);
                        }
                        else
                        {
                            PrintEps40ColReceipt(epsResponses, logger, exCoreInfo);
                        }
                        return;
                    }
                }
                else
                {
                    // This runs only when the workstation has no layouts. It loads the printer
                    // layout record by the same sales receipt layout id.
                    using (var service = new PrinterLayoutService())
                    {
                        var id = GlobalPM.Instance.Workstation.SalesReceiptLayoutId ?? 0;
                        var layout = service.GetById(GlobalPM.Instance.PersistenceManager, id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        // If the layout is not found, control falls out of the try block to the
                        // default 40-column slip.
                        if (layout != null && !layout.IsNullEntity)
                        {
                            var type = layout.Name;
                            if (type == "Letter Receipt")
                            {
                                PrintEpsLetterReceipt(epsResponses, logger, exCoreInfo);
                            }
                            else
                            {
                                PrintEps40ColReceipt(epsResponses, logger, exCoreInfo);
                            }
                            return;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // This method logs through the shared LoggingService and the session's ExCoreInfo
                // rather than the logger and info passed in. After logging, it falls through to
                // the default.
                ILoggingService mLogger = LoggingService.Instance;
                mLogger.LogException(ex,  GlobalPM.Instance.ExCoreInfo);
            }

            // This is reached after an exception, a non-positive layout id, or a printer layout
            // that was not found.
            PrintEps40ColReceipt(epsResponses, logger, exCoreInfo);
        }

        /// <summary>
        /// Print an EPS tranaction slip based on printer layout
        /// </summary>
        public static void PrintEpsReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var layouts = new EntityList<RT2_5.Models.WorkstationPrinterLayout>();
                layouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesReceiptLayoutId ?? 0);
                if (layouts?.Count > 0)
                {
                    long layoutId = layouts[0].PrinterLayoutId;
                    var printer = layouts[0].PrinterName;

                    if (layoutId > 0)
                    {
                        var type = layouts[0].PrinterLayout.Name;
                        if (type == "Letter Receipt")
                        {
                            // The printer name from the first workstation layout is passed along
                            // so the slip goes to that printer.
                            PrintEpsLetterReceipt(epsResponses, logger, exCoreInfo, printer);
                        }
                        else
                        {
                            PrintEps40ColReceipt(epsResponses, logger, exCoreInfo, printer);
                        }
                        return;
                    }
                }
                else
                {
                    using (var service = new PrinterLayoutService())
                    {
                        var id = GlobalPM.Instance.Workstation.SalesReceiptLayoutId ?? 0;
                        var layout = service.GetById(GlobalPM.Instance.PersistenceManager, id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        if (layout != null && !layout.IsNullEntity)
                        {
                            var type = layout.Name;
                            if (type == "Letter Receipt")
                            {
                                // On the service fallback no printer name is available, so the
                                // letter and 40-column calls get none.
                                PrintEpsLetterReceipt(epsResponses, logger, exCoreInfo);
                            }
                            else
                            {
                                PrintEps40ColReceipt(epsResponses, logger, exCoreInfo);
                            }
                            return;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged with the caller's logger and info, and the method then
                // falls through to the default 40-column slip.
                logger.LogException(ex, exCoreInfo);
            }

            // This is the default slip used whenever no routing branch returned above.
            PrintEps40ColReceipt(epsResponses, logger, exCoreInfo);
        }

        /// <summary>
        /// Build an EPS tranaction slip based on printer layout
        /// </summary>
        public static ReportPrintData BuildEpsReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The new instance only matters when a branch assigns a result and then returns it.
            // Every other path returns a freshly built 40-column result.
            ReportPrintData result = new ReportPrintData();
            
            try
            {
                var layouts = new EntityList<RT2_5.Models.WorkstationPrinterLayout>();
                layouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesReceiptLayoutId ?? 0);
                if (layouts?.Count > 0)
                {
                    long layoutId = layouts[0].PrinterLayoutId;
                    var printer = layouts[0].PrinterName;

                    if (layoutId > 0)
                    {
                        var type = layouts[0].PrinterLayout.Name;
                        if (type == "Letter Receipt")
                        {
                            // The workstation layout's printer name goes into the built data, as
                            // in PrintEpsReceipt.
                            result = BuildEpsLetterReceipt(epsResponses, logger, exCoreInfo, printer);
                        }
                        else
                        {
                            result = BuildEps40ColReceipt(epsResponses, logger, exCoreInfo, printer);
                        }
                        return result;
                    }
                }
                else
                {
                    using (var service = new PrinterLayoutService())
                    {
                        var id = GlobalPM.Instance.Workstation.SalesReceiptLayoutId ?? 0;
                        var layout = service.GetById(GlobalPM.Instance.PersistenceManager, id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        if (layout != null && !layout.IsNullEntity)
                        {
                            var type = layout.Name;
                            if (type == "Letter Receipt")
                            {
                                // The service fallback builds without a printer name.
                                result = BuildEpsLetterReceipt(epsResponses, logger, exCoreInfo);
                            }
                            else
                            {
                                result = BuildEps40ColReceipt(epsResponses, logger, exCoreInfo);
                            }
                            return result;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure during layout routing is logged, and a 40-column build is returned in
                // its place.
                logger.LogException(ex, exCoreInfo);
            }

            // This is reached after an exception, a non-positive layout id, or a missing layout.
            // The 40-column build is the result then.
            return BuildEps40ColReceipt(epsResponses, logger, exCoreInfo);
        }

        /// <summary>
        /// Prints one card response for a transaction. The customer slip is routed by layout, and a
        /// merchant copy may follow.
        /// </summary>
        public static void PrintEpsReceipt(EpsCardResponse epsResponse, RT2_5.Models.Transaction transaction, ILoggingService logger, ExCoreInfo exCoreInfo, bool suppressMerchantCopy = false)
        {
            // The transaction fields must be copied into the response before printing so the
            // customer slip carries them. The merchant copy below is serialized from this
            // already-updated response.
            epsResponse.SetTransactionFields(transaction);
            List<EpsCardResponse> receipts = new List<EpsCardResponse>() { epsResponse };
            // The customer slip goes through the same layout routing as the list overload, keeping
            // whatever CopyLabel the response already has.
            PrintEpsReceipt(receipts, logger, exCoreInfo);

            // The merchant copy prints only for an "Approved" status. It prints from a copy of the
            // response, so the customer slip, which may still be printing, keeps its CopyLabel.
            if (epsResponse.CmdStatus == "Approved" && !suppressMerchantCopy)
            {
                // The JSON round trip copies only the members Newtonsoft.Json serializes by
                // default, such as public properties and fields. Anything else on the response
                // starts from its default in the copy.
                var merchantResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<EpsCardResponse>(Newtonsoft.Json.JsonConvert.SerializeObject(epsResponse));
                merchantResponse.CopyLabel = "Merchant Copy";
                // The merchant copy is routed by layout in the same way as the customer slip.
                PrintEpsReceipt(new List<EpsCardResponse>() { merchantResponse }, logger, exCoreInfo);
            }
        }

        #endregion EPS Methods
    }
}
