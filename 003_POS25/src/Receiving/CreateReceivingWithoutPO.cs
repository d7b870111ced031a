/*
 * Receives stock for one vendor into one inventory group without a purchase order. The constructor
 * builds a ReceiveWithoutPurchaseOrderViewModel with a temporary receiving number and binds the
 * invoice, notes, discount and freight editors to it. It also loads the vendor's products into a
 * search list and binds the grid to the view model's ProductsToOrder list. Products reach the grid
 * from a barcode scan or from the vendor product list dialog; that dialog may first wait for an
 * asynchronous ProductVendor query, matched back by a per-form Guid token. After a change, both
 * paths recalculate freight and discount, recount, refresh the grid and re-check case
 * requirements.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using EntityServices.DTO;
using EntityServices.Models;
using EntityServices.ViewModels;
using EntityServices.Utilities;
using POS2_5.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT_CoreUi.Events;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Forms.ProductForms;

namespace POS2_5.Receiving
{
    public partial class CreateReceivingWithoutPO : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Vendor taken from the InvGroupVendor passed to the constructor; its name appears in
        /// prompts and its VendorId filters the asynchronous ProductVendor query.
        /// </summary>
        private Vendor _selectedVendor;
        private VendorViewModel _vendorVM;
        private InvGroup _selectedInvGroup;
        /// <summary>
        /// Central state of the form: it supplies the header labels, is the target of the editor
        /// bindings and owns ProductsToOrder, the list the grid shows.
        /// </summary>
        private ReceiveWithoutPurchaseOrderViewModel _receiveWitoutPurchaseOrderVM;
        /// <summary>
        /// Vendor products loaded in the constructor, each wrapped with zero values; the scan path
        /// appends products that the user newly tags for this vendor.
        /// </summary>
        private List<VendorProductOrderViewModel> _searchItems;
        /// <summary>
        /// Created once per form and passed as the user state of the asynchronous query, so the
        /// shared completion event can be matched to this form's request.
        /// </summary>
        private Guid _syncToken;
        private Boolean _saveSuccessful;
        private string _filePath;
        private List<QtyImportRecord> _importItems;
        private EntityList<viewProductVendorSimple> _productList;
        private List<StyleQuantitySelectionViewModel> _selectedItems;
        private EntityList<InvStoreQty> _invStoreQtyList;
        private SaveResultWrapper _srw;
        private List<RT_CoreUi.Forms.SerialNumberReceiveViewModel> _snTempList;
        private List<SerialNumber> _snItems;
        private EntityList<Entity> _eList;

        public RT2_5.Models.Receiving ReceivingDoc { get; set; }
        private RT2_5.Models.Receiving _receivingDoc;
        private MethodResult<Entity> _createReceivingResult;

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even when nothing
        /// has subscribed.
        /// </summary>
        internal event ToggleUIVisibility ToggleVisibility = (a) => { };
        /// <summary>
        /// Read once in the constructor from the CAN_SEE_PRODUCT_COST permission; it is passed to
        /// the layout loader and to view models built for newly tagged products.
        /// </summary>
        private bool _canSeeCost;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bsVendors;
        private System.Windows.Forms.BindingSource bsVendorProductOrders;
        private GridView gridView1;
        private GridControl gcVendorProductOrders;
        private GridView gvVendorProductOrders;
        private GridColumn colVendorStyleGroup;
        private GridColumn colSku;
        private GridColumn colSkuExtended;
        private GridColumn colDescription;
        private GridColumn colSize1;
        private GridColumn colSize2;
        private GridColumn colColor;
        private GridColumn colDepartment;
        private GridColumn colCategory;
        private GridColumn colSubCategory;
        private GridColumn colCost;
        private GridColumn colQuantity;
        private GridColumn colPrintLabels;
        private SpinEdit txtFreight;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private LabelControl lblVendorName;
        private LabelControl labelControl4;
        private TextEdit txtInvoiceNumber;
        private LabelControl labelControl3;
        private MemoEdit memoInternalNotes;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LabelControl lblEmployee;
        private LabelControl lblWorkstation;
        private LabelControl lblInvGroup;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl lblLocation;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tsReceiving;
        private System.Windows.Forms.ToolStripTextBox txtReceiving;
        private System.Windows.Forms.ToolStripLabel tsTotalCost;
        private System.Windows.Forms.ToolStripTextBox txtTotalCost;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private SimpleButton btnSave;
        private SimpleButton btnOpenProductVendorList;
        private SimpleButton btnClear;
        private SimpleButton btnClearQuantitiesOnly;
        private SimpleButton btnCancel;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private GroupControl groupControl1;
        private LabelControl lblReceivingNumVal;
        private LabelControl lblReceivingNum;
        private GridView gridView2;
        private RepositoryItemSpinEdit repositoryItemCost;
        private System.ComponentModel.BackgroundWorker bgwSave;
        private DevExpress.XtraWaitForm.ProgressPanel progresspanelSave;
        private SimpleButton btnImportCounts;
        private System.ComponentModel.BackgroundWorker bgwImportCounts;
        private DevExpress.XtraWaitForm.ProgressPanel progressImportCounts;
        private System.ComponentModel.BackgroundWorker bgwProcessStyles;
        private SimpleButton btnStyleView;
        private GroupControl groupControl2;
        private SimpleButton btnLabelsSelectNone;
        private SimpleButton btnLabelsSelectAll;
        private SpinEdit spinDiscount;
        private LabelControl labelControl5;
        private SimpleButton btnSetFreightDiscount;
        private GridColumn colMfgPartNum;
        private GridColumn colCostAfterFreightAndDiscount;
        private GridColumn colDiscountSpreadAmount;
        private GridColumn colFreightSpreadAmount;
        private SimpleButton btnViewBarcodes;
        private GridColumn colDescription2;
        private GridColumn colDescription3;
        private GridColumn colDescription4;
        private GridColumn colExtCost;
        private SimpleButton btnCreateNewProduct;
        private GridColumn colUDF1;
        private GridColumn colUDF2;
        private GridColumn colUDF3;
        private GridColumn colUDF4;
        private GridColumn colUDF5;
        private GridColumn colUDF6;
        private SimpleButton btnRemoveRow;
        private GroupControl groupControl3;
        private RT_CoreUi.Controls.ScanVendorUPCTextEdit scanTextEdit1;
        private GridColumn colCaseQty;
        private RepositoryItemSpinEdit repositoryItemCaseQty;
        private RepositoryItemSpinEdit repositoryItemUnitQty;
        private GridColumn colPalletPrice;
        private RepositoryItemSpinEdit repositoryItemCaseCost;
        private GridColumn colByPalletOnly;
        private CheckEdit chkQuickScan;
        private SimpleButton btnPrintLabels;
        private RT_CoreUi.Controls.RtGroupClosable rtGroupClosable1;

        public CreateReceivingWithoutPO(InvGroupVendor invgroupVendor)
        {
            // Any failure during setup is logged and shown in a message box. The form object is
            // still constructed, with whatever steps ran before the exception.
            try
            {
                InitializeComponent();
                _selectedVendor = invgroupVendor.Vendor;
                _vendorVM = new VendorViewModel(invgroupVendor.Vendor);
                _selectedInvGroup = invgroupVendor.InvGroup;
                _syncToken = Guid.NewGuid();

                // The receiving number is a placeholder of the form Temp::{store}-REC-{next}; for
                // example, store abbreviation MAIN and next number 42 give Temp::MAIN-REC-42.
                _receiveWitoutPurchaseOrderVM = new ReceiveWithoutPurchaseOrderViewModel(GlobalPM.Instance.CompanyInfo,
                    invgroupVendor.InvGroup, GlobalPM.Instance.Workstation, GlobalPM.Instance.Employee,
                    string.Format("Temp::{0}-REC-{1}", invgroupVendor.InvGroup.StoreAbvName, GetNextReceivingNumber()), invgroupVendor.Vendor);

                lblEmployee.Text = _receiveWitoutPurchaseOrderVM.EmployeeName;
                lblInvGroup.Text = _receiveWitoutPurchaseOrderVM.InvGroupName;
                lblReceivingNumVal.Text = _receiveWitoutPurchaseOrderVM.ReceivingNum;
                lblWorkstation.Text = _receiveWitoutPurchaseOrderVM.WorkstationName;
                lblVendorName.Text = invgroupVendor.Vendor.Name;

                // Each binding connects the editor property named in the string to the view model
                // property chosen by the lambda, so edits to invoice, notes, discount and freight
                // land on the view model.
                txtInvoiceNumber.DataBindings.Add(EntityTools.NewDataBinding<ReceiveWithoutPurchaseOrderViewModel, string>("EditValue", _receiveWitoutPurchaseOrderVM, (c => c.InvoiceNum)));
                memoInternalNotes.DataBindings.Add(EntityTools.NewDataBinding<ReceiveWithoutPurchaseOrderViewModel, string>("Text", _receiveWitoutPurchaseOrderVM, (c => c.InternalNotes)));

                spinDiscount.DataBindings.Add(EntityTools.NewDataBinding<ReceiveWithoutPurchaseOrderViewModel, decimal>("EditValue", _receiveWitoutPurchaseOrderVM, (c => c.Discount)));
                txtFreight.DataBindings.Add(EntityTools.NewDataBinding<ReceiveWithoutPurchaseOrderViewModel, decimal>("EditValue", _receiveWitoutPurchaseOrderVM, (c => c.TotalFreight)));

                _searchItems = [];


                _canSeeCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");

                // The service is disposed once the vendor's rows are read. Each row becomes a
                // VendorProductOrderViewModel built with the fixed arguments 0, 0, 0 and true.
                using (var ds = new viewProductVendorSimpleService())
                {
                    var svcAddr = new viewProductVendorSimpleSearchDTO(_vendorVM.Id);
                    var res = ds.SearchBy(GlobalPM.Instance.PersistenceManager, svcAddr,  EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    foreach(var row in res)
                    {
                        _searchItems.Add(new VendorProductOrderViewModel(row,0,0,0,true));
                    }
                }

                colCost.DisplayFormat.FormatType = FormatType.Numeric;
                colCost.DisplayFormat.FormatString = GlobalPM.Instance.CostFormatString;

                colCostAfterFreightAndDiscount.DisplayFormat.FormatType = FormatType.Numeric;
                colCostAfterFreightAndDiscount.DisplayFormat.FormatString = GlobalPM.Instance.CostFormatString;

                btnCreateNewProduct.Visible = GlobalPM.Instance.EmployeeHasPermission("CREATE_NEW_PRODUCT");
                // The custom layout is loaded before the quantity, case quantity and pallet-only
                // columns are set visible as the first three columns. Doing it in this order keeps
                // those columns in front whatever the saved layout says.
                LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, gvVendorProductOrders, _canSeeCost, GlobalPM.Instance.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);


                //Qty
                colQuantity.Visible = true;
                colQuantity.VisibleIndex = 0;
                colCaseQty.Visible = true;
                colCaseQty.VisibleIndex = 1;
                colByPalletOnly.Visible = true;
                colByPalletOnly.VisibleIndex = 2;

                // The grid shows ProductsToOrder, not _searchItems, so a product appears only
                // after one of the add paths puts it on the view model.
                bsVendorProductOrders.DataSource = _receiveWitoutPurchaseOrderVM.ProductsToOrder;
                gvVendorProductOrders.RefreshData();

                // The scanner is limited to this vendor's id; its results arrive in
                // ScanTextEdit1_ScanCompleted.
                scanTextEdit1.SetUpControl(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), _vendorVM.Id);
                scanTextEdit1.ScanCompleted += ScanTextEdit1_ScanCompleted;

                SetUpQtyGridRepositories();

                ReviewProductsForCaseRequirments();


            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show("Error: " + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds two quantity editors: spinInt for whole units (mask N0) and spinDec for
        /// unit-of-measure rows (mask N2). Both accept 0 to 1,000,000. Both are buffered, so
        /// EditValueChanged fires only after 500 ms without further change, and both share one
        /// handler.
        /// </summary>
        private void SetUpQtyGridRepositories()
        {

            RepositoryItemSpinEdit spinInt = new RepositoryItemSpinEdit()
            {
                Name = "spinInt",
                AutoHeight = false,
                IsFloatValue = false,
                MinValue = 0,
                MaxValue = 1000000,

            };
            spinInt.DisplayFormat.FormatType = FormatType.Numeric;
            spinInt.Mask.EditMask = "N0";
            spinInt.Mask.UseMaskAsDisplayFormat = true;
            spinInt.EditValueChangedDelay = 500;
            spinInt.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            spinInt.EditValueChanged += repositoryItemUnitQty_EditValueChanged;

            RepositoryItemSpinEdit spinDec = new RepositoryItemSpinEdit()
            {

                Name = "spinDec",
                AutoHeight = false,
                IsFloatValue = true,
                MinValue = 0,
                MaxValue = 1000000,
            };
            spinDec.DisplayFormat.FormatType = FormatType.Numeric;
            spinDec.Mask.EditMask = "N2";
            spinDec.Mask.UseMaskAsDisplayFormat = true;
            spinDec.EditValueChangedDelay = 500;
            spinDec.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            spinDec.EditValueChanged += repositoryItemUnitQty_EditValueChanged;


            // The editors must be registered with the grid control before the grid can assign them
            // to individual cells.
            gcVendorProductOrders.RepositoryItems.AddRange([spinInt, spinDec]);



            // Picks the editor cell by cell for the quantity column. A row whose IsUOM is true
            // gets spinDec; a row with IsUOM false, or a handle with no
            // VendorProductOrderViewModel, gets spinInt, because null == true is false.
            gvVendorProductOrders.CustomRowCellEdit += (s, e) =>
            {
                if (e.Column.FieldName == colQuantity.FieldName)
                {
                    var pOrder = gvVendorProductOrders.GetRow(e.RowHandle) as VendorProductOrderViewModel;
                    e.RepositoryItem = pOrder?.IsUOM ==true ? spinDec : spinInt;
                }
            };

            GridColumn qtyCol = gvVendorProductOrders.Columns[colQuantity.FieldName];
            // Column-level default editor; the CustomRowCellEdit handler above can replace it cell
            // by cell.
            qtyCol.ColumnEdit = spinInt; // default

            qtyCol.DisplayFormat.FormatType = FormatType.Numeric;
            // The standard "N" format shows the current culture's default number of decimal
            // digits, with group separators.
            qtyCol.DisplayFormat.FormatString = "N"; 




        }



        /// <summary>
        /// Runs after each scan. A found product is added with one unit, tagging it for the vendor
        /// first if the user agrees. A miss offers to create a new product.
        /// </summary>
        private void ScanTextEdit1_ScanCompleted(object sender, ScanCompletedEventArgs e)
        {

            if (e.Found)
            {

                long foundProductId = 0;
                bool tagged = false;
                bool addItem = true;

                // With more than one match, the user picks a product. Cancelling the picker
                // returns at once, with no count or grid refresh. After a pick, the product counts
                // as tagged only if a real (non-null-entity) ProductVendor exists for it and this
                // vendor.
                if (e.Results.Keys.Count() > 1)
                {
                    using (var f = new SelectProductFromListForm(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), e.Results.Keys.ToList()))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            foundProductId = f.ResultingProductId;

                            var pv = EntityTools.GetProductVendorByProductIdAndVendorId(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), foundProductId, _vendorVM.Id, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            tagged = pv != null && !pv.IsNullEntity;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else if (e.Results.Count == 1)
                {
                    var single = e.Results.FirstOrDefault();
                    foundProductId = single.Key;
                    tagged = single.Value;

                }

                // An untagged product needs a ProductVendor link before it can be received.
                // Declining clears addItem, so nothing is added, though counts and the grid are
                // still refreshed below.
                if (e.Found && !tagged)
                {
                    string message = $"This item is not tagged for this vendor.\r\nWould you like to add it to {_selectedVendor.Name}?";
                    if (XtraMessageBox.Show(message, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {


                        var toSave = new EntityList<Entity>();
                        var gpm = GlobalPM.Instance;
                        var pv = ProductVendor.Create(gpm.PersistenceManager, gpm.CompanyCode, foundProductId, _vendorVM.Id, string.Empty,
                            EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                        // A new vendor link starts with the product's average cost as its cost.
                        pv.Cost = pv.Product.AverageCost;

                        toSave.Add(pv);




                        gpm.SaveEntitesSafely(toSave,  EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel); //Saved directly so the vendor tag persists even if this receiving is not saved
                        // The tagged product also joins _searchItems, like the vendor's products
                        // loaded in the constructor.
                        var vppomItem = new VendorProductOrderViewModel(pv, gpm.InvGroupId, gpm.InvGroup.DisplayName, _canSeeCost);
                        _searchItems.Add(vppomItem);

                    }
                    else
                    {
                        addItem = false;
                    }
                }


                if (addItem)
                {
                    // Each scan adds one unit; scanning the same product three times adds three.
                    AddQty(foundProductId, 1);

                    CalculateFreightDiscount();
                }

                // Runs whether or not an item was added, so counts and case checks reflect the
                // current grid.
                RecalculateCounts();
                gvVendorProductOrders.RefreshData();
                ReviewProductsForCaseRequirments();



            }
            else
            {
                if (XtraMessageBox.Show($"No Results Found\r\nWould you like to add a new product to {_selectedVendor.Name}?", "Not Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Reuses the Create New Product button's click handler; the null-conditional
                    // call skips it if the button field is null.
                    btnCreateNewProduct?.PerformClick();
                }
            }



        }


        /// <summary>
        /// Opens the vendor product list. If the cache holds no ProductVendor rows for the vendor,
        /// it loads them asynchronously first and opens the list from the completion handler.
        /// </summary>
        private void btnOpenProductVendorList_Click(object sender, EventArgs e)
        {
            try
            {
                if (_selectedVendor == null)
                {
                    XtraMessageBox.Show("No Vendor Selected!");
                    return;
                }

                // Only the local cache is read here, and cached rows are matched to the vendor by
                // name, not by id.
                var temp = GlobalPM.Instance.PersistenceManager.GetEntities<ProductVendor>(QueryStrategy.CacheOnly);

                var exists = temp.Where(i => i.Vendor.Name.Equals(_selectedVendor.Name));

                if (exists != null && !exists.Any())
                {
                    progressPanel1.Show();
                    // The handler is subscribed before the query starts, so the completion cannot
                    // arrive before anyone listens.
                    GlobalPM.Instance.PersistenceManager.GetEntitiesCompleted += PersistenceManager_GetEntitiesCompleted;

                    // Fetches active links for this company and vendor, with the Product span so
                    // each link's product loads in the same query. When connected it queries the
                    // data source and then the cache; otherwise it uses the normal strategy.
                    var qry = new RdbQuery(typeof(ProductVendor));
                    qry.AddClause(ProductVendor.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    qry.AddClause(ProductVendor.VendorIdEntityColumn, EntityQueryOp.EQ, _selectedVendor.VendorId);
                    qry.AddClause(ProductVendor.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    qry.AddSpan(EntityRelations.Product_ProductVendor);
                    GlobalPM.Instance.PersistenceManager.GetEntitiesAsync<ProductVendor>(qry, (GlobalPM.Instance.ConnectedToPM() ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal), _syncToken);
                }
                else
                {
                    ShowProductVendorList();
                }
            }
            catch (Exception f)
            {
                LoggingService.Instance.LogException(f, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show("Error loading Vendor Product list. Error: " + f.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Hides the progress panel in case the failure happened after it was shown.
                progressPanel1.Hide();
            }
        }




        /// <summary>
        /// The persistence manager's completion event is shared, so completions carrying another
        /// token, or no Guid at all, are ignored. On the first match the handler unsubscribes, so a
        /// later completion with the same token cannot reopen the list.
        /// </summary>
        private void PersistenceManager_GetEntitiesCompleted(object sender, GetEntitiesCompletedEventArgs e)
        {
            if (e.UserState is Guid)
            {
                Guid token = (Guid)e.UserState;
                if (_syncToken.Equals(token))
                {
                    GlobalPM.Instance.PersistenceManager.GetEntitiesCompleted -= PersistenceManager_GetEntitiesCompleted;
                    progressPanel1.Hide();
                    ShowProductVendorList();
                }
            }
        }

        /// <summary>
        /// Shows the vendor product dialog for this vendor and inventory group. On OK, each chosen
        /// product is wrapped in a VendorProductOrderViewModel and passed to AddItemSafely. The
        /// freight and discount spread, counts, grid refresh and case review then run once, after
        /// the whole loop rather than per item.
        /// </summary>
        private void ShowProductVendorList()
        {
            try
            {
                using var f = new VendorProductList(_selectedVendor, _receiveWitoutPurchaseOrderVM.InvGroupId);
                if (f.ShowDialog() == DialogResult.OK)

                {
                    var pos = f.Products.ToList();
                    for (int i = 0; i < pos.Count; i++)
                    {
                        var p = f.Products[i];
                        var po = new VendorProductOrderViewModel(p);

                        AddItemSafely(po);
                    }
                    CalculateFreightDiscount();
                    RecalculateCounts();
                    gvVendorProductOrders.RefreshData();
                    ReviewProductsForCaseRequirments();




                }

            }
            catch (Exception ex)
            {
                // Failures here are only logged; no message box is shown.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }

}
