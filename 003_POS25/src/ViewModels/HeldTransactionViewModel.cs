/*
 * Wraps a held transaction for display and reuses the base transaction view model for all loading.
 * Each constructor takes a different query row type with its line list: full detail, fill status,
 * summary, held sales order details or held sales detail. It passes every argument straight to the
 * matching base constructor, so any change in how loading works belongs there. Two read-only
 * properties add grid-friendly values on top of the base fields.
 */
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace POS2_5.ViewModels
{
    public class HeldTransactionViewModel : POSTransactionViewModel
    {
        public HeldTransactionViewModel(Transaction transaction, PrinterLayout printerLayout, bool loadChildren = false)
            : base(transaction, printerLayout, loadChildren) { }

        public HeldTransactionViewModel(viewTransactionFullDetail transaction, List<viewTransactionFullDetail> detailList, string cashierUsername, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false)
            : base(transaction, detailList, cashierUsername, printerLayout, loadChildren, isReturn) { }

        public HeldTransactionViewModel(viewTransactionFullDetail transaction, List<viewTransactionFullDetail> detailList, List<ReceiptTender> tenderList, string cashierUsername, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false)
            : base(transaction, detailList, tenderList, cashierUsername, printerLayout, loadChildren, isReturn) { }

        public HeldTransactionViewModel(viewTransactionFillStatus transaction, List<viewTransactionFillStatus> detailList, List<ReceiptTender> tenderList, List<viewTransactionShippingDetail> shippingDetails, String cashierUsername, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false)
            : base(transaction, detailList, tenderList, shippingDetails, cashierUsername, printerLayout, loadChildren, isReturn) { }

        public HeldTransactionViewModel(viewTransactionSummary item, List<viewTransactionSummary> detailList, List<viewTransactionShippingDetail> shippingDetailList, bool v1, bool v2, PrinterLayout printerLayout)
            : base(item, detailList, shippingDetailList, v1, v2, printerLayout) { }

        public HeldTransactionViewModel(procGetHeldSalesOrderDetails transaction, List<procGetHeldSalesOrderDetails> detailList, List<ReceiptTender> tenderList, List<viewTransactionShippingDetail> shippingDetails, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false, bool hideLineDiscount = false)
            : base(transaction, detailList, tenderList, shippingDetails, printerLayout, loadChildren ,isReturn, hideLineDiscount) { }

        public HeldTransactionViewModel(viewHeldSalesDetail transaction, List<viewHeldSalesDetail> detailList, List<ReceiptTender> tenderList, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false, bool hideLineDiscount = false)
           : base(transaction, detailList, tenderList, printerLayout, loadChildren, isReturn, hideLineDiscount) { }

        /// <summary>
        /// Returns the base StartDate unchanged, time part included; no truncation to the start of
        /// a month happens here.
        /// </summary>
        public DateTime StartMonth { get { return StartDate; } }

        /// <summary>
        /// A CustomerCode of zero or below shows the placeholder text, so a sale with no customer
        /// reads as -UNKNOWN- rather than a blank or stale name. A code of 42 shows CustomerName as
        /// it is.
        /// </summary>
        public string CustomerNameGrid { get { return CustomerCode > 0 ? CustomerName : "-UNKNOWN-"; } }

    }
}
