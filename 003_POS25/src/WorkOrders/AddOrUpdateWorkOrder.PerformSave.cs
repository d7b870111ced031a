/*
 * Runs the save, complete, print, tender and close actions of a work-order edit form, along with
 * image upload, technician assignment and the grid double-click editors. Most actions go through
 * the view model `_vm`: PerformSave calls _vm.SaveWorkOrder, copies the saved work order and
 * transaction onto the form, and sets _vm.Saved so later actions skip a second save. Edits such as
 * technician assignment or an image upload set Saved back to false. LockUI disables controls
 * during long operations. When it unlocks, it re-enables the editing controls only while the
 * status is neither COMPLETE nor VOIDED. Tender and Save-and-Close save first when needed, then
 * close the dialog with a DialogResult that the caller reads along with ResultingWorkOrder,
 * ResultingTransaction and SendToSO.
 */
using Amazon.S3;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EntityServices;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5.Common;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.AWS;
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using RT2_5.Models.Enumerations;

using POS2_5.ViewModels;
using POS2_5.Prompts;
using POS2_5.Utilities;
using POS2_5.Properties;
using Amazon.S3.Model;
using Amazon;

namespace POS2_5.WorkOrders
{
    public partial class AddOrUpdateWorkOrder : XtraForm
    {
        /// <summary>
        /// Saves the work order through the view model and copies the results onto the form. A true
        /// bypassMessagebox suppresses only the final created/updated popup; warnings and errors
        /// still show. On an unchanged order it shows "No Changes Detected" and returns, but the
        /// finally block still runs, so the UI is unlocked and the tender button is shown either
        /// way.
        /// </summary>
        private void PerformSave(bool bypassMessagebox)
        {

            // stopWatch times the whole call, while internalStopWatc is restarted and passed by
            // ref for each step. The text each LogLineUtil.Timing call returns is appended to
            // timing, which is written as a trace in finally.
            Stopwatch stopWatch = Stopwatch.StartNew();
            var internalStopWatc = new Stopwatch();
            var timing = "Perform Save Timing:";
            try
            {
                // The lock comes before the Saved check, so the early return depends on the
                // finally block to unlock the form.
                LockUI(true);
                if (this._vm.Saved)
                {
                    XtraMessageBox.Show("No Changes Detected");
                    return;
                }
                internalStopWatc.Restart();
                // Runs before SaveWorkOrder, so the totals are recalculated from the current rows
                // before anything is saved.
                CalculateTotals();
                timing += LogLineUtil.Timing(System.Environment.NewLine + "Calculate Totals", ref internalStopWatc);

				// Grid updates are suspended while SaveWorkOrder works on the product rows. The
				// rows are passed as a ToList copy of the collection, and RefreshData then redraws
				// the grid from the saved rows.
				this.gvWorkOrderProducts.BeginDataUpdate();
				var prods = _vm.WorkOrderProducts.ToList();
				RT2_5.Models.Unmapped.MethodResult<IdeaBlade.Persistence.Entity> result = _vm.SaveWorkOrder(_vm.WorkOrderStatus, prods);
				this.gvWorkOrderProducts.EndDataUpdate();

				this.gvWorkOrderProducts.RefreshData();
                timing += LogLineUtil.Timing(System.Environment.NewLine + "SaveWorkOrder", ref internalStopWatc);

                // The warning is shown whether or not the save goes on.
                if (result.Warn)
                {
                    XtraMessageBox.Show(result.WarningMessage);
                }

                // ContinueOn false means the save stopped. ResultingWorkOrder is cleared and Saved
                // is left as it was, so later actions that check Saved will attempt the save
                // again.
                if (!result.ContinueOn)
                {
                    ResultingWorkOrder = null;
                    return;
                }

                _vm.Saved = true;
                LoggingService.Instance.LogInfo("Work Order Edit", result.Log, GlobalPM.Instance.LoggingLevel);

                ResultingWorkOrder = _vm.ResultingWorkOrder;
                ResultingTransaction = _vm.Transaction;
                SetProgressPanel(String.Empty, false);
                // When no work order came back, Id falls back to 0 and WorkOrderNum to empty. For
                // a new order this is where _vm.Id gets its stored value, which later printing and
                // image keys read.
                _vm.Id = ResultingWorkOrder?.Id ?? 0;
                _vm.WorkOrderNum = ResultingWorkOrder?.WorkOrderNum ?? string.Empty;

                // Reloads the linked transaction only when there is one (TransactionId > 0), so
                // the label set in finally shows its current number. ResultingTransaction was
                // already taken from the earlier _vm.Transaction two steps above.
                if (_vm.TransactionId > 0) _vm.Transaction = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _vm.TransactionId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                // Tender, Save and Close and image upload pass true to skip the confirmation
                // popup.
                if (bypassMessagebox) return;

                // IsNew picks the message; btnComplete_Click sets it to false after completion, so
                // a later save reports "Updated".
                if (_vm.IsNew)
                {
                    XtraMessageBox.Show("Work Order Created!");
                }
                else
                {
                    XtraMessageBox.Show("Work Order Updated!");
                }


            }
            catch (Exception ex)
            {
                // The exception is logged with true as the third argument and shown, but not
                // rethrown. Callers such as btnTender_Click therefore carry on after a failed
                // save.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every exit path. The label is blank when there is no transaction, the
                // tender button is shown and enabled whatever the outcome, and LockUI(false)
                // re-checks the editing controls against the status.
                this.lblSaleOrderNum.Text = _vm.Transaction?.TransactionNumber;

                this.btnTender.Visible = true;
                this.btnTender.Enabled = true;
                LockUI(false);

                internalStopWatc.Stop();
                // The full-process line uses the outer stopwatch, which is never restarted, and
                // passes false as the third argument.
                timing += LogLineUtil.Timing(System.Environment.NewLine + "Full Process", ref stopWatch, false);
                LoggingService.Instance.LogTrace("Work Order Edit", timing, GlobalPM.Instance.LoggingLevel);
            }
        }

        /// <summary>
        /// Refuses to complete an empty order, asks for confirmation, then calls
        /// _vm.CompleteWorkOrder and shows the completion time. Disabling the button and calling
        /// DoEvents lets the button repaint before the work starts. The finally block overrides the
        /// button states set inside try: Complete is shown only while the status is OPEN, and
        /// Tender unless it is VOIDED, so the final state depends on the status CompleteWorkOrder
        /// leaves.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            btnComplete.Enabled = false;
            Application.DoEvents();
            try
            {
                LockUI(true);
                // Example: no product rows, no technicians and a total of 0.00m show the message.
                // Any single product, technician or nonzero total lets completion proceed.
                if (_vm.WorkOrderProducts.Count == 0 && _vm.WorkOrderTechnicians.Count() == 0 && _vm.Total.Equals(Decimal.Zero))
                {
                    XtraMessageBox.Show("There is nothing on this work order to complete");
                    return;
                }
                if (XtraMessageBox.Show("Confirm Completing this Work Order. All Work is done and all notes made?", "Confirm", MessageBoxButtons.YesNo) ==
                   DialogResult.Yes)
                {
                    SetProgressPanel("Saving Work Order", true);
                    this._vm.CompleteWorkOrder();
                    this.lblCompletedOn.Visible = true;
                    // The "g" format gives the general date with short time in the current
                    // culture.
                    this.lblCompletedOn.Text = $"{_vm.EndDate:g}";
                    completedOnLabel.Visible = true;
                    SetProgressPanel(String.Empty, false);

                    this.btnTender.Enabled = true;
                    this.btnTender.Visible = true;

                    this.btnComplete.Enabled = false;
                    this.btnComplete.Visible = false;

                    this._vm.IsNew = false;
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged; no message box is shown.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            finally
            {
                LockUI(false);
                this.btnComplete.Enabled = this._vm.WorkOrderStatus == "OPEN";
                this.btnComplete.Visible = this._vm.WorkOrderStatus == "OPEN";

                this.btnTender.Enabled = this._vm.WorkOrderStatus != "VOIDED";
                this.btnTender.Visible = this._vm.WorkOrderStatus != "VOIDED";
            }

        }

        /// <summary>
        /// The caption is set even when hiding the panel; callers pass String.Empty when hiding.
        /// </summary>
        private void SetProgressPanel(string caption, bool show)
        {
            this.progressPanel1.Description = caption;
            if (show)
                this.progressPanel1.Show();
            else
                this.progressPanel1.Hide();
        }

        /// <summary>
        /// If the order is unsaved, it is saved first by calling _vm.SaveWorkOrder directly rather
        /// than PerformSave. That means no totals recalculation, no warning popup and no copying of
        /// results onto the form. The print prompt then opens whatever the save result, and the
        /// chosen option is dispatched.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.btnPrint.Enabled = false;
            Application.DoEvents();
            try
            {
                if (!_vm.Saved)
                {
                    progressPanel1.Show();
                    RT2_5.Models.Unmapped.MethodResult<Entity> saveResult = _vm.SaveWorkOrder(_vm.WorkOrderStatus, _vm.WorkOrderProducts?.ToList());

                    if (saveResult.ContinueOn)
                    {
                        // Saved is read after SaveWorkOrder returns, so Tender is shown only if
                        // the view model now counts as saved and the order is not VOIDED.
                        this.btnTender.Visible = _vm.Saved && _vm.WorkOrderStatus != "VOIDED";
                    }
                }

                using (var wOprintPrompt = new WO_PrintPrompt())
                {
                    if (wOprintPrompt.ShowDialog() == DialogResult.OK)
                    {
                        switch (wOprintPrompt.Result)
                        {
                            case WOPrintOptionEnums.FullWODoc:
                                // Prints by _vm.Id, the value PerformSave last stored.
                                WorkOrderUtils.PrintWorkOrder(_vm.Id);
                                break;
                            case WOPrintOptionEnums.WOItemTag:
                                WOItemTag();
                                break;
                            case WOPrintOptionEnums.TechServiceRequest:
                                PrintTSR();
                                break;
                            case WOPrintOptionEnums.WOChit:
                                PrintWOChit();
                                break;
                            // Any other option prints nothing.
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // The panel is hidden and Print re-enabled on every path, including after an
                // exception.
                progressPanel1.Hide();
                this.btnPrint.Enabled = true;
            }

        }

        /// <summary>
        /// A true v disables everything. A false v re-enables the action buttons and the tab
        /// control unconditionally, and the editing controls only while notComplete. Example: with
        /// status "COMPLETE", LockUI(false) enables Print and Save but leaves the add buttons,
        /// barcode box, editable columns and context menus disabled.
        /// </summary>
        private void LockUI(bool v)
        {
            this.btnPrint.Enabled = !v;
            this.btnComplete.Enabled = !v;
            this.btnCancel.Enabled = !v;
            this.btnSave.Enabled = !v;
            this.btnSaveAndClose.Enabled = !v;
            this.btnPrint.Enabled = !v;
            this.btnSendSms.Enabled = !v;

            // The comparisons are exact and case-sensitive, and WorkOrderStatus is dereferenced,
            // so it must not be null.
            bool notComplete = (!_vm.WorkOrderStatus.Equals("COMPLETE")
               && !_vm.WorkOrderStatus.Equals("VOIDED"));

            this.btnAddNewProduct.Enabled = v ? false : notComplete;
            this.btnAddFromCatalog.Enabled = v ? false : notComplete;
            this.btnAddFlashItem.Enabled = v ? false : notComplete;

            this.txtBarcode.Enabled = v ? false : notComplete;
            this.hyperlinkLabor.Enabled = v ? false : notComplete;
            this.asyncProductSearch1.Enabled = v ? false : notComplete;
            this.hyperlinkAddImage.Enabled = v ? false : notComplete;
            this.hyperlinkAddProperty.Enabled = v ? false : notComplete;

            this.colStatus.OptionsColumn.AllowEdit = v ? false : notComplete;
            this.colQuantity.OptionsColumn.AllowEdit = v ? false : notComplete;

            this.contextMenuProducts.Enabled = v ? false : notComplete;
            this.contextMenuLabor.Enabled = v ? false : notComplete;
            this.contextMenuStrip1.Enabled = v ? false : notComplete;

            // Unlike the editing controls, the tabs are re-enabled for completed and voided orders
            // too.
            this.tabControl.Enabled = !v;
        }

        /// <summary>
        /// Joins the current inventory group's address parts with fixed separators and no trimming.
        /// Example: parts A1, empty A2, city C, state S, zip Z give "A1 , C S, Z".
        /// </summary>
        private string GetCurrentInvGroupAddress()
        {
            InvGroup ivg = GlobalPM.Instance.InvGroup;
            string address = ivg.Address1 + " " + ivg.Address2 + ", " + ivg.City + " " + ivg.State + ", " + ivg.Zip;
            return address;
        }
        /// <summary>
        /// Hands the order to sales. It saves first if needed, or reloads the transaction when
        /// _forceRefreshOfSO is set. It then sets SendToSO, resolves ResultingWorkOrder from the
        /// view model or by loading it by Id, and closes the modal form by setting DialogResult.
        /// </summary>
        private void btnTender_Click(object sender, EventArgs e)
        {
            this.btnTender.Enabled = false;
            Application.DoEvents();
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", $"Start SendToSales At {DateTime.Now}", GlobalPM.Instance.LoggingLevel);
            if (!_vm.Saved)
            {
                LockUI(true);
                SetProgressPanel("Saving Work Order", true);
                PerformSave(true);
                SetProgressPanel(String.Empty, false);
                LockUI(false);
            }
            else if (_forceRefreshOfSO) //if _vm was saved, but no changes since
            {
                // In the unsaved branch, ResultingTransaction was set inside PerformSave instead.
                if (_vm.TransactionId > 0) _vm.Transaction = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _vm.TransactionId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                ResultingTransaction = _vm.Transaction;
            }
            SendToSO = true;
            if (_vm.ResultingWorkOrder != null)
            {
                ResultingWorkOrder = _vm.ResultingWorkOrder;
            }
            else
            {
                ResultingWorkOrder = WorkOrderUtils.GetWorkOrderById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _vm.Id, (EntityServices.Services.LoggingService.Instance), GlobalPM.Instance.LoggingLevel);
            }
            // OK is returned only when a real work order exists. The IdeaBlade persistence layer
            // can return a null entity object instead of null, so both cases are checked.
            DialogResult = ((ResultingWorkOrder != null) && !ResultingWorkOrder.IsNullEntity) ? DialogResult.OK : DialogResult.Cancel;
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An async void handler: the user picks a file, and the order is saved first if needed so
        /// _vm.Id refers to a stored order. The file is then uploaded to S3, and a WorkOrderImage
        /// record pointing at it is created, saved and added to the image list.
        /// </summary>
        private async void hyperlinkAddImage_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dialog = new OpenFileDialog())
                {
                    dialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.bmp, *.gif) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png; *.bmp; *.gif";
                    dialog.Title = "Please select an image file to upload.";
                    dialog.InitialDirectory = @"C:\";

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (!_vm.Saved)
                        {
                            LockUI(true);
                            SetProgressPanel("Saving Work Order", true);
                            PerformSave(true);
                            SetProgressPanel(String.Empty, false);
                            LockUI(false);
                        }

                        var imagePath = dialog.FileName;
                        // Path.GetExtension includes the dot. Example: Id 42 gives
                        // "WO_42_<filetime>__.jpg", and the UTC file time keeps repeated uploads
                        // of the same file on different keys. The final key is prefixed with the
                        // company code and an underscore.
                        var key2 = string.Join("_", new object[]{
                                       "WO", _vm.Id, DateTime.Now.ToFileTimeUtc(),
                                             Path.GetExtension(imagePath) });

                        if (File.Exists(imagePath))
                        {
                            var img = System.Drawing.Image.FromFile(imagePath);
                            var key = string.Join("_", new object[]{
                            GlobalPM.Instance.CompanyCode, key2
                          });

                            AWSS3 awsSettings = GlobalPM.Instance.BuildS3Settings();
                            try
                            {
                                // A new S3 client is built for each upload, on the endpoint the
                                // settings name.
                                var s3Obj = await AWSImageTools.UploadImageOnly(dialog.FileName,
                                                                      key,
                                                                       new AmazonS3Client(awsSettings.AccessKey, 
                                                                       awsSettings.SecretAccessKey, new Amazon.S3.AmazonS3Config { ServiceURL = POS2_5.Properties.Settings.Default.S3ServiceUrl, ForcePathStyle = POS2_5.Properties.Settings.Default.S3ForcePathStyle }),
                                                                       awsSettings.S3BucketName, LoggingService.Instance,
                                                                      GlobalPM.Instance.ExCoreInfo);
                                if (s3Obj != null)
                                {
                                    // The next index is the highest existing ImageIndex plus 1, or
                                    // 1 when Images is null or empty. Example: indexes 1 and 3
                                    // give 4. A null anywhere in the ?. chain makes the sum null,
                                    // so ?? supplies 1.
                                    var index = _vm.Images
                                        ?.OrderByDescending(i => i.ImageIndex)
                                        ?.FirstOrDefault()?.ImageIndex + 1 ?? 1;
                                    WorkOrderImage woImage = WorkOrderImage.Create(GlobalPM.Instance.PersistenceManager,
                                                                                           _vm.Id, s3Obj, key, index,
                                                                             LoggingService.Instance, 
                                                                             GlobalPM.Instance.LoggingLevel);
                                    // The image record is saved on its own, straight away, rather
                                    // than with the next work-order save.
                                    SaveResultWrapper srw = GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { woImage },
                                                                                    EntityServices.Services.LoggingService.Instance,
                                                                                    GlobalPM.Instance.LoggingLevel);
                                    WorkOrderImageViewModel woivm = new WorkOrderImageViewModel(woImage);
                                    _vm.Images.Add(woivm);
                                    // Saved is set to false because the image list changed, so the
                                    // next Tender or Save runs PerformSave.
                                    _vm.Saved = false;
                                    this.gvImages.RefreshData();
                                }
                            }
                            catch (Exception ex)
                            {
                                // The inner catch covers the upload and record creation; the outer
                                // catch covers the dialog and pre-save, logging with true instead
                                // of false.
                                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                                XtraMessageBox.Show(ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnPrintTag_Click(object sender, EventArgs e)
        {
        }

        private void panelControl10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelControl6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void labelControl21_Click(object sender, EventArgs e)
        {

        }

        private void lblTotalTax_Click(object sender, EventArgs e)
        {

        }

        private void lblEstLaborCharge_Click(object sender, EventArgs e)
        {

        }

        private void lblProductsTotal_Click(object sender, EventArgs e)
        {

        }

        private void labelControl20_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Assigns a technician chosen from the view model's employees. When more than one product
        /// row is checked, every checked row gets the technician; otherwise only the focused row
        /// does. The name comes from matching EmployeeId and is null if there is no match.
        /// </summary>
        private void addTechnicianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var focusIndex = this.gvWorkOrderProducts.FocusedRowHandle;
            if (focusIndex < 0) return;

            // The grid row handle is mapped to a data-source index because sorting or grouping can
            // make handles differ from list positions.
            var row = _vm.WorkOrderProducts[this.gvWorkOrderProducts.GetDataSourceRowIndex(focusIndex)];

            List<WorkOrderTechnicianViewModel> list = new List<WorkOrderTechnicianViewModel>();
            foreach (var emp in _vm.Employees?.ToList())
            {
                list.Add(new WorkOrderTechnicianViewModel(emp));
            }
            using (SelectTechnician st = new SelectTechnician(list))
            {
                if (st.ShowDialog() == DialogResult.OK)
                {
                    var selectedTechId = st.TechnicianId;

                    var selected = _vm.WorkOrderProducts.Where(o => o.Selected)?.ToList();
                    if (selected.Count > 1)
                    {
                        foreach (var item in selected?.ToList())
                        {
                            item.WorkOrderTechnicianId = selectedTechId;
                            item.WorkOrderTech = _vm.Employees.FirstOrDefault(i => i.EmployeeId == selectedTechId)?.UserName;
                        }
                    }
                    else
                    {
                        row.WorkOrderTechnicianId = selectedTechId;
                        row.WorkOrderTech = _vm.Employees.FirstOrDefault(i => i.EmployeeId == (selectedTechId))?.UserName;

                    }
                }
            }
            // Runs even when the dialog was cancelled, marking the order unsaved and recalculating
            // totals.
            _vm.Saved = false;
            CalculateTotals();
            this.gvWorkOrderProducts.RefreshData();
        }

        /// <summary>
        /// Only edits to the total-hours column recalculate totals.
        /// </summary>
        private void gvLaborRecords_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colTotalHours)
            {
                CalculateTotals();
            }
        }

        /// <summary>
        /// Clears the technician id and name on the focused product row only.
        /// </summary>
        private void removeTechnicianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var focusIndex = this.gvWorkOrderProducts.FocusedRowHandle;
            if (focusIndex < 0) return;
            var row = _vm.WorkOrderProducts[this.gvWorkOrderProducts.GetDataSourceRowIndex(focusIndex)];
            row.WorkOrderTechnicianId = null;
            row.WorkOrderTech = string.Empty;
            this.gvWorkOrderProducts.RefreshData();
        }

        /// <summary>
        /// A read-only form closes with Cancel and saves nothing. Otherwise it saves when unsaved,
        /// or refreshes the transaction when _forceRefreshOfSO is set. It then returns OK whatever
        /// the save outcome, since PerformSave shows its own errors. SendToSO is false here, which
        /// the caller can tell apart from Tender.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            if (_readOnly)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            SendToSO = false;
            SetProgressPanel("Saving Work Order Tag", true);
            if (!_vm.Saved)
            {
                LockUI(true);
                SetProgressPanel("Saving Work Order", true);
                PerformSave(true);
                SetProgressPanel(String.Empty, false);
                LockUI(false);
            }
            else if (_forceRefreshOfSO) //if _vm was saved, but no changes since
            {
                if (_vm.TransactionId > 0) _vm.Transaction = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _vm.TransactionId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                ResultingTransaction = _vm.Transaction;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Releases the view model and stores the selected tab's name in user settings.
        /// </summary>
        private void AddOrUpdateWorkOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            _vm.Cleanup();
            Settings.Default.WO_LastUsedTab = this.tabControl.SelectedTabPage.Name;
            Settings.Default.Save();
        }

        private void gvWorkOrderProperties_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A focused handle of -1 or below means no data row is focused. Otherwise the handle is
        /// mapped to the data-source index before indexing Comments.
        /// </summary>
        private void gvComments_DoubleClick(object sender, EventArgs e)
        {
            var selectedIndex = this.gvComments.FocusedRowHandle;
            if (selectedIndex > -1)
            {
                var selection = this.gvComments.GetDataSourceRowIndex(selectedIndex);
                var comment = _vm.Comments[selection];
                using (var vc = new ViewComment(comment))
                {
                    vc.ShowDialog();
                }
            }
        }

        /// <summary>
        /// When the notes were edited, they are copied to the view model. The WorkOrderImage entity
        /// is then reloaded by Id, and only that entity is saved, independently of the work-order
        /// save.
        /// </summary>
        private void gvImages_DoubleClick(object sender, EventArgs e)
        {
            var selectedIndex = this.gvImages.FocusedRowHandle;
            if (selectedIndex > -1)
            {
                var selection = this.gvImages.GetDataSourceRowIndex(selectedIndex);
                var image = _vm.Images[selection];
                using (var vwi = new ViewWorkOrderImagePrompt(image, _readOnly))
                {
                    if (vwi.ShowDialog() == DialogResult.OK)
                    {
                        if (vwi.NotesHaveChanged)
                        {
                            image.Notes = vwi.Notes;
                            WorkOrderImage workOrdImage = EntityTools.GetWorkOrderImageById(GlobalPM.Instance.PersistenceManager, image.Id, GlobalPM.Instance.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            workOrdImage.Notes = image.Notes;
                            GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { workOrdImage }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            this.gvImages.RefreshData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A hit test at the click location confirms the click landed on a row. The note editor
        /// opens only when the column caption is "Notes", and the note's length is limited by the
        /// stored length of WorkOrderDetail's Notes column. The row is found through the focused
        /// data-source index.
        /// </summary>
        private void gvWorkOrderProducts_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                GridHitInfo info = view.CalcHitInfo(ea.Location);
                
                if (info.InRow || info.InRowCell)
                {
                    string colCaption = info.Column == null ? "N/A" : info.Column.GetCaption();
                    var focusIndex = this.gvWorkOrderProducts.GetFocusedDataSourceRowIndex();
                    var row = _vm.WorkOrderProducts[focusIndex];
                    if (colCaption == "Notes")
                    {
                        using (var an = new AddOrUpdateNote(row.Notes, PmUtilities.GetStringFieldLength(WorkOrderDetail.NotesEntityColumn, 0)))
                        {
                            if (an.ShowDialog() == DialogResult.OK)
                            {
                                row.Notes = an.ResultingNote;
                                this.gvWorkOrderProducts.RefreshData();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
