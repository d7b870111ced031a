/*
 * Gives the POS layer its own transaction view model by forwarding several source shapes to the
 * matching TransactionViewModel base constructor. Those shapes are a stored Transaction and rows
 * from transaction, fill-status, summary, held-sale and find queries. No fields or logic are added
 * here, so any change in how the model is built belongs in the base.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using System.Collections.Generic;

namespace POS2_5.ViewModels
{
    public class POSTransactionViewModel : TransactionViewModel
    {

        /// <summary>
        /// Appends a fixed false as the base's fifth argument, so callers of this overload cannot
        /// set that option.
        /// </summary>
        public POSTransactionViewModel(Transaction transaction, PrinterLayout printerLayout, bool showConsolidated, bool loadChildren = false) : base(transaction, printerLayout, showConsolidated, loadChildren, false) { }
        /// <summary>
        /// Takes a header row plus its detail rows, with the cashier username passed straight
        /// through; isReturn defaults to false.
        /// </summary>
        public POSTransactionViewModel(viewTransactionFullDetail transaction, List<viewTransactionFullDetail> detailList, string cashierUsername, PrinterLayout printerLayout, bool loadChildren = false,
            bool isReturn = false) :
            base(transaction, detailList, cashierUsername, printerLayout, loadChildren, isReturn) { }

        /// <summary>
        /// Same as the previous overload, but tender rows are also forwarded.
        /// </summary>
        public POSTransactionViewModel(viewTransactionFullDetail transaction, List<viewTransactionFullDetail> detailList,
            List<ReceiptTender> tenderList, string cashierUsername, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false) :
            base(transaction, detailList, tenderList, cashierUsername, printerLayout, loadChildren, isReturn) { }

        /// <summary>
        /// Adds shipping details to the tender list; like the first overload, it appends a fixed
        /// false that the caller cannot override.
        /// </summary>
        public POSTransactionViewModel(viewTransactionFillStatus transaction, List<viewTransactionFillStatus> detailList, List<ReceiptTender> tenderList, 
            List<viewTransactionShippingDetail> shippingDetails, string cashierUsername, PrinterLayout printerLayout, bool loadChildren = false, 
            bool isReturn = false) : base(transaction, detailList, tenderList, shippingDetails, cashierUsername, printerLayout, loadChildren, isReturn, false) { }

        /// <summary>
        /// Forwards v1 and v2 in position with no defaults, so all six arguments must be supplied.
        /// </summary>
        public POSTransactionViewModel(viewTransactionSummary item, List<viewTransactionSummary> detailList, List<viewTransactionShippingDetail> shippingDetailList, bool v1, bool v2, PrinterLayout printerLayout) : base(item, detailList, shippingDetailList, v1, v2, printerLayout) { }

        /// <summary>
        /// Unlike the view-row overloads above, no cashier username is passed; hideLineDiscount is
        /// forwarded and defaults to false.
        /// </summary>
        public POSTransactionViewModel(procGetHeldSalesOrderDetails transaction, List<procGetHeldSalesOrderDetails> detailList,
            List<ReceiptTender> tenderList, List<viewTransactionShippingDetail> shippingDetails, PrinterLayout printerLayout, bool loadChildren = false, 
            bool isReturn = false, bool hideLineDiscount = false) : 
            base(transaction, detailList, tenderList, shippingDetails, printerLayout, loadChildren, isReturn, hideLineDiscount) { }

        /// <summary>
        /// Same as the held-order overload, but without shipping details.
        /// </summary>
        public POSTransactionViewModel(viewHeldSalesDetail transaction, List<viewHeldSalesDetail> detailList,
            List<ReceiptTender> tenderList, PrinterLayout printerLayout, bool loadChildren = false,
            bool isReturn = false, bool hideLineDiscount = false) : 
            base(transaction, detailList, tenderList, printerLayout, loadChildren, isReturn, hideLineDiscount) { }

        /// <summary>
        /// The first argument fills the header position, and the details list fills the detail
        /// position.
        /// </summary>
        public POSTransactionViewModel(viewPOSFindTransaction first, List<viewPOSFindTransaction> details,
            List<ReceiptTender> tenderList, PrinterLayout pl, bool loadChildren = false, bool isReturn = false) :
            base(first, details, tenderList, pl, loadChildren, isReturn) { }

    }
}
