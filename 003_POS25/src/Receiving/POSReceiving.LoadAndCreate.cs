/*
 * Loads a purchase order for receiving on a background worker, fills the receiving form once
 * loading finishes, and handles the receive-remaining, save and row-focus actions.
 * bgwLoadReceiving_DoWork calls FetchPOData, which stores the loaded order in _purchaseOrder and
 * builds the view model _vm off the UI thread. bgwLoadReceiving_RunWorkerCompleted then runs on
 * the UI thread, locks the order, fills the labels and binds the grid. The buttons are enabled
 * only there. btnSave_Click checks the received quantities, asks for serial numbers, and starts
 * bgwSaveReceiving. CreateRecevingDoc builds the receiving header with a number taken from
 * GetAndIncrementNextReceivingSequenceNum, and the two CreateAuditRecord overloads build quantity
 * audit rows.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using EntityServices.DTO;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Products;
using POS2_5.Properties;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT_CoreUi.Controls;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using EntityServices.Enums;

namespace POS2_5.Receiving
{
    public partial class POSReceiving : XtraForm
    {
        #region Load Data

        /// <summary>
        /// Runs on the load worker and only assigns fields, so it touches no controls. It reads the
        /// order by id, then the full-detail view rows, and builds _vm only when that view returns
        /// at least one row. Any exception is logged and swallowed, so the completed handler cannot
        /// tell a failed load apart from a finished one except by looking at _vm.
        /// </summary>
        public void FetchPOData()
        {
            try
            {
                using (var purchaseOrderService = new PurchaseOrderService())
                {
                    // This instance supplies the vendor, PO number, reference number and lock in
                    // the completed handler.
                    _purchaseOrder = purchaseOrderService.GetById(GlobalPM.Instance.PersistenceManager, _po_id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }

                using (var viewPurchaseOrderFullDetailService = new viewPurchaseOrderFullDetailService())
                {
                    // Searches the full-detail view for this order only. The whole result list is
                    // later handed to the view model as its detail rows.
                    var qx = viewPurchaseOrderFullDetailService.SearchBy(GlobalPM.Instance.PersistenceManager, new viewPurchaseOrderFullDetailSearchDTO(this._po_id)
                    , LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    // With no view rows, nothing else is loaded and _vm is left unassigned, so the
                    // form is not filled.
                    if (qx.Count > 0)
                    {
                        // Header values such as destination, bill-to and creator ids are read from
                        // the first row only, so every row is expected to carry the same header
                        // data.
                        var po_data = qx.FirstOrDefault();

                        //Start region fetch locations
                        var _invGroups = new EntityList<viewInvGroupDetails>();
                        using (var invGroupService = new viewInvGroupDetailsService())
                        {
                            // The three ids may repeat when, for example, the destination and
                            // bill-to are the same store. The In clause still returns one row per
                            // matching group, and each lookup below picks its group by id.
                            List<long> invGroupIDs = new List<long>()
                            {
                                po_data.PODestInvGroupId,
                                po_data.POCreatingInvGroupId
                                ,po_data.POBillToInvGroupId
                            };
                            var q = new RdbQuery(typeof(viewInvGroupDetails));
                            // Restricts the lookup to the current company, so groups from other
                            // companies with the same id are not matched.
                            q.AddClause(viewInvGroupDetailsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                            q.AddClause(viewInvGroupDetailsDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIDs);
                            _invGroups = invGroupService.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, q, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        }
                        //End region fetch locations

                        //Start region fetch Created at Wrk station
                        var _workstations = new EntityList<Workstation>();
                        using (var workstationService = new WorkstationService())
                        {
                            var q = new RdbQuery(typeof(Workstation));
                            q.AddClause(WorkstationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                            // Fetches only the workstation that created the order. If none is
                            // found, createdAtWorkstation below is null and is passed to the view
                            // model as null.
                            q.AddClause(WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, po_data.POCreatingWorkstationId);
                            _workstations = workstationService.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, q, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        }
                        //End region fetch Created at Wrk station

                        //Start region fetch recepting invGroup - The warehouse where we want to receive this PO
                        var receivingInvGroup = _invGroups.Where(i => i.InvGroupId.Equals(po_data.PODestInvGroupId))
                            .FirstOrDefault();
                        //End region fetch recepting invGroup

                        //Start region fetch recepting invGroup - The vendor bill to location
                        var billToInvGroup = _invGroups.Where(i => i.InvGroupId.Equals(po_data.POBillToInvGroupId))
                            .FirstOrDefault();
                        //End region fetch recepting invGroup

                        //Start region fetch recepting invGroup - The invGroup where this PO was created
                        var createdAtInvGroup = _invGroups.Where(i => i.InvGroupId.Equals(po_data.POCreatingInvGroupId))
                            .FirstOrDefault();
                        //End region fetch recepting invGroup

                        var createdAtWorkstation = _workstations.Where(i => i.WorkstationId.Equals(po_data.POCreatingWorkstationId))
                            .FirstOrDefault();

                        // A second load of the same order by id, with the
                        // PurchaseOrder_PurchaseOrderDetail span so its detail rows come back in
                        // the same query. This object, not _purchaseOrder, is given to the view
                        // model.
                        RT2_5.Models.PurchaseOrder purchaseOrder = null;
                        using (var purchaseOrderService = new PurchaseOrderService())
                        {
                            var q = new RdbQuery(typeof(RT2_5.Models.PurchaseOrder));
                            q.AddClause(PurchaseOrderDataRow.IdEntityColumn, EntityQueryOp.EQ, _po_id);
                            q.AddSpan(EntityRelations.PurchaseOrder_PurchaseOrderDetail);

                            var purchaseOrders = purchaseOrderService.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, q, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                            purchaseOrder = purchaseOrders.FirstOrDefault();
                        }

                        // prntLo may be null, in which case a null layout reaches the view model
                        // through the null-conditional access.
                        var prntLo = EntityTools.GetMyWorkstationPrinterLayout(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation, 102, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        // The permission result decides whether the view model exposes product
                        // costs to this employee.
                        bool displayCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");

                        _vm = new POSReceivePOViewModel(purchaseOrder, displayCost, po_data
                            , qx.ToList()
                            , LoggingService.Instance, GlobalPM.Instance.LoggingLevel
                            , receivingInvGroup
                            , billToInvGroup
                            , createdAtInvGroup
                            , createdAtWorkstation, prntLo?.PrinterLayout);
                    }
                }
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Worker-thread entry for loading. Controls must not be touched here, which is why the
        /// form is filled in RunWorkerCompleted instead.
        /// </summary>
        private void bgwLoadReceiving_DoWork(object sender, DoWorkEventArgs e)
        {
            FetchPOData();
        }

        /// <summary>
        /// Runs on the UI thread after loading. When _vm is null, nothing is filled or enabled and
        /// the progress panel stays visible. Errors here are logged only.
        /// </summary>
        private void bgwLoadReceiving_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (_vm != null)
                {
                    // The scan control is set up for this order's vendor, so scans are resolved
                    // against that vendor.
                    this.scanTextEdit1.SetUpControl(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), _purchaseOrder.VendorId);

                    // lock PO
                    var _lockedPo = PurchaseOrderOperations.LockPurchaseOrder(GlobalPM.Instance.PersistenceManager, _purchaseOrder, "RECEIVING PURCHASE ORDER", GlobalPM.Instance.Employee.EmployeeId, GlobalPM.Instance.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                    // set controls
                    this.lblVendorName.Text = _purchaseOrder.Vendor?.Name ?? string.Empty;
                    this.lblEmployee.Text = GlobalPM.Instance.Employee.UserName;
                    this.lblLocation.Text = GlobalPM.Instance.InvGroup.DisplayName;
                    this.lblWorkstation.Text = GlobalPM.Instance.Workstation.WorkstationName;
                    this.lblPONum.Text = _purchaseOrder.PONumber;
                    this.lblStartDateTime.Text = _vm.ReceivingStartTime.ToString("G");
                    // Net total is cost minus discount plus freight. For example, cost 100.00,
                    // discount 10.00 and freight 5.00 give 95.00, shown in currency format.
                    this.lblCalculatedTotal.Text = ((_vm.TotalOrderCost - _vm.DiscountAmount) + _vm.FreightCost).ToString("C");
                    // If ReceivingDetails is null, the sum is skipped and the label text becomes
                    // null.
                    this.lblReceivedQty.Text = _vm.ReceivingDetails?.Sum(i => i.QuantityReceived).ToString();
                    this.lblReceivingCost.Text = string.Format("{0:C}", _vm.TotalOrderCost);
                    this.lblDiscountAmount.Text = string.Format("{0:C}", _vm.DiscountAmount);
                    this.lblFreightCost.Text = string.Format("{0:C}", _vm.FreightCost);
                    // Ordered units come from the order's own detail lines, not from the receiving
                    // rows.
                    this.lblPOTotalProducts.Text = string.Format("{0}", _purchaseOrder.PurchaseOrderDetails.Sum(i => i.OrderQuantity));
                    this.lblReferenceNum.Text = _purchaseOrder.ReferenceNumber;
                    // refresh data binding and controls
                    this.bsPurchaseOrderDetails.DataSource = _vm.ReceivingDetails;
                    this.btnReceivingRemaining.Enabled = true;
                    this.btnAbort.Enabled = true;
                    this.btnSave.Enabled = true;
                    this.btnRemoveRemainingFromPO.Enabled = true;
                    this.gvItemsToReceive.RefreshData();
                    this.progressPanelPODetails.Hide();

                    // Checked after binding, once the receiving rows are in place.
                    ReviewProductsForCaseRequirments();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion
        #region Buttons


        /// <summary>
        /// Marks every row as fully received by adding its Remaining to QuantityReceived. For
        /// example, 2 received with 3 remaining becomes 5. The total cost is then recomputed from
        /// cost times received quantity, before discount, freight and totals are recalculated, and
        /// the grid is refreshed.
        /// </summary>
        private void btnReceivingRemaining_Click(object sender, EventArgs e)
        {
            try
            {
                for (int counter = 0; counter < _vm.ReceivingDetails.Count; counter++)
                {
                    var detail = _vm.ReceivingDetails[counter];
                    _vm.ReceivingDetails[counter].QuantityReceived = detail.QuantityReceived + detail.Remaining;
                }

                // Rebuilt from all rows rather than adjusted, so it always matches the new
                // quantities. For example, rows of 5 at 2.00 and 1 at 10.00 give 20.00.
                _vm.TotalOrderCost = _vm.ReceivingDetails.Sum(i => i.Cost * i.QuantityReceived);
                this.CalculateDiscountAndFreight();
                this.Recalculate();
                this.gvItemsToReceive.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Receiving Doc
        /// <summary>
        /// Returns the next receiving sequence number for the current inventory group. The result
        /// comes from the InvGroupNextId SQL script formatted with "RECEIVING" and the group id. It
        /// falls back to 1001 when the query returns nothing, the value is null or unparsable, or
        /// an exception is thrown. Any increment happens inside that script.
        /// </summary>
        public long GetAndIncrementNextReceivingSequenceNum()
        {
            long newId = 1001;
            try
            {
                string sqlQry = string.Format(SqlScripts.Default.InvGroupNextId, "RECEIVING", GlobalPM.Instance.InvGroupId);
                // Builds a runtime entity type with one int column so the passthrough query's
                // scalar result can be materialised as entities.
                var testScalarType = EntityTools.CreateType(typeof(int), "ReceivingSequenceNumType", LoggingService.Instance, GlobalPM.Instance.LoggingLevel);


                var artificialQuery = new PassthruRdbQuery(testScalarType, sqlQry);
                var entities = GlobalPM.Instance.PersistenceManager.GetEntities<DynamicEntity>(artificialQuery);
                if (entities != null)
                {
                    if (entities.Count > 0)
                    {
                        foreach (DynamicEntity item in entities)
                        {
                            // ?? binds tighter than ?:, so this reads as (Any() ?? false) ? first
                            // item : null. A null or empty ItemArray therefore yields null and the
                            // row is skipped.
                            var obj = item.ItemArray?.Any() ?? false ? item.ItemArray.FirstOrDefault() : null;
                            if (obj != null)
                            {
                                // Each parsable row overwrites newId, so with several rows the
                                // last one wins.
                                if (long.TryParse(obj.ToString(), out long lonNewId))
                                    newId = lonNewId;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
            return newId;
        }

        /// <summary>
        /// Builds an unsaved receiving header against _purchaseOrder. Its total is the sum of cost
        /// times received quantity, and its freight is the view model's freight. Returns null after
        /// logging and showing the error, so callers must check for null.
        /// </summary>
        private RT2_5.Models.Receiving CreateRecevingDoc(RT2_5.Models.PurchaseOrder purchaseOrder)
        {
            try
            {
                decimal totalCost = _vm.ReceivingDetails.Sum(i => i.Cost * i.QuantityReceived);

                RT2_5.Models.Receiving receiving = null;
                receiving = RT2_5.Models.Receiving.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId
                            , GlobalPM.Instance.Employee.EmployeeId, GlobalPM.Instance.Workstation.WorkstationId, this._purchaseOrder,
                                            totalCost, this._vm.FreightCost, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                // The number is the store abbreviation, "-REC-" and the sequence number. For
                // example, store "MAIN" with sequence 1001 gives "MAIN-REC-1001".
                var recvSeqNum = GetAndIncrementNextReceivingSequenceNum();
                //Set prefix of 'ReceivingNum' as store abv name
                receiving.ReceivingNum = $"{GlobalPM.Instance.InvGroup.StoreAbvName}-REC-{recvSeqNum}";
                // The invoice number is copied as typed. An empty text box gives an empty invoice
                // number.
                receiving.InvoiceNum = this.txtInvoiceNumber.Text;
                return receiving;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Integer-quantity overload. It records the current company, workstation and employee,
        /// casts both enums to long, and tags the row with source "Receiving". On failure it logs
        /// and returns null, so callers must check for null.
        /// </summary>
        private InvStoreQtyAudit CreateAuditRecord(long companyCode, long invGroupId, long invStoreQtyId,
                                                                        long productId, long productVendorId, string sku,
                                                                        int quantity, int previousQty, bool increment,
                                                                        decimal averageCost, decimal catalogPrice,
                                                                        QuantityTypeEnums qtyType, QuantityChangedReasonEnums reason)
        {
            try
            {
                InvStoreQtyAudit invStoreQtyAudit = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                   invGroupId, GlobalPM.Instance.Workstation.WorkstationId, productId, productVendorId,
                   invStoreQtyId, quantity, previousQty, increment, (long)qtyType, GlobalPM.Instance.Employee.EmployeeId
                   , (long)reason, "Receiving"
                   , averageCost, catalogPrice, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                return invStoreQtyAudit;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return null;
            }
        }

        /// <summary>
        /// Decimal-quantity overload with an optional product vendor. Unlike the integer overload,
        /// it uses the companyCode argument, and its failure log omits the extra flag.
        /// </summary>
        private InvStoreQtyAudit CreateAuditRecord(long companyCode, long invGroupId, long invStoreQtyId,
                                                                        long productId, long? productVendorId,
                                                                        decimal quantity, decimal previousQty, bool increment,
                                                                        decimal averageCost, decimal catalogPrice,
                                                                        QuantityTypeEnums qtyType, QuantityChangedReasonEnums reason)
        {
            try
            {
                InvStoreQtyAudit invStoreQtyAudit = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, companyCode,
                   invGroupId, GlobalPM.Instance.Workstation.WorkstationId, productId, productVendorId,
                   invStoreQtyId, quantity, previousQty, increment, (long)qtyType, GlobalPM.Instance.Employee.EmployeeId
                   , (long)reason, "Receiving"
                   , averageCost, catalogPrice, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                return invStoreQtyAudit;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return null;
            }
        }
        #endregion

        #region Save Receipt


        /// <summary>
        /// The save button is disabled first to block a second click. It is re-enabled on each path
        /// that does not start the save worker.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            btnSave.Enabled = false;
            // A receipt with zero total received units is refused before any serial prompt.
            if (_vm.ReceivingDetails.Sum(i => i.QuantityReceived) == 0)
            {
                XtraMessageBox.Show("No Items Received");
                btnSave.Enabled = true;
                return;
            }

            bool allowContinue = true;
            _snItems = new List<RT2_5.Models.SerialNumber>();
            // Includes every row whose product enforces serial numbers, whatever its received
            // quantity.
            var enforceSnItemsReceied = _vm.ReceivingDetails.Where(w => w.EnforceSN).ToList();
            if (enforceSnItemsReceied.Count > 0)
            {
                var options = new RT_CoreUi.Forms.SerialNumberEntryOptions(this.IconOptions.Icon) { PromptToEnter = true, AllowSkipEntry = true };
                _snTempList = POS2_5.Utilities.SerialNumberUtility.PromptForReceiveSn(enforceSnItemsReceied, options);
                // The prompt's list can hold other kinds of objects. Only real SerialNumber
                // entities are kept for the save.
                _snItems = _snTempList.Where(w => w.GetType().Equals(typeof(RT2_5.Models.SerialNumber))).Cast<RT2_5.Models.SerialNumber>().ToList();
                // An empty prompt result stops the save. When no rows enforce serials,
                // allowContinue stays true and _snItems stays empty.
                allowContinue = _snTempList.Count > 0;
            }

            if (allowContinue)
            {
                progressPanel1.Show();
                this.btnReceivingRemaining.Enabled = false;
                this.btnAbort.Enabled = false;
                // The idle timer is stopped and the other buttons are disabled before the save
                // worker starts, so neither can act while saving runs.
                ReceivingIdleTimer.Stop();
                bgwSaveReceiving.RunWorkerAsync();
            }
            else
            {
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Grid row handles differ from list positions once the grid is sorted or grouped.
        /// GetDataSourceRowIndex maps the handle back to the matching view-model row. Negative
        /// handles, such as no row focused, are ignored.
        /// </summary>
        private void gvItemsToReceive_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle > -1)
            {
                int dataSourceIndex = gvItemsToReceive.GetDataSourceRowIndex(e.FocusedRowHandle);
                _selectedReceivingDetail = _vm.ReceivingDetails[dataSourceIndex];
                // Flags the idle timer to restart after the user moves to another row.
                _resetTimer = true;
            }
        }

        #endregion
        #region Finish / Close
        #endregion

    }
}
