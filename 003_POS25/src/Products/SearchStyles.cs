/*
 * Lets the user pick style items for a vendor and location and collect order quantities for a
 * purchase order. On load, a progress panel is shown while a background worker fills the view
 * model's Styles and SelectedItems lists; the completion handler binds both grids to them.
 * Browsing a style, by button or double-click, opens a quantity dialog whose rows are merged into
 * SelectedItems by SkuExtended. Context-menu handlers remove entries. Add To Purchase Order copies
 * the entries with a positive quantity into SelectedStyleItems and sets DialogResult to OK.
 */
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using DevExpress.XtraGrid.Columns;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.Products
{
    public class SearchStyles : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the vendor, location, the loaded Styles and the SelectedItems list that every
        /// handler reads or edits; both grids display these lists directly.
        /// </summary>
        private EntityServices.ViewModels.SearchStylesViewModel _vm;

        public SearchStyles(string vendor, long vendorId, string location)
        {
            InitializeComponent();
            _vm = new EntityServices.ViewModels.SearchStylesViewModel(vendor, vendorId, location);
           
            // Starts empty, so a caller reading the result after the form closes without Add To
            // Purchase Order gets an empty list.
            SelectedStyleItems = new List<EntityServices.ViewModels.StyleQuantitySelectionViewModel>();
        }

        public List<EntityServices.ViewModels.StyleQuantitySelectionViewModel> SelectedStyleItems { get; set; }

        private void SearchStyles_Load(object sender, EventArgs e)
        {
            // Show Progress Message
            progressPanel1.Show();

            // Load Styles
            bgwLoadStyles.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and touches only the view model, not any control; binding
        /// waits for the completed handler on the UI thread.
        /// </summary>
        private void bgwLoadStyles_DoWork(object sender, DoWorkEventArgs e)
        {
            GlobalPM global = GlobalPM.Instance;
            _vm.GetAllStyleItems(global.PersistenceManager, global.CompanyCode, global.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        }

        private void bgwLoadStyles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Update Screend
            bsStyleItems.DataSource = _vm.Styles;
            // Binding is done here rather than in the constructor so the grids pick up the lists
            // the worker has just filled.
            bsSelectedProducts.DataSource = _vm.SelectedItems;
            gvStyleItems.RefreshData();
            gvSelectedItems.RefreshData();

         
            // Hide Progress Message
            progressPanel1.Hide();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row has focus, for example when the grid is empty,
            // so nothing is browsed.
            int rowHandle = gvStyleItems.FocusedRowHandle;
            if (rowHandle < 0) return;

            // Maps the view's position back to the list index, which differs once the grid is
            // sorted or filtered: after sorting by Sku, the first visible row may be Styles[5].
            int rowIndex = gvStyleItems.GetDataSourceRowIndex(rowHandle);

            EntityServices.ViewModels.StyleViewModel selectedStyle = this._vm.Styles[rowIndex];

            using (var selectAndOrder = new GetStyleItemOrderQuantities(_vm.Vendor, selectedStyle.Sku, _vm.Location))
            {
                if (selectAndOrder.ShowDialog() == DialogResult.OK)
                {
                    var StylesToOrder = selectAndOrder.StyleItems?.ToList();
                    // Append New Selected Styles
                    foreach (var style in StylesToOrder)
                    {
                        // Merges by SkuExtended: if an entry already holds 2 and the dialog
                        // returns 3 for the same SkuExtended, the entry ends up with 5 and no
                        // duplicate row is added.
                        var existingItem = this._vm.SelectedItems.FirstOrDefault(i => i.SkuExtended.Equals(style.SkuExtended));
                        if (existingItem != null)
                        {
                            existingItem.SelectedQty += style.SelectedQty;
                        }
                        else
                        {
                            // Builds a separate object from the dialog row's fields rather than
                            // adding the dialog's own instance to SelectedItems.
                            StyleQuantitySelectionViewModel qtyCopy = new StyleQuantitySelectionViewModel(style.ProductId, style.Description, style.Sku, style.SkuExtended, style.Size1, style.Size2, style.Color, style.StoreQty, style.CompanyQty, style.QtySoldInRange, style.OnOrderQty, style.CompanyOnOrderQty, style.Min, style.Max);
                            qtyCopy.SelectedQty = style.SelectedQty;
                            
                            this._vm.SelectedItems.Add(qtyCopy);
                        }
                    }
                }
            }
            // Refreshes even when the dialog was cancelled, since the bound list may have changed
            // in place.
            gvSelectedItems.RefreshData();
        }

        /// <summary>
        /// Same browse-and-merge flow as btnBrowse_Click, with an added null check on the chosen
        /// style.
        /// </summary>
        private void gvStyleItems_DoubleClick(object sender, EventArgs e)
        {
            int rowHandle = gvStyleItems.FocusedRowHandle;
            if (rowHandle < 0) return;

            EntityServices.ViewModels.StyleViewModel selectedStyle = this._vm.Styles[gvStyleItems.GetDataSourceRowIndex(rowHandle)];

            if (selectedStyle != null)
            {
                using (var selectAndOrder = new GetStyleItemOrderQuantities(_vm.Vendor, selectedStyle.Sku, _vm.Location))
                {
                    if (selectAndOrder.ShowDialog() == DialogResult.OK)
                    {
                        var StylesToOrder = selectAndOrder.StyleItems?.ToList();
                        // Append New Selected Styles
                        foreach (var style in StylesToOrder)
                        {
                            var existingItem = this._vm.SelectedItems.FirstOrDefault(i => i.SkuExtended.Equals(style.SkuExtended));
                            if (existingItem != null)
                            {
                                existingItem.SelectedQty += style.SelectedQty;
                            }
                            else
                            {
                                    StyleQuantitySelectionViewModel qtyCopy = new StyleQuantitySelectionViewModel(style.ProductId, style.Description, style.Sku, style.SkuExtended, style.Size1, style.Size2, style.Color, style.StoreQty, style.CompanyQty, style.QtySoldInRange, style.OnOrderQty, style.CompanyOnOrderQty, style.Min, style.Max);
                                    qtyCopy.SelectedQty = style.SelectedQty;
                                    this._vm.SelectedItems.Add(qtyCopy);
                            }
                        }
                    }
                }
            }
            gvSelectedItems.RefreshData();
        }

        /// <summary>
        /// Drops entries whose quantity is zero or less: entries with quantities 0 and 4 yield a
        /// result holding only the 4. Setting DialogResult closes the form when it is shown
        /// modally.
        /// </summary>
        private void btnAddToPO_Click(object sender, EventArgs e)
        {
            // Only Items with Selected Qtys
            this.SelectedStyleItems = this._vm.SelectedItems.Where(i => i.SelectedQty > 0)?.ToList();
            this.DialogResult = DialogResult.OK;
        }

        private void removeProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the handle and the mapped data-source index are checked before indexing
            // SelectedItems.
            int rowHandle = gvSelectedItems.FocusedRowHandle;
            if (rowHandle < 0) return;
            int rowIndex = gvSelectedItems.GetDataSourceRowIndex(rowHandle);
            if (rowIndex < 0) return;

            StyleQuantitySelectionViewModel selectedRecord = this._vm.SelectedItems[rowIndex];

            this._vm.SelectedItems.Remove(selectedRecord);
            gvSelectedItems.RefreshData();
        }
        /// <summary>
        /// Removes every selected entry that shares the focused row's Sku, that is, all of its
        /// SkuExtended variants at once.
        /// </summary>
        private void removeSkuGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int rowHandle = gvSelectedItems.FocusedRowHandle;
            if (rowHandle < 0) return;
            int rowIndex = gvSelectedItems.GetDataSourceRowIndex(rowHandle);
            if (rowIndex < 0) return;

            StyleQuantitySelectionViewModel selectedRecord = this._vm.SelectedItems[rowIndex];
            string sku = selectedRecord.Sku;
            // The matches are copied to a list first, so SelectedItems is not modified while it is
            // being enumerated.
            var existingItems = this._vm.SelectedItems.Where(i => i.Sku.Equals(sku))?.ToList();
            for (int i = 0; i < existingItems.Count(); i++)
            {
                this._vm.SelectedItems.Remove(existingItems[i]);
            }

            gvSelectedItems.RefreshData();
        }

        /// <summary>
        /// Empties the whole selection regardless of focus; the grid refresh shows the empty list.
        /// </summary>
        private void clearAllSkuGroupsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._vm.SelectedItems.Clear();
            gvSelectedItems.RefreshData();
        }


        /// <summary>
        /// Applies to any column whose field name starts with "Sku". Values are compared as strings
        /// through NaturalSort.NatCompare, with null cells passed as null. Other columns keep the
        /// grid's default sort because Handled stays false.
        /// </summary>
        private void gvStyleItems_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column?.FieldName?.StartsWith("Sku") ?? false)
            {
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Disposing the container releases the components registered in it, such as the binding
        /// sources and the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the left grid is bound to bsStyleItems and the right grid to
        /// bsSelectedProducts, which carries the context menu. The worker and click events are
        /// wired here. In the right grid only SelectedQty is left editable, so quantities can be
        /// changed in place.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchStyles));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gcStyles = new DevExpress.XtraGrid.GridControl();
            this.bsStyleItems = new System.Windows.Forms.BindingSource(this.components);
            this.gvStyleItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStyleItemCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.gcSelectedItems = new DevExpress.XtraGrid.GridControl();
            this.cmSelectedProducts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSkuGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllSkuGroupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsSelectedProducts = new System.Windows.Forms.BindingSource(this.components);
            this.gvSelectedItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompanyOnOrderQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompanyQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnOrderQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnAddToPO = new DevExpress.XtraEditors.SimpleButton();
            this.bgwLoadStyles = new System.ComponentModel.BackgroundWorker();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gcStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStyleItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStyleItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectedItems)).BeginInit();
            this.cmSelectedProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsSelectedProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectedItems)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(13, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(191, 20);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Displaying Style Items Only";
            // 
            // gcStyles
            // 
            this.gcStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gcStyles.DataSource = this.bsStyleItems;
            this.gcStyles.Location = new System.Drawing.Point(2, 51);
            this.gcStyles.MainView = this.gvStyleItems;
            this.gcStyles.Name = "gcStyles";
            this.gcStyles.Size = new System.Drawing.Size(588, 591);
            this.gcStyles.TabIndex = 1;
            this.gcStyles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStyleItems});
            // 
            // bsStyleItems
            // 
            this.bsStyleItems.DataSource = typeof(EntityServices.ViewModels.StyleViewModel);
            // 
            // gvStyleItems
            // 
            this.gvStyleItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colDescription,
            this.colStyleItemCount});
            this.gvStyleItems.GridControl = this.gcStyles;
            this.gvStyleItems.Name = "gvStyleItems";
            this.gvStyleItems.OptionsFind.AlwaysVisible = true;
            this.gvStyleItems.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvStyleItems_CustomColumnSort);
            this.gvStyleItems.DoubleClick += new System.EventHandler(this.gvStyleItems_DoubleClick);
            // 
            // colSku
            // 
            this.colSku.FieldName = "Sku";
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 0;
            this.colSku.Width = 109;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 233;
            // 
            // colStyleItemCount
            // 
            this.colStyleItemCount.FieldName = "StyleItemCount";
            this.colStyleItemCount.Name = "colStyleItemCount";
            this.colStyleItemCount.OptionsColumn.AllowEdit = false;
            this.colStyleItemCount.Visible = true;
            this.colStyleItemCount.VisibleIndex = 2;
            this.colStyleItemCount.Width = 102;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnBrowse.Appearance.Options.UseBackColor = true;
            this.btnBrowse.Location = new System.Drawing.Point(381, 2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(200, 35);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse Selected Style";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // gcSelectedItems
            // 
            this.gcSelectedItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSelectedItems.ContextMenuStrip = this.cmSelectedProducts;
            this.gcSelectedItems.DataSource = this.bsSelectedProducts;
            this.gcSelectedItems.Location = new System.Drawing.Point(604, 51);
            this.gcSelectedItems.MainView = this.gvSelectedItems;
            this.gcSelectedItems.Name = "gcSelectedItems";
            this.gcSelectedItems.Size = new System.Drawing.Size(636, 591);
            this.gcSelectedItems.TabIndex = 3;
            this.gcSelectedItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelectedItems});
            // 
            // cmSelectedProducts
            // 
            this.cmSelectedProducts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeProductToolStripMenuItem,
            this.removeSkuGroupToolStripMenuItem,
            this.clearAllSkuGroupsToolStripMenuItem});
            this.cmSelectedProducts.Name = "cmSelectedProducts";
            this.cmSelectedProducts.Size = new System.Drawing.Size(182, 70);
            // 
            // removeProductToolStripMenuItem
            // 
            this.removeProductToolStripMenuItem.Name = "removeProductToolStripMenuItem";
            this.removeProductToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.removeProductToolStripMenuItem.Text = "Remove Sku Ext";
            this.removeProductToolStripMenuItem.Click += new System.EventHandler(this.removeProductToolStripMenuItem_Click);
            // 
            // removeSkuGroupToolStripMenuItem
            // 
            this.removeSkuGroupToolStripMenuItem.Name = "removeSkuGroupToolStripMenuItem";
            this.removeSkuGroupToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.removeSkuGroupToolStripMenuItem.Text = "Remove Sku Group";
            this.removeSkuGroupToolStripMenuItem.Click += new System.EventHandler(this.removeSkuGroupToolStripMenuItem_Click);
            // 
            // clearAllSkuGroupsToolStripMenuItem
            // 
            this.clearAllSkuGroupsToolStripMenuItem.Name = "clearAllSkuGroupsToolStripMenuItem";
            this.clearAllSkuGroupsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.clearAllSkuGroupsToolStripMenuItem.Text = "Clear All Sku Groups";
            this.clearAllSkuGroupsToolStripMenuItem.Click += new System.EventHandler(this.clearAllSkuGroupsToolStripMenuItem_Click);
            // 
            // bsSelectedProducts
            // 
            this.bsSelectedProducts.DataSource = typeof(EntityServices.ViewModels.StyleQuantitySelectionViewModel);
            // 
            // gvSelectedItems
            // 
            this.gvSelectedItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSkuExtended,
            this.colDescription1,
            this.colSize1,
            this.colSize2,
            this.colColor,
            this.colSelectedQty,
            this.colCompanyOnOrderQty,
            this.colCompanyQty,
            this.colOnOrderQty,
            this.colStoreQty});
            this.gvSelectedItems.GridControl = this.gcSelectedItems;
            this.gvSelectedItems.Name = "gvSelectedItems";
            // 
            // colSkuExtended
            // 
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.MaxWidth = 120;
            this.colSkuExtended.Name = "colSkuExtended";
            this.colSkuExtended.OptionsColumn.AllowEdit = false;
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 0;
            this.colSkuExtended.Width = 120;
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "Description";
            this.colDescription1.MinWidth = 80;
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 1;
            this.colDescription1.Width = 751;
            // 
            // colSize1
            // 
            this.colSize1.FieldName = "Size1";
            this.colSize1.MaxWidth = 100;
            this.colSize1.MinWidth = 40;
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsColumn.AllowEdit = false;
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 2;
            this.colSize1.Width = 100;
            // 
            // colSize2
            // 
            this.colSize2.FieldName = "Size2";
            this.colSize2.MaxWidth = 100;
            this.colSize2.MinWidth = 40;
            this.colSize2.Name = "colSize2";
            this.colSize2.OptionsColumn.AllowEdit = false;
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 3;
            this.colSize2.Width = 100;
            // 
            // colColor
            // 
            this.colColor.FieldName = "Color";
            this.colColor.MaxWidth = 100;
            this.colColor.MinWidth = 40;
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 4;
            this.colColor.Width = 100;
            // 
            // colSelectedQty
            // 
            this.colSelectedQty.FieldName = "SelectedQty";
            this.colSelectedQty.MaxWidth = 100;
            this.colSelectedQty.MinWidth = 40;
            this.colSelectedQty.Name = "colSelectedQty";
            this.colSelectedQty.Visible = true;
            this.colSelectedQty.VisibleIndex = 9;
            this.colSelectedQty.Width = 100;
            // 
            // colCompanyOnOrderQty
            // 
            this.colCompanyOnOrderQty.Caption = "Co. OnOrder";
            this.colCompanyOnOrderQty.FieldName = "CompanyOnOrderQty";
            this.colCompanyOnOrderQty.MaxWidth = 85;
            this.colCompanyOnOrderQty.MinWidth = 50;
            this.colCompanyOnOrderQty.Name = "colCompanyOnOrderQty";
            this.colCompanyOnOrderQty.OptionsColumn.AllowEdit = false;
            this.colCompanyOnOrderQty.Visible = true;
            this.colCompanyOnOrderQty.VisibleIndex = 6;
            this.colCompanyOnOrderQty.Width = 85;
            // 
            // colCompanyQty
            // 
            this.colCompanyQty.Caption = "Co. Qty";
            this.colCompanyQty.FieldName = "CompanyQty";
            this.colCompanyQty.MaxWidth = 85;
            this.colCompanyQty.MinWidth = 50;
            this.colCompanyQty.Name = "colCompanyQty";
            this.colCompanyQty.OptionsColumn.AllowEdit = false;
            this.colCompanyQty.Visible = true;
            this.colCompanyQty.VisibleIndex = 8;
            this.colCompanyQty.Width = 85;
            // 
            // colOnOrderQty
            // 
            this.colOnOrderQty.Caption = "OnOrder";
            this.colOnOrderQty.FieldName = "OnOrderQty";
            this.colOnOrderQty.MaxWidth = 85;
            this.colOnOrderQty.MinWidth = 50;
            this.colOnOrderQty.Name = "colOnOrderQty";
            this.colOnOrderQty.OptionsColumn.AllowEdit = false;
            this.colOnOrderQty.Visible = true;
            this.colOnOrderQty.VisibleIndex = 5;
            this.colOnOrderQty.Width = 72;
            // 
            // colStoreQty
            // 
            this.colStoreQty.FieldName = "StoreQty";
            this.colStoreQty.MaxWidth = 85;
            this.colStoreQty.MinWidth = 50;
            this.colStoreQty.Name = "colStoreQty";
            this.colStoreQty.OptionsColumn.AllowEdit = false;
            this.colStoreQty.Visible = true;
            this.colStoreQty.VisibleIndex = 7;
            this.colStoreQty.Width = 85;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(604, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(151, 20);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Items Selected for PO";
            // 
            // btnAddToPO
            // 
            this.btnAddToPO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddToPO.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddToPO.Appearance.Options.UseBackColor = true;
            this.btnAddToPO.Location = new System.Drawing.Point(1040, 2);
            this.btnAddToPO.Name = "btnAddToPO";
            this.btnAddToPO.Size = new System.Drawing.Size(200, 35);
            this.btnAddToPO.TabIndex = 5;
            this.btnAddToPO.Text = "Add To Purchase Order";
            this.btnAddToPO.Click += new System.EventHandler(this.btnAddToPO_Click);
            // 
            // bgwLoadStyles
            // 
            this.bgwLoadStyles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadStyles_DoWork);
            this.bgwLoadStyles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadStyles_RunWorkerCompleted);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(210, 2);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(165, 43);
            this.progressPanel1.TabIndex = 6;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // SearchStyles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1243, 646);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.btnAddToPO);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.gcSelectedItems);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.gcStyles);
            this.Controls.Add(this.labelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SearchStyles.IconOptions.Icon")));
            this.Name = "SearchStyles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchStyles";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SearchStyles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStyleItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStyleItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectedItems)).EndInit();
            this.cmSelectedProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsSelectedProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectedItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Container for the non-visual components created in InitializeComponent; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gcStyles;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStyleItems;
        private System.Windows.Forms.BindingSource bsStyleItems;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colStyleItemCount;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraGrid.GridControl gcSelectedItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelectedItems;
        private System.Windows.Forms.BindingSource bsSelectedProducts;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnAddToPO;
        /// <summary>
        /// Its DoWork and RunWorkerCompleted events split loading between a worker thread and the
        /// UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwLoadStyles;
        /// <summary>
        /// Hidden at design time; shown by the Load handler and hidden again once binding
        /// completes.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedQty;
        /// <summary>
        /// Context menu of the selected-items grid offering per-entry, per-Sku and full removal.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmSelectedProducts;
        private System.Windows.Forms.ToolStripMenuItem removeProductToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeSkuGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllSkuGroupsToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyOnOrderQty;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyQty;
        private DevExpress.XtraGrid.Columns.GridColumn colOnOrderQty;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreQty;
    }
}
