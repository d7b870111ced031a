/*
 * Prepares and sends pick tickets and web order receipt emails for a list of transaction view
 * models. PrintPickTicket fills in each transaction in place: customer ship-to addresses for
 * non-sales-order transactions, bill-to and ship-to addresses for sales orders, and bin locations
 * on detail lines. It then chooses the letter or 40-column report from the workstation's pick
 * ticket layout, and falls back to a 40-column preview when no layout settles the choice.
 * EmailWebOrderReceipt loads transaction addresses and the workstation's web order receipt layout,
 * then hands off to EmailWebOrderLetterReceipt, which builds the letter report, records an email
 * audit in the background and sends the email. Every path reads shared settings from
 * GlobalPM.Instance and calls SetNotesLabels before binding the report.
 */
using DevExpress.XtraReports.UI;
using EntityServices.DTO;
using EntityServices.Models;
using EntityServices.Reports;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;

namespace POS2_5.Common.Utils
{
    public partial class ReceiptPrinterTools
    {
        /// <summary>
        /// Runs in three stages: enrich the transactions from the database, choose a report from
        /// the printer layout, then print or preview. Any exception in these stages is logged
        /// rather than thrown, and the method then shows the 40-column preview at the end.
        /// </summary>
        public static void PrintPickTicket(List<TransactionViewModel> transactions, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                Stopwatch timer = Stopwatch.StartNew();

                #region  B2B

                // B2B transactions are any transaction that is not a sales order and has a
                // customer code above zero. A null customer code fails the comparison, so those
                // transactions are left out.
                List<TransactionViewModel> b2BTransactions = transactions.Where(w => w.TransactionTypeId != (long)GalleryTransactionTypes.SalesOrder && w.CustomerCode > 0).ToList() ?? new List<TransactionViewModel>();

                // Several transactions can share one customer, so this list may hold duplicates.
                // Distinct is applied when the query is built below.
                List<long> customerIds = b2BTransactions?.Select(s => s.CustomerCode.GetValueOrDefault()).ToList() ?? new List<long>();

                // Sales orders take their addresses from TransactionAddress rows, not from the
                // customer record.
                List<long> soIds = transactions.Where(w => w.TransactionTypeId == (long)GalleryTransactionTypes.SalesOrder).Select(s => s.Id).ToList();

                if (customerIds?.Count > 0)
                {
                    using (viewCustomerPrimaryDetailService vCpservice = new viewCustomerPrimaryDetailService())
                    {
                        // A single query with an In clause fetches the primary detail row for
                        // every distinct customer code, avoiding one query per customer.
                        EntityList<viewCustomerPrimaryDetail> vCPlist = vCpservice.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, new RdbQuery(typeof(viewCustomerPrimaryDetail)).AddClause(viewCustomerPrimaryDetailDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, customerIds.Distinct().ToList()), GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        foreach (viewCustomerPrimaryDetail ent in vCPlist)
                        {
                            // Customers with a blank Address1 are skipped, so their transactions
                            // keep whatever ship-to address they already had.
                            if (!string.IsNullOrWhiteSpace(ent.Address1))
                            {
                                // RecipientName always joins first and last name with one space,
                                // even when one of them is empty.
                                AddressViewModel shipToAddress = new AddressViewModel()
                                {
                                    RecipientName = ent.FirstName + " " + ent.LastName,
                                    CustomerCompanyName = ent.CompanyName,
                                    Address1 = ent.Address1,
                                    Address2 = ent.Address2,
                                    City = ent.City,
                                    State = ent.State,
                                    Zip = ent.Zip
                                };

                                // Every B2B transaction for this customer is passed the same
                                // AddressViewModel instance.
                                List<TransactionViewModel> tranList = b2BTransactions.Where(x => x.CustomerCode == ent.CustomerCode).ToList() ?? new List<TransactionViewModel>();

                                foreach (TransactionViewModel tvm in tranList)
                                {
                                    tvm.SetShipToAddressInfo(shipToAddress);
                                }
                            }
                        }
                    }
                }

                #endregion B2B

                #region  Sales Order

                if (soIds?.Count > 0)
                {
                    using (TransactionAddressService taService = new TransactionAddressService())
                    {
                        // Only rows whose TransactionId is a sales order id are fetched here.
                        EntityList<TransactionAddress> taList = taService.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, new RdbQuery(typeof(TransactionAddress)).AddClause(TransactionAddressDataRow.TransactionIdEntityColumn, EntityQueryOp.In, soIds.ToList()), GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        foreach (TransactionAddress ent in taList)
                        {
                            // The bill and ship checks are independent rather than else-if, so a
                            // row flagged as both sets both addresses on the transaction.
                            if (ent.IsBillAddress)
                            {
                                // Find searches the full transaction list, which includes the
                                // sales orders, so every fetched row can find its transaction
                                // unless the list has changed.
                                TransactionViewModel tran = transactions.Find(x => x.Id == ent.TransactionId);

                                if (tran != null)
                                {
                                    tran.SetBillToAddressInfo(new AddressViewModel(ent));
                                }
                            }

                            if (ent.IsShipAddress)
                            {
                                TransactionViewModel tran = transactions.Find(x => x.Id == ent.TransactionId);

                                if (tran != null)
                                {
                                    tran.SetShipToAddressInfo(new AddressViewModel(ent));
                                }
                            }
                        }
                    }
                }

                #endregion Sales Order

                #region  Bin details

                // Bin details are fetched for every transaction type, not only B2B or sales
                // orders.
                using (viewTransactionBinInfoService tbiService = new viewTransactionBinInfoService())
                {
                    List<long> tranIds = transactions.Select(x => x.Id).ToList();
                    EntityList<viewTransactionBinInfo> binInfo = tbiService.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, new RdbQuery(typeof(viewTransactionBinInfo)).AddClause(viewTransactionBinInfoDataRow.TransactionIdEntityColumn, EntityQueryOp.In, tranIds), GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    foreach (TransactionViewModel tran in transactions)
                    {
                        foreach (TransactionDetailViewModel detail in tran.TransactionDetails)
                        {
                            // Rows are matched on both transaction id and product id. When several
                            // rows match, the first one wins. This is a linear scan per detail
                            // line, so the cost grows with transactions × details × bin rows.
                            viewTransactionBinInfo tranBin = binInfo.FirstOrDefault(f => f.TransactionId.Equals(tran.Id) && f.ProductId.Equals(detail.ProductId));
                            // A detail with no matching row gets an empty string rather than null,
                            // so the report never binds a null bin value.
                            detail.BinInfo = tranBin?.BinInfo ?? string.Empty;
                        }
                    }

                    // The consolidated detail collection is filled the same way, so both detail
                    // views carry bin info.
                    foreach (TransactionViewModel tran in transactions)
                    {
                        foreach (TransactionDetailViewModel detail in tran.TransactionDetailsConsolidated)
                        {
                            viewTransactionBinInfo tranBin = binInfo.FirstOrDefault(f => f.TransactionId.Equals(tran.Id) && f.ProductId.Equals(detail.ProductId));
                            detail.BinInfo = tranBin?.BinInfo ?? string.Empty;
                        }
                    }
                }

                #endregion Bin details

                EntityList<WorkstationPrinterLayout> printerLayouts = new EntityList<WorkstationPrinterLayout>();
                // An unset SalesPickTicketLayoutId becomes 0 here.
                printerLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesPickTicketLayoutId.GetValueOrDefault());

                // The elapsed time up to this point covers only the data loading above. The timer
                // is then restarted to measure layout preparation.
                timer.Stop();
                EntityServices.Services.LoggingService.Instance.LogTrace("Receipt Print Trace", string.Format($"Pull Pick Ticket Data Total Milliseconds: {timer.Elapsed.TotalMilliseconds}"), GlobalPM.Instance.LoggingLevel);

                timer = Stopwatch.StartNew();

                if (printerLayouts?.Count > 0)
                {
                    // Only the first workstation layout is used, both for its printer name and for
                    // the report choice.
                    string prntName = printerLayouts[0].PrinterName;

                    // A layout id of zero or below matches no branch, so control leaves the try
                    // block and reaches the preview fallback at the end.
                    if ((long)printerLayouts[0].PrinterLayoutId > 0)
                    {
                        // The name must match exactly, including case. Any other layout name
                        // selects the 40-column report.
                        if (printerLayouts[0].PrinterLayout.Name == "Letter Pick Ticket")
                        {
                            timer.Stop();
                            EntityServices.Services.LoggingService.Instance.LogTrace("Receipt Print Trace", string.Format($"Pick Ticket Print Prep Total Milliseconds: {timer.Elapsed.TotalMilliseconds}"), GlobalPM.Instance.LoggingLevel);
                            // Passing the printer name sends the report straight to that printer
                            // in the background instead of opening a preview.
                            PrintLetterPickTicket(transactions, logger, exCoreInfo, prntName);
                            return;
                        }
                        else
                        {
                            timer.Stop();
                            EntityServices.Services.LoggingService.Instance.LogTrace("Receipt Print Trace", string.Format($"Pick Ticket Print Prep Total Milliseconds: {timer.Elapsed.TotalMilliseconds}"), GlobalPM.Instance.LoggingLevel);
                            Print40ColPickTicket(transactions, logger, exCoreInfo, prntName);
                            return;
                        }
                    }
                }
                else
                {
                    // With no workstation printer layout, the layout record is read directly only
                    // to decide the report type. No printer name is passed, so the result is a
                    // preview dialog.
                    using (PrinterLayoutService pls = new PrinterLayoutService())
                    {
                        long pltId = GlobalPM.Instance.Workstation.SalesPickTicketLayoutId.GetValueOrDefault();
                        PrinterLayout layout = pls.GetById(GlobalPM.Instance.PersistenceManager, pltId, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        // A missing or null-entity layout falls through to the 40-column preview
                        // after the try block.
                        if (layout != null && !layout.IsNullEntity)
                        {
                            if (layout.Name == "Letter Pick Ticket")
                            {
                                timer.Stop();
                                EntityServices.Services.LoggingService.Instance.LogTrace("Receipt Print Trace", string.Format($"Pick Ticket Print Prep Total Milliseconds: {timer.Elapsed.TotalMilliseconds}"), GlobalPM.Instance.LoggingLevel);
                                PrintLetterPickTicket(transactions, logger, exCoreInfo);
                                return;
                            }
                            else
                            {
                                timer.Stop();
                                EntityServices.Services.LoggingService.Instance.LogTrace("Receipt Print Trace", string.Format($"Pick Ticket Print Prep Total Milliseconds: {timer.Elapsed.TotalMilliseconds}"), GlobalPM.Instance.LoggingLevel);
                                Print40ColPickTicket(transactions, logger, exCoreInfo);
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, and execution then continues to the fallback
                // below.
                logger.LogException(ex, exCoreInfo);
            }

            // Reached only when no branch above returned: after an exception, an unresolved
            // layout, or a layout id of zero or below. The fallback always opens a 40-column
            // preview.
            Print40ColPickTicket(transactions, logger, exCoreInfo);
        }

        /// <summary>
        /// printerName defaults to empty, which selects the preview dialog instead of direct
        /// printing.
        /// </summary>
        private static void PrintLetterPickTicket(List<TransactionViewModel> transactions, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
        {
            Stopwatch swatch = Stopwatch.StartNew();

            // Item consolidation is off when no inventory group is loaded.
            ReceiptPickTicketLetterReport report = new ReceiptPickTicketLetterReport(GlobalPM.Instance.InvGroup?.ConsolidateReceiptItems ?? false);
            // Note labels are set on the transactions before they become the report's data source.
            SetNotesLabels(transactions);
            report.DataSource = transactions;

            swatch.Stop();
            EntityServices.Services.LoggingService.Instance.LogTrace("Receipt Print Trace", string.Format($"Build Pick Ticket Total Milliseconds: {swatch.Elapsed.TotalMilliseconds}"), GlobalPM.Instance.LoggingLevel);

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                // The print job is started with Task.Run and not awaited, so the method returns
                // before printing finishes. Errors inside PrintReport do not reach this method's
                // caller.
                System.Threading.Tasks.Task.Run(() => EntityServices.Utilities.PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
            }
            else
            {
                // The preview dialog runs on the calling thread.
                EntityServices.Utilities.PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
            }
        }

        /// <summary>
        /// Behaves like PrintLetterPickTicket but uses the 40-column report and records no build
        /// timing.
        /// </summary>
        private static void Print40ColPickTicket(List<TransactionViewModel> transactions, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
        {
            ReceiptPickTicketReport report = new ReceiptPickTicketReport(GlobalPM.Instance.InvGroup?.ConsolidateReceiptItems ?? false);
            SetNotesLabels(transactions);
            report.DataSource = transactions;

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => EntityServices.Utilities.PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
            }
            else
            {
                EntityServices.Utilities.PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
            }
        }

        /// <summary>
        /// Unlike PrintPickTicket, this loads addresses for every transaction, whatever its type,
        /// and applies no customer-record addresses. Any failure still leads to an email being
        /// sent, using no layout.
        /// </summary>
        public static void EmailWebOrderReceipt(List<TransactionViewModel> transactions, EmailConfigViewModel emailConfig, EmailSubjectBodyInfo emailInfo, bool printStoreName, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (TransactionAddressService taService = new TransactionAddressService())
                {
                    List<long> tran_ids = transactions.Select(x => x.Id).ToList();
                    EntityList<TransactionAddress> taList = taService.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, new RdbQuery(typeof(TransactionAddress)).AddClause(TransactionAddressDataRow.TransactionIdEntityColumn, EntityQueryOp.In, tran_ids), GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    foreach (TransactionAddress ent in taList)
                    {
                        // As in the sales order stage, one row flagged as both bill and ship
                        // address sets both addresses.
                        if (ent.IsBillAddress)
                        {
                            TransactionViewModel tran = transactions.Find(x => x.Id == ent.TransactionId);

                            if (tran != null)
                            {
                                tran.SetBillToAddressInfo(new AddressViewModel(ent));
                            }
                        }

                        if (ent.IsShipAddress)
                        {
                            TransactionViewModel tran = transactions.Find(x => x.Id == ent.TransactionId);

                            if (tran != null)
                            {
                                tran.SetShipToAddressInfo(new AddressViewModel(ent));
                            }
                        }
                    }
                }

                PrinterLayout letterLayout = null;

                using (PrinterLayoutService pls = new PrinterLayoutService())
                {
                    // The search filters by the current company and by the workstation's web order
                    // receipt layout id, which is 0 when unset.
                    PrinterLayoutSearchDTO lpSearch = new PrinterLayoutSearchDTO();
                    lpSearch.CompanyCode = GlobalPM.Instance.CompanyCode;
                    lpSearch.Id = GlobalPM.Instance.Workstation.WebOrderReceiptLayout.GetValueOrDefault();

                    EntityList<PrinterLayout> lpList = pls.SearchBy(GlobalPM.Instance.PersistenceManager, lpSearch, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    if (lpList != null && lpList.Count > 0)
                    {
                        // When several layouts match, only the first is used. letterLayout stays
                        // null when none match.
                        letterLayout = lpList[0];
                    }
                }

                // The return keeps the fallback send below from running after a successful pass.
                EmailWebOrderLetterReceipt(transactions, emailConfig, emailInfo, letterLayout);
                return;
            }
            catch (Exception ex)
            {
                // An exception thrown inside EmailWebOrderLetterReceipt also lands here, so the
                // report is built and sent a second time with no layout.
                logger.LogException(ex, exCoreInfo);
            }

            EmailWebOrderLetterReceipt(transactions, emailConfig, emailInfo, null);
        }

        /// <summary>
        /// A null layout is allowed. In that case the SKU extension is shown.
        /// </summary>
        private static void EmailWebOrderLetterReceipt(List<TransactionViewModel> transactions, EmailConfigViewModel emailConfig, EmailSubjectBodyInfo emailInfo, PrinterLayout layout, string printerName = "")
        {
            WebOrderReceiptLetterReport report = new WebOrderReceiptLetterReport(GlobalPM.Instance.InvGroup?.ConsolidateReceiptItems ?? false);

            // The logo is loaded before the data is bound.
            report.LoadLogo();

            // Set show sku ext based on printer layout.
            foreach (TransactionViewModel transaction in transactions)
            {
                // Each transaction shows the SKU extension unless a layout exists with ShowSkuExt
                // turned off.
                transaction.SetShowSkuExt(layout?.ShowSkuExt ?? true);
            }

            SetNotesLabels(transactions);
            report.DataSource = transactions;

            // Shipping details from all transactions are merged into one list. The shipping
            // subreport is loaded only when at least one detail exists.
            List<TransactionShippingDetailViewModel> sdList = transactions.SelectMany(x => x.ShippingDetails).ToList();

            if (sdList.Count > 0)
            {
                report.LoadShippingDetailReport(sdList);
            }

            // The audit record is built from the same address, subject and body that the email
            // uses.
            EmailHistoryParams auditParams = new EmailHistoryParams()
            {
                EmailType = "Email Receipt To Customer",
                SentBy = GlobalPM.Instance.Employee.EmployeeId,
                SentFromEmail = emailConfig.SmtpEmailAddress,
                SentToEmail = emailInfo.Address,
                Subject = emailInfo.Subject,
                Body = emailInfo.Body,
                TransactionIds = transactions.GroupBy(g => g.Id).ToDictionary(x => x.Key, y => y.FirstOrDefault().CustomerCode)
            };
            // The audit is written in the background and not awaited. It is started before
            // SendEmail, so it runs whether or not the send succeeds.
            Task.Run(() => EmailOperations.CreateEmailAudit(GlobalPM.Instance.PersistenceManager, auditParams, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));
            // The send runs synchronously on the calling thread, and the built report is handed to
            // SendEmail.
            EmailOperations.SendEmail(emailConfig, emailInfo, report, true, null, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        }
    }
}
