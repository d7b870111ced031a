/*
 * Runs a receiving form that works without a purchase order. The rows in
 * _receiveWitoutPurchaseOrderVM.ProductsToOrder drive the quantity and cost totals, the cost total
 * stored on the Receiving document, and the choice of rows whose labels get printed. AddQty turns
 * a scanned product from _searchItems into a row, either through a prompt dialog or by quick scan
 * with rounding up to whole pallets. btnSave_Click first collects serial numbers for rows that
 * enforce them and then starts bgwSave. CreateRecevingDoc pairs a number read from the inventory
 * group's sequence table with the store abbreviation to form the document's receiving number.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EntityServices.Models;
using POS2_5.Properties;
using RT_CoreUi.Forms;
using RT_CoreUi.Forms.Orders;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Utilities;
using RT2_5.Models.Enums;
using RT2_5.Models.Interfaces;
using RT_CoreUi.Enums;
using RT2_5.Models;
using System.Data;
using System.Deployment.Application;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using RT_CoreUi.Forms.ProductForms;
using EntityServices.Enums;

namespace POS2_5.Receiving
{
    public partial class CreateReceivingWithoutPO : DevExpress.XtraEditors.XtraForm
    {
        #region Methods ...........................................................
        /// <summary>
        /// Sums over every row in ProductsToOrder, for example rows of 3 at 2.50 and 2 at 4.00 give
        /// 5 received and a cost of 15.50. The cost is shown as currency in the current culture.
        /// Any failure is only logged, and the text boxes keep their old values.
        /// </summary>
        private void RecalculateCounts()
        {
            try
            {
                decimal costtotal = 0;
                decimal receivingtotal = 0;
                foreach (VendorProductOrderViewModel pv in _receiveWitoutPurchaseOrderVM.ProductsToOrder)
                {
                    decimal qtyfield = pv.Quantity;
                    receivingtotal += qtyfield;
                    decimal rowtotal = qtyfield * pv.Cost;
                    costtotal += rowtotal;
                }

                txtTotalCost.Text = costtotal.ToString("C");
                txtReceiving.Text = receivingtotal.ToString();

                // Refreshes the grid so that edited row values show up beside the new totals.
                gvVendorProductOrders.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Returns 1001 when the query throws, returns no rows, or gives no value that parses as a
        /// long. If there are several rows, the last one that parses wins. The group id comes from
        /// _selectedInvGroup.
        /// </summary>
        private long GetNextReceivingNumber()
        {
            long sequenceNum = 1001;
            try
            {
                string sql = string.Format("Select NextID from InvGroupSequenceNum where Name='RECEIVING' and InvGroupId={0}", _selectedInvGroup.InvGroupId);
                // The passthrough query needs a runtime entity type whose single int column
                // receives the NextID value.
                Type _recType = EntityTools.CreateType(typeof(int), "TempReceivingSequenceNumType",
                    LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                IEntityQuery entityQuery = new PassthruRdbQuery(_recType, sql);
                var rtn = GlobalPM.Instance.PersistenceManager.GetEntities<DynamicEntity>(entityQuery);
                if (rtn != null)
                {
                    if (rtn.Count > 0)
                    {
                        foreach (var item in rtn)
                        {
                            // Uses the first column of the row, or null when the row has no
                            // columns, in which case the row is skipped.
                            var value = item.ItemArray?.Any() == true ? item.ItemArray.FirstOrDefault() : null;
                            if (value != null)
                            {
                                long val;
                                if (long.TryParse(value.ToString(), out val))
                                {
                                    sequenceNum = val;
                                }
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {

                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            return sequenceNum;
        }


        /// <summary>
        /// Builds an InvStoreQtyAudit for a quantity change. It is tagged "Receiving" and records
        /// the current workstation and employee along with the cost and price at that moment. On an
        /// exception it logs and returns null, so callers must check the result.
        /// </summary>
        private InvStoreQtyAudit CreateAuditRecord(
            long companyCode,
            long invGroupId,
            long invStoreQtyId,
            long productId,
            long? productVendorId,
            int quantity,
            int previousQty,
            bool increment,
            decimal averageCost, // save the average cost at the time the  quantity is recorded
            decimal catalogPrice, // save the catalog price at the time the quantity is recorded
            QuantityTypeEnums qtyType,
            QuantityChangedReasonEnums reason
        )
        {
            try
            {
                // The average cost and the catalog price are converted from decimal to double, as
                // the Create signature requires.
                InvStoreQtyAudit qtyAudit = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, companyCode, invGroupId, GlobalPM.Instance.Workstation.WorkstationId,
                    productId, productVendorId, invStoreQtyId, quantity, previousQty, increment,
                        (long)qtyType, GlobalPM.Instance.Employee.EmployeeId, (long)reason, "Receiving", Convert.ToDouble(averageCost), Convert.ToDouble(catalogPrice),
                        LoggingService.Instance,
                        GlobalPM.Instance.LoggingLevel);

                return qtyAudit;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                return null;
            }
        }
        /// <summary>
        /// Does the same as the overload above, but takes decimal quantities so that fractional
        /// amounts reach InvStoreQtyAudit.Create unchanged.
        /// </summary>
        private InvStoreQtyAudit CreateAuditRecord(long companyCode,
            long invGroupId, long invStoreQtyId, long productId, long? productVendorId, decimal quantity,
            decimal previousQty, bool increment, decimal averageCost, // save the average cost at the time the  quantity is recorded
            decimal catalogPrice, // save the catalog price at the time the quantity is recorded
            QuantityTypeEnums qtyType, QuantityChangedReasonEnums reason)
        {
            try
            {
                InvStoreQtyAudit qtyAudit = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, companyCode, invGroupId, GlobalPM.Instance.Workstation.WorkstationId,
                    productId, productVendorId, invStoreQtyId, quantity, previousQty, increment,
                        (long)qtyType, GlobalPM.Instance.Employee.EmployeeId, (long)reason, "Receiving", Convert.ToDouble(averageCost), Convert.ToDouble(catalogPrice),
                        LoggingService.Instance,
                        GlobalPM.Instance.LoggingLevel);

                return qtyAudit;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                return null;
            }
        }

        /// <summary>
        /// Reads the sequence value through the InvGroupNextId script, formatted with "RECEIVING"
        /// and the global InvGroupId. It uses the same fallback of 1001 and the same
        /// last-parsed-row rule as GetNextReceivingNumber.
        /// </summary>
        public long GetAndIncrementNextReceivingSequenceNum()
        {
            long sequenceNum = 1001;
            try
            {

                // Create the query that will run outside of the regular ORM construct
                string sql = string.Format(SqlScripts.Default.InvGroupNextId, "RECEIVING", GlobalPM.Instance.InvGroupId);
                Type _recType = EntityTools.CreateType(typeof(int), "ReceivingSequenceNumType",
                    LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                IEntityQuery entityQuery = new PassthruRdbQuery(_recType, sql);
                var rtn = GlobalPM.Instance.PersistenceManager.GetEntities<DynamicEntity>(entityQuery);
                if (rtn != null)
                {
                    if (rtn.Count > 0)
                    {
                        foreach (var item in rtn)
                        {
                            var value = item.ItemArray?.Any() == true ? item.ItemArray.FirstOrDefault() : null;
                            if (value != null)
                            {
                                long val;
                                if (long.TryParse(value.ToString(), out val))
                                {
                                    sequenceNum = val;
                                }
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {

                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            return sequenceNum;
        }

        /// <summary>
        /// Sets ReceivingNum on the view model before anything else, so the number is already
        /// assigned even if the later Create call fails and null comes back. With store
        /// abbreviation X and sequence 1001, the number is X-REC-1001.
        /// </summary>
        private RT2_5.Models.Receiving CreateRecevingDoc()
        {
            try
            {
                _receiveWitoutPurchaseOrderVM.ReceivingNum = string.Format("{0}-REC-{1}", GlobalPM.Instance.InvGroup.StoreAbvName, GetAndIncrementNextReceivingSequenceNum());

                decimal total = 0;
                // Iterates over a ToList snapshot of the rows. The sum is the same per-row
                // quantity times cost used by RecalculateCounts, so the saved TotalCost matches
                // the figure on screen.
                foreach (var vpo in _receiveWitoutPurchaseOrderVM.ProductsToOrder.ToList())
                {
                    decimal unitcost = vpo.Cost;

                    decimal qty = vpo.Quantity;
                    decimal itemtotal = qty * unitcost;
                    total += itemtotal;
                }
                _receiveWitoutPurchaseOrderVM.TotalCost = total;

                RT2_5.Models.Receiving rtn = RT2_5.Models.Receiving.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, _selectedInvGroup.InvGroupId,
                    GlobalPM.Instance.Employee.EmployeeId, GlobalPM.Instance.Workstation.WorkstationId,
                    _selectedVendor.VendorId, _receiveWitoutPurchaseOrderVM.TotalFreight
                    , _receiveWitoutPurchaseOrderVM.ReceivingNum, _receiveWitoutPurchaseOrderVM.InvoiceNum
                    , _receiveWitoutPurchaseOrderVM.TotalCost, LoggingService.Instance,
                    GlobalPM.Instance.LoggingLevel);
                // Freight is passed to Create and then assigned again. The discount is set only
                // here, from the view model's Discount.
                rtn.TotalFreight = _receiveWitoutPurchaseOrderVM.TotalFreight;


                rtn.DiscountAmount = _receiveWitoutPurchaseOrderVM.Discount;
                return rtn;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                return null;
            }
        }
        #endregion ................................................................
        #region Events-and-Subs ...................................................
        /// <summary>
        /// Runs when Save is clicked. The save starts only if no row enforces serial numbers, or if
        /// the serial-number prompt returns at least one entry. An empty prompt result leaves the
        /// form unchanged and the save does not start.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool showSNForm = true;

            _snItems = new List<SerialNumber>();
            var sntoEnterQry = from s in _receiveWitoutPurchaseOrderVM.ProductsToOrder
                               where s.EnforceSN
                               select s;
            var snItems = sntoEnterQry.ToList();
            if (snItems.Count > 0)
            {
                // Entry may be skipped, so the returned list can be partial or empty.
                SerialNumberEntryOptions options = new SerialNumberEntryOptions(this.IconOptions.Icon) { PromptToEnter = true, AllowSkipEntry = true };
                _snTempList =
                    SerialNumberUtility.PromptForReceiveSn(snItems, options);
                // Keeps only the entries whose runtime type is exactly SerialNumber.
                // GetType().Equals leaves out any other type in the list, including derived ones.
                _snItems = (from w in _snTempList where w.GetType().Equals(typeof(SerialNumber)) select w).Cast<SerialNumber>().ToList();
                showSNForm = _snTempList.Count > 0;

            }

            if (showSNForm)
            {
                // Every editing and closing button is disabled and the progress panel is shown
                // while bgwSave runs, so the rows cannot change or be saved twice during the
                // background save.
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                btnClear.Enabled = false;
                btnOpenProductVendorList.Enabled = false;
                btnClearQuantitiesOnly.Enabled = false;
                progresspanelSave.Show();
                bgwSave.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Has no body, so loading the form does nothing extra here.
        /// </summary>
        private void CreateReceivingWithoutPO_Load(object sender, EventArgs e)
        {
        }

        private void lookupVendors_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
        }

        private void txtFreight_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks for confirmation. Only a Yes answer sets DialogResult, which closes the form when
        /// it was shown modally. A No answer keeps all the rows.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if(XtraMessageBox.Show("Are you sure you would like to abandon this Receiving Document?", "Are you sure?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Cancel;
            }

        }

        /// <summary>
        /// Replaces the row collection instead of clearing it. The binding source and the grid are
        /// then rebound to the new instance, because without that the grid would keep showing the
        /// old rows.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            _receiveWitoutPurchaseOrderVM.ProductsToOrder = new System.Collections.ObjectModel.ObservableCollection<VendorProductOrderViewModel>();
            bsVendorProductOrders.DataSource = _receiveWitoutPurchaseOrderVM.ProductsToOrder;
            gcVendorProductOrders.DataSource = bsVendorProductOrders;
            // Freight and discount are recalculated before the totals, on the now-empty list.
            CalculateFreightDiscount();
            RecalculateCounts();

        }

        private void txtInvoiceNumber_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds a row for the first entry in _searchItems with a matching ProductId. A null or
        /// empty _searchItems gives "No Results Found". Products marked non-inventory are refused
        /// with a message and nothing is added. Any exception, such as a division by a zero
        /// QtyOnPallet, is logged and no row is added.
        /// </summary>
        private void AddQty(long productId, decimal quantity)
        {
            try
            {
                var pv = _searchItems?.FirstOrDefault(i => i.ProductId.Equals(productId));
                if (pv != null)
                {
                    if (pv.IsNonInventory)
                    {
                        XtraMessageBox.Show(pv.Description + " Is Marked as Non Inventory.");
                        return;
                    }
                    VendorProductOrderViewModel vendorProductOrder = new VendorProductOrderViewModel(pv);
                    vendorProductOrder.LocationName = _selectedInvGroup.DisplayName;
                    // Without quick scan, a prompt supplies the quantity and cost, and cancelling
                    // it adds nothing.
                    if (!chkQuickScan.Checked)
                    {
                        
                        using (AddProductVendorItemPrompt f = new AddProductVendorItemPrompt(pv))
                        {
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                
                                // For pallet-only products the prompt's quantity counts pallets.
                                // For example, 2 pallets of 40 at a case cost of 200 give a
                                // quantity of 80 and a unit cost of 5.
                                if (vendorProductOrder.ByPalletOnly)
                                {
                                    vendorProductOrder.CaseQty = (int)f.Quantity;
                                    vendorProductOrder.Quantity = vendorProductOrder.CaseQty * vendorProductOrder.QtyOnPallet;
                                    vendorProductOrder.PalletPrice = f.CaseCost;
                                    vendorProductOrder.Cost = f.CaseCost / vendorProductOrder.QtyOnPallet;
                                }
                                else
                                {
                                    vendorProductOrder.Quantity = f.Quantity;
                                    vendorProductOrder.Cost = f.UnitCost;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Quick scan rounds the scanned quantity up to whole pallets. For example,
                        // 50 with 40 per pallet gives 1.25, rounded up to 2, for a quantity of 80.
                        // When QtyOnPallet is 0 the quantity is used as scanned.
                        if (vendorProductOrder.ByPalletOnly && vendorProductOrder.QtyOnPallet > 0)
                        {
                            decimal totes = quantity / vendorProductOrder.QtyOnPallet;
                            totes = Math.Ceiling(totes);
                            quantity = (int)Math.Truncate(totes * vendorProductOrder.QtyOnPallet);
                        }
                        vendorProductOrder.Quantity = quantity;

                    }
                    vendorProductOrder.CatalogPrice = vendorProductOrder.CatalogPrice;
                    vendorProductOrder.VarMinPrice = vendorProductOrder.VarMinPrice;
                    AddItemSafely(vendorProductOrder);
                }
                else
                {
                    XtraMessageBox.Show("No Results Found");
                }

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Has no body, so clicking this button has no effect.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Zeroes the quantities but keeps the rows and their costs. The totals then drop to zero,
        /// and PrintLabels skips these rows until they get a quantity again.
        /// </summary>
        private void btnClearQuantitiesOnly_Click(object sender, EventArgs e)
        {
            foreach (VendorProductOrderViewModel _productToOrder in _receiveWitoutPurchaseOrderVM.ProductsToOrder)
            {
                _productToOrder.Quantity = 0;
            }
            gvVendorProductOrders.RefreshData();

            CalculateFreightDiscount();
            RecalculateCounts();
        }

        /// <summary>
        /// Only rows flagged for printing that also have a positive quantity are sent. A product
        /// that appears on several rows is passed once per row.
        /// </summary>
        private void PrintLabels()
        {
            //check to see if any of the checkboxes are checked
            var printcheckboxQry = from c in _receiveWitoutPurchaseOrderVM.ProductsToOrder
                                   where c.PrintLabels && c.Quantity > 0 
                                   select c;

            var printLabelPkgs = printcheckboxQry.ToList();

            //yes prin the labels
            if (printLabelPkgs.Count > 0)
            {
                var queryLabelItems = from p in printLabelPkgs
                                      select p.ProductId;
                List<long> items = queryLabelItems.ToList();
                PrintLabelsFromList(items);
                //uncheck the boxes
                printLabelPkgs.ForEach(f => f.PrintLabels = false);
                gvVendorProductOrders.RefreshData();
            }
        }

        /// <summary>
        /// Opens the label form modally for the given product ids in the current inventory group.
        /// The dialog's result is not acted on, and the form is disposed when it closes.
        /// </summary>
        private void PrintLabelsFromList(List<long> productIds)
        {
            using (PrintProductLabelsForm f = new PrintProductLabelsForm(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), GlobalPM.Instance.InvGroup, productIds, ImageUtils.Instance.ProgramIcon))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                }
            }
        }

        #endregion
        /// <summary>
        /// Has no body, so the panel keeps its default painting.
        /// </summary>
        private void stackPanel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
