namespace POS2_5.Products
{
    partial class QuantityAdjustmentForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuantityAdjustmentForm));
            this.bsStoreQtys = new System.Windows.Forms.BindingSource(this.components);
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnFinish = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnNext = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnPrevious = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.btnCancel = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.btnPrintPreview = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.navigationFrame1 = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.pageManualModify = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.chkSetUnselectedToZero = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnImportCounts = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtSelectedCount = new DevExpress.XtraEditors.TextEdit();
            this.txtAvailableQuantity = new DevExpress.XtraEditors.TextEdit();
            this.txtSelectedQuantity = new DevExpress.XtraEditors.TextEdit();
            this.gcStoreQtys = new DevExpress.XtraGrid.GridControl();
            this.gvStoreQtys = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvailableQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pageReviewChanges = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsStoreQtysUpdate = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.navigationPage1 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bgwLoadData = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.bsStoreQtys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame1)).BeginInit();
            this.navigationFrame1.SuspendLayout();
            this.pageManualModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetUnselectedToZero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStoreQtys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStoreQtys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            this.pageReviewChanges.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStoreQtysUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.navigationPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bsStoreQtys
            // 
            this.bsStoreQtys.DataSource = typeof(POS2_5.ViewModels.SelectCartItemViewModel);
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.btnFinish);
            this.stackPanel1.Controls.Add(this.btnNext);
            this.stackPanel1.Controls.Add(this.btnPrevious);
            this.stackPanel1.Controls.Add(this.btnCancel);
            this.stackPanel1.Controls.Add(this.btnPrintPreview);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.stackPanel1.Location = new System.Drawing.Point(0, 521);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(993, 50);
            this.stackPanel1.TabIndex = 0;
            // 
            // btnFinish
            // 
            this.btnFinish.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnFinish.Appearance.Options.UseBackColor = true;
            this.btnFinish.Location = new System.Drawing.Point(890, 5);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(100, 40);
            this.btnFinish.TabIndex = 0;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnNext
            // 
            this.btnNext.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnNext.Appearance.Options.UseBackColor = true;
            this.btnNext.Location = new System.Drawing.Point(784, 5);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 40);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnPrevious.Appearance.Options.UseBackColor = true;
            this.btnPrevious.Location = new System.Drawing.Point(678, 5);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(100, 40);
            this.btnPrevious.TabIndex = 2;
            this.btnPrevious.Text = "Back";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Location = new System.Drawing.Point(572, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintPreview.Appearance.Options.UseBackColor = true;
            this.btnPrintPreview.Location = new System.Drawing.Point(451, 5);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(115, 40);
            this.btnPrintPreview.TabIndex = 4;
            this.btnPrintPreview.Text = "Print Preview";
            this.btnPrintPreview.Visible = false;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(227, 4);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(218, 41);
            this.progressPanel1.TabIndex = 6;
            this.progressPanel1.Text = "progressPanel1";
            // 
            // navigationFrame1
            // 
            this.navigationFrame1.AllowTransitionAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.navigationFrame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navigationFrame1.Controls.Add(this.pageManualModify);
            this.navigationFrame1.Controls.Add(this.pageReviewChanges);
            this.navigationFrame1.Controls.Add(this.navigationPage1);
            this.navigationFrame1.Location = new System.Drawing.Point(12, 6);
            this.navigationFrame1.Name = "navigationFrame1";
            this.navigationFrame1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.pageManualModify,
            this.pageReviewChanges,
            this.navigationPage1});
            this.navigationFrame1.SelectedPage = this.pageManualModify;
            this.navigationFrame1.Size = new System.Drawing.Size(969, 509);
            this.navigationFrame1.TabIndex = 2;
            this.navigationFrame1.Text = "navigationFrame1";
            this.navigationFrame1.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.navigationFrame1_SelectedPageChanged);
            this.navigationFrame1.SelectedPageChanging += new DevExpress.XtraBars.Navigation.SelectedPageChangingEventHandler(this.navigationFrame1_SelectedPageChanging);
            // 
            // pageManualModify
            // 
            this.pageManualModify.Caption = "pageManualModify";
            this.pageManualModify.Controls.Add(this.chkSetUnselectedToZero);
            this.pageManualModify.Controls.Add(this.labelControl4);
            this.pageManualModify.Controls.Add(this.btnImportCounts);
            this.pageManualModify.Controls.Add(this.labelControl7);
            this.pageManualModify.Controls.Add(this.labelControl3);
            this.pageManualModify.Controls.Add(this.labelControl2);
            this.pageManualModify.Controls.Add(this.txtSelectedCount);
            this.pageManualModify.Controls.Add(this.txtAvailableQuantity);
            this.pageManualModify.Controls.Add(this.txtSelectedQuantity);
            this.pageManualModify.Controls.Add(this.gcStoreQtys);
            this.pageManualModify.Controls.Add(this.labelControl5);
            this.pageManualModify.Name = "pageManualModify";
            this.pageManualModify.Size = new System.Drawing.Size(969, 509);
            // 
            // chkSetUnselectedToZero
            // 
            this.chkSetUnselectedToZero.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSetUnselectedToZero.Location = new System.Drawing.Point(454, 467);
            this.chkSetUnselectedToZero.Name = "chkSetUnselectedToZero";
            this.chkSetUnselectedToZero.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSetUnselectedToZero.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSetUnselectedToZero.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.chkSetUnselectedToZero.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSetUnselectedToZero.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.chkSetUnselectedToZero.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSetUnselectedToZero.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.chkSetUnselectedToZero.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSetUnselectedToZero.Properties.Caption = "Set Unselected Visible Items To Zero";
            this.chkSetUnselectedToZero.Size = new System.Drawing.Size(194, 38);
            this.chkSetUnselectedToZero.TabIndex = 12;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl4.Location = new System.Drawing.Point(115, 438);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(302, 68);
            this.labelControl4.TabIndex = 11;
            this.labelControl4.Text = "The import file must contain the following fields in a \r\nComma Delimited format with a header row:\r\nSkuExtended\r\nQuantity";
            // 
            // btnImportCounts
            // 
            this.btnImportCounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCounts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnImportCounts.Appearance.Options.UseBackColor = true;
            this.btnImportCounts.Appearance.Options.UseTextOptions = true;
            this.btnImportCounts.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnImportCounts.Location = new System.Drawing.Point(9, 469);
            this.btnImportCounts.Name = "btnImportCounts";
            this.btnImportCounts.Size = new System.Drawing.Size(100, 40);
            this.btnImportCounts.TabIndex = 10;
            this.btnImportCounts.Text = "Import Counts";
            this.btnImportCounts.Click += new System.EventHandler(this.btnImportCounts_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl7.Location = new System.Drawing.Point(654, 430);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(41, 34);
            this.labelControl7.TabIndex = 9;
            this.labelControl7.Text = "System \r\nCount";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Location = new System.Drawing.Point(760, 430);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(45, 34);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Entered\r\nCounts";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Location = new System.Drawing.Point(866, 430);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(51, 34);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Selected\r\nProducts";
            // 
            // txtSelectedCount
            // 
            this.txtSelectedCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectedCount.Location = new System.Drawing.Point(866, 470);
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.Properties.ReadOnly = true;
            this.txtSelectedCount.Properties.UseReadOnlyAppearance = false;
            this.txtSelectedCount.Size = new System.Drawing.Size(100, 36);
            this.txtSelectedCount.TabIndex = 6;
            // 
            // txtAvailableQuantity
            // 
            this.txtAvailableQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAvailableQuantity.Location = new System.Drawing.Point(654, 470);
            this.txtAvailableQuantity.Name = "txtAvailableQuantity";
            this.txtAvailableQuantity.Properties.ReadOnly = true;
            this.txtAvailableQuantity.Properties.UseReadOnlyAppearance = false;
            this.txtAvailableQuantity.Size = new System.Drawing.Size(100, 36);
            this.txtAvailableQuantity.TabIndex = 5;
            // 
            // txtSelectedQuantity
            // 
            this.txtSelectedQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectedQuantity.Location = new System.Drawing.Point(760, 470);
            this.txtSelectedQuantity.Name = "txtSelectedQuantity";
            this.txtSelectedQuantity.Properties.ReadOnly = true;
            this.txtSelectedQuantity.Properties.UseReadOnlyAppearance = false;
            this.txtSelectedQuantity.Size = new System.Drawing.Size(100, 36);
            this.txtSelectedQuantity.TabIndex = 4;
            // 
            // gcStoreQtys
            // 
            this.gcStoreQtys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcStoreQtys.DataSource = this.bsStoreQtys;
            this.gcStoreQtys.Location = new System.Drawing.Point(9, 29);
            this.gcStoreQtys.MainView = this.gvStoreQtys;
            this.gcStoreQtys.Name = "gcStoreQtys";
            this.gcStoreQtys.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.gcStoreQtys.ShowOnlyPredefinedDetails = true;
            this.gcStoreQtys.Size = new System.Drawing.Size(957, 395);
            this.gcStoreQtys.TabIndex = 3;
            this.gcStoreQtys.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStoreQtys});
            // 
            // gvStoreQtys
            // 
            this.gvStoreQtys.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelected,
            this.colSkuExtended,
            this.colDescription,
            this.colSize1,
            this.colSize2,
            this.colColor,
            this.colStoreName,
            this.colAvailableQuantity,
            this.colSelectedQuantity,
            this.colCategory,
            this.colDepartment,
            this.colDescription2,
            this.colDescription3,
            this.colDescription4,
            this.colSku,
            this.colPrimaryVendor,
            this.colSubCategory,
            this.colUDF1,
            this.colUDF2,
            this.colUDF3,
            this.colUDF4,
            this.colUDF5,
            this.colUDF6,
            this.colUDF7,
            this.colUDF8});
            this.gvStoreQtys.GridControl = this.gcStoreQtys;
            this.gvStoreQtys.Name = "gvStoreQtys";
            this.gvStoreQtys.OptionsView.ShowAutoFilterRow = true;
            this.gvStoreQtys.OptionsView.ShowGroupPanel = false;
            this.gvStoreQtys.Tag = "gvQtyAdjustment_POS";
            this.gvStoreQtys.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvStoreQtys_CellValueChanged);
            this.gvStoreQtys.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvStoreQtys_CustomColumnSort);
            // 
            // colSelected
            // 
            this.colSelected.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSelected.AppearanceCell.Options.UseFont = true;
            this.colSelected.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSelected.AppearanceHeader.Options.UseFont = true;
            this.colSelected.FieldName = "Selected";
            this.colSelected.MaxWidth = 75;
            this.colSelected.Name = "colSelected";
            this.colSelected.Visible = true;
            this.colSelected.VisibleIndex = 8;
            // 
            // colSkuExtended
            // 
            this.colSkuExtended.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSkuExtended.AppearanceCell.Options.UseFont = true;
            this.colSkuExtended.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSkuExtended.AppearanceHeader.Options.UseFont = true;
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.Name = "colSkuExtended";
            this.colSkuExtended.OptionsColumn.AllowEdit = false;
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 0;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            // 
            // colSize1
            // 
            this.colSize1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1.AppearanceCell.Options.UseFont = true;
            this.colSize1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1.AppearanceHeader.Options.UseFont = true;
            this.colSize1.FieldName = "Size1";
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsColumn.AllowEdit = false;
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 2;
            // 
            // colSize2
            // 
            this.colSize2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2.AppearanceCell.Options.UseFont = true;
            this.colSize2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2.AppearanceHeader.Options.UseFont = true;
            this.colSize2.FieldName = "Size2";
            this.colSize2.Name = "colSize2";
            this.colSize2.OptionsColumn.AllowEdit = false;
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 3;
            // 
            // colColor
            // 
            this.colColor.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colColor.AppearanceCell.Options.UseFont = true;
            this.colColor.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colColor.AppearanceHeader.Options.UseFont = true;
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 4;
            // 
            // colStoreName
            // 
            this.colStoreName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colStoreName.AppearanceCell.Options.UseFont = true;
            this.colStoreName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colStoreName.AppearanceHeader.Options.UseFont = true;
            this.colStoreName.FieldName = "StoreName";
            this.colStoreName.Name = "colStoreName";
            this.colStoreName.OptionsColumn.AllowEdit = false;
            this.colStoreName.Visible = true;
            this.colStoreName.VisibleIndex = 5;
            // 
            // colAvailableQuantity
            // 
            this.colAvailableQuantity.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colAvailableQuantity.AppearanceCell.Options.UseFont = true;
            this.colAvailableQuantity.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colAvailableQuantity.AppearanceHeader.Options.UseFont = true;
            this.colAvailableQuantity.Caption = "Store Quantity";
            this.colAvailableQuantity.FieldName = "AvailableQuantity";
            this.colAvailableQuantity.Name = "colAvailableQuantity";
            this.colAvailableQuantity.OptionsColumn.AllowEdit = false;
            this.colAvailableQuantity.Visible = true;
            this.colAvailableQuantity.VisibleIndex = 6;
            // 
            // colSelectedQuantity
            // 
            this.colSelectedQuantity.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSelectedQuantity.AppearanceCell.Options.UseFont = true;
            this.colSelectedQuantity.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSelectedQuantity.AppearanceHeader.Options.UseFont = true;
            this.colSelectedQuantity.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colSelectedQuantity.FieldName = "SelectedQuantity";
            this.colSelectedQuantity.Name = "colSelectedQuantity";
            this.colSelectedQuantity.Visible = true;
            this.colSelectedQuantity.VisibleIndex = 7;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.MaskSettings.Set("mask", "");
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // colCategory
            // 
            this.colCategory.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCategory.AppearanceCell.Options.UseFont = true;
            this.colCategory.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCategory.AppearanceHeader.Options.UseFont = true;
            this.colCategory.FieldName = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.OptionsColumn.AllowEdit = false;
            // 
            // colDepartment
            // 
            this.colDepartment.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDepartment.AppearanceCell.Options.UseFont = true;
            this.colDepartment.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDepartment.AppearanceHeader.Options.UseFont = true;
            this.colDepartment.FieldName = "Department";
            this.colDepartment.Name = "colDepartment";
            this.colDepartment.OptionsColumn.AllowEdit = false;
            // 
            // colDescription2
            // 
            this.colDescription2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription2.AppearanceCell.Options.UseFont = true;
            this.colDescription2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription2.AppearanceHeader.Options.UseFont = true;
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Name = "colDescription2";
            this.colDescription2.OptionsColumn.AllowEdit = false;
            // 
            // colDescription3
            // 
            this.colDescription3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription3.AppearanceCell.Options.UseFont = true;
            this.colDescription3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription3.AppearanceHeader.Options.UseFont = true;
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Name = "colDescription3";
            this.colDescription3.OptionsColumn.AllowEdit = false;
            // 
            // colDescription4
            // 
            this.colDescription4.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription4.AppearanceCell.Options.UseFont = true;
            this.colDescription4.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription4.AppearanceHeader.Options.UseFont = true;
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.OptionsColumn.AllowEdit = false;
            // 
            // colSku
            // 
            this.colSku.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSku.AppearanceCell.Options.UseFont = true;
            this.colSku.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSku.AppearanceHeader.Options.UseFont = true;
            this.colSku.FieldName = "Sku";
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            // 
            // colPrimaryVendor
            // 
            this.colPrimaryVendor.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrimaryVendor.AppearanceCell.Options.UseFont = true;
            this.colPrimaryVendor.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrimaryVendor.AppearanceHeader.Options.UseFont = true;
            this.colPrimaryVendor.FieldName = "PrimaryVendor";
            this.colPrimaryVendor.Name = "colPrimaryVendor";
            this.colPrimaryVendor.OptionsColumn.AllowEdit = false;
            // 
            // colSubCategory
            // 
            this.colSubCategory.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSubCategory.AppearanceCell.Options.UseFont = true;
            this.colSubCategory.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSubCategory.AppearanceHeader.Options.UseFont = true;
            this.colSubCategory.FieldName = "SubCategory";
            this.colSubCategory.Name = "colSubCategory";
            this.colSubCategory.OptionsColumn.AllowEdit = false;
            // 
            // colUDF1
            // 
            this.colUDF1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF1.AppearanceCell.Options.UseFont = true;
            this.colUDF1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF1.AppearanceHeader.Options.UseFont = true;
            this.colUDF1.FieldName = "UDF1";
            this.colUDF1.Name = "colUDF1";
            this.colUDF1.OptionsColumn.AllowEdit = false;
            // 
            // colUDF2
            // 
            this.colUDF2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF2.AppearanceCell.Options.UseFont = true;
            this.colUDF2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF2.AppearanceHeader.Options.UseFont = true;
            this.colUDF2.FieldName = "UDF2";
            this.colUDF2.Name = "colUDF2";
            this.colUDF2.OptionsColumn.AllowEdit = false;
            // 
            // colUDF3
            // 
            this.colUDF3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF3.AppearanceCell.Options.UseFont = true;
            this.colUDF3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF3.AppearanceHeader.Options.UseFont = true;
            this.colUDF3.FieldName = "UDF3";
            this.colUDF3.Name = "colUDF3";
            this.colUDF3.OptionsColumn.AllowEdit = false;
            // 
            // colUDF4
            // 
            this.colUDF4.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF4.AppearanceCell.Options.UseFont = true;
            this.colUDF4.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF4.AppearanceHeader.Options.UseFont = true;
            this.colUDF4.FieldName = "UDF4";
            this.colUDF4.Name = "colUDF4";
            this.colUDF4.OptionsColumn.AllowEdit = false;
            // 
            // colUDF5
            // 
            this.colUDF5.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF5.AppearanceCell.Options.UseFont = true;
            this.colUDF5.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF5.AppearanceHeader.Options.UseFont = true;
            this.colUDF5.FieldName = "UDF5";
            this.colUDF5.Name = "colUDF5";
            this.colUDF5.OptionsColumn.AllowEdit = false;
            // 
            // colUDF6
            // 
            this.colUDF6.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF6.AppearanceCell.Options.UseFont = true;
            this.colUDF6.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF6.AppearanceHeader.Options.UseFont = true;
            this.colUDF6.FieldName = "UDF6";
            this.colUDF6.Name = "colUDF6";
            this.colUDF6.OptionsColumn.AllowEdit = false;
            // 
            // colUDF7
            // 
            this.colUDF7.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF7.AppearanceCell.Options.UseFont = true;
            this.colUDF7.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF7.AppearanceHeader.Options.UseFont = true;
            this.colUDF7.FieldName = "UDF7";
            this.colUDF7.Name = "colUDF7";
            this.colUDF7.OptionsColumn.AllowEdit = false;
            // 
            // colUDF8
            // 
            this.colUDF8.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF8.AppearanceCell.Options.UseFont = true;
            this.colUDF8.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF8.AppearanceHeader.Options.UseFont = true;
            this.colUDF8.FieldName = "UDF8";
            this.colUDF8.Name = "colUDF8";
            this.colUDF8.OptionsColumn.AllowEdit = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 6);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(664, 17);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "This is the full list of items at your store. Enter the quantities for items and mark Selected in order to update them.";
            // 
            // pageReviewChanges
            // 
            this.pageReviewChanges.Caption = "pageReviewChanges";
            this.pageReviewChanges.Controls.Add(this.gridControl1);
            this.pageReviewChanges.Controls.Add(this.labelControl6);
            this.pageReviewChanges.Name = "pageReviewChanges";
            this.pageReviewChanges.Size = new System.Drawing.Size(969, 509);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.bsStoreQtysUpdate;
            this.gridControl1.Location = new System.Drawing.Point(6, 29);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ShowOnlyPredefinedDetails = true;
            this.gridControl1.Size = new System.Drawing.Size(957, 477);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bsStoreQtysUpdate
            // 
            this.bsStoreQtysUpdate.DataSource = typeof(POS2_5.ViewModels.SelectCartItemViewModel);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "Selected";
            this.gridColumn1.MaxWidth = 75;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 8;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "SkuExtended";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "Description";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "Size1";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "Size2";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "Color";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = "StoreName";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Store Quantity";
            this.gridColumn8.FieldName = "AvailableQuantity";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 6;
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "SelectedQuantity";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 7;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(3, 6);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(586, 17);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "Below are the items that you have marked as being updated. Please review them before proceeding.";
            // 
            // navigationPage1
            // 
            this.navigationPage1.Caption = "navigationPage1";
            this.navigationPage1.Controls.Add(this.labelControl1);
            this.navigationPage1.Name = "navigationPage1";
            this.navigationPage1.Size = new System.Drawing.Size(969, 509);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(436, 34);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Clicking Finish will update your selected products with the entered counts.\r\nThis cannot be undone. Click Back if you would like to review your changes.";
            // 
            // bgwLoadData
            // 
            this.bgwLoadData.WorkerReportsProgress = true;
            this.bgwLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadData_DoWork);
            this.bgwLoadData.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwLoadData_ProgressChanged);
            this.bgwLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadData_RunWorkerCompleted);
            // 
            // QuantityAdjustmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 571);
            this.Controls.Add(this.navigationFrame1);
            this.Controls.Add(this.stackPanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("QuantityAdjustmentForm.IconOptions.Icon")));
            this.Name = "QuantityAdjustmentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuantityAdjustmentForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuantityAdjustmentForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bsStoreQtys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame1)).EndInit();
            this.navigationFrame1.ResumeLayout(false);
            this.pageManualModify.ResumeLayout(false);
            this.pageManualModify.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetUnselectedToZero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStoreQtys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStoreQtys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            this.pageReviewChanges.ResumeLayout(false);
            this.pageReviewChanges.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStoreQtysUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.navigationPage1.ResumeLayout(false);
            this.navigationPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsStoreQtys;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Primary btnFinish;
        private RT_CoreUi.Controls.SimpleButton_Primary btnNext;
        private RT_CoreUi.Controls.SimpleButton_Danger btnPrevious;
        private RT_CoreUi.Controls.SimpleButton_Danger btnCancel;
        private DevExpress.XtraBars.Navigation.NavigationFrame navigationFrame1;
        private DevExpress.XtraBars.Navigation.NavigationPage pageManualModify;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraBars.Navigation.NavigationPage pageReviewChanges;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.GridControl gcStoreQtys;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStoreQtys;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreName;
        private DevExpress.XtraGrid.Columns.GridColumn colAvailableQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedQuantity;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsStoreQtysUpdate;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtSelectedCount;
        private DevExpress.XtraEditors.TextEdit txtAvailableQuantity;
        private DevExpress.XtraEditors.TextEdit txtSelectedQuantity;
        private RT_CoreUi.Controls.SimpleButton_Primary btnImportCounts;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkSetUnselectedToZero;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategory;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPrintPreview;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF3;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF5;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF6;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF7;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF8;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.ComponentModel.BackgroundWorker bgwLoadData;
    }
}
