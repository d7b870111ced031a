/*
 * A DevExpress form for viewing and changing one inventory transfer between two stores. The
 * constructor finds the workstation's printer layout and loads data on a background worker while
 * the buttons and the quantity column stay disabled. Lines are added to the shared
 * _transferVM.TransferDetails list by barcode scan or by a product picker, and each added quantity
 * is capped by the source store's stock. Saving copies those lines onto TransferDetail entities,
 * then saves through GlobalPM, sends store notifications, offers labels and printouts, and closes
 * the form by setting DialogResult. Cancelling marks the transfer canceled and uses the same
 * save-and-close path without printing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;
using RT2_5.Models;

using EntityServices.Services;
using EntityServices.Reports;
using EntityServices.Reports.Labels;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using EntityServices.Models;
using RT_CoreUi.Utilities;

using POS2_5.UserControls;
using POS2_5.ViewModels;
using POS2_5.Utilities;
using POS2_5.Properties;
using DevExpress.XtraEditors;


namespace POS2_5.Transfers
{
    public partial class TransferEdit : DevExpress.XtraEditors.XtraForm
    {

        #region Declarations

        /// <summary>
        /// Running count of Click handlers attached by AddTimeoutResetHandler, including repeats
        /// when the same controls are walked again.
        /// </summary>
        private int _controlCount = 0;

        /// <summary>
        /// View model behind the grid and the save logic; most handlers read its ids, store names
        /// and TransferDetails, so it must be set before any button is used.
        /// </summary>
        TransferViewModel _transferVM = null;
        /// <summary>
        /// Transfer entity handed to the constructor, stored before the background load starts.
        /// </summary>
        Transfer _transferEntity = null;

        /// <summary>
        /// Entity list created lazily by the save and cancel handlers; CreateNewEntities and
        /// CreateNewTransferDetail add entities to it.
        /// </summary>
        EntityList<Entity> _eList = null;

        /// <summary>
        /// Set to true by scan and cancel handlers.
        /// </summary>
        private bool _resetTimer = false;
        private bool _firstLoad = true;

        /// <summary>
        /// Stays null when the workstation has no printer layout; it is passed as is into each new
        /// TransferDetailViewModel.
        /// </summary>
        private PrinterLayout _printerLayout = null;

        private bool _succeeded = false;

        private string _filePath = null;

        private List<QtyImportRecord> _importItems = null;

        private EntityList<viewInvStoreQty> _productList = null;

        /// <summary>
        /// Set when the object is built, so the constructor timing also covers InitializeComponent
        /// and the printer layout lookup.
        /// </summary>
        private DateTime _loadStart = DateTime.Now;
        /// <summary>
        /// Timing lines from the constructor and the Load handler are appended to this string, each
        /// starting with a newline.
        /// </summary>
        private string _loadLogString = "Load TransferEdit Timing";

        private bool _resultRequest = false;
        private bool _resultShip = false;
        private bool _resultReceive = false;

        private Transfer _tempTransfer = null;
        private List<TransferDetailBaseViewModel> _transferDetailsTS = null;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl txtTransferNum;
        private DevExpress.XtraEditors.LabelControl lblStoreNameDestination;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblStoreNameSource;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bsTransactionDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraEditors.LabelControl lblCurrentStatus;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblReceiveDate;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblShipDate;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblStartDate;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnCancelTransfer;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton btnShipTransfer;
        private DevExpress.XtraEditors.SimpleButton btnReceiveTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colPrintLabels;
        private System.Windows.Forms.Timer IdleIntervalTimer;
        private System.ComponentModel.BackgroundWorker bgwLoadData;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantityRequested;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantityShipped;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantityReceived;
        private POS2_5.UserControls.Widgets.BarcodeQtyScan barcodeQtyScan1;
        private RT_CoreUi.Controls.SimpleButton_Success btnSaveChanges;
        private DevExpress.XtraEditors.SimpleButton btnMarkRequested;
        private DevExpress.XtraEditors.SimpleButton btnSelectProducts;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceOnHandQty;
        private RT_CoreUi.Controls.SimpleButton_Question btnViewComments;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.ComponentModel.BackgroundWorker bgwImportCounts;
        private RT_CoreUi.Controls.SimpleButton_Question btnImportCounts;
        private DevExpress.XtraWaitForm.ProgressPanel progressImportCounts;
        private System.ComponentModel.BackgroundWorker bgwRequest;
        private System.ComponentModel.BackgroundWorker bgwShip;
        private System.ComponentModel.BackgroundWorker bgwReceive;
        private DevExpress.XtraWaitForm.ProgressPanel progressRequest;
        private DevExpress.XtraWaitForm.ProgressPanel progressShip;
        private DevExpress.XtraWaitForm.ProgressPanel progressReceive;

        #endregion

        /// <summary>
        /// The transfer argument is only stored here; the grid and buttons are filled by the
        /// background load started at the end.
        /// </summary>
        public TransferEdit(Transfer transfer)
        {
            InitializeComponent();

            // Looks up this workstation's printer layout using the argument 1; a missing or
            // null-entity result leaves _printerLayout null.
            var pl = EntityTools.GetMyWorkstationPrinterLayout(GlobalPM.Instance.PersistenceManager,
                                                               GlobalPM.Instance.Workstation, 
                                                               1,
                                                               GlobalPM.Instance.GetQueryStrategy(),
                                                               LoggingService.Instance,
                                                               GlobalPM.Instance.ExCoreInfo);
            if (pl != null && !pl.IsNullEntity)
            {
                _printerLayout = pl.PrinterLayout;
            }

            _transferEntity = transfer;

            // The progress panel is shown and BeginUpdate is called before bgwLoadData starts, so
            // the form opens while the data is still loading.
            progressPanel1.Show();
            BeginUpdate();
            bgwLoadData.RunWorkerAsync();

            // Adds the time spent since _loadStart, measured in milliseconds, to the load log.
            _loadLogString += string.Format("{0}Contructor Total Milliseconds: {1}",
                                                        Environment.NewLine,
                                                        DateTime.Now.Subtract(_loadStart).TotalMilliseconds);
        }

        #region Timeout Handler

        /// <summary>
        /// Starts with an empty delegate, so raising the event does nothing until a subscriber is
        /// added.
        /// </summary>
        internal event MainMessagePumpEvent SendMessage = (a, b) => { };

        /// <summary>
        /// Walks a control tree and attaches TimeoutReset_Click to each control's Click event. Each
        /// level lowers drilldownCount by one, so the default of 5 reaches the given controls plus
        /// five nested levels below them.
        /// </summary>
        private void AddTimeoutResetHandler(Control.ControlCollection controlList, int drilldownCount = 5)
        {
            var prevNameList = new List<string>();
            foreach (Control control in controlList)
            {
                // Move to next control if handler already added.
                if (prevNameList.Contains(control.Name))
                {
                    continue;
                }
                else
                {
                    // Removing the handler before adding it keeps one subscription per control
                    // even when this method runs again on the same controls.
                    control.Click -= TimeoutReset_Click;
                    control.Click += TimeoutReset_Click;

                    _controlCount++;
                }

                // Recursion stops at controls without children or once the depth budget reaches
                // zero.
                if (control.Controls?.Count > 0 && drilldownCount > 0)
                {
                    this.AddTimeoutResetHandler(control.Controls, drilldownCount - 1);
                }
            }
        }

        /// <summary>
        /// Event handler to initiate user timeout reset.
        /// Also resets remote control round trip when enabled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeoutReset_Click(object sender, EventArgs e)
        {
            // Sends PosTimeoutReset with a null payload to whatever listens on SendMessage.
            SendMessage?.Invoke(POS2_5.Enums.POS_ScreenChangeEnums.PosTimeoutReset, null);
        }

        #endregion

        /// <summary>
        /// Disables all nine action buttons, including Close. Visibility is left unchanged.
        /// </summary>
        private void LockUI()
        {
            this.btnCancelTransfer.Enabled = false;
            this.btnClose.Enabled = false;
            this.btnImportCounts.Enabled = false;
            this.btnMarkRequested.Enabled = false;
            this.btnReceiveTransfer.Enabled = false;
            this.btnSaveChanges.Enabled = false;
            this.btnSelectProducts.Enabled = false;
            this.btnShipTransfer.Enabled = false;
            this.btnViewComments.Enabled = false;
        }

        /// <summary>
        /// Enables the same nine buttons without checking the transfer's status; buttons that Load
        /// hid stay hidden, because only Enabled is changed here.
        /// </summary>
        private void UnlockUI()
        {
            this.btnCancelTransfer.Enabled = true;
            this.btnClose.Enabled = true;
            this.btnImportCounts.Enabled = true;
            this.btnMarkRequested.Enabled = true;
            this.btnReceiveTransfer.Enabled = true;
            this.btnSaveChanges.Enabled = true;
            this.btnSelectProducts.Enabled = true;
            this.btnShipTransfer.Enabled = true;
            this.btnViewComments.Enabled = true;
        }

        private void TransferEdit_Load(object sender, EventArgs e)
        {
            var loadStart = DateTime.Now;
            // The scan widget is wired up here but starts hidden.
            barcodeQtyScan1.SendScan += BarcodeQtyScan1_SendScan;
            this.barcodeQtyScan1.Visible = false;

            // Deactivate all controls until load is complete.
            btnViewComments.Enabled = false;
            btnSelectProducts.Enabled = false;
            btnSelectProducts.Visible = false;
            btnSaveChanges.Enabled = false;
            btnSaveChanges.Visible = false;
            btnMarkRequested.Enabled = false;
            btnMarkRequested.Visible = false;

            btnClose.Enabled = false;
            btnCancelTransfer.Enabled = false;
            btnCancelTransfer.Visible = false;
            btnShipTransfer.Enabled = false;
            btnShipTransfer.Visible = false;
            colQuantity.OptionsColumn.AllowEdit = false;
            btnReceiveTransfer.Enabled = false;
            btnReceiveTransfer.Visible = false;
            btnImportCounts.Enabled = false;
            btnImportCounts.Visible = false;

            // Adds how long this handler took to the same timing log the constructor writes to.
            _loadLogString += string.Format("{0}TransferEdit_Load Total Milliseconds: {1}",
                Environment.NewLine,
                DateTime.Now.Subtract(loadStart).TotalMilliseconds);
        }

        #region Button Click Handlers

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so the caller receives Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        #region Add quantities

        /// <summary>
        /// Adds quantity for a product, checked against stock in the source store. A new line is
        /// capped at the stock available, and nothing is added when that cap is zero or less. For a
        /// line that already exists, the increase is applied only if the new total still fits;
        /// otherwise it is dropped without a message. Example: with 5 in stock, a new request for 8
        /// adds a line of 5. An existing line of 3 plus a scan of 4 gives 7, which is over 5, so
        /// the line stays at 3.
        /// </summary>
        private void AddTransferDetailItem(long productId, decimal quantity)
        {
            // Check number in store
            var storeQty = GetStoreQty(productId, "", _transferVM.SourceInvGroupId);
            var quantityAvailable = storeQty != null ? storeQty.StoreQuantity : 0;

            // A product gets at most one line, so a repeated product adds to the line that is
            // already there.
            var detailVM = _transferVM.TransferDetails?.ToList().FirstOrDefault(x=>x.ProductId == productId);
            if (detailVM == null)
            {
                if (quantity > quantityAvailable)
                {
                    quantity = quantityAvailable;
                }

                if (quantity > 0)
                {
                    using (var vppts = new viewProductsForTransferService())
                    {
                        var vpft = vppts.GetById(GlobalPM.Instance.PersistenceManager, 
                                                               productId, 
                                                               LoggingService.Instance,
                                                               GlobalPM.Instance.GetQueryStrategy(),
                                                               GlobalPM.Instance.LoggingLevel);                        

                        // Product data for the new line comes from viewProductsForTransferService,
                        // along with the workstation printer layout, which may be null.
                        detailVM = new TransferDetailViewModel(vpft, quantity, _printerLayout);
                        _transferVM.TransferDetails.Add(detailVM);
                    }
                }
            }
            else
            {
                // The quantity already on the line counts toward stock, so the total is compared
                // with the store quantity, not just the added amount.
                var newQuantity = detailVM.Quantity + quantity;
                
                // Only update quantity if available
                if (newQuantity <= quantityAvailable)
                    detailVM.Quantity = newQuantity;
            }
        }

        /// <summary>
        /// Event handler for response to barcode scan. Picked up from BarcodeScan.SendScan(long ProductId) public event
        /// </summary>
        /// <param name="productId">The default productId</param>
        /// <param name="quantity">The scanned quantity</param>
        private void BarcodeQtyScan1_SendScan(long productId, decimal quantity)
        {
            _resetTimer = true;

            AddTransferDetailItem(productId, quantity);

            // Refreshing the grid shows the new or updated line.
            gridView1.RefreshData();
        }

        private void btnAddProducts_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker is opened with the source and destination store groups. Each chosen
                // product id and quantity is sent through AddTransferDetailItem, so the same stock
                // caps apply.
                using (SelectProductsToTransfer spp = new SelectProductsToTransfer(_transferVM.SourceInvGroupId, _transferVM.DestinationInvGroupId))
                {
                    if (spp.ShowDialog() == DialogResult.OK)
                    {
                        if (spp.selectedItems != null)
                        {
                            foreach (var item in spp.selectedItems)
                            {
                                long productId = item.Key;
                                decimal quantity = item.Value;

                                AddTransferDetailItem(productId, quantity);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                // Errors are logged and shown, and the grid is still refreshed afterwards, so
                // lines added before the failure are displayed.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }

            gridView1.RefreshData();
        }

        #endregion

        #endregion

        #region Save Changes

        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            // The entity list is created only when first needed and is reused on later saves.
            if (_eList == null)
            {
                _eList = new EntityList<Entity>();
            }

            try
            {
                // If building the entities fails, the message is shown and nothing is saved, so
                // the form stays open for the user to retry.
                CreateNewEntities();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
                return;
            }

            // If click save, enter out before returning transfer
            SaveChangesAndCloseForm("Updated", true);
        }

        /// <summary>
        /// Copies the grid lines onto stored TransferDetail entities and queues them in _eList for
        /// the save. A line with a stored id is updated, or deleted when its quantity is no longer
        /// above zero. A line without an id, or whose stored row is gone, gets a new detail. Errors
        /// are logged and passed on to the caller, so no save follows.
        /// </summary>
        private void CreateNewEntities()
        {
            try
            {
                using (var ts = new TransferService())
                {
                    // The transfer is fetched again so that new detail rows are created against
                    // the stored entity.
                    var transfer = ts.GetById(GlobalPM.Instance.PersistenceManager, 
                                              _transferVM.Id, 
                                              LoggingService.Instance, 
                                              GlobalPM.Instance.GetQueryStrategy(),
                                              GlobalPM.Instance.LoggingLevel);

                    foreach (var detail in _transferVM.TransferDetails)
                    {
                        // An id above zero means the line was loaded from a stored detail; zero or
                        // less means it was added in this session.
                        if (detail.TransferDetailId > 0)
                        {
                            using (var tds = new TransferDetailService())
                            {
                                var result = tds.GetById(GlobalPM.Instance.PersistenceManager, 
                                                         detail.TransferDetailId, 
                                                         LoggingService.Instance,
                                                         GlobalPM.Instance.GetQueryStrategy(),
                                                         GlobalPM.Instance.LoggingLevel);

                                if (result.IsNullEntity == false)
                                {
                                    if (detail.Quantity > 0)
                                    {
                                        // UOM lines write only the UOM fields and non-UOM lines
                                        // write only the plain fields; the other pair is set to
                                        // zero, so a line never keeps quantities in both.
                                        if (detail.IsUOM)
                                        {
                                            result.TransferQuantity = 0;
                                            result.QtyRequested = 0;

                                            // The decimal quantity is cast to int, which drops any
                                            // fraction: 2.75 is stored as 2.
                                            result.UOMTransferQty = (int)detail.Quantity;
                                            result.UOMQtyRequested = detail.UOMQuantityRequested;
                                        }
                                        else
                                        {
                                            // A plain line sets the requested quantity to the
                                            // transfer quantity, so both fields hold the grid
                                            // value.
                                            result.TransferQuantity = (int)detail.Quantity;
                                            result.QtyRequested = (int)detail.Quantity;

                                            result.UOMTransferQty = 0;
                                            result.UOMQtyRequested = 0;
                                        }

                                        _eList.Add(result);
                                    }
                                    else // product quantity currently 0
                                    { 
                                        // A stored line with zero or negative quantity is marked
                                        // for deletion and is not added to _eList.
                                        result.Delete();
                                    }
                                }
                                else
                                {
                                    // The stored row no longer exists; a replacement is created
                                    // only when the quantity is still positive.
                                    if (detail.Quantity > 0)
                                    {
                                        CreateNewTransferDetail(transfer, detail);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Lines added in this session are created even when their quantity is
                            // zero.
                            CreateNewTransferDetail(transfer, detail);
                        }
                    }

                    // After all lines are handled, the fetched transfer is passed to
                    // LoadTransferVM.
                    LoadTransferVM(transfer);
                }
            }
            catch (Exception ex) 
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                throw;
            }
        }

        /// <summary>
        /// Creates one TransferDetail for the transfer and product and adds it to _eList. UOM lines
        /// keep the decimal quantity in the UOM fields; plain lines get the quantity truncated to
        /// int in the plain fields, and the other pair is set to zero.
        /// </summary>
        private void CreateNewTransferDetail(Transfer transfer, TransferDetailBaseViewModel detail)
        {
            var newDetail = TransferDetail.Create(GlobalPM.Instance.PersistenceManager, 
                                                GlobalPM.Instance.CompanyCode, 
                                                transfer,
                                                detail.ProductId,
                                                LoggingService.Instance,
                                                GlobalPM.Instance.LoggingLevel);
            newDetail.QtyRequested = detail.IsUOM ? 0 : (int)detail.Quantity;
            newDetail.TransferQuantity = detail.IsUOM ? 0 : (int)detail.Quantity;
            newDetail.UOMTransferQty = detail.IsUOM ? detail.Quantity : 0;
            newDetail.UOMQtyRequested = detail.IsUOM ? detail.Quantity : 0;
            _eList.Add(newDetail);
        }

        /// <summary>
        /// Creates a notification addressed to one receiving store. It records the current
        /// employee, workstation and inventory group as the sender and saves it on its own through
        /// SaveEntitesSafely, separate from the main save. Failures are only logged, so a failed
        /// notification never stops the transfer save that called it.
        /// </summary>
        private void CreateNotification(string title, string body, long receivingInvGroup, long transferId, bool autoPrint)
        {
            try
            {
                var noti = Notification.Create(GlobalPM.Instance.PersistenceManager, 
                                               GlobalPM.Instance.Employee.EmployeeId, 
                                               GlobalPM.Instance.Workstation.WorkstationId,
                                               GlobalPM.Instance.InvGroupId,
                                               LoggingService.Instance,
                                               GlobalPM.Instance.LoggingLevel);
                // ForSpecificStore together with ReceivingInvGroupId addresses the notification to
                // one store only.
                noti.ForSpecificStore = true;
                noti.ReceivingInvGroupId = receivingInvGroup;
                noti.NotificationTitle = title;
                noti.NotificationBody = body;
                noti.TransferId = transferId;
                noti.AutoPrintDoc = autoPrint;

                var pList = new EntityList<Entity>();
                pList.Add(noti);

                var result = GlobalPM.Instance.SaveEntitesSafely(pList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Saves all pending changes on the global persistence manager and, on success, handles
        /// everything that follows. It clears quantity caches, sends notifications, saves settings,
        /// offers a label or a confirmation, prints if asked, and closes the form with OK.
        /// typeString is used both to pick a notification and as the verb in messages. The text is
        /// compared case-sensitively, so only exactly "Requested" or "Shipped" sends a
        /// notification. In this file the callers pass "Updated" and "Cancelled", which send none.
        /// </summary>
        private void SaveChangesAndCloseForm(string typeString, bool print)
        {
            try
            {
                // Save and accept changes
                var result = GlobalPM.Instance.SaveEntities_NoRejectChanges(LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                // Success means a result was returned and it is neither NoOperation nor Cancelled;
                // any other case shows an error and leaves the form open.
                if (result.SaveResult != null &&
                    (result.SaveResult != SaveResult.NoOperation &&
                    result.SaveResult != SaveResult.Cancelled))
                {
                    // Clear any local quantity caches effected to maintain accuracy of quantity display.
                    GlobalPM.Instance.RemoveQuantitiesFromCache();

                    if (typeString.Equals("Requested") == true)
                    {
                        // A request notifies the source store, which has to supply the stock, and
                        // sets auto-print to true.
                        CreateNotification(string.Format("Transfer Requested To {0}", _transferVM.SourceInvGroupName), 
                                           string.Format("Transfer Number: {0} has been Requested! \r\nTransfer Notes{1}", _transferVM.TransferNum ,_transferVM.Notes),
                                           _transferVM.SourceInvGroupId,
                                           _transferVM.Id,
                                           true);
                    }

                    if (typeString.Equals("Shipped") == true)
                    {
                        // A shipment notifies the destination store, with auto-print set to false.
                        CreateNotification(string.Format("Transfer Shipped To {0}", _transferVM.DestinationInvGroupName), 
                                           string.Format("Transfer Number: {0} has been shipped! \r\nTransfer Notes{1}", _transferVM.TransferNum ,_transferVM.Notes), 
                                           _transferVM.DestinationInvGroupId, 
                                           _transferVM.Id,
                                           false);
                    }

                    POS2_5.Properties.Settings.Default.Save();

                    // Once the transfer is shipped, the confirmation becomes a Yes/No prompt that
                    // can open a 4x6 label preview; otherwise a plain confirmation is shown.
                    if (_transferVM.IsShipped == true)
                    {
                        if (XtraMessageBox.Show(String.Format("Transfer order {0} {1}. Do you want to print a shipping label?", _transferVM.TransferNum, typeString), "Print Label", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            var label = new TransferLabel4x6();
                            label.DataSource = new List<TransferViewModel> { _transferVM };
                            PrinterTools.ShowPreviewDialog(label, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(String.Format("Transfer order {0} {1}", _transferVM.TransferNum, typeString));
                    }

                    // The printout is built from _transferVM after SerialNumberUtility fills in
                    // any serial number fields it lacks.
                    if (print == true)
                    {
                        using (var ts = new TransferService())
                        {
                            var y = ts.GetById(GlobalPM.Instance.PersistenceManager, 
                                              _transferVM.Id, 
                                              LoggingService.Instance, 
                                              GlobalPM.Instance.GetQueryStrategy(),
                                              GlobalPM.Instance.LoggingLevel);

                            // Populate Serial number fields if not populated
                            SerialNumberUtility.LoadIntoTransferViewModel(_transferVM);

                            var rpt = new TransferPrintout();
                            rpt.DataSource = new List<TransferViewModel> { _transferVM };
                            PrinterTools.ShowPreviewDialog(rpt, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        }
                    }

                    // Setting OK here closes the modal form only after a save that succeeded.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    XtraMessageBox.Show(string.Format("Issue saving order {0}", _transferVM.TransferNum));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and their message shown, and DialogResult is left unset,
                // so the form stays open.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Cancel Transfer

        /// <summary>
        /// Cancels an open transfer. It returns without doing anything when the transfer is already
        /// shipped or already canceled, and it saves without printing.
        /// </summary>
        private void btnCancelTransfer_Click(object sender, EventArgs e)
        {
            _resetTimer = true;

            // Throwback just in case somehow made it this far
            if (_transferVM.IsShipped) return;
            if (_transferVM.IsCanceled) return;

            try
            {
                if (_eList == null)
                {
                    _eList = new EntityList<Entity>();
                }

                using (var ts = new TransferService())
                {
                    // Fetched with QueryStrategy.Normal instead of the global strategy, then
                    // marked canceled and added to _eList.
                    var y = ts.GetById(GlobalPM.Instance.PersistenceManager, 
                                     _transferVM.Id, 
                                     LoggingService.Instance, 
                                     QueryStrategy.Normal,
                                     GlobalPM.Instance.LoggingLevel);
                    y.IsCanceled = true;
                    _eList.Add(y);

                    // The view model is reloaded from the canceled entity before saving, so the
                    // messages that follow use its data.
                    LoadTransferVM(y);
                }

                // Don't Print on cancel
                SaveChangesAndCloseForm("Cancelled", false);
            }
            catch (Exception ex)
            {
                // Errors are only logged here; the user sees no message and the form stays open.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        #endregion

        #region GetStoreQty

        /// <summary>
        /// Returns the stock record for a product in an inventory group, and filters by SKU only
        /// when skuExtended is not empty. If no record exists, a new one is built with zero
        /// quantities. Its min and max come from the product, or from the company defaults when the
        /// product's value is 0. Example: a product with DefaultMin 0 and DefaultMax 12 gets the
        /// company minimum and a max of 12. Any failure is logged and null is returned.
        /// </summary>
        private InvStoreQty GetStoreQty(long productId, string skuExtended, long invGroupId)
        {
            try
            {
                using (var isqs = new InvStoreQtyService())
                {
                    var q = new RdbQuery(typeof(InvStoreQty));
                    if (skuExtended != "") q.AddClause(InvStoreQtyDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, skuExtended);
                    q.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                    q.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);

                    var isqList = isqs.ToEntityList(GlobalPM.Instance.PersistenceManager, 
                                                    LoggingService.Instance, 
                                                    q,
                                                    QueryStrategy.Normal,
                                                    GlobalPM.Instance.LoggingLevel);

                    // The fallback record is built only when the query returned a list with no
                    // rows.
                    if (isqList != null && !isqList.Any())
                    {
                        try
                        {
                            var product = EntityTools.GetProductById(GlobalPM.Instance.PersistenceManager, 
                                                                     GlobalPM.Instance.GetQueryStrategy(), 
                                                                     productId,
                                                                     LoggingService.Instance,
                                                                     GlobalPM.Instance.LoggingLevel);

                            // A product value of zero means no value was set, so the company-wide
                            // default is used instead.
                            var stdMin = product.DefaultMin == 0 ? GlobalPM.Instance.CompanyInfo.DefaultCompanyMin : product.DefaultMin;
                            var stdMax = product.DefaultMax == 0 ? GlobalPM.Instance.CompanyInfo.DefaultCompanyMax : product.DefaultMax;

                            // Created through InvStoreQty.Create with zero for all three quantity
                            // arguments, so a product with no stock record counts as zero
                            // available in AddTransferDetailItem.
                            return InvStoreQty.Create(GlobalPM.Instance.PersistenceManager, 
                                                                GlobalPM.Instance.CompanyCode, 
                                                                invGroupId,
                                                                productId,
                                                                skuExtended,
                                                                0,
                                                                0,
                                                                0,
                                                                stdMin,
                                                                stdMax,
                                                                LoggingService.Instance,
                                                                GlobalPM.Instance.LoggingLevel);
                        }
                        catch (Exception ex)
                        {
                            LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                            return null;
                        }
                    }

                    // Only the first match is used when several records share the same store and
                    // product.
                    var x = isqList.FirstOrDefault();
                    return x;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return null;
            }
        }

        #endregion
    }
}
