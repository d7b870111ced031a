/*
 * Builds a receipt view model from a transaction id by loading the transaction and its related
 * rows, then adding work-order statuses, company labels, customer details, tenders and payment
 * totals. The print-and-email and email-by-id entry points both reuse that builder. Gift receipts
 * go through a layout lookup: a layout named "Letter Receipt" gets the letter report and any other
 * layout gets the 40-column report. A missing layout, or a caught exception, falls back to a
 * 40-column preview. Each gift report is either sent to a named printer on a background task or
 * shown in a preview dialog. All data access goes through the GlobalPM.Instance persistence
 * manager, query strategy and logging level.
 */
using DevExpress.XtraReports.UI;
using EntityServices.ViewModels;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Reports;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace POS2_5.Common.Utils
{
    public partial class ReceiptPrinterTools
    {

        /// <summary>
        /// Returns null when no transaction is found or the service returns a null entity.
        /// Otherwise it returns a view model whose tender lists, TotalPayments and AmountDue are
        /// rebuilt here from a fresh tender query.
        /// </summary>
        public static EntityServices.ViewModels.TransactionViewModel BuildReceiptPrintViewModel(long transactionId)
        {
            Transaction transaction = null;
            using (TransactionService transactionService = new TransactionService())
            {
                // The include-span flags ask for cashier, customer, tenders, addresses, details
                // and work orders to be loaded together with the transaction, so the view model
                // can read them without further queries.
                TransactionSearchDTO transactionSearchDTO = new TransactionSearchDTO()
                {
                    TransactionId = transactionId,
                    IncludeSpan_Cashier = true,
                    IncludeSpan_Customer = true,
                    IncludeSpan_ReceiptTender = true,
                    IncludeSpan_TransactionAddress = true,
                    IncludeSpan_TransactionDetail = true,
                    IncludeSpan_WorkOrder = true
                };

                transaction = transactionService.GetById(GlobalPM.Instance.PersistenceManager, transactionSearchDTO, EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }
            // Both checks are needed because the lookup can yield either null or a null-entity
            // object for a missing row.
            if (transaction != null && !transaction.IsNullEntity)
            {
                var layout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(transaction.TransactionTypeId);
                // Work orders are keyed by Id so each detail line can find its header status in
                // one lookup. A repeated Id would make ToDictionary throw.
                var woIds = transaction.WorkOrders.ToDictionary(x => x.Id, y => y);

                TransactionViewModel transactionVM = new TransactionViewModel(transaction, layout, GlobalPM.Instance.InvGroup.ConsolidateReceiptItems, true, false);
                transactionVM.ShowArBalanceOnReceipt = GlobalPM.Instance.CompanySettings.ShowARBalanceOnReceipt;
                transactionVM.HideTotalDiscounts = GlobalPM.Instance.InvGroup.HideTotalDiscount;
                foreach (TransactionDetailViewModel item in transactionVM.TransactionDetails)
                {
                    // A detail with no work order uses key 0. That key finds nothing unless some
                    // work order has Id 0, so such lines keep their default header status.
                    if (woIds.TryGetValue(item.WorkOrderId ?? 0, out WorkOrder woObj))
                    {
                        item.WorkOrderHeaderStatus = woObj.WorkOrderStatus;
                    }
                }

                // The consolidated detail list is a separate collection, so its items get the same
                // work-order status stamping as the plain list.
                foreach (TransactionDetailViewModel item in transactionVM.TransactionDetailsConsolidated)
                {
                    if (woIds.TryGetValue(item.WorkOrderId ?? 0, out WorkOrder woObj))
                    {
                        item.WorkOrderHeaderStatus = woObj.WorkOrderStatus;
                    }
                }
                transactionVM.Notes1LabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotes1Label;
                transactionVM.Notes2LabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotes2Label;
                transactionVM.Notes3LabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotes3Label;
                transactionVM.Notes4LabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotes4Label;
                transactionVM.NotesLongLabelValue = GlobalPM.Instance.CompanyInfo.TransactionNotesLongLabel;
                transactionVM.PrintUsernameOnReceipt = GlobalPM.Instance.CompanyInfo.PrintUsernameOnReceipt;

                // Only point-of-sale transactions with a positive customer code load billing
                // terms, company and notes. A null CustomerCode makes the comparison false, so
                // .Value is read only when a value exists.
                if (transactionVM.TransactionTypeId == (long)TransactionTypeEnum.PointOfSale
                    && transactionVM.CustomerCode > 0)
                {
                    using (CustomerService cservice = new CustomerService())
                    {
                        Customer customer = cservice.GetById(GlobalPM.Instance.PersistenceManager, transactionVM.CustomerCode.Value, EntityServices.Services.LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        if (customer != null && !customer.IsNullEntity)
                        {
                            transactionVM.CustomerBillingTerms = customer.BillingTerms;
                            transactionVM.CustomerCompany = customer.CustomerCompany;
                            transactionVM.CustomerNotes = customer.Notes;
                        }
                    }
                }

                //Load tender info
                using (ReceiptTenderService receiptTenderService = new ReceiptTenderService())
                {
                    if (transactionVM.TransactionTypeId == (long)TransactionTypeEnum.PointOfSale
                        && transactionVM.CustomerCode > 0)
                    {
                        using (CustomerService cservice = new CustomerService())
                        {
                            Customer customer = cservice.GetById(GlobalPM.Instance.PersistenceManager, transactionVM.CustomerCode.Value, EntityServices.Services.LoggingService.Instance,
                                GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                            if (customer != null && !customer.IsNullEntity)
                            {
                                transactionVM.CustomerBillingTerms = customer.BillingTerms;
                                transactionVM.CustomerCompany = customer.CustomerCompany;
                                transactionVM.CustomerNotes = customer.Notes;
                            }
                        }
                    }

                    // The three lists are emptied so they hold only what the tender query below
                    // returns, whatever the view model constructor put in them.
                    transactionVM.ReceiptTenders.Clear();
                    transactionVM.EpsResponses.Clear();
                    transactionVM.VoidedTenders.Clear();

                    // Tenders are queried again by transaction id rather than taken from the
                    // spanned transaction. ToList below iterates over a snapshot of that result.
                    EntityList<ReceiptTender> tenders = receiptTenderService.GetByTransactionId(GlobalPM.Instance.PersistenceManager, transactionVM.Id, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    foreach (ReceiptTender tender in tenders.ToList())
                    {
                        //Don't add refunded tender.
                        if (!tender.IsRefunded)
                        {
                            // A tender whose Id is already in ReceiptTenders is skipped, so the
                            // same tender is never listed twice.
                            var addthis = transactionVM.ReceiptTenders.Where(w => w.Id.Equals(tender.Id));
                            if (addthis == null || !addthis.Any()) //prevent duplicates
                            {
                                ReceiptTenderViewModel tenderVM = new ReceiptTenderViewModel(tender);
                                //change the tender type if this is a Retail refund w/credit card
                                if (transactionVM.TransactionType.Equals(TransactionTypeEnum.Retail.ToString())
                                    && tenderVM.Amount < 0)
                                {
                                    // For a Retail transaction, a negative tender amount is shown
                                    // as change. For example, a tender type "X" with amount -5 is
                                    // relabeled "X Change Due".
                                    tenderVM.TenderType = tenderVM.TenderType + " Change Due";
                                }

                                transactionVM.ReceiptTenders.Add(tenderVM);
                                // Only the first receipt charge of a tender becomes its card
                                // response. A tender with no charges adds a tender line but no
                                // card response.
                                if (tender.ReceiptCharges != null && tender.ReceiptCharges.Count > 0)
                                {
                                    transactionVM.EpsResponses.Add(new CardResponseBase(tender, tender.ReceiptCharges[0]));
                                }
                            }
                        }
                        else 
                        {
                            // Check for a voided tender
                            bool addQuery = true;

                            // A refunded tender is listed as voided only when its sign matches the
                            // transaction total. With a total of 50, a tender of 20 is listed and
                            // a tender of -20 is not. With a total of 0, no refunded tender is
                            // ever listed.
                            if (transactionVM.Total > 0 && tender.Amount > decimal.Zero)
                                addQuery = true;
                            else if (transactionVM.Total < 0 && tender.Amount < decimal.Zero)
                                addQuery = true;
                            else
                                addQuery = false;

                            if (addQuery)
                                transactionVM.VoidedTenders.Add(new ReceiptTenderViewModel(tender));
                        }
                    }
                    //Load total payments
                    transactionVM.TotalPayments = transactionVM.ReceiptTenders.Sum(x => x.Amount);
                    // Refunded tenders never reach ReceiptTenders, so they count toward neither
                    // TotalPayments nor AmountDue. Example: Total 100, CashAdvantageAmt 3 and
                    // payments 90 give an AmountDue of 13.
                    transactionVM.AmountDue = transactionVM.Total + transactionVM.CashAdvantageAmt - transactionVM.TotalPayments;
                }

                return transactionVM;
            }

            return null;           
        }

        /// <summary>
        /// Printing happens first through ReceiptPrintUtil, using its own transaction load. The
        /// email step then builds a fresh view model and is skipped when the transaction cannot be
        /// found.
        /// </summary>
        public static void PrintReceiptAndEmail(long transactionId, EmailTypeEnum typeEnum, ILoggingService logger, ExCoreInfo exCoreInfo, CompanyLabel companyLabel,
            string epsCopyLabel = "Customer Copy")
        {
            EntityServices.Utilities.ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, transactionId, companyLabel, epsCopyLabel);

            // Email receipt?
            EntityServices.ViewModels.TransactionViewModel transVM = BuildReceiptPrintViewModel(transactionId);
            if (transVM != null)
            {
                // Hands the built view model to the EmailReceipt overload that takes a view model
                // rather than an id.
                EmailReceipt(transVM, typeEnum, logger, exCoreInfo);
            }
        }

        /// <summary>
        /// Any exception in the try block is logged and then ends in the 40-column preview. Every
        /// path that does not return early inside the try also ends in that preview.
        /// </summary>
        public static void PreviewGiftReceipt(List<EntityServices.ViewModels.TransactionViewModel> transactions, bool printStoreName, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {   //Grab bill to and ship to addresses and attach them to the TransactionViewModel
                using (TransactionAddressService tfvrService = new TransactionAddressService())
                {
                    // One query with an IN clause fetches the addresses of every transaction in
                    // the list, rather than one query per transaction.
                    var transactionIds = transactions.Select(x => x.Id).ToList();

                    RdbQuery query = new RdbQuery(typeof(TransactionAddress));
                    query.AddClause(TransactionAddressDataRow.TransactionIdEntityColumn, EntityQueryOp.In, transactionIds);

                    var addresses = tfvrService.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, query,
                        GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    foreach (var item in addresses)
                    {
                        // The bill and ship checks are separate ifs because a single address row
                        // can be flagged as both and then fills both slots.
                        if (item.IsBillAddress)
                        {
                            // Find returns the first view model with a matching Id, so if the list
                            // holds the same transaction twice, only the first copy gets the
                            // address.
                            var billAddrVM = transactions.Find(x => x.Id == item.TransactionId);
                            if (billAddrVM != null)
                            {
                                billAddrVM.SetBillToAddressInfo(new AddressViewModel(item));
                            }
                        }


                        if (item.IsShipAddress)
                        {
                            var shipAddrVM = transactions.Find(x => x.Id == item.TransactionId);
                            if (shipAddrVM != null)
                            {
                                shipAddrVM.SetShipToAddressInfo(new AddressViewModel(item));
                            }
                        }
                    }
                }

                int copies = 1;
                EntityList<WorkstationPrinterLayout> assignedLayouts = new EntityList<WorkstationPrinterLayout>();
                // When no layout result comes back, the workstation layouts are looked up with id
                // 0, and copies default to 1.
                var printerLayoutId = GetPrinterLayoutId(transactions, true);
                assignedLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(printerLayoutId?.PrinterLayoutId ?? default);
                copies = printerLayoutId?.Copies ?? 1;

                if ((assignedLayouts?.Count > 0))
                {
                    // Only the first assigned workstation layout is used. A layout id of zero or
                    // less skips this block, and control falls through to the 40-column preview
                    // below the try.
                    var ptrLayoutId = assignedLayouts[0].PrinterLayoutId;
                    if (ptrLayoutId > 0)
                    {
                        string layOutName = assignedLayouts[0].PrinterLayout.Name;
                        string printerName = assignedLayouts[0].PrinterName;

                        // The name test is an exact, case-sensitive string comparison, so a layout
                        // with any other name is printed with the 40-column report.
                        if (layOutName == "Letter Receipt")
                        {
                            // The letter branch takes the store-name flag from company info rather
                            // than from the printStoreName parameter, and it passes the copies
                            // value computed above.
                            PrintGiftLetterReceipt(transactions, GlobalPM.Instance.CompanyInfo.PrintStoreNameOnReceipt, logger, exCoreInfo, copies, printerName);
                        }
                        else
                        {
                            PrintGift40ColReceipt(transactions, printStoreName, logger, exCoreInfo, printerLayoutId.Copies, printerName);
                        }
                        // Returning here keeps the fallback preview below the try from running
                        // after a successful print.
                        return;
                    }
                }
                else
                {
                    // With no workstation layouts assigned, the layout record is searched by
                    // company code and the resolved layout id to learn its name.
                    using (PrinterLayoutService pService = new PrinterLayoutService())
                    {
                        PrinterLayoutSearchDTO dto = new PrinterLayoutSearchDTO();
                        dto.CompanyCode = GlobalPM.Instance.CompanyCode;
                        printerLayoutId = GetPrinterLayoutId(transactions, true);

                        // With no layout result at all, a single-copy 40-column report is shown in
                        // preview, because no printer name is passed.
                        if (printerLayoutId == null)
                        {
                            PrintGift40ColReceipt(transactions, printStoreName, logger, exCoreInfo, 1);
                            return;
                        }

                         dto.Id = printerLayoutId.PrinterLayoutId;
                        EntityList<PrinterLayout> pt = pService.SearchBy(GlobalPM.Instance.PersistenceManager, dto, EntityServices.Services.LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        // An empty or null search result leaves this block without returning, so
                        // the fallback preview below the try runs.
                        if (pt != null && pt.Count > 0)
                        {
                            string layOutName = pt[0].Name;

                            if (layOutName == "Letter Receipt")
                            {
                                PrintGiftLetterReceipt(transactions, printStoreName, logger, exCoreInfo, printerLayoutId.Copies, printerLayoutId.PrinterName);
                            }
                            else
                            {
                                PrintGift40ColReceipt(transactions, printStoreName, logger, exCoreInfo, printerLayoutId.Copies, printerLayoutId.PrinterName);
                            }
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged through the LoggingService singleton and its ExCoreInfo,
                // not through the logger argument. Execution then continues to the fallback
                // preview.
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            //if the 40 or Letter doc print layout doesn't exist, show the standard gift 40 col txt document
            PrintGift40ColReceipt(transactions, printStoreName, logger, exCoreInfo, 1);
        }

        /// <summary>
        /// Binds the transactions to a GiftReceiptReport after giving each one the matching
        /// document trailer text. An empty printerName opens a preview instead of printing.
        /// </summary>
        private static void PrintGift40ColReceipt(List<TransactionViewModel> transactions, bool printStoreName, ILoggingService logger, ExCoreInfo exCoreInfo, int copies, string printerName = "")
        {
            GiftReceiptReport report = new GiftReceiptReport(printStoreName, GlobalPM.Instance.InvGroup?.ConsolidateReceiptItems ?? false);

            List<long> transTypes = transactions.GroupBy(g => g.TransactionTypeId).Select(s => s.Key).ToList();

            EntityList<DocTrailerTemplate> templates = new EntityList<DocTrailerTemplate>();
            // Load template that matches document type and Invgroup
            using (DocTrailerTemplateService dtService = new DocTrailerTemplateService())
            {
                var invgroupId = GlobalPM.Instance.InvGroupId;
                // Two template sets are merged: the company-wide defaults, and the active
                // templates for the workstation's inventory group. The lookup below picks from
                // this combined list.
                templates.AddRange(dtService.SearchBy(GlobalPM.Instance.PersistenceManager, new DocTrailerTemplateSearchDTO(GlobalPM.Instance.CompanyCode, null) { ShowCompanyDefaultOnly = true }, EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));

                templates.AddRange(dtService.SearchBy(GlobalPM.Instance.PersistenceManager,
                    new DocTrailerTemplateSearchDTO(GlobalPM.Instance.CompanyCode, null)
                    {
                        InvGroupId = invgroupId,
                        ExcludeInactive = true
                    },
                    EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));
            }

            report.LoadLogo();

            foreach (TransactionViewModel item in transactions)
            {
                // The transaction type id is narrowed to int to match DocTypeId. A value outside
                // the int range makes Convert.ToInt32 throw an OverflowException.
                int docTypeId = Convert.ToInt32(item.TransactionTypeId);
                // A template for the same document type and the transaction's own inventory group
                // wins. Failing that, a template for that document type with no inventory group is
                // used. Example: a type-1 transaction in group 7 takes the type-1/group-7 trailer
                // if present, otherwise the type-1 trailer with no group.
                var doctrailer = templates.FirstOrDefault(f => f.DocTypeId.Equals(docTypeId) && f.InvGroupId?.Equals(item.InvGroupId) == true);

                if (doctrailer is null || doctrailer.IsNullEntity)
                {
                    doctrailer = templates.FirstOrDefault(f => f.DocTypeId.Equals(docTypeId) && !f.InvGroupId.HasValue);
                }

                // A transaction with no matching template keeps whatever DocTrailer it already
                // had.
                if (doctrailer != null && !doctrailer.IsNullEntity)
                {
                    item.DocTrailer = doctrailer.DocTrailer;
                }
            }


            SetNotesLabels(transactions);

            report.DataSource = transactions;

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                // Printing runs on a thread-pool task that is not awaited, so this method returns
                // before printing finishes, and errors inside PrintReport are not seen here.
                Task.Run(() => PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
            }
        }

        /// <summary>
        /// Unlike the 40-column path, the letter report loads no document trailer templates. It
        /// only sets the notes labels and the data source before printing or previewing.
        /// </summary>
        private static void PrintGiftLetterReceipt(List<TransactionViewModel> transactions, bool printwStoreName, ILoggingService logger,
            ExCoreInfo exCoreInfo, int copies, string printerName = "")
        {
            GiftReceiptLetterReport report = new GiftReceiptLetterReport(printwStoreName, GlobalPM.Instance.InvGroup?.ConsolidateReceiptItems ?? false);
            report.LoadLogo();

            SetNotesLabels(transactions);

            report.DataSource = transactions;

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
            }
        }

        /// <summary>
        /// Builds the receipt view model from the id and emails it only when the transaction
        /// exists. A missing transaction is silently skipped.
        /// </summary>
        public static void EmailReceipt(long transactionId, EmailTypeEnum typeEnum, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            EntityServices.ViewModels.TransactionViewModel transVM = BuildReceiptPrintViewModel(transactionId);
            if (transVM != null)
            {
                EmailReceipt(transVM, typeEnum, logger, exCoreInfo);
            }
        }
    }
}
