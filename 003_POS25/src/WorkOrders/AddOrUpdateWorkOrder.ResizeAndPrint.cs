/*
 * Handles part of the work order form: adding items by barcode, sizing the splitters, clearing a
 * line's customer, and building the service request preview and the item tag. AddItemByBarcode
 * looks the barcode up in the current inventory group, picks one match, loads its product view and
 * appends lines to _vm before totals and the grid are refreshed. Splitter positions are kept in
 * Settings.Default as fractions of the form's height and width: ResizeSplitters reads them on
 * every size change, and the SplitterPositionChanged handlers write them back. Each method logs
 * its exceptions through LoggingService instead of letting them escape the event handler.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.Common.Utils;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using POS2_5.Properties;

namespace POS2_5.WorkOrders
{
    /// <summary>
    /// The form for adding or updating a workorder
    /// </summary>
    public partial class AddOrUpdateWorkOrder : XtraForm
    {
        /// <summary>
        /// Process a barcode scan for a work order item
        /// </summary>
        /// <param name="barcode">scanned barcode</param>
        private void AddItemByBarcode(string barcode)
        {
            var globalPM = GlobalPM.Instance;
            try
            {
                // A blank or whitespace barcode is ignored silently, with no prompt and no lookup.
                if (!string.IsNullOrWhiteSpace(barcode))
                {
                    using (var service = new EntityServices.Services.viewInvGroupBarcodeSearchService())
                    {
                        var search = service.GetByCompanyCodeInvGroupBarcode(GlobalPM.Instance.PersistenceManager,
                            GlobalPM.Instance.CompanyCode,
                            GlobalPM.Instance.InvGroupId,
                            barcode,
                            EntityServices.Services.LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.LoggingLevel);
                        // A null result makes this comparison false, so a lookup that returns
                        // nothing leaves the order unchanged.
                        if (search?.Count() > 0)
                        {
                            // The first search result is the fallback when none of the candidate
                            // barcodes below matches exactly.
                            var found = search.FirstOrDefault();
                            var searchBarcodes = service.BuildListOfSearchBarcodes(barcode, EntityServices.Services.LoggingService.Instance,
                                GlobalPM.Instance.LoggingLevel);
                            // Candidates are tried in the order BuildListOfSearchBarcodes returns
                            // them, and the first non-null entity whose barcode matches ignoring
                            // case wins. The loop stops there, so later candidates never override
                            // an earlier match.
                            foreach (var singleBarcode in searchBarcodes)
                            {
                                var match = search.Find(f => f.Barcode.ToUpper().Equals(singleBarcode.ToUpper()));
                                if (match != null && !match.IsNullEntity)
                                {
                                    found = match;
                                    break;
                                }
                            }
                            // Check Inactive
                            if (found.ProductInactive)
                            {
                                ShowPrompt("This product is not carried by this store.");
                                barcode = string.Empty;
                                return;
                            }

                            // Display product
                            List<long> ids = new List<long>()
                            {
                                found.ProductId
                            };

                            // Only the single chosen product id is requested, but every returned
                            // view is still walked below.
                            var products = EntityTools.GetViewProductsByIds(globalPM.PersistenceManager, ids?.ToList(), globalPM.GetQueryStrategy(),
                                EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            int rowsAdded = 0;
                            foreach (var product in products?.ToList())
                            {
                                var orderItem = new WorkOrderProductViewModel(product, 1);
                                // A product rejected by CheckVariablePriceAndUOMFlags is skipped
                                // and not counted in rowsAdded.
                                if (!CheckVariablePriceAndUOMFlags(orderItem, _vm.Customer)) continue;

                                _vm.AddProductToWorkOrder(orderItem);
                                rowsAdded++;
                            }

                            // Totals are recalculated even when no row was added, so the displayed
                            // totals always reflect _vm after a scan.
                            CalculateTotals();
                            // Saved is cleared only when at least one row was added; if the
                            // product lookup returns nothing, Saved is left as it was.
                            if (rowsAdded > 0) _vm.Saved = false;
                            gvWorkOrderProducts.RefreshData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so a failed scan shows the user nothing.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Shows the text in a modal DevExpress message box; the scan code returns right after it.
        /// </summary>
        private void ShowPrompt(string v)
        {
            XtraMessageBox.Show(v);
        }

        private void labelControl3_Click(object sender, EventArgs e)
        {
        }

        private void hyperlinkEmail_Click(object sender, EventArgs e)
        {
        }

        private void labelControl4_Click(object sender, EventArgs e)
        {
        }

        private void hyperlinkMobile_Click(object sender, EventArgs e)
        {
        }

        private void labelControl15_Click(object sender, EventArgs e)
        {
        }

        private void lblPhone_Click(object sender, EventArgs e)
        {
        }

        private void progressPanel1_Click(object sender, EventArgs e)
        {
        }

        private void AddOrUpdateWorkOrder_ResizeEnd(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes splitter positions from the stored fractions of the current form size,
        /// falling back to 0.20 of the height and 0.80 of the width when a setting is zero.
        /// Example: Height 800 with no saved vertical split gives 800 × 0.20 = 160, and Width 1000
        /// with a saved 0.75 gives 750. Convert.ToInt32 rounds the decimal to the nearest whole
        /// pixel.
        /// </summary>
        private void ResizeSplitters()
        {
            try
            {
                var panelHeight = Height * (Settings.Default.WO_VerticalSplit == 0 ? .20M : Settings.Default.WO_VerticalSplit);
                var panelWidth = Width * (Settings.Default.WO_HorizontalSplit == 0 ? .80M : Settings.Default.WO_HorizontalSplit);

                // Setting these positions can raise the SplitterPositionChanged handlers below,
                // which store the ratio back into Settings.Default.
                splitContainerVertical.SplitterPosition = Convert.ToInt32(panelHeight);
                splitContainerHorizontal.SplitterPosition = Convert.ToInt32(panelWidth);
                splitContainerHorizontal.Refresh();
                splitContainerVertical.Refresh();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void flowMain_Resize(object sender, EventArgs e)
        {
        }

        private void AddOrUpdateWorkOrder_Resize(object sender, EventArgs e)
        {
        }

        private void splitContainerHorizontal_SplitterPositionChanged(object sender,
            EventArgs e)
        {
            // Stores the horizontal splitter as a fraction of the form width, rounded to two
            // places. For example, 750 / 1000 gives 0.75. Because of the rounding, a position can
            // move by up to half a percent of the width the next time ResizeSplitters applies it.
            Settings.Default.WO_HorizontalSplit = Math.Round(splitContainerHorizontal.SplitterPosition / (decimal)Width, 2);

            // The three info panels are summed, plus four times pnlWOInfo's horizontal margins.
            // Those margins stand in for the spacing of every panel.
            int totalWidth = pnlWOInfo.Width + pnlCustomerInfo.Width + pnlTotals.Width +
                             (pnlWOInfo.Margin.Left + pnlWOInfo.Margin.Right) * 4;
            int lrPadding = flowMain.Margin.Left + flowMain.Margin.Right;
            int totalPanelsWidth = totalWidth + lrPadding;
            int buttonWidth = btnComplete.Margin.Left + btnComplete.Width + btnComplete.Margin.Right;
            // The action buttons stack top-down when flowMain can hold all the panels plus one
            // button, and run left to right otherwise. Example: panels 900 and button 120 against
            // a flowMain 1100 wide gives 1100 ≥ 1020, so the direction is TopDown.
            if (!(flowMain.Width < (totalPanelsWidth + buttonWidth)))
            {
                flowActions.FlowDirection = FlowDirection.TopDown;
                flowActions.Refresh();
                flowMain.Refresh();
            }
            else
            {
                flowActions.FlowDirection = FlowDirection.LeftToRight;
                flowActions.Refresh();
                flowMain.Refresh();
            }
        }

        private void splitContainerVertical_SplitterPositionChanged(object sender, EventArgs e)
        {
            // Same scheme for the vertical splitter, stored as a two-decimal fraction of the form
            // height.
            Settings.Default.WO_VerticalSplit = Math.Round(splitContainerVertical.SplitterPosition / (decimal)Height,
                2);
        }

        private void AddOrUpdateWorkOrder_SizeChanged(object sender, EventArgs e)
        {
            // Every size change reapplies the saved fractions, so the panes scale with the window.
            ResizeSplitters();
        }

        #region Remove Customer from Line Item

        /// <summary>
        /// Clears the customer assignment from the focused work order line only.
        /// </summary>
        private void removeCustomerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var localIndex = gvWorkOrderProducts.FocusedRowHandle;
                // A negative handle means no data row is focused (for example a group row), so
                // nothing is changed.
                if (localIndex < 0) return;
                // The visible row handle is converted to the data source index so that sorting or
                // filtering the grid still targets the right entry in _vm.WorkOrderProducts.
                var gridIndex = gvWorkOrderProducts.GetDataSourceRowIndex(localIndex);
                var existingOrderItem = _vm.WorkOrderProducts[gridIndex];
                existingOrderItem.LineCustomerFullName = string.Empty;
                // Both the display name and the code are cleared, so the grid text and the
                // grouping key used by PrintTSR stay consistent.
                existingOrderItem.LineItemCustomerCode = null;
                gvWorkOrderProducts.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        #endregion Remove Customer from Line Item

        private void btnPrintTSR_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the service request from the selected lines, merges like lines, and shows it in a
        /// modal report preview.
        /// </summary>
        private void PrintTSR()
        {
            try
            {
                var selectedProducts = _vm.WorkOrderProducts?.Where(i => i.Selected)?.ToList();

                // With no selected lines the user is told to select some, and nothing is printed.
                if (selectedProducts?.Count() == 0)
                {
                    XtraMessageBox.Show("Please select items to print on the TSR.");
                    return;
                }

                // Check to make sure they are not printing more than 1 TSR per tech
                // 
                //      Count Unique Tech Info
                var uniqueTechs =
                    selectedProducts?.Where(i => i.WorkOrderTechnicianId > 0)?.Select(i => i.WorkOrderTechnicianId)
                        ?.Distinct();
                // Counts distinct positive technician ids, so lines without a technician are
                // ignored. For example, lines assigned to technician 5, technician 5 and none give
                // a count of 1.
                var numOfTechs = uniqueTechs.Count();
                // 
                //      If there are 0 and user specified they should proceed
                if (numOfTechs == 0)
                {
                    // With no technician on any selected line, printing continues only if the user
                    // answers Yes.
                    var dialogResult =
                        XtraMessageBox.Show(
                            "No Technicians Assigned!\r\nWould you like to print anyway?",
                            "Missing Technician Assignment", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.No)
                    {
                        return;
                    }
                }
                // 
                //      If they are attempted to print more than 1 tech
                else if (uniqueTechs.Count() > 1)
                {
                    XtraMessageBox.Show(
                        "More than 1 Technician has been selected! Please Limit selection to only 1 Tech per TSR");
                    return;
                }

                // Group by to combine all like products (multiple lines of the same product, 
                //  but different sizes or colors or anything?)
                var productsForTSR
                    = selectedProducts.GroupBy(p =>
                        new { p.SkuExtended, p.Price, p.Notes, p.LineItemCustomerCode });
                // A line with no customer contributes 0 through GetValueOrDefault, and the codes
                // are de-duplicated before one batch lookup.
                var customers =
                    selectedProducts?.Select(o => o.LineItemCustomerCode.GetValueOrDefault())?.Distinct();
                var custData =
                    EntityTools.GetViewCustomersByCustomerCodes(GlobalPM.Instance.PersistenceManager,
                        customers.ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.LoggingLevel);

                var listOfProducts = new List<WorkOrderProductViewModel>();
                foreach (var detail in productsForTSR)
                {
                    // Every field except Quantity comes from the group's first line, so differing
                    // sizes or colours inside a group show only the first.
                    var first = detail.FirstOrDefault();
                    var sumQty = detail.Sum(q => q.Quantity);
                    var line = new WorkOrderProductViewModel()
                    {
                        Sku = first.Sku,
                        SkuExtended = first.SkuExtended,
                        Quantity = sumQty,
                        Price = first.Price,
                        Size1 = first.Size1,
                        Size2 = first.Size2,
                        Color = first.Color,
                        Department = first.Department,
                        Description = first.Description,
                        Description2 = first.Description2,
                        Description3 = first.Description3,
                        Description4 = first.Description4,
                        UDF1 = first.UDF1,
                        UDF2 = first.UDF2,
                        UDF3 = first.UDF3,
                        UDF4 = first.UDF4,
                        UDF5 = first.UDF5,
                        UDF6 = first.UDF6,
                        UDF7 = first.UDF7,
                        UDF8 = first.UDF8,
                        Notes = first.Notes,
                    };
                    // A line whose customer code has no match in custData keeps an empty customer
                    // name.
                    var customer =
                        custData?.FirstOrDefault(o => o.CustomerCode.Equals(first.LineItemCustomerCode));
                    if (customer != null)
                    {
                        line.LineCustomerFullName = customer.FirstName + " " + customer.LastName;
                    }
                    // The technician's user name is looked up from the first line of the group. A
                    // missing id is looked up as 0, and the name falls back to an empty string
                    // when no employee matches.
                    line.WorkOrderTech = _vm.Employees?.FirstOrDefault(f => f.EmployeeId == first.WorkOrderTechnicianId.GetValueOrDefault())?.UserName ?? string.Empty;
                    listOfProducts.Add(line);
                }

                var images = _vm.Images?.Where(i => i.Selected)?.ToList();
                // Because at most one distinct technician survives the checks above, the first
                // line with a technician gives the name for the whole printout. It is empty when
                // no line has one.
                string techName = selectedProducts?.FirstOrDefault(i => i.WorkOrderTechnicianId > 0)?.WorkOrderTech ?? string.Empty;
                var printVm = new ServicePrintJobViewModel(GlobalPM.Instance.CompanyName, GlobalPM.Instance.InvGroupName,
                    GlobalPM.Instance.InvGroup.Phone,
                    _vm.WorkOrderNum, techName, _vm.Notes,listOfProducts,images);

                // The report is disposed once the modal preview dialog closes.
                using (var report = new Printing.WorkOrderServiceDoc())
                {
                    // The report binds to a one-element list holding the single print model.
                    report.DataSource = new List<ServicePrintJobViewModel> { printVm };

                    // The image section is switched off when no images were selected.
                    if (images.Count() == 0)
                    {
                        report.TurnOffImages();
                    }

                    // TurnTechDept is applied only when there is no technician name to print.
                    if (string.IsNullOrWhiteSpace(techName))
                    {
                        report.TurnTechDept();
                    }

                    report.ShowPreviewDialog();
                }
            }
            catch (Exception e)
            {
                // The failure is logged and its message is also shown to the user, unlike the
                // other handlers, which only log.
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(e.Message);
            }
        }

        private void btnBuildPrintout_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds one tag holding the customer, store, order number and start date, then sends it
        /// to the receipt printer.
        /// </summary>
        private void WOItemTag()
        {
            try
            {
                var printTags = new List<WorkOrderPrintableTagViewModel>();
                // StartDate uses the "G" format, the general date and long time pattern of the
                // current culture.
                var tag = new WorkOrderPrintableTagViewModel()
                {
                    CompanyName = GlobalPM.Instance.CompanyInfo.CompanyName,
                    CustomerName = _vm.Customer.FullName,
                    CustomerPhone = _vm.Customer.Phone,
                    StoreName = GlobalPM.Instance.InvGroup.DisplayName,
                    WorkOrderNum = _vm.WorkOrderNum,
                    StartDate = _vm.StartDate.ToString("G"),
                    Properties = new System.Collections.ObjectModel.ObservableCollection<WorkOrderPropertyViewModel>(_vm.WorkOrderProperties),
                    Products = new System.Collections.ObjectModel.ObservableCollection<WorkOrderProductViewModel>(
                        _vm.WorkOrderProducts.Where(o => o.Selected))
                };
                printTags.Add(tag);

                ReceiptPrinterTools.PrintWorkOrderTag(printTags, LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);
                // SetProgressPanel runs only after PrintWorkOrderTag returns; if printing throws,
                // the catch below skips it.
                SetProgressPanel(String.Empty, false);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
    }
}
