/*
 * Holds the tax, numbering, image, comment and SMS handling for the tabbed work-order form,
 * working on the shared view model `_vm` and the persisted `_workOrder`. The save, add-image and
 * add-comment handlers first call `SaveWorkOrder` when `_vm` is not yet saved, then copy the
 * returned work order's id and number back into `_vm` and `_workOrder`. That order matters because
 * comments and images are keyed by that id. Grid row actions turn the focused row handle into a
 * data-source index and change the matching view model in `_vm`, usually by setting
 * `IsMarkedForDeletion` rather than removing the row. SMS actions are picked in a prompt and
 * passed to helpers that send only when the customer has a phone number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Amazon;
using Amazon.S3;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using POS2_5.Prompts;
using RT_CoreUi.AWS;
using POS2_5.ViewModels;
using POS2_5.Customers;
using POS2_5.Common;
using POS2_5.Utilities;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Utilities;
using POS2_5.InformationForms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraWaitForm;

namespace POS2_5.WorkOrders
{
    public partial class WorkOrderTabbedLayout : DevExpress.XtraEditors.XtraForm
    {
        #region Methods


        /// <summary>
        /// Copies each component rate from the `TaxRate` onto the detail row, then stores the
        /// effective rate chosen by `GetTaxRate` and derives the tax from `UnitPrice` alone, with
        /// no quantity factor. For example, a unit price of 19.99 at 0.0825 gives 1.649175, stored
        /// as 1.65. `Math.Round` with two arguments uses banker's rounding, so 0.125 becomes 0.12.
        /// </summary>
        private void SetTaxes(TaxRate taxRate, WorkOrderProductViewModel woProduct, WorkOrderDetail wod)
        {
            wod.CityTaxRate = taxRate.EstimatedCityRate;
            wod.CountyTaxRate = taxRate.EstimatedCountyRate;
            wod.StateTaxRate = taxRate.StateRate;
            wod.FoodTaxRate = taxRate.FoodTax;
            wod.TobaccoTaxRate = taxRate.TobaccoTax;
            // This must be set before the next line, because the tax amount reads
            // `RecordedTaxRate` back from the row.
            wod.RecordedTaxRate = GetTaxRate(woProduct);
            wod.Tax = Math.Round(wod.UnitPrice * wod.RecordedTaxRate, 2);
        }
        /// <summary>
        /// Asks the stored-procedure service for the next sequence value of the current inventory
        /// group and prefixes it with the store abbreviation. For example, abbreviation "MAIN" and
        /// sequence 42 give "MAIN-WO-42". A null `WorkOrderNum` on the returned row becomes 0
        /// through `GetValueOrDefault`.
        /// </summary>
        private string GetWorkOrderNum()
        {
            long nextNum = 0;
            // The `using` block disposes the service as soon as the sequence value has been read.
            using (procNextWorkOrderSequenceService service = new procNextWorkOrderSequenceService())
            {
                procNextWorkOrderSequenceSearchDTO searchDto = new procNextWorkOrderSequenceSearchDTO();
                searchDto.InvGroupId = GlobalPM.Instance.InvGroupId;
                EntityList<procNextWorkOrderSequence> list = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchDto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), DebugSettings.Default.LoggingLevel);
                procNextWorkOrderSequence entity = list?.FirstOrDefault();
                nextNum = entity.WorkOrderNum.GetValueOrDefault();
            }
            return $"{GlobalPM.Instance.InvGroup.StoreAbvName}-WO-{nextNum}";
        }
        /// <summary>
        /// On every edit this recomputes the counter against the 150-character budget and pushes
        /// the text into `_vm.Notes`. For example, 30 typed characters show "120 Characters left".
        /// </summary>
        private void memoNotes_EditValueChanged(object sender, EventArgs e)
        {
            int charsLeft = 150 - memoNotes.Text.Length;
            lblNotes1CharsLeft.Text = $"{charsLeft} Characters left";
            _vm.Notes = memoNotes.Text ?? string.Empty;
        }
        /// <summary>
        /// The caption is assigned even when hiding, so callers pass `string.Empty` with `false` to
        /// clear it along with the panel.
        /// </summary>
        private void SetProgressPanel(string caption, bool show)
        {
            progressPanel1.Description = caption;
            if (show)
            {
                progressPanel1.Show();
            }
            else
            {
                progressPanel1.Hide();
            }
        }
        /// <summary>
        /// Builds a one-line store address from the current inventory group. When `Address2` is
        /// empty, a space is left before the comma, as in "1 Main St , Springfield IL, 62701".
        /// </summary>
        private string GetCurrentInvGroupAddress()
        {
            InvGroup currentInvGroup = GlobalPM.Instance.InvGroup;
            return $"{currentInvGroup.Address1} {currentInvGroup.Address2}, {currentInvGroup.City} {currentInvGroup.State}, {currentInvGroup.Zip}";
        }
        /// <summary>
        /// Picks the effective rate by precedence. A non-taxable product gets 0. Otherwise the food
        /// rate wins, then the tobacco rate, then the combined rate plus the supplemental tax, and
        /// last the plain combined rate. A product flagged both food and tobacco therefore gets
        /// only the food rate. For example, a combined rate of 0.07 with a supplemental tax of 0.02
        /// gives 0.09.
        /// </summary>
        private decimal GetTaxRate(WorkOrderProductViewModel product)
        {
            decimal taxRate;

            taxRate = 0;
            if (product.IsTaxable == false)
            {
                return taxRate;
            }
            if (product.IsFood)
            {
                taxRate = product.TaxRate.FoodTax;
            }
            else if (product.IsTobacco)
            {
                taxRate = product.TaxRate.TobaccoTax;
            }
            else if (product.SupplementalTaxRequired)
            {
                taxRate = product.TaxRate.EstimatedCombinedRate + product.TaxRate.SupplementalTax;
            }
            else
            {
                taxRate = product.TaxRate.EstimatedCombinedRate;
            }
            return taxRate;
        }
        private void gridControl1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the company's own S3 settings when they exist and `UseTheseCredentials` is set.
        /// Otherwise it loads the rows flagged `IsDefault` and returns the first one, or null when
        /// there are none.
        /// </summary>
        private AWSS3 BuildS3Settings()
        {
            CompanyInfo company = GlobalPM.Instance.CompanyInfo;
            if (company.AWSS3 != null && company.AWSS3.UseTheseCredentials)
            {
                return company.AWSS3;
            }
            // The `RdbQuery` is disposed once the default row has been fetched.
            using (RdbQuery query = new RdbQuery(typeof(AWSS3)))
            {
                query.AddClause(AWSS3DataRow.IsDefaultEntityColumn, EntityQueryOp.EQ, true);
                EntityList<AWSS3> s3 = GlobalPM.Instance.PersistenceManager.GetEntities<AWSS3>(query, GlobalPM.Instance.GetQueryStrategy());
                return s3 != null ? s3.FirstOrDefault() : null;
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// In read-only mode the form closes with OK and nothing is saved. Otherwise the work order
        /// is saved with its current status, and failure is detected by searching the returned log
        /// text for the "EXCEPTION:" marker. The log from that marker onward is shown, and the form
        /// stays open. Only a save without the marker closes the form with OK.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            if (_readOnly)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                SetProgressPanel("Saving Work Order Tag", true);
                WorkOrderResult wor = SaveWorkOrder(_vm.WorkOrderStatus);
                SetProgressPanel(string.Empty, false);
                if (wor.Log.Contains("EXCEPTION:"))
                {
                    int index = wor.Log.IndexOf("EXCEPTION:");
                    if (index > 0)
                    {
                        string error = wor.Log.Substring(index);
                        XtraMessageBox.Show(error);
                    }
                }
                else
                {
                    // `IsNew` selects between the created and updated messages.
                    if (_vm.IsNew)
                    {
                        XtraMessageBox.Show("Work Order Created!");
                    }
                    else
                    {
                        XtraMessageBox.Show("Work Order Updated!");
                    }
                    DialogResult = DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// `_closingForm` is set first so other code can tell the form is closing. `CancelAsync`
        /// only sets `CancellationPending` on the worker, so the background loader must check that
        /// flag to actually stop. `_vm.Cleanup` then runs unconditionally.
        /// </summary>
        private void WorkOrderTabbedLayout_FormClosing(object sender, FormClosingEventArgs e)
        {
            _closingForm = true;
            if (bgwGetData.IsBusy)
            {
                bgwGetData.CancelAsync();
            }
            _vm.Cleanup();
        }
        /// <summary>
        /// Negative handles (no focused row, or a group row) are ignored. `GetDataSourceRowIndex`
        /// maps the visible handle to the index in `_vm.Comments`, and the two can differ once the
        /// grid is sorted or filtered.
        /// </summary>
        private void gvComments_DoubleClick(object sender, EventArgs e)
        {

            int rowHandle = gvComments.FocusedRowHandle;
            if (rowHandle > -1)
            {
                int dsRowIndex = gvComments.GetDataSourceRowIndex(rowHandle);
                CommentViewModel comment = _vm.Comments[dsRowIndex];
                using (ViewComment nf = new ViewComment(comment))
                {
                    nf.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Works on the products grid. It opens the note editor with the line's current `ItemNotes`
        /// and a 150-character limit, and writes the note back only on OK before redrawing the
        /// grid.
        /// </summary>
        private void gvWorkOrderProperties_DoubleClick(object sender, EventArgs e)
        {
            int rowHandle = gvWorkOrderProducts.FocusedRowHandle;
            if (rowHandle > -1)
            {
                int dsRowIndex = gvWorkOrderProducts.GetDataSourceRowIndex(rowHandle);
                WorkOrderProductViewModel prod = _vm.WorkOrderProducts[dsRowIndex];
                using (AddOrUpdateNote nf = new AddOrUpdateNote(prod.ItemNotes, 150))
                {
                    if (nf.ShowDialog() == DialogResult.OK)
                    {
                        prod.ItemNotes = nf.ResultingNote;
                        gvWorkOrderProducts.RefreshData();
                    }
                }
            }
        }
        /// <summary>
        /// Makes sure a persisted work order exists, saving one if needed. It then lets the user
        /// pick an image, uploads it to S3 under a key built from the company code, the work-order
        /// id and a timestamp, and records a `WorkOrderImage` row with the next image index.
        /// Because the handler is `async void`, the outer catch is the only place its exceptions
        /// are observed; it logs them and shows their message.
        /// </summary>
        private async void btnAddImage_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                SetProgressPanel("Saving Work Order", true);
                // Starts from the current `_workOrder` with an empty log, so the path that skips
                // saving still has a result to read `WorkOrder` from.
                WorkOrderResult wor = new WorkOrderResult(string.Empty, _workOrder);
                if (_vm.Saved == false || _workOrder == null)
                {
                    wor = SaveWorkOrder(_vm.WorkOrderStatus);
                    if (wor.Log.Contains("EXCEPTION:"))
                    {
                        int index = wor.Log.IndexOf("EXCEPTION:");
                        if (index > 0)
                        {
                            string error = wor.Log.Substring(index);
                            XtraMessageBox.Show(error);
                        }
                    }
                    // On a successful save, the id and number are copied into `_vm` so that the S3
                    // key and the image row below use the saved id.
                    if (wor != null && wor.WorkOrder != null && wor.WorkOrder.IsNullEntity == false)
                    {
                        _workOrder = wor.WorkOrder;
                        _vm.Id = _workOrder.Id;
                        _vm.WorkOrderNum = _workOrder.WorkOrderNum;
                    }
                }
                SetProgressPanel(string.Empty, false);
                WorkOrder wo = wor.WorkOrder;
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.bmp, *.gif) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png; *.bmp; *.gif";
                    dialog.Title = "Please select an image file to upload.";
                    dialog.InitialDirectory = "C:\\";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        string imagePath = dialog.FileName;
                        string key = string.Join("_", "WO", _vm.Id, DateTime.Now.ToFileTimeUtc(), Path.GetExtension(imagePath));
                        if (File.Exists(imagePath))
                        {
                            Image img = Image.FromFile(imagePath);
                            string s3Key = string.Join("_", GlobalPM.Instance.CompanyCode, key);
                            AWSS3 awsSettings = BuildS3Settings();
                            try
                            {
                                // The client is created per upload, on the endpoint the settings
                                // name, and not disposed here.
                                var s3Obj = await AWSImageTools.UploadImageOnly(imagePath, s3Key, new AmazonS3Client(awsSettings.AccessKey, awsSettings.SecretAccessKey, new Amazon.S3.AmazonS3Config { ServiceURL = POS2_5.Properties.Settings.Default.S3ServiceUrl, ForcePathStyle = POS2_5.Properties.Settings.Default.S3ForcePathStyle }), awsSettings.S3BucketName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                if (s3Obj != null)
                                {
                                    // The next index is the highest existing `ImageIndex` plus
                                    // one, or 1 when `Images` is null or empty. For example,
                                    // existing indexes 1, 2 and 5 give 6.
                                    int index = (_vm.Images?.OrderByDescending(i => i.ImageIndex).FirstOrDefault()?.ImageIndex ?? 0) + 1;
                                    WorkOrderImage woImage = WorkOrderImage.Create(GlobalPM.Instance.PersistenceManager, _vm.Id, s3Obj, s3Key, index, LoggingService.Instance, DebugSettings.Default.LoggingLevel);
                                    // The image row is saved on its own, immediately after the
                                    // upload, separate from any save of the work order itself.
                                    SaveResultWrapper srw = GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity>() { woImage }, LoggingService.Instance, DebugSettings.Default.LoggingLevel);
                                    WorkOrderImageViewModel woivm = new WorkOrderImageViewModel(woImage);
                                    // The new view model is added to `_vm.Images` so the images
                                    // grid shows it after `RefreshData`.
                                    _vm.Images.Add(woivm);
                                    gvImages.RefreshData();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures in the upload or in creating the image row are logged
                                // only, without a message box. The outer catch handles everything
                                // else.
                                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                            }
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
        private void WorkOrderTabbedLayout_Load(object sender, EventArgs e)
        {
        }
        private void btnAddComment_Click(object sender, EventArgs e)
        {
            try
            {
                if (_vm.Saved == false)
                {
                    WorkOrderResult wor = SaveWorkOrder(_vm.WorkOrderStatus);
                }
                EntityList<Entity> elist = new EntityList<Entity>();
                using (CommentsAddForm nf = new CommentsAddForm())
                {
                    if (nf.ShowDialog() == DialogResult.OK)
                    {
                        // The comment needs a saved work-order id, so the work order is saved
                        // again here when `_vm` is still unsaved or `_workOrder` is missing, and
                        // the id and number are copied back.
                        if (_vm.Saved == false || _workOrder == null)
                        {
                            WorkOrderResult wor = SaveWorkOrder(_vm.WorkOrderStatus);
                            if (wor != null && wor.WorkOrder != null && wor.WorkOrder.IsNullEntity == false)
                            {
                                _workOrder = wor.WorkOrder;
                                _vm.Id = _workOrder.Id;
                                _vm.WorkOrderNum = _workOrder.WorkOrderNum;
                            }
                        }
                        // The comment is stamped with the company, inventory group, workstation
                        // and employee taken from the global session state, then linked to the
                        // work order by id.
                        Comment comment = Comment.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, GlobalPM.Instance.Workstation.WorkstationId, GlobalPM.Instance.Employee.EmployeeId, LoggingService.Instance, DebugSettings.Default.LoggingLevel);
                        comment.Comment = nf.GetComment();
                        comment.WorkOrderId = _workOrder.Id;
                        elist.Add(comment);
                        SaveResultWrapper srw = GlobalPM.Instance.SaveEntitesSafely(elist, LoggingService.Instance, DebugSettings.Default.LoggingLevel);
                        // Success is recognised only by `SaveOperation.Modified`. In that case the
                        // comment's view model is appended so the grid can show it without
                        // reloading.
                        if (srw.SaveResult != null && srw.SaveResult.SaveOperation == SaveOperation.Modified)
                        {
                            CommentViewModel commentVm = new CommentViewModel(comment);
                            _vm.Comments.Add(commentVm);
                            // When the form was new, `IsNew` is cleared on `_vm` and on every
                            // property, product and technician row. The labor, product and
                            // property grids are then refreshed so they reflect the change.
                            if (_vm.IsNew)
                            {
                                _vm.IsNew = false;
                                // If a collection is null, `i < null` is false, so the loop body
                                // never runs; this holds for the two loops below as well.
                                for (int i = 0; i < _vm.WorkOrderProperties?.Count; i++)
                                {
                                    _vm.WorkOrderProperties[i].IsNew = false;
                                }
                                for (int i = 0; i < _vm.WorkOrderProducts?.Count; i++)
                                {
                                    _vm.WorkOrderProducts[i].IsNew = false;
                                }
                                for (int i = 0; i < _vm.WorkOrderTechnicians?.Count; i++)
                                {
                                    _vm.WorkOrderTechnicians[i].IsNew = false;
                                }
                                gvLaborRecords.RefreshData();
                                gvWorkOrderProducts.RefreshData();
                                gvWorkOrderProperties.RefreshData();
                            }
                            gvComments.RefreshData();
                        }
                        else if (srw.SaveResult != null && srw.SaveResult.SaveOperation == SaveOperation.None)
                        {
                            XtraMessageBox.Show("Nothing To Save");
                        }
                        else
                        {
                            // Any other outcome shows the save's exception message when one was
                            // recorded.
                            if (srw.SaveResult.Exception != null)
                            {
                                XtraMessageBox.Show(srw.SaveResult.Exception.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path, including a cancelled dialog and caught exceptions, so the
                // comments grid always matches `_vm.Comments`.
                gvComments.RefreshData();
            }
        }
        /// <summary>
        /// Only technicians already on the labor records are offered, so a product line can be
        /// assigned only to someone working this order. The chosen id is matched against
        /// `EmployeeId`, so `WorkOrderTechnicianId` holds an employee id, and the display name is
        /// looked up from the same list.
        /// </summary>
        private void addTechnicianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int rowHandle = gvWorkOrderProducts.FocusedRowHandle;
            if (rowHandle < 0) return;
            WorkOrderProductViewModel wopvm = _vm.WorkOrderProducts[gvWorkOrderProducts.GetDataSourceRowIndex(rowHandle)];
            List<GeneralLookupViewModel> list = new List<GeneralLookupViewModel>();
            List<WorkOrderTechnicianViewModel> workOrderTech = _vm.WorkOrderTechnicians?.ToList();
            foreach (WorkOrderTechnicianViewModel wotvm in workOrderTech)
            {
                list.Add(new GeneralLookupViewModel(wotvm.EmployeeId, wotvm.TechnicianUserName, false));
            }
            using (SelectTechnician nf = new SelectTechnician(list))
            {
                if (nf.ShowDialog() == DialogResult.OK)
                {
                    long selectedTechId = nf.TechnicianId;
                    wopvm.WorkOrderTechnicianId = selectedTechId;
                    wopvm.WorkOrderTech = _vm.WorkOrderTechnicians
                        .FirstOrDefault(i => i.EmployeeId == selectedTechId)?.TechnicianUserName;
                }
            }
            // The grid is redrawn even when the picker is cancelled.
            gvWorkOrderProducts.RefreshData();
        }
        /// <summary>
        /// Clears both the technician id and the displayed name, so the product line shows no
        /// technician.
        /// </summary>
        private void removeTechnicianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int rowHandle = gvWorkOrderProducts.FocusedRowHandle;
            if (rowHandle < 0) return;
            WorkOrderProductViewModel wopvm = _vm.WorkOrderProducts[gvWorkOrderProducts.GetDataSourceRowIndex(rowHandle)];
            wopvm.WorkOrderTechnicianId = null;
            wopvm.WorkOrderTech = string.Empty;
            gvWorkOrderProducts.RefreshData();
        }
        /// <summary>
        /// This only sets the flag; the row stays in `_vm.WorkOrderProperties`, and this handler
        /// does not refresh the grid.
        /// </summary>
        private void deleteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            int rowHandle = gvWorkOrderProperties.FocusedRowHandle;
            if (rowHandle < 0) return;
            WorkOrderPropertyViewModel wovm = _vm.WorkOrderProperties[gvWorkOrderProperties.GetDataSourceRowIndex(rowHandle)];
            if (wovm != null)
            {
                wovm.IsMarkedForDeletion = true;
            }
        }
        private void deleteToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            DeleteTechnicianAndTime();
        }
        /// <summary>
        /// Flags the focused labor record for deletion and redraws the labor grid. The record
        /// itself remains in `_vm.WorkOrderTechnicians`.
        /// </summary>
        private void DeleteTechnicianAndTime()
        {
            int rowHandle = gvLaborRecords.FocusedRowHandle;
            if (rowHandle < 0) return;
            WorkOrderTechnicianViewModel worvm = _vm.WorkOrderTechnicians[gvLaborRecords.GetDataSourceRowIndex(rowHandle)];
            if (worvm != null)
            {
                worvm.IsMarkedForDeletion = true;
            }
            gvLaborRecords.RefreshData();
        }
        /// <summary>
        /// Uses the same handle-to-index mapping as the other grid actions and flags the focused
        /// comment instead of removing it.
        /// </summary>
        private void DeleteComment()
        {
            int rowHandle = gvComments.FocusedRowHandle;
            if (rowHandle < 0) return;
            CommentViewModel commentVm = _vm.Comments[gvComments.GetDataSourceRowIndex(rowHandle)];
            if (commentVm != null)
            {
                commentVm.IsMarkedForDeletion = true;
            }
            gvComments.RefreshData();
        }
        /// <summary>
        /// Performs the same flagging on the properties grid as `deleteToolStripMenuItem2_Click`.
        /// </summary>
        private void deleteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            int rowHandle = gvWorkOrderProperties.FocusedRowHandle;
            if (rowHandle < 0) return;
            WorkOrderPropertyViewModel wopv = _vm.WorkOrderProperties[gvWorkOrderProperties.GetDataSourceRowIndex(rowHandle)];
            if (wopv != null)
            {
                wopv.IsMarkedForDeletion = true;
            }
        }
        /// <summary>
        /// Opens the customer editor only when a real customer is attached. Both a null customer
        /// and the persistence layer's null entity return without doing anything.
        /// </summary>
        private void hyperlinkName_Click(object sender, EventArgs e)
        {
            if (_vm.Customer == null || _vm.Customer.IsNullEntity)
                return;
            using (AddOrUpdateCustomer nf = new AddOrUpdateCustomer(_vm.Customer, true, false))
            {
                nf.ShowDialog();
            }
        }
        /// <summary>
        /// `SetWorkOrder` is called before the prompt is shown. On OK, the chosen
        /// `SmsPromptResultEnum` value selects which helper runs. Exceptions are logged without a
        /// message, and each send helper also catches its own errors.
        /// </summary>
        private void btnSendSms_Click(object sender, EventArgs e)
        {
            try
            {
                using (SendSmsToCustomerPrompt nf = new SendSmsToCustomerPrompt())
                {
                    nf.SetWorkOrder();
                    if (nf.ShowDialog() == DialogResult.OK)
                    {
                        switch (nf.Result)
                        {

                            case SmsPromptResultEnum.NotifyProgress:
                                SendSmsToCustomer();
                                break;
                            case SmsPromptResultEnum.ReadyForPickup:
                                SendSmsToCustomer_ReadyForPickup();
                                break;
                            case SmsPromptResultEnum.ContactCustomer:
                                SendSmsToCustomer_NeedContact();
                                break;
                            case SmsPromptResultEnum.Completed:
                                SendSmsToCustomer_Completed();
                                break;
                            case SmsPromptResultEnum.ShowSmsHistory:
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
        /// <summary>
        /// Sends only when a customer is attached, is not the null entity, and has a non-blank
        /// phone. In every other case the method silently does nothing. It passes the phone and the
        /// customer code to `SendMessage_Test`.
        /// </summary>
        private void SendSmsToCustomer()
        {
            try
            {
                if (_vm.Customer != null && _vm.Customer.IsNullEntity == false && string.IsNullOrWhiteSpace(_vm.Customer.Phone) == false)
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
        /// <summary>
        /// Uses the same guard as `SendSmsToCustomer`, but passes the work-order number, the
        /// customer entity and the work-order id along with the phone, so the message can refer to
        /// this order.
        /// </summary>
        private void SendSmsToCustomer_ReadyForPickup()
        {
            try
            {
                if (_vm.Customer != null && _vm.Customer.IsNullEntity == false && string.IsNullOrWhiteSpace(_vm.Customer.Phone) == false)
                {
                    string phone = _vm.Customer.Phone;
                    SmsUtility_POS.SendMessage_WorkOrderReadyForPickup(phone, _vm.WorkOrderNum, _vm.Customer, _vm.Id);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion
    }
}
