/*
 * Handles several sales-screen actions: previewing a drawer-total printout when the cart is empty,
 * choosing a decimal or whole-number quantity editor for each cart row, refreshing product details
 * when tabs change, emailing a receipt, and reacting to POS timeouts. Emailing first saves the
 * cart through Hold(), then reloads the transaction identified by _transaction.Id to build a
 * TransactionViewModel for SendEmail. A timeout follows the company's PosTimeoutReceiptAction
 * setting and either holds or abandons the current sale. Dispose releases the designer component
 * container before the base control.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Controls;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.Reporting;
#endregion

namespace POS2_5.Sales;

public partial class SalesOrderScreen : XtraUserControl
{
    private void ShowCurrentDrawerTotal()
    {
        try
        {
            // The drawer total is previewed only when the cart is empty; with items in the cart
            // the call does nothing.
            if (_vm.CartItems.Count == 0)
            {
                var zoutProcessing = new ZoutProcessing();
                var zoutToPrint = zoutProcessing.BuildZout();
                var printout = new CurrentDrawerPrintout();
                printout.DataSource = new List<ZoutViewModel> { zoutToPrint };
                PrinterTools.ShowPreviewDialog(printout, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }
        catch (Exception ex)
        {
            // Failures are only logged; the user sees no message.
            LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
        }
    }

    private void gvItems_SO_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        // Only the quantity column gets a per-row editor, so other columns keep their default
        // repository items.
        if (e.Column != colQuantity) return;
        var cartItem = gvItems_SO.GetRow(e.RowHandle) as SoCartItemViewModel;
        // Rows flagged IsUOM get the decimal editor. Every other row gets the integer editor,
        // including a row that is not a SoCartItemViewModel, because the cast then yields null.
        e.RepositoryItem = cartItem is { IsUOM: true } ? repoQtyDec : repoQtyInt;
    }

    private void xtraTabControl2_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
    {
        if (e.Page == xtraTabProducts)
        {
            // The data-source index is used directly as an index into _vm.CartItems. A negative
            // value means no row is focused.
            var rowHandle = gvItems_SO.GetFocusedDataSourceRowIndex();
            if (rowHandle < 0)
                return;

            SetProductDetails(_vm.CartItems[rowHandle]);
        }

        if (e.PrevPage == tabPageFieldList)
        {
            groupFieldList.HideCustomizationForm();
        }
    }

    private void repositoryItemPrice_EditValueChanged(object sender, EventArgs e)
    {
        // Posting on every change writes the edited price to the row at once instead of waiting
        // for the editor to lose focus.
        gvItems_SO.PostEditor();
    }

    private void btnEmailReceipt_Click(object? sender, EventArgs e)
    {
        try
        {
            // The checks run in a fixed order: customer, email, then items. Each failure shows an
            // error and returns before anything is saved.
            if (_vm.SelectedCustomer == null)
            {
                XtraMessageBox.Show("No Customer has been selected!", "Missing Customer",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(_vm.SelectedCustomer.Email))
            {
                XtraMessageBox.Show("Customer does not have an email specified!", "Missing Email",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (_vm.CartItems.Count() == 0)
            {
                XtraMessageBox.Show("There are no items in the cart", "Cart i8s Empty",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The cart is saved first, and the result decides whether a receipt is built at all.
            var resultTx = Hold();

            // When saving stops the flow, the exception message and the warning can both appear,
            // one after the other, and no email is sent.
            if (!resultTx.ContinueOn)
            {
                if (resultTx.Exception != null)
                {
                    XtraMessageBox.Show("Exception on Save:" + resultTx.Exception?.Message,
                        "Save Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (resultTx.Warn)
                {
                    XtraMessageBox.Show(resultTx.WarningMessage ?? "",
                        "Save Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            else
            {
                TransactionViewModel? receiptModel = null;

                var rtsTenders = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager,
                    _transaction.Id, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)?.ToList();

                // Tenders with a null ReceiptCharges list are skipped, so SelectMany never
                // receives null for a tender.
                var rtsCharges = rtsTenders?.Where(i => i.ReceiptCharges != null).SelectMany(i => i.ReceiptCharges!.ToList())?.ToList();

                // The service lives only while the receipt model is built; SendEmail runs after it
                // has been disposed.
                using (var viewTransactionFullDetailService = new viewTransactionFullDetailService())
                {
                    var employeeName = _transaction.CashierEmployee.UserName;

                    // Get the printer layout
                    var layout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(_transaction.TransactionTypeId);

                    // Get our newly saved transaction
                    var serviceResult = viewTransactionFullDetailService.GetByTransactionIdList(
                        GlobalPM.Instance.PersistenceManager, new List<long>(){ _transaction.Id},
                        true, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), 
                        GlobalPM.Instance.ExCoreInfo);

                    // get the first detail row
                    var list = serviceResult.FirstOrDefault();

                    // get employee user name
                    var awardedName = GlobalPM.Instance.Employees.FirstOrDefault(f => f.EmployeeId.Equals(_transaction.Cashier))?.UserName
                                      ?? string.Empty;

                    // The model gets the first reloaded row, which is null if nothing was found,
                    // and all rows. It also gets the cashier's user name, which is empty when no
                    // employee matches _transaction.Cashier.
                    receiptModel = new TransactionViewModel(list, serviceResult.ToList(), awardedName, layout, true, false);

                    LoggingService.Instance.LogTrace("Tender Form", receiptModel.LogString,
                        GlobalPM.Instance.LoggingLevel);
                }

                SendEmail(receiptModel);
            }
        }
        catch (Exception ex)
        {
            LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            // Any failure in the email path is logged and shown to the user as the raw exception
            // message.
            XtraMessageBox.Show(ex.Message);
        }
        
    }


    /// <summary>
    /// Perform Operations for POS Timeouts
    /// </summary>
    public RT2_5.Models.Unmapped.MethodResult<IdeaBlade.Persistence.Entity> TimeoutTriggered()
    {
        // The result is returned even after an exception, with whatever ContinueOn held before the
        // failure.
        var result = new RT2_5.Models.Unmapped.MethodResult<IdeaBlade.Persistence.Entity>();

        try
        {
            var timeoutAction = GlobalPM.Instance.CompanyInfo.PosTimeoutReceiptAction;

            // A stored value that matches no case leaves the result untouched but is still logged
            // below.
            switch ((TimeoutActionEnum)timeoutAction)
            {
                case TimeoutActionEnum.DoNothing:
                    result.ContinueOn = false;
                    break;

                // Hold and SaveAndPrint behave the same here. For example, a cart with items but
                // no selected customer is abandoned, not held.
                case TimeoutActionEnum.Hold:
                case TimeoutActionEnum.SaveAndPrint:
                    UpdatePoleDisplay.Invoke(PoleDisplayActionEnums.PosTimeout, null);

                    if (_vm.SelectedCustomer != null && _vm.CartItems.Count() > 0)
                    {
                        Hold();
                    }
                    else
                    {
                        AbandonTransaction();
                    }

                    result.ContinueOn = true;
                    break;
            }

            // Logging happens after the switch, so every action value is logged unless an
            // exception was thrown first.
            LoggingService.Instance.LogInfo(
                "Timeout Triggered and message received by Sales Screen. Timeout Action: " +
                ((TimeoutActionEnum)timeoutAction).ToString(),
                GlobalPM.Instance.LoggingLevel);
        }
        catch (Exception ex)
        {
            LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
        }

        return result;
    }

    protected override void Dispose(bool disposing)
    {
        // The component container is disposed only on an explicit dispose. base.Dispose runs in
        // both cases.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
