/*
 * Voiding, SMS dispatch and several editing handlers of the work-order form, all reading and
 * writing the shared view model _vm and the GlobalPM singleton's persistence manager. A void runs
 * from btnVoid_Click, which locks the controls and asks for confirmation, into VoidWorkOrder.
 * VoidWorkOrder opens a checkpoint, checks the linked transaction, unlinks the work order and its
 * detail lines, saves, and rolls back if the save fails. When the save succeeds it clears the
 * grids and triggers save-and-close. The SMS menu hands the prompt's choice to one sender per
 * message type, and each sender needs a customer with a phone number. The remaining handlers add
 * catalog, flash and scanned items, technicians and line customers, and mark _vm unsaved.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Linq;
using IdeaBlade.Persistence;
using POS2_5.Prompts;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Models;
using RT_CoreUi.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RT_CoreUi.ViewModels;

namespace POS2_5.WorkOrders
{
    public partial class AddOrUpdateWorkOrder : DevExpress.XtraEditors.XtraForm
    {
        private void btnVoid_Click(object sender, EventArgs e)
        {
            // The void button is disabled first and DoEvents lets that state paint before the
            // modal prompt opens, so the button cannot be clicked a second time while the prompt
            // is up.
            btnVoid.Enabled = false;       
            Application.DoEvents();
            try
            {
                btnTender.Enabled = false;
                btnSaveAndClose.Enabled = false;
                btnSave.Enabled = false;
                btnPrint.Enabled = false;
                btnPrint.Enabled = false;
                hyperlinkAddComment.Enabled = false;
                hyperlinkAddImage.Enabled = false;
                hyperlinkAddProperty.Enabled = false;
                contextMenuLabor.Enabled = false;
                contextMenuProducts.Enabled = false;
                contextMenuStrip1.Enabled = false;

                // Answering No restores every control disabled above. LockUI(false) in the finally
                // block runs on both answers and after an exception.
                if(XtraMessageBox.Show("Are you sure you want to void the work order? This cannot be undone..", "Void Work Order?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {

                    progressPanel1.Description = "Voiding Work Order...";
                    progressPanel1.Show();
                    VoidWorkOrder();
                }
                else
                {
                    btnVoid.Enabled = true;
                    btnTender.Enabled = true;
                    btnSaveAndClose.Enabled = true;
                    btnSave.Enabled = true;
                    btnPrint.Enabled = true;
                    hyperlinkAddComment.Enabled = true;
                    hyperlinkAddImage.Enabled = true;
                    hyperlinkAddProperty.Enabled = true;
                    contextMenuLabor.Enabled = true;
                    contextMenuProducts.Enabled = true;
                    contextMenuStrip1.Enabled = true;
                }
           


            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                LockUI(false);
            }
        }
        internal void VoidWorkOrder()
        {
            try
            {
                // The checkpoint lets RollbackCheckpoint discard pending entity changes when the
                // save fails or an exception is thrown.
                GlobalPM.Instance.BeginCheckpoint();
                Transaction txn = null;
                // The transaction checks run only when the work order is linked to a transaction.
                // A completed transaction blocks the void. An open one asks for confirmation
                // because its sales order stays as it is.
                if (_vm.TransactionId > 0)
                {
                    txn = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _vm.TransactionId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    if (txn.TransactionStatus == "Complete")
                    {
                        XtraMessageBox.Show("This Work Order Cannot be voided as the transaction associated has already been completed");
                        // These early returns leave the work order untouched; the finally block
                        // still hides the progress panel.
                        return;
                    }
                    if (XtraMessageBox.Show("Voiding a Work Order will not void the Sales Order Associated. Continue?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                }
               
                
       
                //fetch the work order 
                WorkOrder wo = Utilities.WorkOrderUtils.GetWorkOrderById_ForVoid(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _vm.Id, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                List<long> voideTrans = new List<long>(); 
                // The work order is detached from its transaction and stamped with the current
                // cashier and the local time of the void.
                wo.TransactionId = null;
                wo.VoidedBy = GlobalPM.Instance.CurrentCashier.EmployeeId;
                wo.VoidedDate = DateTime.Now;
                wo.IsVoided = true;

                // Each detail line clears the OnWorkOrder flag on its transaction line and drops
                // its link to it, so the sale lines are no longer tied to this work order.
                foreach (WorkOrderDetail woDetail in wo.WorkOrderDetails?.ToList())
                {
                    TransactionDetail td = woDetail.TransactionDetail;
                    td.OnWorkOrder = false;
                    woDetail.TransactionDetailId = null;
                }
               

            
                
                //mark this work order as void
                wo.WorkOrderStatus = "VOIDED";

                //resave WO
                if (GlobalPM.Instance.SaveChanges(3)?.Ok != true)
                {
                    GlobalPM.Instance.RollbackCheckpoint();
                    return;
                }
                // The view model is updated only after a successful save, so a failed save leaves
                // the form showing the order's previous status.
                this._vm.WorkOrderStatus = "VOIDED";
                Voided = true;

                //clear viewmodels
                _vm.WorkOrderTechnicians.Clear();
                _vm.WorkOrderProducts.Clear();
                //show the void watermark
                lblVOID.Visible = true;
                //refresh grids
                gvLaborRecords.RefreshData();
                gvWorkOrderProducts.RefreshData();
                progressPanel1.Hide();
                // The description is reset to the text used while loading, so the progress panel
                // reads correctly the next time it is shown.
                progressPanel1.Description = "Loading Data...";
                SetUIState("VOIDED");             

                // btnVoid_Click disabled this button before the prompt, so it is enabled again
                // before the programmatic click closes the form through the normal save-and-close
                // path.
                btnSaveAndClose.Enabled= true;
                btnSaveAndClose.PerformClick();
            }
            catch (Exception ex)
            {
                GlobalPM.Instance.RollbackCheckpoint();
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                progressPanel1.Hide();
            
                // Visibility and availability both follow the status: after a successful void the
                // status is VOIDED and the button is hidden; after a cancelled or failed void it
                // stays as it was.
                btnVoid.Enabled = _vm.WorkOrderStatus == "OPEN";
                btnVoid.Visible = _vm.WorkOrderStatus == "OPEN";
            }
        }
        private void bgwVoidWorkOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        private void dateDueDate_EditValueChanged(object sender, EventArgs e)
        {
            // Years up to 1990 are treated as no date, so a cleared editor or a default minimum
            // date such as year 1 stores null instead of a real due date.
            if (dateDueDate.EditValue != null && dateDueDate.DateTime.Year > 1990)
            {
                this._vm.DueDate = dateDueDate.DateTime;
            }
            else
            { this._vm.DueDate = null; }
        }
        private void btnAddFlashItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var frm = new FlashItem.CreateFlashItem(true))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        FlashItemViewModel fi = frm.FlashItem;
                        // A flash item with Quantity 3 becomes three separate product lines of
                        // quantity 1 each, and every line gets its own variable-price and UOM
                        // check.
                        for (int i = 0; i < fi.Quantity; i++)
                        {
                            // Each line gets a new CustomerViewModel wrapper built from the work
                            // order's current customer.
                            WorkOrderProductViewModel wofi = new WorkOrderProductViewModel(frm.FlashItem, new CustomerViewModel(_vm.Customer, false));
                            wofi.Quantity = 1;
                            CheckVariablePriceAndUOMFlags(wofi, _vm.Customer);
                            _vm.AddProductToWorkOrder(wofi);
                        }

                        //Refresh the grid
                        gvWorkOrderProducts.RefreshData();
                        CalculateTotals();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }

        }

        private void AddOrUpdateWorkOrder_Load(object sender, EventArgs e)
        {
            // The three load timers start before either background worker so the timing covers the
            // whole load.
            _timeLoadCustomers.Start();
            _timeLoadComments.Start();
            _timeLoadTechnicians.Start();
            // An existing work order is loaded on a worker. A new one has nothing to load, so the
            // UI is unlocked at once. Customers and technicians are loaded in either case.
            if (_vm.ResultingWorkOrder != null && !_vm.ResultingWorkOrder.IsNullEntity)
            {
                this.bgwLoadWorkOrder.RunWorkerAsync();
            }
            else
            {
                LockUI(false);
            }
            this.bgwLoadCustAndTechs.RunWorkerAsync();     
        }

        private void memoNotes_EditValueChanged(object sender, EventArgs e)
        {
            // Characters left is 500 minus the current length, so a 120-character note shows 380.
            int charsleft = 500 - this.memoNotes.Text.Length;
            // Saved is computed against the stored notes before they are overwritten. Typing
            // "abcd" over stored "abc" sets Saved to false, and retyping the stored text exactly
            // sets it back to true.
            this._vm.Saved = this._vm.Notes == this.memoNotes.Text;
            this._vm.Notes = this.memoNotes.Text;
            this.lblNotes1CharsLeft.Text = string.Format("{0} Characters left", charsleft);
        }

        private void btnSendSms_Click(object sender, EventArgs e)
        {
            try
            {
                using (var frm = new Prompts.SendSmsToCustomerPrompt())
                {
                    // Cases not listed in the switch, and any dialog result other than OK, send
                    // nothing.
                    frm.SetWorkOrder();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        switch (frm.Result)
                        {
                            case EntityServices.Enums.SmsPromptResultEnum.SMSTOCUSTOMER:
                                SendSmsToCustomer();
                                break;
                            case EntityServices.Enums.SmsPromptResultEnum.SMS_READYFORPICKUP:
                                SendSmsToCustomer_ReadyForPickup();
                                break;
                            case EntityServices.Enums.SmsPromptResultEnum.SMS_NEEDCONTACT:
                                SendSmsToCustomer_NeedContact();
                                break;
                            case EntityServices.Enums.SmsPromptResultEnum.SMS_COMPLETED:
                                SendSmsToCustomer_Completed();
                                break;
                            case EntityServices.Enums.SmsPromptResultEnum.SHOWHISTORY:
                                ShowSmsHistory();
                                break;
                            
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        private void SendSmsToCustomer()
        {
            try
            {
                // With no customer, a null-entity customer or a blank phone this sends nothing and
                // shows no message. The same guard is used by the other SMS senders.
                if(_vm.Customer != null && !_vm.Customer.IsNullEntity && !string.IsNullOrWhiteSpace(_vm.Customer.Phone))
                {
                    string phone = _vm.Customer.Phone;                    
                    SmsUtility_POS.SendMessage_Test(phone, _vm.Customer.CustomerCode);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

        }
        private void SendSmsToCustomer_ReadyForPickup()
        {
            try
            {
                if (_vm.Customer != null && !_vm.Customer.IsNullEntity && !string.IsNullOrWhiteSpace(_vm.Customer.Phone))
                {
                    string phone = _vm.Customer.Phone;                    
                    // The ready-for-pickup, completed and need-contact senders pass the phone,
                    // work-order number, customer and work-order id. They differ only in the
                    // SmsUtility_POS method they call.
                    SmsUtility_POS.SendMessage_WorkOrderReadyForPickup(phone, _vm.WorkOrderNum, _vm.Customer, _vm.Id);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        private void SendSmsToCustomer_Completed()
        {
            try
            {
                if (_vm.Customer != null && !_vm.Customer.IsNullEntity && !string.IsNullOrWhiteSpace(_vm.Customer.Phone))
                {
                    string phone = _vm.Customer.Phone;                    
                    SmsUtility_POS.SendMessage_WorkOrderComplete(phone, _vm.WorkOrderNum, _vm.Customer, _vm.Id);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        private void SendSmsToCustomer_NeedContact()
        {
            try
            {
                if (_vm.Customer != null && !_vm.Customer.IsNullEntity && !string.IsNullOrWhiteSpace(_vm.Customer.Phone))
                {
                    string phone = _vm.Customer.Phone;                    
                    SmsUtility_POS.SendMessage_WorkOrderNeedContact(phone, _vm.WorkOrderNum, _vm.Customer, _vm.Id);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        private void ShowSmsHistory()
        {
            try
            {
                // The history form receives only the work-order id and number, but it opens only
                // when the customer has a phone number, using the same guard as the senders.
                if (_vm.Customer != null && !_vm.Customer.IsNullEntity && !string.IsNullOrWhiteSpace(_vm.Customer.Phone))
                {
                    using (var frm = new InformationForms.SmsHistoryForm())
                    {
                        frm.SetWorkOrder(_vm.Id,_vm.WorkOrderNum);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void assignCustomerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // GetFocusedDataSourceRowIndex gives the position in _vm.WorkOrderProducts, not
                // the visible grid row, so the index stays correct when the grid is sorted or
                // filtered. A negative value means no row is focused.
                int focusedRow = gvWorkOrderProducts.GetFocusedDataSourceRowIndex();
                if (focusedRow < 0) return;
                var itm = _vm.WorkOrderProducts[focusedRow];
                if (itm != null)
                {
                    using (var frm = new Customers.SelectCustomerLookupAsync())
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            if (frm.SelectedCustomer != null)
                            {
                                // The focused line always gets the chosen customer, and a null
                                // FullName is stored as an empty string.
                                itm.LineItemCustomerCode = frm.SelectedCustomer.CustomerCode;
                                itm.LineCustomerFullName = frm.SelectedCustomer.FullName ?? "";
                                //select multiple?
                                var selctedlist = _vm.WorkOrderProducts.Where(o => o.Selected).ToList();
                                // The customer is copied to every selected line only when more
                                // than one line is selected. With one selected line that is not
                                // the focused row, only the focused row changes.
                                if (selctedlist.Count > 1)
                                {
                                    foreach (var o in selctedlist.ToList())
                                    {
                                        o.LineItemCustomerCode = itm.LineItemCustomerCode;
                                        o.LineCustomerFullName = itm.LineCustomerFullName;
                                    }
                                }
                                
                            }
                        }
                    }

                    // The grid is refreshed even when the lookup is cancelled.
                    gvWorkOrderProducts.RefreshData();
                }
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void lblSaleOrderNum_Click(object sender, EventArgs e)
        {
        }

        private void hyperlinkName_Click(object sender, EventArgs e)
        {
            // Nothing opens without a real customer. After an OK the returned customer replaces
            // _vm.Customer and totals are recomputed with it.
            if (_vm.Customer == null || _vm.Customer.IsNullEntity) return;
            using (var frm = new Customers.AddOrUpdateCustomer(_vm.Customer, true, false))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this._vm.Customer = frm.ResultingCustomer;
                    CalculateTotals();

                }
            }
        }

        private void repositoryItemLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Any edit in these in-grid lookups marks the work order unsaved. The first handler
            // fires after the value changes, the other two while it is changing.
            this._vm.Saved = false;
        }

        private void repositoryItemLookUpEdit2_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            this._vm.Saved = false;
        }

        private void repositoryItemLookUpEdit3_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            this._vm.Saved = false;
        }

        private void btnAddFromCatalog_Click(object sender, EventArgs e)
        {
            // Completed work orders accept no new catalog products, and the server must be
            // reachable before the search form opens.
            if(_vm.WorkOrderStatus == "COMPLETE") return;
            var gpm = GlobalPM.Instance;
            try
            {
                if (!GlobalPM.Instance.NetworkIsOk())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Unable to reach server, please check your network connections.\r\nCurrent State:" + GlobalPM.Instance.NetworkState);
                    return;
                }
                using (var frm1 = new Products.SearchProductsPagedForm())
                {
                    frm1.StartPosition = FormStartPosition.CenterScreen;
                    // The search form is sized to 0.8 of the screen in both directions and
                    // centred.
                    frm1.Size = PopupFormUtilities.GetPopupFormScreenSize(0.8m, 0.8m);
                    if (frm1.ShowDialog() == DialogResult.OK)
                    {

                        // Store quantity and pricing rows and catalog rows are fetched in two
                        // batch queries by product id, so each product is matched in memory
                        // instead of by a query per item.
                        List<long> ids = frm1.SelectedProducts.Select(s => s.ProductId).ToList();
                        IdeaBlade.Persistence.EntityList<viewInvStoreQty> viewInvStoreQty = EntityTools.GetViewInvStoreQtyByProductIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), ids, GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        IdeaBlade.Persistence.EntityList<viewProductCatalog> result = EntityTools.GetViewProductsByIds(gpm.PersistenceManager, ids, gpm.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                        int counter = 0;

                        foreach (var product in result?.ToList())
                        {
                            var viewqty = viewInvStoreQty.FirstOrDefault(o => o.ProductId == product.Id);
                            var p = new WorkOrderProductViewModel(product, 1.00m);

                            //Add check to see if either UOM or VariablePrice is checked
                            //then we need to open the prompt to create the item
                            if (p.IsVariablePrice || p.IsUOM)
                            {
                                using (var frm = new POS2_5.Prompts.VariablePriceAndUnitPrompt(p.IsVariablePrice, p.IsUOM, p.WeightUnit, p.VariableMinPrice, p.VariableMaxPrice, p.SkuExtended, p.Description, "Price"))
                                {
                                    if (frm.ShowDialog() == DialogResult.OK)
                                    {
                                        if (p.IsVariablePrice)
                                        {
                                            p.Price = frm.VariablePrice;
                                            p.CatalogPrice = frm.VariablePrice;
                                        }
                                        if (p.IsUOM)
                                        {
                                            // A UOM item takes its quantity from the entered unit
                                            // count. A variable-price-only item gets quantity 1 at
                                            // the entered price, which is also stored as its
                                            // catalog price.
                                            p.Quantity = frm.UnitCount;
                                        }
                                        else
                                        {
                                              p.Quantity = 1.00m;
                                        }

                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            //Default Operation
                            else
                            {
                                p.Quantity = 1.00m;
                                // Store price is used only when the product's store row has
                                // UseStorePrice set and a positive StorePrice. With UseStorePrice
                                // true and StorePrice 0, or with no store row, the catalog price
                                // is used.
                                p.Price = viewqty != null && viewqty.UseStorePrice ? viewqty.StorePrice > 0 ? viewqty.StorePrice : product.CatalogPrice : product.CatalogPrice;                            
                            }


                            _vm.AddProductToWorkOrder(p);


                            counter++;
                        }

                        // The order is marked unsaved only when at least one product was added. If
                        // none were added, Saved is left as it was.
                        if (counter > 0) _vm.Saved = false;
                        CalculateTotals();

                    }
                    }
                // The grid is refreshed even when the search form was cancelled.
                gvWorkOrderProducts.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, gpm.ExCoreInfo);
            }
        }

        private void panelControl7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void labelControl5_Click(object sender, EventArgs e)
        {

        }

        private void stackPanel1_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            try
            {
                // Every employee in _vm.Employees is offered as a technician. The prompt returns
                // only an id, which is matched back to the employee list before a labor record is
                // added.
                List<WorkOrderTechnicianViewModel> techlist = new List<WorkOrderTechnicianViewModel>();

                foreach (var itm in _vm.Employees?.ToList())
                {
                    techlist.Add(new WorkOrderTechnicianViewModel(itm));
                }
                using (var frm = new Prompts.SelectTechnician(techlist))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        var selectedTechId = frm.TechnicianId;
                        var tech = _vm.Employees?.FirstOrDefault(i => i.EmployeeId.Equals(selectedTechId));
                        // An id that matches no employee adds nothing and leaves Saved unchanged.
                        if (tech != null)
                        {
                            _vm.WorkOrderTechnicians.Add(new WorkOrderTechnicianViewModel(tech));
                            _vm.Saved = false;
                            gvLaborRecords.RefreshData();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                 XtraMessageBox.Show(ex.Message);
            }
        }

        private void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Scans are ignored on completed work orders, and only the Return key triggers a
                // lookup, so text builds up as the scanner types.
                if (_vm.WorkOrderStatus == "COMPLETE") return;
                if (e.KeyCode == Keys.Return)
                {
                    string barcode = txtBarcode.Text;
                    AddItemByBarcode(barcode);
                    // After a successful lookup the box is cleared and refocused, ready for the
                    // next scan.
                    txtBarcode.Text = string.Empty;
                    txtBarcode.Refresh();
                    txtBarcode.Focus();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                // On a failed lookup the scanned text stays in the box, the error is shown in the
                // scan warning prompt, and the box is enabled again so scanning can continue.
                using (var frm = new POS2_5.Prompts.ScanWarningPrompt(ex.Message))
                {
                    frm.ShowDialog();
                }
                txtBarcode.Enabled = true;
            }
        }
    }
}
