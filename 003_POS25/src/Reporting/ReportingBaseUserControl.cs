/*
 * Opens a report dialog for each tile on the reports screen. The designer puts the tiles in five
 * groups, sets each tile's Tag to a report name and wires its ItemClick to one of thirteen
 * handlers. Several tiles share a handler, so the Tag, not the handler, tells the form which
 * report to run. Each handler reads the clicked tile's Tag as a string and passes it to a matching
 * SetReportType_ method. That method builds the right form, shows it modally, and then disposes of
 * it. Errors are logged and shown in the SetReportType_ method, so the handler's own catch only
 * logs what gets past that.
 */
using DevExpress.XtraEditors;
using EntityServices.Services;
using POS2_5.Enums;
using POS2_5.Reporting.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace POS2_5.Reporting
{
    public partial class ReportingBaseUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Starting with an empty delegate means code can raise the event without first checking
        /// for null, even when no one has subscribed. The event is not raised anywhere in this
        /// class.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = delegate { };

        public ReportingBaseUserControl()
        {
            // This call creates the tiles and subscribes every click handler. A tile click can
            // only reach this class after it has run.
            InitializeComponent();
        }

        /// <summary>
        /// Used only for the Daily Sales tile. Like all the SetReportType_ methods, it blocks in
        /// ShowDialog until the user closes the form. The using block then disposes of the form,
        /// which matters because closing a modal form hides it but does not dispose of it.
        /// </summary>
        private void SetReportType_DailySales(string reportName)
        {
            try
            {
                using (DailySalesReportsForm reportForm = new DailySalesReportsForm(reportName))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens both the on-hand report and the stock-level report, with the tile's Tag choosing
        /// between them.
        /// </summary>
        private void SetReportType_InvQtyView(string reportName)
        {
            try
            {
                // The extra arguments are fixed here and are the same for both reports that come
                // through this method.
                using (InventoryReportsForm reportForm = new InventoryReportsForm(reportName, true, "", false))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The busiest path. Nine tiles across three groups reach it through
        /// tileSalesByItem_ItemClick, from hourly units and customer sales to employee sales and
        /// top sellers.
        /// </summary>
        private void SetReportType_ProductSales(string reportName)
        {
            try
            {
                using (ProductSalesReportsForm reportForm = new ProductSalesReportsForm(reportName))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same form type as SetReportType_ProductSales, but puts it into open-sales-order
        /// mode before showing it. The open-orders tile and the job-cost tile both come through
        /// here.
        /// </summary>
        private void SetReportType_OpenSalesOrders(string reportName)
        {
            try
            {
                using (ProductSalesReportsForm reportForm = new ProductSalesReportsForm(reportName))
                {
                    // Must come before ShowDialog, which does not return until the dialog is
                    // closed. A call placed after it would only reach a form that is already
                    // closed.
                    reportForm.SetOpenSalesOrder();
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shared by the summary and detail time-card tiles, so the Tag alone decides which of the
        /// two the form produces.
        /// </summary>
        private void SetReportType_TimeCard(string reportName)
        {
            try
            {
                using (TimeCardReportsForm reportForm = new TimeCardReportsForm(reportName))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reached from three tiles: deposits history, transaction tender and tenders by employee.
        /// Two of them sit in the sales group and one in the employee group.
        /// </summary>
        private void SetReportType_TransactionTender(string reportName)
        {
            try
            {
                using (TransactionTenderReportsForm reportForm = new TransactionTenderReportsForm(reportName))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The commission detail and commission summary tiles both come through here, using the
        /// same handler.
        /// </summary>
        private void SetReportType_CommissionHistoryReport(string reportName)
        {
            try
            {
                using (CommissionReportsForm reportForm = new CommissionReportsForm(reportName))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reached only from the EPS History tile.
        /// </summary>
        private void SetReportType_EpsHistoryReport(string reportName)
        {
            try
            {
                using (EpsReportsForm reportForm = new EpsReportsForm(reportName))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reached only from the cash drawer count tile.
        /// </summary>
        private void SetReportType_CashDrawerCountReport(string reportName)
        {
            try
            {
                using (CashDrawerCountReportsForm reportForm = new CashDrawerCountReportsForm(reportName))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reached only from the till adjusts tile.
        /// </summary>
        private void SetReportType_TillAdjustsReport(string reportName)
        {
            try
            {
                using (TillAdjustReportsForm reportForm = new TillAdjustReportsForm(reportName))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reached only from the store credit list tile. The second argument is passed as true.
        /// </summary>
        private void SetReportType_StoreCreditListReport(string reportName)
        {
            try
            {
                using (CustomerReportForm reportForm = new CustomerReportForm(reportName, true))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reached from the tile labelled Inventory Qty Variance. It opens the audit form rather
        /// than the InventoryReportsForm used by the other inventory tiles.
        /// </summary>
        private void SetReportType_InventoryQtyAuditReport(string reportName)
        {
            try
            {
                // The form is always given this single adjustment type, so the list holds exactly
                // one entry.
                List<string> adjType = new List<string>() { "Quantity Adjustment" };
                using (InventoryQtyAuditReportsForm reportForm = new InventoryQtyAuditReportsForm(reportName, adjType, ""))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reached from the Department Year Over Year tile. The second form argument is always 0.
        /// </summary>
        private void SetReportType_ProductSalesComp(string reportName)
        {
            try
            {
                using (ProductSalesCompReportsForm reportForm = new ProductSalesCompReportsForm(reportName, 0))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Unlike every other catch block in this class, this one passes a third argument,
                // false, to LogException. Its handler, tileSalesCompDeptYOY_ItemClick, does the
                // same.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(ex.Message);
            }
        }

        #region  General Sales Report Events
        /// <summary>
        /// Shared by nine tiles. Each tile's Tag, such as "rpt_TopSellersPOS" or
        /// "rpt_CustomerSalesPOS", becomes the report name that ProductSalesReportsForm receives.
        /// </summary>
        private void tileSalesByItem_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                // If the sender is not a TileItem, or its Tag is null, the null-conditional chain
                // gives null. That null is passed on as the report name without any check. Every
                // handler below builds the report name the same way.
                SetReportType_ProductSales((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Reached only from the Daily Sales tile, whose Tag is passed on.
        /// </summary>
        private void tileDailySales_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_DailySales((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Shared by the Inventory On Hand and Inventory Stock Level tiles.
        /// </summary>
        private void tileInventoryOnHand_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_InvQtyView((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());

            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Shared by three tiles: deposits history, transaction tender and tenders by employee.
        /// </summary>
        private void tileTransactionTenderReport_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_TransactionTender((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Shared by the Open Sales Orders and Sales Order Job Cost tiles, so both open the form in
        /// open-sales-order mode.
        /// </summary>
        private void tileOpenSalesOrders_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_OpenSalesOrders((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion
        
        #region  Time Card Report
        /// <summary>
        /// Shared by the Time Card Summary and Time Card Detail tiles.
        /// </summary>
        private void tileTimeCard_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_TimeCard((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        #endregion

        #region Commission Reports
        /// <summary>
        /// Shared by the Commission Summary and Commission Detail tiles.
        /// </summary>
        private void tileCommissionSummary_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_CommissionHistoryReport((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion

        #region EPS Reports
        /// <summary>
        /// Reached only from the EPS History tile.
        /// </summary>
        private void tileEpsHistory_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_EpsHistoryReport((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion


        #region Till Adjust Reports

        /// <summary>
        /// Reached only from the cash drawer count tile, which the designer places in the sales
        /// group.
        /// </summary>
        private void tileCashDrawerCount_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_CashDrawerCountReport((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());

            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        /// <summary>
        /// Reached only from the till adjusts tile.
        /// </summary>
        private void tileTillAdjusts_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_TillAdjustsReport((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion

        #region  Store Credit Reports
        /// <summary>
        /// Reached only from the Current Store Credit List tile.
        /// </summary>
        private void tileStoreCreditList_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_StoreCreditListReport((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion

        #region Inventory Qty Audit Report
        /// <summary>
        /// Wired to the tile whose Tag is "rptInvQtyVariance_POS".
        /// </summary>
        private void tileInvQtyVarianceReport_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_InventoryQtyAuditReport((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion Inventory Qty Audit Report

        #region Sales Comp Report
        /// <summary>
        /// The handler for the last tile in the group that also holds category, department and
        /// top-seller sales. It logs with the same extra false argument as
        /// SetReportType_ProductSalesComp.
        /// </summary>
        private void tileSalesCompDeptYOY_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                SetReportType_ProductSalesComp((sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString());
            }
            catch (Exception ex)
            {
                // Write to log only
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
        #endregion Sales Comp Report
    }
}
