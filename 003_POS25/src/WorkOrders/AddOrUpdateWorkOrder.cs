/*
 * Shows a form for creating or editing a work order for one customer. Both constructors build an
 * AddOrUpdateWorkOrderViewModel, show a progress panel, lock the UI and fill the customer labels.
 * SetupUI then applies company feature switches and binds each grid's BindingSource to a
 * collection on that view model. It then calls SetUIState, which enables or disables controls from
 * the status string and sets the shared _readOnly flag. Keyboard handling opens image notes on F12
 * and product line notes on F10, and both act on the focused grid row.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EntityServices;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using RT_CoreUi.Utilities;
using RT2_5.Models;
using DevExpress.XtraGrid.Views.Grid;
using POS2_5.UserControls.Widgets;
using IdeaBlade.Util;
using System.ComponentModel.DataAnnotations;

namespace POS2_5.WorkOrders
{
    public partial class AddOrUpdateWorkOrder : XtraForm
    {
        /// <summary>
        /// Separate timers for the customer, comment, image and technician loads. Each is created
        /// stopped.
        /// </summary>
        private Stopwatch _timeLoadCustomers = new Stopwatch();
        private Stopwatch _timeLoadComments = new Stopwatch();
        private Stopwatch _timeLoadImages = new Stopwatch();
        private Stopwatch _timeLoadTechnicians = new Stopwatch();

        /// <summary>
        /// Starts with a do-nothing handler so the event can be raised without a null check, even
        /// when nothing has subscribed.
        /// </summary>
        internal event ToggleUIVisibility ToggleVisibility = new ToggleUIVisibility(a => { });

        /// <summary>
        /// Holds all work order state for the form; the grids bind to its collections. It stays
        /// null when the customer constructor returns early on a null customer.
        /// </summary>
        private AddOrUpdateWorkOrderViewModel _vm;
        /// <summary>
        /// Set by the work order constructor and by SetUIState. It is passed to the image prompt so
        /// image notes can only be changed when the order is editable.
        /// </summary>
        private bool _readOnly = false;
        private bool _forceRefreshOfSO = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcLaborRecords;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLaborRecords;
        private System.Windows.Forms.BindingSource bsTechnicians;
        private System.Windows.Forms.BindingSource bsProducts;
        private DevExpress.XtraGrid.GridControl gcWorkOrderProducts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkOrderProducts;
        private DevExpress.XtraEditors.LabelControl lblStartDate;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.BindingSource bsWorkOrderStatuses;
        private DevExpress.XtraEditors.LabelControl lblWorkOrderNumber;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkMobile;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkEmail;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkAddProperty;
        private DevExpress.XtraEditors.LabelControl lblCashier;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl lblPhone;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private System.Windows.Forms.BindingSource bsWorkOrderProducts;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl gcWorkOrderProperties;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkOrderProperties;
        private System.Windows.Forms.BindingSource bsWorkOrderProperties;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn colLabelName;
        private DevExpress.XtraGrid.Columns.GridColumn colLabelValue;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice1;
        private System.Windows.Forms.BindingSource bsLabor;
        private DevExpress.XtraGrid.Columns.GridColumn colTechnicianName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMarkedForDeletion;
        private System.Windows.Forms.ContextMenuStrip contextMenuLabor;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private DevExpress.XtraEditors.LabelControl lblNotes1CharsLeft;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalHours;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private System.Windows.Forms.ContextMenuStrip contextMenuProducts;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem2;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMarkedForDeletion1;
        private DevExpress.XtraEditors.MemoEdit memoNotes;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkAddComment;
        private DevExpress.XtraGrid.GridControl gcComments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvComments;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private System.Windows.Forms.BindingSource bsComments;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnComplete;
        private DevExpress.XtraEditors.SimpleButton btnTender;
        private DevExpress.XtraGrid.Columns.GridColumn colComment;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployeeUsername;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateDate;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraGrid.GridControl gcImages;
        private DevExpress.XtraGrid.Views.Grid.GridView gvImages;
        private System.Windows.Forms.BindingSource bsWorkOrderImages;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkAddImage;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private System.Windows.Forms.ToolStripMenuItem addTechnicianToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderTech;
        private System.Windows.Forms.ToolStripMenuItem removeTechnicianToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnSaveAndClose;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMarkedForDeletion2;
        private DevExpress.XtraEditors.DateEdit dateDueDate;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SimpleButton btnAddFlashItem;
        private DevExpress.XtraEditors.SimpleButton btnSendSms;
        private DevExpress.XtraGrid.Columns.GridColumn colLineCustomerFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private System.Windows.Forms.BindingSource bsStatuses;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.ToolStripMenuItem assignCustomerToolStripMenuItem;
        private DevExpress.XtraEditors.LabelControl lblSaleOrderNum;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraEditors.SimpleButton btnAddFromCatalog;
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage pageProperties;
        private DevExpress.XtraTab.XtraTabPage pageImages;
        private DevExpress.XtraTab.XtraTabPage pageComments;
        private DevExpress.XtraTab.XtraTabPage pageLabor;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabor;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblEstLaborCharge;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl lblProductCount;
        private DevExpress.XtraEditors.LabelControl lblVOID;
        private DevExpress.XtraEditors.SimpleButton btnVoid;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerHorizontal;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerVertical;
        private DevExpress.XtraEditors.PanelControl pnlTotals;
        private DevExpress.XtraEditors.PanelControl pnlWOInfo;
        private DevExpress.XtraEditors.PanelControl pnlCustomerInfo;
        private System.Windows.Forms.FlowLayoutPanel flowMain;
        private System.Windows.Forms.FlowLayoutPanel flowProducts;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.FlowLayoutPanel flowActions;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.LabelControl completedOnLabel;
        private DevExpress.XtraEditors.LabelControl lblCompletedOn;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedImage;
        private System.Windows.Forms.ToolStripMenuItem removeCustomerToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnAddNewProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory1;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment1;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategory1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF3;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF5;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF6;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF7;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF8;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryPriceEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colMSRP;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountAmount;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.LabelControl groupBarcode;
        private DevExpress.Utils.Layout.TablePanel groupProductLookup;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraGrid.Columns.GridColumn colUEP;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colOnOrderQty;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private System.Windows.Forms.ToolStripMenuItem openNotesToolStripMenuItem;
        private POS2_5.UserControls.Widgets.AsyncProductSearch asyncProductSearch1;
        private System.ComponentModel.BackgroundWorker bgwLoadWorkOrder;
        private System.ComponentModel.BackgroundWorker bgwLoadCustAndTechs;
        private DevExpress.XtraEditors.LabelControl lblSubtotal;

        public AddOrUpdateWorkOrder()
        {
        }

        /// <summary>
        /// Loads a new work order form with the customer eprovided.
        /// </summary>
        /// <param name="customer"></param>
        public AddOrUpdateWorkOrder(Customer customer)
        {
            // Builds the designer controls first, because every later step in this constructor
            // writes to them.
            InitializeComponent();
            try
            {
                // With no customer the constructor returns right after the message, leaving _vm
                // null and SetupUI never run.
                if (customer == null)
                {
                    XtraMessageBox.Show("No Customer Selected!");
                    return;
                }
                // A new view model starts unsaved. OpenNotesForSelected also clears Saved after a
                // note edit, so the flag tracks pending changes.
                _vm = new AddOrUpdateWorkOrderViewModel(customer);
                _vm.Saved = false;
                // Shows the progress panel and locks input while setup runs. SetupUI later calls
                // LockUI(false) and hides the panel again.
                SetProgressPanel("Loading Required Data", true);
                LockUI(true);

                this.SetCustomerDataBindings(customer);

                // Does the full binding and state setup inline, so the form is ready as soon as
                // the constructor returns.
                SetupUI();
            }
            catch (Exception ex)
            {
                // Logs the exception with ExCoreInfo and shows its message. The form is still
                // created in whatever state it reached.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Creates a new instance of the Work Order form with the Work order provided.
        /// </summary>
        /// <param name="workOrder"></param>
        public AddOrUpdateWorkOrder(WorkOrder workOrder)
        {
            // The master stopwatch covers the whole constructor. The interval stopwatch is passed
            // by ref to each Timing call so each labelled step gets its own measured time in the
            // log text.
            var swMasterTime = Stopwatch.StartNew();
            var swInterval = Stopwatch.StartNew();
            string logme = "Intitalize Work Order Edit Timing:";
            InitializeComponent();
            try
            {
                logme += LogLineUtil.Timing($"{System.Environment.NewLine}Initialize Form", ref swInterval, true);
                // Starts in the same locked-down layout that SetUIState uses for a voided order:
                // adding is hidden, menus are disabled, and _readOnly is true. SetUIState
                // re-enables these controls only for an order that is not complete or voided.
                hyperlinkAddImage.Visible = false;
                hyperlinkAddProperty.Visible = false;
                btnComplete.Visible = false;
                btnTender.Visible = false;
                memoNotes.Enabled = false;
                colTotalHours.ColumnEdit.ReadOnly = true;
                _readOnly = true;
                contextMenuLabor.Enabled = false;
                contextMenuProducts.Enabled = false;
                contextMenuStrip1.Enabled = false;
                btnVoid.Enabled = false;

                // The progress text names the order number, so a null workOrder fails here and
                // goes to the catch block.
                SetProgressPanel($"Loading {workOrder.WorkOrderNum}", true);
                logme += LogLineUtil.Timing($"{System.Environment.NewLine}Configure Buttons", ref swInterval, true);
                // An existing order is marked Saved right away because nothing has been edited
                // yet.
                _vm = new AddOrUpdateWorkOrderViewModel(workOrder) { Saved = true };
                logme += LogLineUtil.Timing($"{Environment.NewLine}Build ViewModel", ref swInterval, true);
                // The panel is shown explicitly after the view model is built, in addition to the
                // SetProgressPanel call above.
                progressPanel1.Show();
                this.LockUI(true);
                // Customer details come from the work order's own Customer reference.
                this.SetCustomerDataBindings(workOrder.Customer);
                logme += LogLineUtil.Timing($"{Environment.NewLine}SetCustomerDataBindings", ref swInterval, true);
                // Stops the interval timer, appends the total time from the master timer, and
                // writes the whole text as a single trace entry at the configured logging level.
                swInterval.Stop();
                logme += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref swMasterTime, false);
                LoggingService.Instance.LogTrace("Work Order Edit", logme, GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// Wires the form to the view model in a fixed order. Feature visibility and header labels
        /// come first, then grid data sources and the product filter, then the voided lockout.
        /// After that it unlocks the UI, applies SetUIState, and finally computes totals and loads
        /// comments and images. Any exception is logged without a message box, so a partial setup
        /// can go unnoticed on screen.
        /// </summary>
        private void SetupUI()
        {
            var gpm = GlobalPM.Instance;
            try
            {
                var compInfo = gpm.CompanyInfo;
                // Each work order feature (labor tab, barcode entry, product lookup, catalog
                // search, flash items) is switched on or off by its own company setting.
                pageLabor.PageVisible = compInfo.WoLaborEnabled;
                groupBarcode.Visible = compInfo.WoBarcodeEnabled;
                groupProductLookup.Visible = compInfo.WoProductLookupEnabled;
                btnAddFromCatalog.Visible = compInfo.WoProductSearchEnabled;
                btnAddFlashItem.Visible = compInfo.WoProductFlashEnabled;
                // Reopens the tab the user last used. See GetTabPage for the fallback.
                this.tabControl.SelectedTabPage = GetTabPage();
                // The completion date and its caption appear only when the status is exactly
                // "COMPLETE". The "g" format gives a short date and time.
                lblCompletedOn.Visible = _vm.WorkOrderStatus == "COMPLETE";
                lblCompletedOn.Text = $"{_vm.EndDate:g}";
                completedOnLabel.Visible = lblCompletedOn.Visible;
                // The null-conditional leaves the sale order label blank when no transaction is
                // attached.
                lblSaleOrderNum.Text = _vm.Transaction?.TransactionNumber;
                // Shows the signed-in employee, not whoever created the order.
                lblCashier.Text = GlobalPM.Instance.Employee.UserName;
                // A new order shows the current time as its start, because it has no stored start
                // date yet.
                lblStartDate.Text = _vm.IsNew ? DateTime.Now.ToString("G") : _vm.StartDate.ToString("G");
                // Data bindings, unlike the plain Text assignments around them, keep the product
                // count and status labels in step with later view model changes.
                lblProductCount.DataBindings.Add("Text", _vm, "TotalProducts");
                lblWorkOrderNumber.Text = _vm.WorkOrderNum;
                memoNotes.Text = _vm.Notes ?? String.Empty;
                lblStatus.DataBindings.Add("Text", _vm, "WorkOrderStatus");

                // These are initial states only. SetUIState below overrides the Complete and
                // Tender buttons for every status.
                btnComplete.Enabled = _vm.WorkOrderStatus == "OPEN";
                btnTender.Enabled = _vm.TransactionId > 0 && _vm.WorkOrderStatus != "VOIDED";

                // The due date editor is left empty unless the order already has a due date.
                if (_vm.DueDate!=null)
                {
                    dateDueDate.EditValue = _vm.DueDate;
                }
                // The lookup widget is sized from the screen through PopupFormUtilities with the
                // fractions 0.90 and 0.50, then hosted inside groupProductLookup. Picking a
                // product adds it by id.
                if (GlobalPM.Instance.CompanyInfo.POSShowProductLookup)
                {
                    asyncProductSearch1.SetWidth(PopupFormUtilities.GetPopupFormScreenSize((decimal).90, (decimal).50));
                    asyncProductSearch1.ProductSelected += AsyncProductSearch_ProductSelected;
                    groupProductLookup.Visible = GlobalPM.Instance.CompanyInfo.POSShowProductLookup;
                    this.groupProductLookup.Controls.Add(asyncProductSearch1);
                }
                // Binds every grid to the view model's live collections, so edits made in the
                // grids change the view model directly.
                bsTechnicians.DataSource = _vm.Employees;
                
                bsWorkOrderProducts.DataSource = _vm.WorkOrderProducts;
                bsLabor.DataSource = _vm.WorkOrderTechnicians;
                bsWorkOrderProperties.DataSource = _vm.WorkOrderProperties;
                bsWorkOrderStatuses.DataSource = _vm.WorkOrderStatuses;
                bsStatuses.DataSource = _vm.WODStatuses;

                // Hides rows whose IsMarkedForDeletion flag is set. Deleted rows stay in the bound
                // collection but disappear from the view.
                colIsMarkedForDeletion2.FilterInfo = new ColumnFilterInfo("[IsMarkedForDeletion] == false");
                gvWorkOrderProducts.RefreshData();

                // A voided order triggers a warning and disables all editing entry points before
                // SetUIState applies the full voided layout.
                if (_vm.WorkOrderStatus == "VOIDED")
                {
                    XtraMessageBox.Show("This Work Order has been voided!!");
                    btnTender.Enabled = false;
                    btnComplete.Enabled = false;
                    asyncProductSearch1.Enabled = false;
                    btnAddNewProduct.Enabled = false;
                    hyperlinkAddComment.Enabled = false;
                    hyperlinkAddProperty.Enabled = false;
                    memoNotes.Enabled = false;
                }

                // The new product button is shown only to employees holding CREATE_NEW_PRODUCT.
                btnAddNewProduct.Visible = GlobalPM.Instance.EmployeeHasPermission("CREATE_NEW_PRODUCT");
                LockUI(false);
                // Falls back to "OPEN" when the status is null, because SetUIState calls Equals on
                // the string.
                SetUIState(_vm?.WorkOrderStatus ?? "OPEN");
                SetProgressPanel(String.Empty, false);

                // Totals and splitter sizes are computed only after the product collection is
                // bound.
                this.CalculateTotals();
                this.ResizeSplitters();

                // Comments and images are bound last, after the UI has been unlocked and totals
                // shown.
                bsTechnicians.DataSource = _vm.Employees;
                bsComments.DataSource = _vm.Comments;
                gvComments.RefreshData();

                bsWorkOrderImages.DataSource = _vm.Images;
                gvWorkOrderProducts.RefreshData();


                gvWorkOrderProperties.RefreshData();
            }
            catch (Exception e)
            {
                // Unlike the constructors, this only logs the error and shows the user no message.
                LoggingService.Instance.LogException(e, gpm.ExCoreInfo);
            }
        }

        /// <summary>
        /// Handles a pick from the async product search by adding that product id to the order.
        /// </summary>
        private void AsyncProductSearch_ProductSelected(long productId)
        {
            this.AddProductById(productId);
        }

        /// <summary>
        /// Matches tabs by their caption against the saved WO_LastUsedTab setting and skips hidden
        /// pages. For example, a saved "Labor" with the labor tab turned off finds no match and
        /// falls back to the properties page. A null tab control or tab collection also falls back
        /// to the properties page.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage GetTabPage()
        {
            return this.tabControl?.TabPages?.Where(p => p.Text == Properties.Settings.Default.WO_LastUsedTab && p.PageVisible)?.FirstOrDefault() ?? pageProperties;

        }

        /// <summary>
        /// Exposed to the caller after the dialog closes. Only the setter is private to this form.
        /// </summary>
        public bool SendToSO { get; private set; } = false;

        public WorkOrder ResultingWorkOrder { get; set; }

        public Transaction ResultingTransaction { get; private set; }

        /// <summary>
        /// Can be set from anywhere in the assembly, not just this form.
        /// </summary>
        public bool Voided { get; internal set; }

        /// <summary>
        /// Chooses one of three layouts from the exact status text. "VOIDED" disables everything,
        /// "COMPLETE" leaves only Void and Tender usable, and any other value is treated as
        /// editable. It also sets _readOnly, which the F12 image prompt reads.
        /// </summary>
        private void SetUIState(string workOrderStatus)
        {
            // Checked once up front. Only the COMPLETE layout uses it, to show and enable the Void
            // button.
            bool canVoid = GlobalPM.Instance.EmployeeHasPermission("VOID_WORK_ORDER");
            if (workOrderStatus.Equals("VOIDED"))
            {
                hyperlinkAddImage.Visible = false;
                hyperlinkAddProperty.Visible = false;
                btnComplete.Visible = false;
                btnTender.Visible = false;
                memoNotes.Enabled = false;
                colTotalHours.ColumnEdit.ReadOnly = true;
                _readOnly = true;
                contextMenuLabor.Enabled = false;
                contextMenuProducts.Enabled = false;
                contextMenuStrip1.Enabled = false;
                btnVoid.Enabled = false;


                this.btnAddFlashItem.Enabled = false;
                this.btnAddFromCatalog.Enabled = false;
                this.btnAddNewProduct.Enabled = false;
                this.dateDueDate.Enabled = false;
                this.lblVOID.Visible = false;
                this.asyncProductSearch1.Enabled = false;
                // Unlike the other branches, the voided layout also calls LockUI(false) itself.
                this.LockUI(false);
            }
            else if (workOrderStatus.Equals("COMPLETE"))
            {
                btnVoid.Visible = canVoid;
                btnVoid.Enabled = canVoid;
                this.dateDueDate.Enabled = false;
                hyperlinkAddImage.Enabled = false;
                hyperlinkAddProperty.Enabled = false;
                btnComplete.Visible = false;
                // A completed order is always offered Tender, whether or not a transaction id is
                // set.
                btnTender.Visible = true;
                btnTender.Enabled = true;
                this.btnAddFlashItem.Enabled = false;
                this.btnAddFromCatalog.Enabled = false;
                this.btnAddNewProduct.Enabled = false;
                memoNotes.Enabled = false;
                colTotalHours.ColumnEdit.ReadOnly = true;
                contextMenuLabor.Enabled = false;
                contextMenuProducts.Enabled = false;
                contextMenuStrip1.Enabled = false;
                this.asyncProductSearch1.Enabled = false;
                // Makes the F12 image prompt open without editing.
                _readOnly = true;
            }
            else
            {
                // The editable layout restores the controls that the work order constructor hid.
                hyperlinkAddImage.Visible = true;
                hyperlinkAddProperty.Visible = true;
                // Complete is shown only once the order has at least one product line.
                btnComplete.Visible = _vm.WorkOrderProducts.Any() && (_vm.WorkOrderStatus != "COMPLETE" || _vm.WorkOrderStatus != "VOIDED");
                // Tender is offered only when a transaction id above zero is attached.
                btnTender.Visible = _vm.TransactionId > 0;
                btnTender.Enabled = _vm.TransactionId > 0;
                memoNotes.Enabled = true;
                colTotalHours.ColumnEdit.ReadOnly = false;
                contextMenuLabor.Enabled = true;
                contextMenuProducts.Enabled = true;
                contextMenuStrip1.Enabled = true;
                _readOnly = false;
            }
        }

        /// <summary>
        /// Intercepts F12 and F10 before the focused control gets them. The base call still runs
        /// for every key, so the shortcuts do not swallow normal key handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F12)
            {
                // A negative handle means no data row is focused. The handle is turned into a data
                // source index because sorting and filtering make grid handles differ from list
                // positions.
                int focusedRowhandle = gvImages.FocusedRowHandle;
                if (focusedRowhandle > -1)
                {
                    int dsIndex = gvImages.GetDataSourceRowIndex(focusedRowhandle);
                    WorkOrderImageViewModel wkImage = _vm.Images[dsIndex];
                    // The prompt receives _readOnly so its notes can't be changed on a completed
                    // or voided order.
                    using (ViewWorkOrderImagePrompt prompt = new ViewWorkOrderImagePrompt(wkImage, _readOnly))
                    {
                        if (prompt.ShowDialog() == DialogResult.OK)
                        {
                            // Image note changes are written to the database at once: the stored
                            // entity is reloaded by id, its notes are replaced, and it is saved
                            // right away. Product note edits, by contrast, wait for the form's own
                            // save.
                            if (prompt.NotesHaveChanged)
                            {
                                wkImage.Notes = prompt.Notes;
                                var dbImage
                                    = EntityTools.GetWorkOrderImageById(GlobalPM.Instance.PersistenceManager, wkImage.Id,
                                        GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance,
                                        GlobalPM.Instance.LoggingLevel);
                                dbImage.Notes = wkImage.Notes;
                                GlobalPM.Instance.SaveEntitesSafely(new EntityList<IdeaBlade.Persistence.Entity> { dbImage },
                                    LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                // Refreshes the grid so the new notes show without rebinding.
                                gvImages.RefreshData();
                            }
                        }
                    }
                }
            }
            else if (keyData == Keys.F10)
            {
                OpenNotesForSelected();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Edits the notes of the focused product line. The editor's limit is the stored length of
        /// the detail notes column. A confirmed edit replaces the line's notes in memory only and
        /// clears Saved, so the change waits for the form's save.
        /// </summary>
        private void OpenNotesForSelected()
        {
            int focusedRowhandle = gvWorkOrderProducts.FocusedRowHandle;
            if (focusedRowhandle > -1)
            {
                // Converts the grid handle to a collection index, because the deletion filter and
                // any sorting make handles differ from list positions.
                int dataSourceRow = gvWorkOrderProducts.GetDataSourceRowIndex(focusedRowhandle);
                WorkOrderProductViewModel workOrderProduct = _vm.WorkOrderProducts[dataSourceRow];
                using (AddOrUpdateNote promt = new AddOrUpdateNote(workOrderProduct.Notes, PmUtilities.GetStringFieldLength(WorkOrderDetailDataRow.NotesEntityColumn)))
                {
                    if (promt.ShowDialog() == DialogResult.OK)
                    {
                        workOrderProduct.Notes = promt.ResultingNote;
                        // Marks the order as having unsaved changes.
                        _vm.Saved = false;
                        gvWorkOrderProducts.RefreshData();
                    }
                }
            }
        }

        /// <summary>
        /// Copies customer fields into the header as plain text rather than bindings, so later
        /// customer edits don't show here. Interpolation turns a null field into an empty string.
        /// </summary>
        private void SetCustomerDataBindings(Customer customer)
        {
            this.hyperlinkName.Text = $"{customer.FirstName} {customer.LastName}";
            this.hyperlinkEmail.Text = $"{customer.Email}";
            this.hyperlinkMobile.Text = $"{customer.Mobile}";
            this.lblPhone.Text = $"{customer.Phone}";
        }

        private void panelControl1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
