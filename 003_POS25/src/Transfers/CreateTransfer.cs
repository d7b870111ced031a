/*
 * Part of a WinForms dialog that builds a stock transfer between a source and a destination
 * inventory group, with its detail rows held in a CreateTransferViewModel. The constructor binds
 * header fields and buttons to that view model, starts bgwLoadInvGroups, hooks the lookup
 * close-ups and barcode scans, and loads the order type and the UDF column captions. Each lookup
 * close-up stores the chosen group on the view model and shows its address. Saving opens a
 * persistence checkpoint, checks both stores and the detail count, calls CreateTransferEntities
 * and saves _eList. It then either closes the dialog or, for save-and-ship, hands the saved
 * details to bgwShip through _tempTDList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5.Enums;
using POS2_5.Properties;
using POS2_5.ViewModels;
using RT2_5.Models;
using Resources = POS2_5.Properties.Resources;
using POS2_5.Common;
using EntityServices.ViewModels;
using EntityServices.Services;
using EntityServices.Utilities;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraCharts;
using EntityServices.Models;
using Path = System.IO.Path;
using EntityServices.DTO;

namespace POS2_5.Transfers
{
    public partial class CreateTransfer: DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set once in the constructor; only Outgoing transfers get the save-and-ship button.
        /// </summary>
        private TransferTypeEnum _transferType;
        /// <summary>
        /// View model that holds the chosen source and destination groups, freight cost, detail
        /// rows and the flag behind the select buttons.
        /// </summary>
        private CreateTransferViewModel _vm;
        private bool _firstLoad = false;
        /// <summary>
        /// Read after a successful save for its TransferNum and, on quick ship, its
        /// TransferDetails.
        /// </summary>
        private Transfer _transfer;        
        private TransferDetailViewModel _selectedTransferDetail;
        /// <summary>
        /// Entities passed to SaveEntitesSafely; cleared after a successful save before quick ship
        /// starts.
        /// </summary>
        private EntityList<Entity> _eList;
        private QueryStrategy _queryStrategy;
        /// <summary>
        /// Active company order type whose Id is 3, or null if none matches.
        /// </summary>
        private OrderType _orderType;
        private EntityList<Comment> _commentsList;
        /// <summary>
        /// Assigned only when the lookup returns a real, non-null entity, so it stays null
        /// otherwise.
        /// </summary>
        private PrinterLayout _printerLayout;
        private string _filePath;
        private List<QtyImportRecord> _importItems;
        private EntityList<viewInvStoreQty> _productList;
        private string _logAddItems;
        private WorkstationPrinterLayout _pl;
        private Dictionary<long, Product> _productDictionary;
        private bool _resultShip;
        /// <summary>
        /// Carries the detail view models to bgwShip, because RunWorkerAsync is called with no
        /// argument.
        /// </summary>
        private List<TransferDetailBaseViewModel> _tempTDList;

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraGrid.GridControl gcTransferDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupDestination;
        private DevExpress.XtraEditors.LabelControl lblDestinationAddress;
        private DevExpress.XtraEditors.LookUpEdit lookupDestination;
        private DevExpress.XtraEditors.GroupControl groupSource;
        private DevExpress.XtraEditors.LabelControl lblSourceAddress;
        private DevExpress.XtraEditors.LookUpEdit lookupSource;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.LabelControl lblDestinationCityStateZip;
        private DevExpress.XtraEditors.LabelControl lblSourceCityStateZip;
        private DevExpress.XtraEditors.SimpleButton btnSelectProducts;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtCurrentStore;
        private DevExpress.XtraEditors.TextEdit txtWorkstation;
        private DevExpress.XtraEditors.TextEdit txtEmployee;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblTransferNum;
        private DevExpress.XtraEditors.LabelControl lblEmployee;
        private DevExpress.XtraEditors.LabelControl lblWorkstation;
        private DevExpress.XtraEditors.SpinEdit spinFreight;
        private System.Windows.Forms.BindingSource bsProductsToTransfer;
        private DevExpress.XtraEditors.DateEdit dateTransfer;
        private System.Windows.Forms.BindingSource bsInvGroups;
        private System.ComponentModel.BackgroundWorker bgwLoadInvGroups;
        private POS2_5.UserControls.Widgets.BarcodeQtyScan barcodeQtyScan1;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colBrand;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF3;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF5;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF6;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1Description;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2Description;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colMSRP;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colInitialPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colMinAdvertisedPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colMargin;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraEditors.SimpleButton btnRemoveDetail;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private System.Windows.Forms.BindingSource bsInvGroupsDest;
        private DevExpress.XtraEditors.SimpleButton btnViewComments;
        private DevExpress.XtraEditors.SimpleButton btnSelectStyles;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.SimpleButton btnImportCounts;
        private System.ComponentModel.BackgroundWorker bgwImportCounts;
        private DevExpress.XtraWaitForm.ProgressPanel progressImportCounts;
        private DevExpress.XtraEditors.SimpleButton btnSaveAndShip;
        private System.ComponentModel.BackgroundWorker bgwShip;

        private TimeSpan _span001 = default(TimeSpan);
        private TimeSpan _span002 = default(TimeSpan);
        private TimeSpan _span003 = default(TimeSpan);
        private TimeSpan _span004 = default(TimeSpan);
        private TimeSpan _span005 = default(TimeSpan);
        private TimeSpan _span006 = default(TimeSpan);

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The caller's transfer type decides whether the save-and-ship path is offered at all.
        /// </summary>
        public CreateTransfer(TransferTypeEnum transferType)
        {
            // Must run first, since every control used below is created here.
            this.InitializeComponent();

            _transferType = transferType;

            // Enabled and Visible are both tied to Outgoing, so the button cannot be reached for
            // any other type.
            btnSaveAndShip.Enabled = _transferType == TransferTypeEnum.Outgoing;
            btnSaveAndShip.Visible= _transferType == TransferTypeEnum.Outgoing;

            _productDictionary = new Dictionary<long, Product>();

            _vm = new CreateTransferViewModel();

            var printerLayout = EntityTools.GetPrinterLayout_PurchaseOrderPrinter(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            if(printerLayout != null && !printerLayout.IsNullEntity)
            {
                _printerLayout = printerLayout;
            }

            ////Bindings
            txtCurrentStore.DataBindings.Add("EditValue", GlobalPM.Instance.InvGroup, nameof(InvGroup.DisplayName));
            // These header boxes bind to the global store, workstation and employee objects, not
            // to the view model.
            txtWorkstation.DataBindings.Add("EditValue", GlobalPM.Instance.Workstation, nameof(Workstation.WorkstationName));
            txtEmployee.DataBindings.Add("EditValue", GlobalPM.Instance.Employee, nameof(Employee.UserName));
            // Set once to the current time rather than bound, so the view model does not receive
            // later edits to it.
            dateTransfer.DateTime = DateTime.Now;
            // Two-way binding, so freight typed into the spin edit lands in _vm.FreightCost.
            spinFreight.DataBindings.Add("EditValue", _vm, nameof(CreateTransferViewModel.FreightCost));
            // Both product and style selection follow the same view-model flag.
            btnSelectProducts.DataBindings.Add("Enabled", _vm, nameof(CreateTransferViewModel.SelectProductsEnabled));
            btnSelectStyles.DataBindings.Add("Enabled", _vm, nameof(CreateTransferViewModel.SelectProductsEnabled));

            this.lookupSource.CloseUp += LookupSource_CloseUp;
            this.lookupDestination.CloseUp += LookupDestination_CloseUp;

            // Runs in the background; the constructor carries on without waiting for it.
            bgwLoadInvGroups.RunWorkerAsync();

            barcodeQtyScan1.SendScan += BarcodeQtyScan1_SendScan;

            // The binding source exposes the same collection that the save checks for a count of
            // zero.
            bsProductsToTransfer.DataSource = _vm.TransferDetails;

            var orderTypes = new EntityList<OrderType>();
            orderTypes.AddRange(GetOrderTypes());
            // The long literal keeps the Equals comparison between longs; a boxed int would never
            // match a long Id.
            _orderType = orderTypes.FirstOrDefault(o => o.Id.Equals(3L));

            _commentsList = new EntityList<Comment>();

            // The service is disposed when the block ends, after the captions are set.
            using(var svc = new CompanyLabelService())
            {
                var pm = GlobalPM.Instance;
                CompanyLabelSearchDTO dto = new CompanyLabelSearchDTO();
                dto.CompanyCode = pm.CompanyCode;
                var list = svc.SearchBy(pm.PersistenceManager, dto, LoggingService.Instance, pm.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                // Only the first label record for the company is used; with none, the designer
                // captions stay.
                var e = list?.FirstOrDefault();
                if(e != null && !e.IsNullEntity)
                {
                    colUDF1.Caption = e.UDF1Label;
                    colUDF2.Caption = e.UDF2Label;
                    colUDF3.Caption = e.UDF3Label;
                    colUDF4.Caption = e.UDF4Label;
                    colUDF5.Caption = e.UDF5Label;
                    colUDF6.Caption = e.UDF6Label;
                }
            }
        }

        /// <summary>
        /// Builds an RdbQuery on OrderType, filtered by company code and Inactive false, and runs
        /// it through OrderTypeService.
        /// </summary>
        private EntityList<OrderType> GetOrderTypes()
        {
            try
            {
                EntityList<OrderType> orderTypes = new EntityList<OrderType>();

                using(var orderTypeService = new OrderTypeService())
                {
                    var query = new RdbQuery(typeof(OrderType));
                    query.AddClause(OrderTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    query.AddClause(OrderTypeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    orderTypes = orderTypeService.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }
                
                return orderTypes;
            }
            catch(Exception ex)
            {
                // On any failure the exception is logged and null is returned instead of an empty
                // list.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return null;
            }
        }

        /// <summary>
        /// Takes the key of the chosen row from e.Value, finds the matching group in _vm.InvGroups,
        /// stores it as the source and shows its address.
        /// </summary>
        private void LookupSource_CloseUp(object sender, CloseUpEventArgs e)
        {
            try
            {
                long invGroupId;
                // A null Value gives a null string, so TryParse returns false; a value of 12 gives
                // "12" and invGroupId 12.
                var byteParse = long.TryParse(e.Value?.ToString(), out invGroupId);

                // When the value does not parse, the source and its labels stay as they were.
                if(byteParse)
                {
                    _vm.SourceInvGroup = _vm.InvGroups.FirstOrDefault(i => i.InvGroupId.Equals(invGroupId));
                    lblSourceAddress.Text = _vm.SourceInvGroup.Address;
                    lblSourceCityStateZip.Text = _vm.SourceInvGroup.CityStateZip;
                }
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same steps as the source handler, but sets the destination group and its address labels.
        /// </summary>
        private void LookupDestination_CloseUp(object sender, CloseUpEventArgs e)
        {
            try
            {
                long invGroupId;
                var byteParse = long.TryParse(e.Value?.ToString(), out invGroupId);

                if(byteParse)
                {
                    // The null-conditional lets a null InvGroups list pass through FirstOrDefault
                    // as null.
                    _vm.DestinationInvGroup = _vm.InvGroups?.FirstOrDefault(i => i.InvGroupId.Equals(invGroupId));
                    lblDestinationAddress.Text = _vm.DestinationInvGroup.Address;
                    lblDestinationCityStateZip.Text = _vm.DestinationInvGroup.CityStateZip;
                }
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        private void CreateTransfer_Load(object sender, EventArgs e)
        {
            // Queries made by this form after load use the Normal strategy.
            _queryStrategy = QueryStrategy.Normal;
        }        

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A plain save; quick ship is never requested from this button.
            this.CreateNewTransfer(false);
        }

        /// <summary>
        /// Validates, builds and saves the transfer; with quickShip true, a successful save can go
        /// on to shipping in bgwShip instead of closing the form.
        /// </summary>
        private void CreateNewTransfer(bool quickShip = false)
        {
            // Taken before validation so the catch below can roll back anything changed during the
            // save.
            GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

            // A null group and an Id of 0 or less both count as blank: a null SourceInvGroup gives
            // 0, which is not greater than 0, so the message shows.
            if(!((_vm.SourceInvGroup?.InvGroupId ?? 0) > 0))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Source store cannot be blank.");
                return;
            }

            if(!((_vm.DestinationInvGroup?.InvGroupId ?? 0) > 0))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Destination store cannot be blank.");
                return;
            }

            // Compared by Id, so two group objects with the same Id are still rejected.
            if(_vm.SourceInvGroup.InvGroupId == _vm.DestinationInvGroup.InvGroupId)
            {
                var str = "Source and Destination stores must be different.";
                DevExpress.XtraEditors.XtraMessageBox.Show(str);
                return;
            }

            // A null detail list counts as 0 items.
            if((_vm.TransferDetails?.Count ?? 0) == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Cannot save a transfer with 0 items.");
                return;
            }

            // Runs outside the try, so an exception here is not caught or rolled back by this
            // method.
            CreateTransferEntities();

            try
            {
                var saveResult = GlobalPM.Instance.SaveEntitesSafely(_eList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                // Counts as saved only when a result exists and is neither NoOperation nor
                // Cancelled.
                if(saveResult.SaveResult != null
                && (saveResult.SaveResult != SaveResult.NoOperation
                && saveResult.SaveResult != SaveResult.Cancelled))
                {
                    if(quickShip)
                    {
                        // The saved entities are no longer needed in the list once shipping starts
                        // from the transfer's own details.
                        _eList.Clear();
                        var transferDetails = _transfer.TransferDetails.ToList();
                        List<TransferDetailBaseViewModel> tdList = new List<TransferDetailBaseViewModel>();
                        foreach(var tf in transferDetails)
                        {
                            // Each saved detail is wrapped with the status text "Building" and a
                            // null third argument.
                            tdList.Add(new TransferDetailBaseViewModel(tf, "Building", null));
                        }

                        // If verification fails or bgwShip is already busy, control falls through
                        // to the normal success path below.
                        if(CheckTransferVerify(tdList))
                        {
                            if(!bgwShip.IsBusy)
                            {
                                _tempTDList = tdList;
                                // The form is frozen and the progress panel shown while the worker
                                // runs.
                                this.BeginUpdate();
                                progressImportCounts.Show();
                                bgwShip.RunWorkerAsync();
                                // Returning here skips the cache clear, the message and
                                // DialogResult, so the form stays open while shipping runs.
                                return;
                            }
                        }
                    }

                    // Cached quantities are dropped after a save so later reads do not reuse
                    // quantities from before the transfer.
                    GlobalPM.Instance.RemoveQuantitiesFromCache();
                    Settings.Default.Save();
                    DevExpress.XtraEditors.XtraMessageBox.Show("Transfer order " + _transfer.TransferNum);
                    // Setting DialogResult on a modal form closes it and reports OK to the caller.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    // The form stays open so the user can try again.
                    DevExpress.XtraEditors.XtraMessageBox.Show("Issue saving order " + _transfer.TransferNum);
                }
            }
            catch(Exception ex)
            {
                // Restores the state captured by BeginCheckpoint before the exception is logged
                // and shown.
                GlobalPM.Instance.RollbackCheckpoint();
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
