/*
 * Opens report dialogs from the tiles laid out in the designer, with each tile's Tag serving as
 * the report name. A click handler reads the clicked tile's Tag and passes it to one
 * SetReportType_ method. That method may first build a ReportConfigProperties from the GlobalPM
 * singleton, then opens the matching report form modally inside a using block, so the form is
 * disposed once the dialog closes. Errors are caught at two levels: the SetReportType_ methods log
 * the exception and show its message, while the handlers only log. Sales comparison tiles put a
 * numeric range after a colon in the Tag, and the daily sales and inventory dialogs remember a
 * last layout id for each report name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using POS2_5.Utilities;
using RT2_5.Models;
using DevExpress.XtraEditors;
using POS2_5.Reporting.Forms;
using POS2_5.InformationForms;
using POS2_5.Enums;
using EntityServices.Services;
using RT_CoreUi.Forms.Reports;
using RT_CoreUi.Utilities;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace POS2_5.Reporting
{
    public partial class ReportingBaseUserControlV2 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Starting the event with an empty delegate means it is never null, so it can be raised
        /// without a null check even when no one has subscribed.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };
        #region Event Functions

        public ReportingBaseUserControlV2()
        {
            // InitializeComponent must run first, because it creates the tile fields that the
            // lines below hide or show.
            InitializeComponent();

            // These two tiles are hidden every time the control is built. tileItem1 has the same
            // Tag and handler as tileStoreCreditList, and it is not touched here, so the store
            // credit list can still be opened from the Marketing tab.
            tileStoreCreditAudit.Visible = false;
            tileStoreCreditList.Visible = false;

            // The cast only works when CompanyInfo is a CompanyInfoDataRow. The flag is read once
            // here, so a change made after the control is built does not show or hide the sales
            // order tiles.
            bool seeSales = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).EnableSalesOrders;

            // Both sales order tiles follow the same flag, so they are always shown or hidden
            // together.
            tileSalesOrderJobCost.Visible = seeSales;
            tileOpenSalesOrders.Visible = seeSales;
        }

        #endregion
        #region Set Report   

        /// <summary>
        /// Opens the daily sales report dialog. Its config differs from the other report configs in
        /// two ways: it carries the cash advantage flag, and it carries whether the current
        /// employee has CAN_SEE_PRODUCT_COST. Both are read when the dialog opens, not when the
        /// control is built.
        /// </summary>
        private void SetReportType_DailySales(string reportName)
        {
            try
            {

                EntityServices.Models.ReportConfigProperties configProperties = new EntityServices.Models.ReportConfigProperties
                {
                    QueryStrategy = GlobalPM.Instance.GetQueryStrategy(),
                    ExCoreInfo = GlobalPM.Instance.ExCoreInfo,
                    LoggingService = EntityServices.Services.LoggingService.Instance,
                    UseNaturalSortForSku = GlobalPM.Instance.UseNaturalSortForSku,
                    UseNaturalSortForSkuExt = GlobalPM.Instance.UseNaturalSortForSkuExt,
                    CashAdvantageEnabled = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).CashAdvantageEnabled,
                    CanSeeProductCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST"),
                };

                using (DailySalesReportsForm reportForm = new DailySalesReportsForm(GlobalPM.Instance.PersistenceManager, reportName, configProperties, GlobalPM.Instance.InvGroupId))
                {
                    // The stored layout id has to be set before ShowDialog, which blocks until the
                    // user closes the dialog. This way the form opens with the layout last used
                    // for this report name.
                    reportForm.LastLayoutId = LastLayoutUtility.LoadLastLayoutId(reportName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    reportForm.ShowDialog();
                    // The save runs only after ShowDialog returns, so it records whatever layout
                    // id the form holds when it is closed. If ShowDialog throws, the save is
                    // skipped, but the using block still disposes the form.
                    LastLayoutUtility.SaveLayoutId(reportName, reportForm.LastLayoutId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                }
            }
            catch (Exception exc)
            {
                // This catch logs the error and shows its message. The calling handler's own catch
                // therefore never sees failures from building or showing this form.
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Opens an InventoryReportsForm for the given report name. This config carries web order,
        /// client id, MailChimp key and natural sort settings from the company row, but no cost
        /// permission. The last layout is loaded and saved around the dialog, keyed by report name,
        /// in the same way as the daily sales report.
        /// </summary>
        private void SetReportType_InvQtyView(string reportName)
        {
            try
            {

                EntityServices.Models.ReportConfigProperties configProperties = new EntityServices.Models.ReportConfigProperties
                {
                    QueryStrategy = GlobalPM.Instance.GetQueryStrategy(),
                    ExCoreInfo = GlobalPM.Instance.ExCoreInfo,
                    LoggingService = EntityServices.Services.LoggingService.Instance,
                    WebOrderAllowed = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).WebOrderAllowed,
                    ClientId = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).ClientId,
                    MailChimpApiKey = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).MailChimpApiKey,
                    InvUseNaturalSort = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).InvUseNaturalSort,
                    UseNaturalSortForSku = GlobalPM.Instance.UseNaturalSortForSku,
                    UseNaturalSortForSkuExt = GlobalPM.Instance.UseNaturalSortForSkuExt,
                };

                using (InventoryReportsForm reportForm = new InventoryReportsForm(GlobalPM.Instance.PersistenceManager, reportName, configProperties, GlobalPM.Instance.InvGroupId))
                {
                    reportForm.LastLayoutId = LastLayoutUtility.LoadLastLayoutId(reportName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    reportForm.ShowDialog();
                    LastLayoutUtility.SaveLayoutId(reportName, reportForm.LastLayoutId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                }
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// This is the shared path for most tiles: sales by item, category, department, top
        /// sellers, employee sales and the marketing and customer history reports all reach it
        /// through tileSalesByItem_ItemClick. The config matches the inventory one, but no layout
        /// id is loaded or saved.
        /// </summary>
        private void SetReportType_ProductSales(string reportName)
        {
            try
            {

                EntityServices.Models.ReportConfigProperties configProperties = new EntityServices.Models.ReportConfigProperties
                {
                    QueryStrategy = GlobalPM.Instance.GetQueryStrategy(),
                    ExCoreInfo = GlobalPM.Instance.ExCoreInfo,
                    LoggingService = EntityServices.Services.LoggingService.Instance,
                    WebOrderAllowed = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).WebOrderAllowed,
                    ClientId = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).ClientId,
                    MailChimpApiKey = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).MailChimpApiKey,
                    InvUseNaturalSort = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).InvUseNaturalSort,
                    UseNaturalSortForSku = GlobalPM.Instance.UseNaturalSortForSku,
                    UseNaturalSortForSkuExt = GlobalPM.Instance.UseNaturalSortForSkuExt,
                };

                // Here the report name chooses the report the form shows. A null name from a tile
                // without a Tag is passed through unchanged.
                using (ProductSalesReportsForm reportForm = new ProductSalesReportsForm(GlobalPM.Instance.PersistenceManager, reportName, configProperties, GlobalPM.Instance.InvGroupId))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Uses the same ProductSalesReportsForm and config as SetReportType_ProductSales. The only
        /// difference is one extra call before the dialog opens.
        /// </summary>
        private void SetReportType_OpenSalesOrders(string reportName)
        {
            try
            {

                EntityServices.Models.ReportConfigProperties configProperties = new EntityServices.Models.ReportConfigProperties
                {
                    QueryStrategy = GlobalPM.Instance.GetQueryStrategy(),
                    ExCoreInfo = GlobalPM.Instance.ExCoreInfo,
                    LoggingService = EntityServices.Services.LoggingService.Instance,
                    WebOrderAllowed = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).WebOrderAllowed,
                    ClientId = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).ClientId,
                    MailChimpApiKey = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).MailChimpApiKey,
                    InvUseNaturalSort = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).InvUseNaturalSort,
                    UseNaturalSortForSku = GlobalPM.Instance.UseNaturalSortForSku,
                    UseNaturalSortForSkuExt = GlobalPM.Instance.UseNaturalSortForSkuExt,
                };

                using (ProductSalesReportsForm reportForm = new ProductSalesReportsForm(GlobalPM.Instance.PersistenceManager, reportName, configProperties, GlobalPM.Instance.InvGroupId))
                {
                    // SetOpenSalesOrder has to come before ShowDialog, because the dialog blocks
                    // and nothing can reconfigure the form while it is open. Both the open sales
                    // order tile and the job cost tile reach this method.
                    reportForm.SetOpenSalesOrder();
                    reportForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Only the report name is passed in. The time card summary and detail tiles both come here
        /// and differ only by their Tag.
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
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Reached by the transaction tender, deposits history and tenders by employee tiles, each
        /// giving its own Tag as the report name.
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
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// The commission summary and commission detail tiles share this method, and their Tags
        /// decide which report is shown.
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
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Opens the EPS history dialog for the given report name. Errors are logged and then shown
        /// as a message.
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
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Opens the cash drawer count dialog. Only the report name is passed in.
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
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Opens the till adjustments dialog for the tile's report name.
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
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Opens a CustomerReportForm with the report name and a true flag. Both tiles whose Tag is
        /// rpt_StoreCreditList_POS call this method.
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
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// docTypes is the list of document type strings given to the audit form, and titleText
        /// defaults to an empty string. The variance tile passes Quantity Adjustment with the
        /// default title. The theft tile passes Theft together with its own title.
        /// </summary>
        private void SetReportType_InventoryQtyAuditReport(string reportName, List<string> docTypes, string titleText = "")
        {
            try
            {
                using (InventoryQtyAuditReportsForm reportForm = new InventoryQtyAuditReportsForm(reportName, docTypes, titleText))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// rangeId defaults to 0, which is the value every comparison tile without a colon suffix
        /// ends up passing. This method logs with a third argument of false, as the tax and
        /// customer AR paths do.
        /// </summary>
        private void SetReportType_ProductSalesComp(string reportName, int rangeId = 0)
        {
            try
            {
                using (ProductSalesCompReportsForm reportForm = new ProductSalesCompReportsForm(reportName, rangeId))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo, false);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Unlike the other forms, this one receives the persistence manager, core info, query
        /// strategy, logger and InvGroupId directly as constructor arguments instead of through a
        /// config object.
        /// </summary>
        private void SetReportType_TaxesCollected(string reportName)
        {
            try
            {
                using (TaxCollectedReportForm reportForm = new TaxCollectedReportForm(
                             GlobalPM.Instance.PersistenceManager,
                                           GlobalPM.Instance.ExCoreInfo,
                                           GlobalPM.Instance.GetQueryStrategy(),
                                                          EntityServices.Services.LoggingService.Instance,
                                                          reportName, GlobalPM.Instance.InvGroupId))
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo, false);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Opens a CustomerArReportsForm with the report name and a true flag. Errors are logged
        /// with false as the third argument and then shown as a message.
        /// </summary>
        private void SetReportType_CustomerReportAr(string reportName)

        {
            try
            {
                using (CustomerArReportsForm reportForm = new CustomerArReportsForm(reportName, true))
                {
                    reportForm.ShowDialog();
                }

            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo, false);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// The form is built with 1 as its second argument. Its filter is then limited to the
        /// current InvGroupId before the dialog opens, since nothing can be changed once ShowDialog
        /// is running.
        /// </summary>
        private void SetReportType_SerialNubmerAuditReport(string reportName)
        {
            try
            {
                using (SerialNumberReportsForm reportForm = new SerialNumberReportsForm(reportName, 1))
                {
                    reportForm.SetFilter_InvGroupIdSingle(GlobalPM.Instance.InvGroupId);
                    reportForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                // This path and the SMS path log with true as the third argument, while the sales
                // comparison, tax and customer AR paths use false.
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Takes no report name, because its tile has no Tag and the form is built without
        /// arguments.
        /// </summary>
        private void SetReportType_SmsHistoryReport()
        {
            try
            {
                using (SmsAuditReportForm reportForm = new SmsAuditReportForm())
                {
                    reportForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }
        #endregion
        #region Tile Processing

        /// <summary>
        /// Shared handler for many tiles. The report name comes from whichever tile raised the
        /// click, so one method serves them all. If the sender is not a TileItem or has no Tag, the
        /// null-conditional chain gives null rather than throwing.
        /// </summary>
        private void tileSalesByItem_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_ProductSales(reportName);
            }
            catch (Exception exc)
            {
                // This catch only logs. Exceptions from the dialog itself are already caught and
                // shown inside SetReportType_ProductSales.
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Handles only the daily sales tile. It sends that tile's Tag to the layout-remembering
        /// daily sales path.
        /// </summary>
        private void tileDailySales_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_DailySales(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Wired only to the inventory stock level tile. It sends that tile's Tag to the inventory
        /// form path, which keeps a last layout id for each report name.
        /// </summary>
        private void tileInventoryOnHand_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_InvQtyView(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Also wired to the deposits history and tenders by employee tiles, so the Tag is what
        /// tells these reports apart.
        /// </summary>
        private void tileTransactionTenderReport_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_TransactionTender(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Handles both the open sales orders tile and the job cost tile. Those tiles are visible
        /// only when sales orders are enabled.
        /// </summary>
        private void tileOpenSalesOrders_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_OpenSalesOrders(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Serves the time card summary and detail tiles.
        /// </summary>
        private void tileTimeCard_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_TimeCard(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Wired to both commission tiles, so it is not limited to the summary report its name
        /// suggests.
        /// </summary>
        private void tileCommissionSummary_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_CommissionHistoryReport(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void tileEpsHistory_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_EpsHistoryReport(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void tileCashDrawerCount_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_CashDrawerCountReport(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void tileTillAdjusts_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_TillAdjustsReport(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void tileStoreCreditList_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_StoreCreditListReport(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// A new single-element list is built on every click, so the audit form never shares a
        /// docTypes list with the theft path.
        /// </summary>
        private void tileInvQtyVarianceReport_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                List<string> docTypes = new List<string>() { "Quantity Adjustment" };
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_InventoryQtyAuditReport(reportName, docTypes);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Handles all sixteen sales comparison tiles. A Tag has the form reportName or
        /// reportName:range. For example, rpt_SalesCompDeptQtr_POS:5 splits into
        /// rpt_SalesCompDeptQtr_POS and 5, which gives mode 5.
        /// </summary>
        private void tileSalesCompDeptYOY_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {

                string tag = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                // A null Tag becomes empty, so Split below never runs on null. Split on an empty
                // string returns one empty element, which gives an empty report name and mode 0.
                if (tag == null)
                    tag = string.Empty;

                string t = tag;
                string[] splitArray = t.Split(':');
                // Split always returns at least one element, so the first test always holds. The
                // second test is what tells apart Tags that have a range from Tags that do not.
                string firstColumn = (splitArray.Count() > 0) ? splitArray[0] : string.Empty;
                string secondColumn = (splitArray.Count() > 1) ? splitArray[1] : string.Empty;
                // When the parse fails, mode is left at 0. For example, rpt_SalesCompStyle_POS has
                // no second part, so secondColumn is empty and mode is 0. Any parts after a second
                // colon are ignored.
                int.TryParse(secondColumn, out int mode);

                SetReportType_ProductSalesComp(firstColumn, mode);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Sends the taxes collected tile's Tag to the path that builds its form from explicit
        /// GlobalPM arguments.
        /// </summary>
        private void tileTaxCollectedReport_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_TaxesCollected(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Logs with false as the third argument, as the inner customer AR method does.
        /// </summary>
        private void tileCustomerArReport_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_CustomerReportAr(reportName);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void tileTheftReport_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                // Theft uses the same audit form as the variance report, with a different document
                // type filter and a fixed title.
                List<string> docTypes = new List<string>() { "Theft" };
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_InventoryQtyAuditReport(reportName, docTypes, "Theft Report");
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Sends the serial number history tile's Tag to the audit form, which is limited to the
        /// current inventory group.
        /// </summary>
        private void tileSerialNumberHistoryReport_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                string reportName = (sender as DevExpress.XtraEditors.TileItem)?.Tag?.ToString();
                SetReportType_SerialNubmerAuditReport(reportName);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// The sender is not read here, because the SMS tile has no Tag and the form takes no
        /// report name.
        /// </summary>
        private void tileSmsHistory_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                SetReportType_SmsHistoryReport();
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Opens a serial number lookup directly, without a SetReportType_ method. Its tile has no
        /// Tag, and a failure here is logged but never shown to the user.
        /// </summary>
        private void tileSN_QuickSearch_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                using (SerialNumberHistoryDetails newForm = new SerialNumberHistoryDetails())
                {
                    // The size has to be set before ShowDialog so the dialog opens at that size.
                    // The screen-based helper receives 0.8 for both of its factors.
                    newForm.Size = RT_CoreUi.Utilities.PopupFormUtilities.GetPopupFormScreenSize(0.8m, 0.8m);
                    newForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
        #endregion

    }
}
