/*
 * Builds a printable receipt report for a list of transaction view models. BuildReceipt enriches
 * the transactions with addresses, document trailers and customer addresses, picks a printer
 * layout, and then hands off to either the letter-size builder or the 40-column builder. Both
 * builders set receipt titles, note labels, EPS and shipping sub-reports and the SKU-extension
 * flag before wrapping the report and printer name in a ReportPrintData. Most settings come from
 * the shared GlobalPM.Instance state, so that state must already be loaded before any of these
 * methods is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
using DataTable = System.Data.DataTable;

namespace POS2_5.Common.Utils
{
    public partial class ReceiptPrinterTools
    {
        #region Formatted 40 Column Receipt Methods
        /// <summary>
        /// Builds the 40-column receipt. Display options are read from GlobalPM settings and the
        /// supplied PrinterLayout, and the result is returned with the given printer name. A null
        /// layout is accepted and makes the SKU extension show.
        /// </summary>
        public static ReportPrintData Build40ColReceipt(List<TransactionViewModel> transactions, PrinterLayout layout, bool printStoreName, ILoggingService logger, ExCoreInfo exCoreInfo, CompanyLabel companyLabel, string printerName = "", string epsCopyLabel = "Customer Copy")
        {
            var reportPrintData = new ReportPrintData();

            reportPrintData.PrinterName = printerName;

            // Discount, loyalty, store-credit, sort and header user-defined-field options are all
            // copied from the current company and inventory-group settings at call time, so
            // receipts reflect whatever GlobalPM holds at that moment.
            var printParams = new ReceiptPrintParams
            {
                PrinterLayout = layout,
                ShowStoreName = printStoreName,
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
            };

            var receiptReport = new ReceiptReport(printParams, companyLabel);

            if (GlobalPM.Instance.CompanySettings.HideBarcodeOnReceipt)
            {
                receiptReport.HideBarcode();
            }

            // Only the first transaction's type is read, so in a batch it decides the sales-order
            // and return/exchange handling for the whole report; an empty list yields null and
            // matches no type.
            var transactionType = transactions.FirstOrDefault()?.TransactionTypeId;
            if (transactionType == (long)EntityServices.Enums.DocTypes.JobQuotes)
            {
                receiptReport.SetSalesOrder();
            }

            receiptReport.LoadLogo();

            // A Return or Exchange title is set only when exactly one transaction is printed;
            // batches keep their existing titles.
            if (transactions.Count == 1)
            {
                var transaction = transactions[0];
                if (transactionType == (long)EntityServices.Enums.DocTypes.Return)
                {
                    // For a return, the report is switched into return mode and the transaction's
                    // title text is also set, so both the report and the data carry it.
                    receiptReport.SetAsReturn();
                    transaction.ReceiptTitleText = "Return";
                }
                else if (transactionType == (long)EntityServices.Enums.DocTypes.Exchange)
                {
                    transaction.ReceiptTitleText = "Exchange";
                }
            }

            // Note labels and the data source are assigned before the sub-reports load, so all of
            // them read the same transaction list.
            SetNotesLabels(transactions);
            receiptReport.DataSource = transactions;

            //Set the EPS Sub Report
            var eps = transactions.SelectMany(x => x.EpsResponses).ToList();
            // The EPS responses of every transaction are flattened into one sub-report, and the
            // sub-report is skipped when there are none.
            if (eps.Count > 0)
            {
                //set the copy label
                if (!string.IsNullOrWhiteSpace(epsCopyLabel))
                {
                    foreach (var response in eps)
                    {
                        response.CopyLabel = epsCopyLabel;
                    }
                }
                receiptReport.LoadEpsSubReport(eps);
            }

            var shippingDetails = transactions.SelectMany(x => x.ShippingDetails).ToList();
            if (shippingDetails != null && shippingDetails.Count() > 0)
            {
                // Shipping details are re-read from the database by their ids, and those entities,
                // not the view-model copies, feed the shipping sub-report. If none are found, no
                // sub-report is loaded.
                var shippingDetailEnt = EntityTools.GetTransactionShippingDetailsByIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), shippingDetails.Select(i => i.Id).ToList(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                if (shippingDetailEnt.Count > 0)
                {
                    receiptReport.LoadShippingDetailReport(shippingDetailEnt != null ? shippingDetailEnt.ToList() : null);
                }
            }

            foreach (var transaction in transactions)
            {
                // Example: with layout null, SetShowSkuExt(true); with a layout whose ShowSkuExt
                // is false, the extension is hidden on every transaction.
                transaction.SetShowSkuExt(layout != null ? layout.ShowSkuExt : true);
            }

            reportPrintData.Report = receiptReport;

            return reportPrintData;
        }
        #endregion
        #region Letter Receipt Methods
        /// <summary>
        /// Builds the letter-size receipt. Unlike the 40-column path, it receives only the
        /// consolidation flag from GlobalPM and passes shipping details and EPS responses to the
        /// report as they were collected.
        /// </summary>
        public static ReportPrintData BuildLetterReceipt(List<TransactionViewModel> transactions, PrinterLayout layout, bool printStoreName, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "", string epsCopyLabel = "Customer Copy")
        {
            var reportPrintData = new ReportPrintData();

            reportPrintData.PrinterName = printerName;

            var ds = new ReceiptLetterReport(layout, printStoreName, GlobalPM.Instance.InvGroup?.ConsolidateReceiptItems ?? false);
            ds.LoadLogo();
            var transactionType = transactions.FirstOrDefault()?.TransactionTypeId;

            if (transactions.Count == 1)
            {
                var transaction = transactions[0];
                // The title also follows the item counts. Example: ReturnItemCount 2 with
                // SalesItemCount 0 gives "Return" even when the type is not Return. A Sales
                // transaction with 2 return items and 1 sale item gives "Exchange".
                if (transactionType == (long)EntityServices.Enums.DocTypes.Return ||
                   (transaction.ReturnItemCount > 0 && transaction.SalesItemCount == 0))
                {
                    transaction.ReceiptTitleText = "Return";
                }
                else if (transactionType == (long)EntityServices.Enums.DocTypes.Sales &&
                         (transaction.ReturnItemCount > 0 && transaction.SalesItemCount > 0))
                {
                    transaction.ReceiptTitleText = "Exchange";
                }
            }
            foreach (var transaction in transactions)
            {
                transaction.SetShowSkuExt(layout != null ? layout.ShowSkuExt : true);
            }

            SetNotesLabels(transactions);

            ds.DataSource = transactions;

            //Set the Shipping Sub Report
            var shippingDetails = transactions.SelectMany(x => x.ShippingDetails).ToList();
            // The shipping view models are used directly here, with no database reload, and the
            // sub-report is skipped when the list is empty.
            if (shippingDetails.Count > 0)
            {
                ds.LoadShippingDetailReport(shippingDetails);
            }

            var eps = transactions.SelectMany(s => s.EpsResponses).ToList();
            if (eps?.Count > 0)
            {
                ds.LoadEpsResponses(eps);
            }

            reportPrintData.Report = ds;

            return reportPrintData;

        }

        #endregion
        #region Common Methods

        /// <summary>
        /// Entry point that decides which receipt builder to use. Any exception is logged, and the
        /// method then falls back to a 40-column receipt with no layout. It returns null only when
        /// no workstation layout exists and GetPrinterLayoutId returns null.
        /// </summary>
        public static ReportPrintData BuildReceipt(List<TransactionViewModel> transactions, bool printStoreName, ILoggingService logger, ExCoreInfo exCoreInfo, CompanyLabel companyLabel, string epsCopyLabel = "Customer Copy")
        {
            var reportPrintData = new ReportPrintData();

            try
            {
                //Set EntityList Type
                var prn = new EntityList<WorkstationPrinterLayout>();
                TransactionViewModel taVm;
                //Check if the transaction is a sales order. If so then we are going to pull back the address information and store it in the property bag
                //of the transactions
                using (var tranService = new TransactionAddressService())
                {
                    // Addresses are loaded only for transactions whose TransactionTypeId equals 3,
                    // using a single IN query over their ids.
                    var tranIds = transactions.Where(w => w.TransactionTypeId.Equals(3))
                            .Select(x => x.Id).ToList();
                    if (tranIds?.Count > 0)
                    {
                        var query = new RdbQuery(typeof(TransactionAddress));
                        query.AddClause(TransactionAddress.TransactionIdEntityColumn,
                                        EntityQueryOp.In, tranIds);
                        //Gets the transaction Address information
                        var taList = tranService.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance,
                            query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        // One address row can be both a bill and a ship address, so each flag is
                        // checked separately. Rows whose TransactionId matches no transaction are
                        // ignored through the null-conditional call.
                        foreach (var item in taList)
                        {
                            if (item.IsBillAddress)
                            {
                                taVm = transactions.Find(x => x.Id == item.TransactionId);
                                taVm?.SetBillToAddressInfo(new AddressViewModel(item));
                            }
                            if (item.IsShipAddress)
                            {
                                taVm = transactions.Find(x => x.Id == item.TransactionId);
                                taVm?.SetShipToAddressInfo(new AddressViewModel(item));
                            }
                        }
                    }
                }

                // An id of 0 is passed when no layout id can be determined.
                prn = GlobalPM.Instance.GetWorkstationPrinterLayouts(
                        GetPrinterLayoutId(transactions, true)?.PrinterLayoutId ?? 0);



                //Need to get the company TransactionTypeId
                //Need to get the Invgroup
                //Search for the DocTrailerTemplate
                var lsTranType = transactions.GroupBy(g => g.TransactionTypeId).Select(s => s.Key).ToList();
                // Templates are gathered in two passes into one list: first the company defaults,
                // then the active templates for the current inventory group. The loop below
                // chooses among them.
                var dt = new EntityList<DocTrailerTemplate>();
                using (DocTrailerTemplateService srv = new DocTrailerTemplateService())
                {
                    long invgroupId = GlobalPM.Instance.InvGroupId;
                    var companyDefaultsQuery =
                    new EntityServices.DTO.DocTrailerTemplateSearchDTO(GlobalPM.Instance.CompanyCode) { ShowCompanyDefaultOnly = true };
                    dt.AddRange(srv.SearchBy(GlobalPM.Instance.PersistenceManager, companyDefaultsQuery, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));

                    var invGroupQuery =
                    new EntityServices.DTO.DocTrailerTemplateSearchDTO(GlobalPM.Instance.CompanyCode) { InvGroupId = invgroupId, ExcludeInactive = true };
                    dt.AddRange(srv.SearchBy(GlobalPM.Instance.PersistenceManager, invGroupQuery, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));

                }


                //Go after the Customer Addresses
                var customerCodes = transactions.Where(w => w.CustomerCode != null)
                    .GroupBy(g => g.CustomerCode).Select(s => s.Key.GetValueOrDefault()).ToList();
                var customeradd = new EntityList<viewCustomerAddress>();
                if (customerCodes != null && customerCodes.Count > 0 &&
                    GlobalPM.Instance.ReceiptPrintCustomerAddress)
                {
                    using (viewCustomerAddressService cv = new viewCustomerAddressService())
                    {
                        customeradd =
                        cv.GetByCustomerCodeList(GlobalPM.Instance.PersistenceManager, customerCodes, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    }
                }

                foreach (var item in transactions)
                {
                    //Make sure we have the doctype.
                    var docTypeId = Convert.ToInt32(item.TransactionTypeId);
                    // A template matching both the document type and the transaction's own
                    // InvGroupId is preferred. If there is none, the first template for that
                    // document type with no inventory group is used. If neither exists, DocTrailer
                    // keeps its current value.
                    var dtVs = dt.FirstOrDefault(f => f.DocTypeId.Equals(docTypeId) && (f.InvGroupId != null && f.InvGroupId.Value.Equals(item.InvGroupId)));
                    if (dtVs == null || dtVs.IsNullEntity)
                    {
                        dtVs = dt.FirstOrDefault(f => f.DocTypeId.Equals(docTypeId) && f.InvGroupId == null);
                    }
                    if (dtVs != null && !dtVs.IsNullEntity)
                    {
                        item.DocTrailer = dtVs.DocTrailer;
                    }
                    if (item.CustomerCode != null)
                    {

                        // The first address row for the customer code wins, and the five address
                        // fields are copied only when a real entity is found.
                        var cv = customeradd.FirstOrDefault(f => f.CustomerCode.Equals(item.CustomerCode));
                        if (cv != null && !cv.IsNullEntity)
                        {
                            item.CustomerAddress1 = cv.Address1;
                            item.CustomerAddress2 = cv.Address2;
                            item.CustomerCity = cv.City;
                            item.CustomerState = cv.State;
                            item.CustomerZip = cv.Zip;
                        }

                    }

                }
                //Need to handle the multiple printer layouts here.
                if (prn?.Count > 0)
                {
                    long printerLayoutId = prn[0].PrinterLayoutId;
                    // A non-blank _printerName overrides the printer name stored on the
                    // workstation layout.
                    string printerName = !string.IsNullOrWhiteSpace(_printerName) ? _printerName : prn[0].PrinterName;
                    // When the first workstation layout has a non-positive PrinterLayoutId,
                    // neither builder runs here and control reaches the fallback 40-column receipt
                    // at the end.
                    if (printerLayoutId > 0)
                    {
                        var layout = prn[0].PrinterLayout;

                        // Only an exact, case-sensitive name match of "Letter Receipt" selects the
                        // letter format. Every other name goes to the 40-column builder, and the
                        // letter path always uses "Customer Copy" as its copy label.
                        if (layout.Name == "Letter Receipt")
                        {
                            reportPrintData = BuildLetterReceipt(transactions, layout, printStoreName, logger, exCoreInfo, printerName, "Customer Copy");

                        }
                        else
                        {
                            reportPrintData = Build40ColReceipt(transactions, layout, printStoreName, logger, exCoreInfo, companyLabel, printerName, epsCopyLabel);

                        }

                        return reportPrintData;
                    }

                }

                else
                {

                    // With no workstation layouts, the layout is searched by company code and the
                    // id from GetPrinterLayoutId, and _printerName is passed as is, even when
                    // blank.
                    using (EntityServices.Services.PrinterLayoutService ms = new EntityServices.Services.PrinterLayoutService())
                    {

                        var query = new EntityServices.DTO.PrinterLayoutSearchDTO
                        {

                            CompanyCode = GlobalPM.Instance.CompanyCode
                        };
                        var valDto = GetPrinterLayoutId(transactions, true);

                        if (valDto == null)
                        {

                            // This early null return skips the fallback receipt, so callers must
                            // handle a null ReportPrintData.
                            return null;
                        }

                        query.Id = valDto.PrinterLayoutId;
                        var prins = ms.SearchBy(GlobalPM.Instance.PersistenceManager, query, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        // If the search finds no layout, execution falls through to the fallback
                        // receipt below.
                        if (prins != null && prins.Count > 0)
                        {
                            var layout = prins[0];
                            if (layout.Name == "Letter Receipt")
                            {
                                reportPrintData = BuildLetterReceipt(transactions, layout, printStoreName, logger, exCoreInfo, _printerName, "Customer Copy");

                            }
                            else
                            {
                                reportPrintData = Build40ColReceipt(transactions, layout, printStoreName, logger, exCoreInfo, companyLabel, _printerName, epsCopyLabel);

                            }

                            return reportPrintData;
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            // Fallback reached after an exception or when no usable layout was found: a 40-column
            // receipt with a null layout, which shows SKU extensions, and an empty printer name.
            return Build40ColReceipt(transactions, null, printStoreName, logger, exCoreInfo, companyLabel, String.Empty, epsCopyLabel);
        }

        /// <summary>
        /// Reads the five transaction-note labels from the company info once and applies the same
        /// labels to every transaction in the list; an empty list is a no-op.
        /// </summary>
        private static void SetNotesLabels(List<TransactionViewModel> transactions)
        {
            var noteLabel1 = GlobalPM.Instance.CompanyInfo.TransactionNotes1Label;
            var noteLabel2 = GlobalPM.Instance.CompanyInfo.TransactionNotes2Label;
            var noteLabel3 = GlobalPM.Instance.CompanyInfo.TransactionNotes3Label;
            var noteLabel4 = GlobalPM.Instance.CompanyInfo.TransactionNotes4Label;
            var noteLabelLong = GlobalPM.Instance.CompanyInfo.TransactionNotesLongLabel;
            foreach (var transaction in transactions)
            {
                transaction.SetNotesLabelValues(noteLabel1, noteLabel2, noteLabel3, noteLabel4, noteLabelLong);
            }
        }
        #endregion
    }
}
