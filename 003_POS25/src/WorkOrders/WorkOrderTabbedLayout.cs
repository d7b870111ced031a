/*
 * Loads, shows and edits one work order across tabbed pages for general details, properties,
 * products, technicians, comments and notes, images and deposits. Each constructor builds an
 * AddOrUpdateWorkOrderViewModel, shows the progress panel, starts bgwGetData, disables the UI and
 * fills the header and customer labels. The DoWork handler fills the view model off the UI thread,
 * and the completion handler then turns its entities into row view models, attaches every binding
 * source, re-enables the UI and applies status-based rules through SetUIState. The shared state is
 * _vm, _workOrder (null for a new order) and _readOnly, plus two load-error fields that DoWork
 * writes and the completion handler reads.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Prompts;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EntityServices.Services;
using POS2_5.ViewModels;

namespace POS2_5.WorkOrders
{
    public partial class WorkOrderTabbedLayout : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The existing order passed to the second constructor, left null for a new one; the
        /// completion handler reads its status and whether it is a null entity.
        /// </summary>
        private RT2_5.Models.WorkOrder _workOrder;
        /// <summary>
        /// Holds every collection the grids bind to; it is filled by bgwGetData and only bound to
        /// controls once that worker completes.
        /// </summary>
        private POS2_5.ViewModels.AddOrUpdateWorkOrderViewModel _vm;
        /// <summary>
        /// Handed to ViewWorkOrderImagePrompt on F12; SetUIState sets it false only for statuses
        /// other than TENDERED, VOIDED, SENT TO SALES and COMPLETE.
        /// </summary>
        private bool _readOnly;
        /// <summary>
        /// When true, the bgwGetData completion handler returns before touching any control or
        /// binding.
        /// </summary>
        private bool _closingForm;
        /// <summary>
        /// Set only in the DoWork catch block, together with _exceptionOnLoad, and read by the
        /// completion handler on the UI thread.
        /// </summary>
        private bool _issuesOnLoad;
        private System.Exception _exceptionOnLoad;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage pageGeneral;
        private DevExpress.XtraTab.XtraTabPage pageProperties;
        private DevExpress.XtraTab.XtraTabPage pageProducts;
        private DevExpress.XtraTab.XtraTabPage pageTechnicians;
        private DevExpress.XtraTab.XtraTabPage pageCommentsNotes;
        private DevExpress.XtraTab.XtraTabPage pageImages;
        private DevExpress.XtraTab.XtraTabPage pageDeposits;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.DateEdit dateDueDate;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl lblVOID;
        private DevExpress.XtraEditors.SimpleButton btnVoid;
        private DevExpress.XtraEditors.SimpleButton btnPrintTag;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SimpleButton btnTender;
        private DevExpress.XtraEditors.SimpleButton btnComplete;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.LabelControl lblCashier;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl lblStartDate;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblWorkOrderNumber;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblPhone;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkMobile;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkEmail;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraGrid.GridControl gcWorkOrderProperties;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkOrderProperties;
        private DevExpress.XtraGrid.Columns.GridColumn colLabelName;
        private DevExpress.XtraGrid.Columns.GridColumn colLabelValue;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMarkedForDeletion;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnAddFlashItem;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookupProducts;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colFullProductDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colOnOrderQty;
        private DevExpress.XtraGrid.GridControl gcWorkOrderProducts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkOrderProducts;
        private DevExpress.XtraGrid.Columns.GridColumn colFullProductDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMarkedForDeletion1;
        private DevExpress.XtraGrid.Columns.GridColumn colItemNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colTax;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderTech;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraGrid.GridControl gcLaborRecords;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLaborRecords;
        private DevExpress.XtraGrid.Columns.GridColumn colTechnicianName;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalHours;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;

        private DevExpress.XtraGrid.Columns.GridColumn colIsMarkedForDeletion2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraGrid.GridControl gcComments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvComments;
        private DevExpress.XtraGrid.Columns.GridColumn colComment;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployeeUsername;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateDate;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.MemoEdit memoNotes;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblNotes1CharsLeft;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraGrid.GridControl gcImages;
        private DevExpress.XtraGrid.Views.Grid.GridView gvImages;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes1;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.LabelControl lblRemaining;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl lblDeposits;
        private DevExpress.XtraEditors.LabelControl lblEstLaborCharge;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl lblProductCount;
        private DevExpress.XtraEditors.LabelControl lblTotalWithTax;
        private DevExpress.XtraEditors.LabelControl lblProductsTotal;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl lblTotalTax;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.SimpleButton btnAddImage;
        private DevExpress.XtraGrid.GridControl gcDeposits;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeposits;
        private DevExpress.XtraEditors.SimpleButton btnAddDeposit;
        private DevExpress.XtraEditors.SimpleButton btnAddProperty;
        private DevExpress.XtraEditors.SimpleButton btnAddComment;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private System.Windows.Forms.ContextMenuStrip contextMenuLabor;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        /// <summary>
        /// These binding sources stay unattached until bgwGetData completes and assigns each one a
        /// view-model collection.
        /// </summary>
        private System.Windows.Forms.BindingSource bsLabor;
        private System.Windows.Forms.BindingSource bsTechnicians;
        private System.Windows.Forms.BindingSource bsProducts;
        private System.Windows.Forms.ContextMenuStrip contextMenuProducts;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem addTechnicianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeTechnicianToolStripMenuItem;
        private System.Windows.Forms.BindingSource bsWorkOrderProducts;
        private System.Windows.Forms.ContextMenuStrip contextMenuProperties;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.BindingSource bsWorkOrderProperties;
        private System.Windows.Forms.BindingSource bsWorkOrderStatuses;
        private System.ComponentModel.BackgroundWorker bgwGetData;
        private System.Windows.Forms.BindingSource bsWorkOrderImages;
        private System.Windows.Forms.BindingSource bsComments;
        private System.ComponentModel.BackgroundWorker bgwVoidWorkOrder;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnSaveAndClose;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.BindingSource bsDeposits;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderType;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colVoided;
        private DevExpress.XtraGrid.Columns.GridColumn colVoidedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colVoidedOn;
        private DevExpress.XtraEditors.SimpleButton btnSendSms;
        private DevExpress.XtraGrid.Columns.GridColumn colLineCustomerFullName;
        private DevExpress.XtraEditors.SimpleButton btnRemoveTech;
        private DevExpress.XtraEditors.SimpleButton btnAddTechnician;
        private DevExpress.XtraEditors.SimpleButton btnRemoveProperty;
        private DevExpress.XtraEditors.SimpleButton btnRemoveComment;
        private DevExpress.XtraEditors.SimpleButton btnRefundDeposit;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        /// <summary>
        /// Starts a new order for the customer. The view model must exist before RunWorkerAsync
        /// because DoWork reads it; the controls stay disabled until the completion handler calls
        /// DisableUIComponents(false).
        /// </summary>
        public WorkOrderTabbedLayout(Customer customer)
        {
            this.InitializeComponent();
            this._vm = new AddOrUpdateWorkOrderViewModel(customer);
            this.SetProgressPanel("Loading Required Data", true);
            bgwGetData.RunWorkerAsync();
            this.DisableUIComponents(true);
            this.SetCustomerDataBindings(customer);
            this.SetOtherDatabindings();
        }

        /// <summary>
        /// Opens an existing order. The editing controls are hidden and _readOnly set up front so
        /// nothing can be changed while data loads; SetUIState later reveals them according to the
        /// order's status.
        /// </summary>
        public WorkOrderTabbedLayout(RT2_5.Models.WorkOrder workOrder)
        {
            InitializeComponent();
            _vm = new AddOrUpdateWorkOrderViewModel(workOrder.Customer);
            btnAddImage.Visible = false;
            btnAddProperty.Visible = false;
            btnComplete.Visible = false;
            btnTender.Visible = false;
            searchLookupProducts.Visible = false;
            memoNotes.Enabled = false;
            colTotalHours.ColumnEdit.ReadOnly = true;
            _readOnly = true;
            this.contextMenuLabor.Enabled = false;
            this.contextMenuProducts.Enabled = false;
            this.contextMenuProperties.Enabled = false;
            this.btnVoid.Enabled = false;
            this.dateDueDate.Enabled = false;

            this.SetProgressPanel("Loading " + workOrder.WorkOrderNum, true);
            this._workOrder = workOrder;
            // This view model, built from the whole work order, replaces the customer-only one
            // created above before the worker starts reading it.
            this._vm = new AddOrUpdateWorkOrderViewModel(workOrder);
            progressPanel1.Show();
            bgwGetData.RunWorkerAsync();
            this.DisableUIComponents(true);
            this.SetCustomerDataBindings(workOrder.Customer);
            this.SetOtherDatabindings();
            // Set after SetOtherDatabindings, which clears this label to empty before binding it.
            this.lblWorkOrderNumber.Text = workOrder.WorkOrderNum;
        }

        public RT2_5.Models.WorkOrder ResultingWorkOrder { get; set; }

        /// <summary>
        /// Chooses which controls are usable from the status string, compared case-sensitively.
        /// TENDERED, VOIDED and SENT TO SALES lock the form; COMPLETE allows tendering but not
        /// completing; any other status, including the "OPEN" fallback used for new orders, allows
        /// completing but not tendering. The void button is shown only in the last two cases and
        /// only with the VOID_WORK_ORDER permission.
        /// </summary>
        private void SetUIState(string workOrderStatus)
        {
            // Checked once per call and reused by both non-locked branches.
            var allowVoidWorkOrder = GlobalPM.Instance.EmployeeHasPermission("VOID_WORK_ORDER");

            if (workOrderStatus.Equals("TENDERED") || workOrderStatus.Equals("VOIDED") || workOrderStatus.Equals("SENT TO SALES"))
            {
                btnAddImage.Visible = false;
                btnAddProperty.Visible = false;
                btnComplete.Visible = false;
                btnTender.Visible = false;
                searchLookupProducts.Visible = false;
                memoNotes.Enabled = false;
                colTotalHours.ColumnEdit.ReadOnly = true;
                _readOnly = true;
                this.contextMenuLabor.Enabled = false;
                this.contextMenuProducts.Enabled = false;
                this.contextMenuProperties.Enabled = false;
                this.btnVoid.Enabled = false;
                this.dateDueDate.Enabled = false;
                // Of the three locked statuses, only VOIDED shows the VOID label.
                this.lblVOID.Visible = workOrderStatus.Equals("VOIDED");

                if (workOrderStatus.Equals("SENT TO SALES"))
                {
                    // This branch is only reached with a status read from _workOrder, so
                    // _workOrder is set here.
                    if (XtraMessageBox.Show("This Work order has been sent to sales already, Would you like to move this item back to 'Complete' status?", "Set status 'Complete'", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The status change is saved right away through GlobalPM.SaveChanges, not
                        // through the form's Save buttons.
                        this._workOrder.WorkOrderStatus = "COMPLETE";
                        GlobalPM.Instance.SaveChanges();

                        // The controls reopened here mirror the COMPLETE branch, except that
                        // btnVoid and dateDueDate stay disabled from the locking step above.
                        this.btnAddImage.Visible = true;
                        this.btnAddProperty.Visible = true;
                        this.btnComplete.Visible = false;
                        this.btnTender.Visible = true;
                        this.btnTender.Enabled = true;
                        // Stays true, as in the COMPLETE branch, so F12 still opens images without
                        // note editing.
                        this._readOnly = true;
                        this.searchLookupProducts.Visible = true;
                        this.memoNotes.Enabled = true;
                        this.colTotalHours.ColumnEdit.ReadOnly = true;
                        this.contextMenuLabor.Enabled = true;
                        this.contextMenuProducts.Enabled = true;
                        this.contextMenuProperties.Enabled = true;
                    }
                }
            }
            else if (workOrderStatus.Equals("COMPLETE"))
            {
                this.btnVoid.Visible = allowVoidWorkOrder;
                this.btnVoid.Enabled = allowVoidWorkOrder;
                // A completed order keeps its due date fixed.
                this.dateDueDate.Enabled = false;
                this.btnAddImage.Visible = true;
                this.btnAddProperty.Visible = true;
                this.btnComplete.Visible = false;
                this.btnTender.Visible = true;
                this.btnTender.Enabled = true;
                this.searchLookupProducts.Visible = true;
                this.memoNotes.Enabled = true;
                this.colTotalHours.ColumnEdit.ReadOnly = true;
                this.contextMenuLabor.Enabled = true;
                this.contextMenuProducts.Enabled = true;
                this.contextMenuProperties.Enabled = true;
                _readOnly = true;
            }
            else
            {
                this.btnVoid.Visible = allowVoidWorkOrder;
                this.btnVoid.Enabled = allowVoidWorkOrder;
                this.btnAddImage.Visible = true;
                this.btnAddProperty.Visible = true;
                this.btnComplete.Visible = true;
                this.btnTender.Visible = false;
                this.btnTender.Enabled = false;
                this.searchLookupProducts.Visible = true;
                this.memoNotes.Enabled = true;
                this.colTotalHours.ColumnEdit.ReadOnly = true;
                this.contextMenuLabor.Enabled = true;
                this.contextMenuProducts.Enabled = true;
                this.contextMenuProperties.Enabled = true;
                // This branch is the only one that leaves labor hours editable and _readOnly
                // false, so image notes can be changed only before the order is complete.
                this.colTotalHours.ColumnEdit.ReadOnly = false;
                _readOnly = false;
            }
        }

        /// <summary>
        /// Copies the customer's values into the labels once; these are not bindings, so later
        /// changes to the customer do not show. A null first or last name concatenates as empty,
        /// leaving only the separating space.
        /// </summary>
        private void SetCustomerDataBindings(RT2_5.Models.Customer customer)
        {
            this.hyperlinkName.Text = customer.FirstName + " " + customer.LastName;
            this.hyperlinkEmail.Text = customer.Email;
            this.hyperlinkMobile.Text = customer.Mobile;
            this.lblPhone.Text = customer.Phone;
        }

        /// <summary>
        /// Mixes one-time copies (cashier, start date, notes, due date) with data bindings to
        /// view-model properties named by string, so renaming those properties breaks the bindings
        /// at run time rather than at compile time.
        /// </summary>
        private void SetOtherDatabindings()
        {
            this.lblWorkOrderNumber.Text = string.Empty;
            this.lblCashier.Text = GlobalPM.Instance.Employee.UserName;
            // The "G" format is the current culture's short date with long time; a new order shows
            // the moment the form opened because it has no stored start date.
            this.lblStartDate.Text = this._vm.IsNew ? DateTime.Now.ToString("G") : this._vm.StartDate.ToString("G");
            if (this._vm.DueDate.HasValue)
                this.dateDueDate.DateTime = this._vm.DueDate ?? DateTime.Now;
            this.lblProductCount.DataBindings.Add("Text", this._vm, "TotalProducts");
            this.lblProductsTotal.DataBindings.Add("Text", this._vm, "TotalProductPrice");
            this.lblWorkOrderNumber.DataBindings.Add("Text", this._vm, "WorkOrderNum");
            this.memoNotes.Text = this._vm.Notes ?? string.Empty;
            this.lblStatus.DataBindings.Add("Text", this._vm, "WorkOrderStatus");
            // Initial enabling only; SetUIState later sets visibility per status once data has
            // loaded.
            this.btnComplete.Enabled = this._vm.WorkOrderStatus == "OPEN";
            this.btnTender.Enabled = this._vm.WorkOrderStatus == "COMPLETE";

            // Once an order has a due date it can no longer be edited here.
            if (this._vm.DueDate != null)
            {
                dateDueDate.EditValue = _vm.DueDate;
                dateDueDate.Enabled = false;
            }

            // Runs inside the constructor, so the message box appears before the form itself is
            // shown.
            if (this._vm.WorkOrderStatus == "VOIDED")
            {
                XtraMessageBox.Show("This Work Order has been voided!!");
                btnTender.Enabled = false;
                btnComplete.Enabled = false;
                btnAddComment.Enabled = false;
                btnAddProperty.Enabled = false;
                memoNotes.Enabled = false;
            }
        }

        /// <summary>
        /// Handles F12 at form level so it works whichever control has focus. The base call's
        /// result is always returned, so the key is not marked handled here.
        /// </summary>
        protected override bool ProcessCmdKey(
            ref Message msg,
            Keys keyData)
        {
            if (keyData == Keys.F12)
            {
                int focusedRow = this.gvImages.FocusedRowHandle;

                // Negative row handles are not data rows, so F12 does nothing unless a real image
                // row is focused.
                if (focusedRow > -1)
                {
                    // Converts the view's row handle into an index in _vm.Images, the list behind
                    // bsWorkOrderImages, so sorting or filtering in the grid still picks the right
                    // image.
                    int rowIndex = this.gvImages.GetDataSourceRowIndex(focusedRow);
                    var workOrderImage = this._vm.Images[rowIndex];

                    using (var prompt = new POS2_5.Prompts.ViewWorkOrderImagePrompt(workOrderImage, this._readOnly))
                    {
                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                            if (prompt.NotesHaveChanged)
                            {
                                // The row view model is updated first so the grid shows the new
                                // notes after RefreshData.
                                workOrderImage.Notes = prompt.Notes;

                                //save the notes to the db
                                var image = EntityTools.GetWorkOrderImageById(GlobalPM.Instance.PersistenceManager, workOrderImage.Id, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, DebugSettings.Default.LoggingLevel);
                                // The notes are written to a freshly fetched entity and saved on
                                // their own, right away, independently of the form's Save buttons.
                                image.Notes = workOrderImage.Notes;

                                GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity>() { image }, LoggingService.Instance, DebugSettings.Default.LoggingLevel);
                                gvImages.RefreshData();
                            }
                        }
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs on the worker thread and only fills the view model; controls are touched later in
        /// the completion handler. A new order has no Id, so comments, images and deposits are
        /// loaded only for existing orders.
        /// </summary>
        private void bgwGetData_DoWork(
            object sender,
            DoWorkEventArgs e)
        {
            try
            {
                this._vm.GetInvStoreQtyFromThisLocation();
                this._vm.GetTechniciansForThisLocation();

                if (!this._vm.IsNew)
                {
                    this._vm.GetWorkOrderComments(this._vm.Id);
                    this._vm.GetWorkOrderImages(this._vm.Id);
                    this._vm.GetWorkOrderDeposits(this._vm.Id);
                }
            }
            catch (System.Exception ex)
            {
                _issuesOnLoad = true;
                _exceptionOnLoad = ex;
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends, whether or not loading failed, and turns the
        /// loaded data into bound grid rows.
        /// </summary>
        private void bgwGetData_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            // Skips all binding when the form is closing, so no controls are updated after that
            // point.
            if (this._closingForm)
                return;

            if (_issuesOnLoad)
            {
                if (_exceptionOnLoad != null)
                {
                    XtraMessageBox.Show("Exception:" + _exceptionOnLoad.Message);
                }
                else
                {
                    XtraMessageBox.Show("Exception:" + _exceptionOnLoad.Message);
                }
            }

            this.bsWorkOrderStatuses.DataSource = this._vm.WorkOrderStatuses;
            this.bsProducts.DataSource = this._vm.InvStoreQtyProducts;
            this.bsDeposits.DataSource = this._vm.WorkOrderDeposits;
            this.gvDeposits.RefreshData();

            // Wraps each loaded image entity in a WorkOrderImageViewModel; _vm.Images is the list
            // F12 indexes into.
            foreach (var image in this._vm.ImageEntities?.ToList())
            {
                this._vm.Images.Add(new WorkOrderImageViewModel(image));
            }

            this.bsWorkOrderImages.DataSource = this._vm.Images;

            // A change to a row's Image property calls LayoutChanged on the image grid so the row
            // is laid out again around the new picture; other property changes do not trigger
            // this.
            this._vm.Images.ListChanged += (object s, ListChangedEventArgs args) =>
            {
                if (args.PropertyDescriptor?.Name == "Image") gvImages.LayoutChanged();
            };

            // Rebuilds the product grid rows from the order's detail lines; details flagged
            // IsFlashItem carry their own description, price, barcode and flags, while the others
            // are matched to store inventory.
            foreach (var wod in this._vm.WorkOrderDetails?.ToList())
            {
                if (wod.IsFlashItem)
                {
                    // The department is looked up by its description text stored on the detail
                    // line.
                    var department = EntityTools.GetDepartmentByDescription(GlobalPM.Instance.PersistenceManager, wod.FlashDepartment, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    // Flash flags are inverted where the meaning flips: FlashReturnable true gives
                    // IsNonReturnable false, and FlashCommissionable true gives NonCommission
                    // false. The tax rate comes from the current location, not from the detail
                    // line.
                    this._vm.WorkOrderProducts.Add(new WorkOrderProductViewModel
                    {
                        Id = wod.ProductId,
                        WorkOrderDetailId = wod.Id,
                        IsFlashItem = true,
                        AgeValidated = false,
                        AllowOnSales = true,
                        AllowOnSalesOrder = true,
                        AllowOnServiceOrder = true,
                        Department = department.Description,
                        DepartmentCode = department.DepartmentCode,
                        Description = wod.FlashDescription,
                        Price = wod.FlashPrice,
                        IsTaxable = wod.FlashTaxable,
                        IsNonReturnable = !wod.FlashReturnable,
                        NonCommission = !wod.FlashCommissionable,
                        Sku = wod.FlashBarcode,
                        SkuExtended = wod.FlashBarcode,
                        WorkOrderTechnicianId = wod.WorkOrderTechId,
                        WorkOrderTech = wod.WorkOrderTech,
                        TaxRate = new TaxRateViewModel(GlobalPM.Instance.CurrentLocationTaxRate),
                        Notes = wod.Notes ?? string.Empty,
                        IsNew = false,
                        IsMarkedForDeletion = false
                    });
                }
                else
                {
                    // Matches by product Id against this location's inventory list; a detail whose
                    // product is not in that list gets no row and does not appear in the grid.
                    var invsqp = this._vm.InvStoreQtyProducts.FirstOrDefault(i => i.Id.Equals(wod.ProductId));

                    if (invsqp != null)
                    {
                        var groupCategory = this._vm.InvGroupCategories.FirstOrDefault(i => i.CategoryCode.Equals(invsqp.CategoryCode));

                        this._vm.WorkOrderProducts.Add(
                            new WorkOrderProductViewModel(
                                invsqp,
                                false,
                                false,
                                GlobalPM.Instance.CurrentLocationTaxRate,
                                groupCategory,
                                wod.Status,
                                wod.Id,
                                wod.WorkOrderTechId ?? default(long),
                                wod.WorkOrderTech,
                                wod.Notes ?? string.Empty));
                    }
                }
            }

            // Rows marked for deletion are hidden by this column filter rather than removed from
            // the list.
            this.colIsMarkedForDeletion2.FilterInfo = new ColumnFilterInfo("[IsMarkedForDeletion] == false");
            this.bsComments.DataSource = this._vm.Comments;
            this.bsWorkOrderProducts.DataSource = this._vm.WorkOrderProducts;
            this.bsTechnicians.DataSource = this._vm.Employees;
            this.bsLabor.DataSource = this._vm.WorkOrderTechnicians;
            this.bsWorkOrderProperties.DataSource = this._vm.WorkOrderProperties;
            this.gvWorkOrderProducts.RefreshData();
            // UI is re-enabled before SetUIState so the status rules can disable controls again;
            // the reverse order would leave locked orders editable.
            this.DisableUIComponents(false);
            // A new order has no _workOrder, so it is treated as OPEN.
            this.SetUIState(_workOrder?.WorkOrderStatus ?? "OPEN");
            this.SetProgressPanel(string.Empty, false);
            // Totals are computed only after the product rows have been built and bound.
            this.CalculateTotals();

            // True only when an existing, non-null entity order was opened; a new order starts
            // unsaved.
            _vm.Saved = _workOrder != null && !_workOrder.IsNullEntity;
        }
    }
}
