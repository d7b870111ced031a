namespace POS2_5.UserControls
{
    partial class ManageDamagedOrDefective
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnSendDefectiveToDistribution = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddDefective = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.groupFieldList = new RT_CoreUi.Controls.RtGroupClosable();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.gcDefectiveItems = new DevExpress.XtraGrid.GridControl();
            this.bsDefectiveDamaged = new System.Windows.Forms.BindingSource(this.components);
            this.gvDefectiveItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComment1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSkuExtended1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwGetDefective = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupFieldList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDefectiveItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDefectiveDamaged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDefectiveItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.AutoSize = true;
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 49.34F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 10.66F)});
            this.tablePanel1.Controls.Add(this.stackPanel1);
            this.tablePanel1.Controls.Add(this.gcDefectiveItems);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(1042, 502);
            this.tablePanel1.TabIndex = 0;
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoSize = true;
            this.tablePanel1.SetColumn(this.stackPanel1, 1);
            this.stackPanel1.Controls.Add(this.btnSendDefectiveToDistribution);
            this.stackPanel1.Controls.Add(this.btnAddDefective);
            this.stackPanel1.Controls.Add(this.btnSelectAll);
            this.stackPanel1.Controls.Add(this.btnDeselectAll);
            this.stackPanel1.Controls.Add(this.groupFieldList);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(843, 3);
            this.stackPanel1.Name = "stackPanel1";
            this.tablePanel1.SetRow(this.stackPanel1, 0);
            this.stackPanel1.Size = new System.Drawing.Size(196, 496);
            this.stackPanel1.TabIndex = 1;
            // 
            // btnSendDefectiveToDistribution
            // 
            this.btnSendDefectiveToDistribution.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnSendDefectiveToDistribution.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendDefectiveToDistribution.Appearance.Options.UseBackColor = true;
            this.btnSendDefectiveToDistribution.Appearance.Options.UseFont = true;
            this.btnSendDefectiveToDistribution.Appearance.Options.UseTextOptions = true;
            this.btnSendDefectiveToDistribution.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSendDefectiveToDistribution.Location = new System.Drawing.Point(3, 3);
            this.btnSendDefectiveToDistribution.Name = "btnSendDefectiveToDistribution";
            this.btnSendDefectiveToDistribution.Size = new System.Drawing.Size(189, 49);
            this.btnSendDefectiveToDistribution.TabIndex = 1;
            this.btnSendDefectiveToDistribution.Text = "Send Selected Defective to Distribution";
            this.btnSendDefectiveToDistribution.Click += new System.EventHandler(this.btnSendDefectiveToDistribution_Click);
            // 
            // btnAddDefective
            // 
            this.btnAddDefective.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnAddDefective.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddDefective.Appearance.Options.UseBackColor = true;
            this.btnAddDefective.Appearance.Options.UseFont = true;
            this.btnAddDefective.Location = new System.Drawing.Point(3, 58);
            this.btnAddDefective.Name = "btnAddDefective";
            this.btnAddDefective.Size = new System.Drawing.Size(190, 33);
            this.btnAddDefective.TabIndex = 0;
            this.btnAddDefective.Text = "Add Defective Products";
            this.btnAddDefective.Click += new System.EventHandler(this.btnAddDefective_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnSelectAll.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Appearance.Options.UseBackColor = true;
            this.btnSelectAll.Appearance.Options.UseFont = true;
            this.btnSelectAll.Location = new System.Drawing.Point(3, 97);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(190, 33);
            this.btnSelectAll.TabIndex = 3;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnDeselectAll.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeselectAll.Appearance.Options.UseBackColor = true;
            this.btnDeselectAll.Appearance.Options.UseFont = true;
            this.btnDeselectAll.Location = new System.Drawing.Point(3, 136);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Size = new System.Drawing.Size(190, 33);
            this.btnDeselectAll.TabIndex = 4;
            this.btnDeselectAll.Text = "Deselect All";
            this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
            // 
            // groupFieldList
            // 
            this.groupFieldList.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("[Close]", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, true, true, null, -1)});
            this.groupFieldList.DefaultCaption = "Field List";
            this.groupFieldList.Location = new System.Drawing.Point(3, 175);
            this.groupFieldList.Name = "groupFieldList";
            this.groupFieldList.ShowChildLevelNames = false;
            this.groupFieldList.Size = new System.Drawing.Size(190, 100);
            this.groupFieldList.TabIndex = 5;
            this.groupFieldList.Visible = false;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(12, 281);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(171, 51);
            this.progressPanel1.TabIndex = 2;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // gcDefectiveItems
            // 
            this.tablePanel1.SetColumn(this.gcDefectiveItems, 0);
            this.gcDefectiveItems.DataSource = this.bsDefectiveDamaged;
            this.gcDefectiveItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDefectiveItems.Location = new System.Drawing.Point(3, 3);
            this.gcDefectiveItems.MainView = this.gvDefectiveItems;
            this.gcDefectiveItems.Name = "gcDefectiveItems";
            this.gcDefectiveItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1,
            this.repositoryItemMemoExEdit1,
            this.repositoryItemMemoEdit1});
            this.tablePanel1.SetRow(this.gcDefectiveItems, 0);
            this.gcDefectiveItems.Size = new System.Drawing.Size(834, 496);
            this.gcDefectiveItems.TabIndex = 0;
            this.gcDefectiveItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDefectiveItems,
            this.gvDetails});
            // 
            // bsDefectiveDamaged
            // 
            this.bsDefectiveDamaged.DataSource = typeof(EntityServices.ViewModels.DefectiveItemViewModel);
            // 
            // gvDefectiveItems
            // 
            this.gvDefectiveItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colSkuExtended,
            this.colDescription,
            this.colComment1,
            this.colQuantity,
            this.colSize1,
            this.colSize2,
            this.colColor});
            this.gvDefectiveItems.GridControl = this.gcDefectiveItems;
            this.gvDefectiveItems.Name = "gvDefectiveItems";
            this.gvDefectiveItems.OptionsCustomization.AllowGroup = false;
            this.gvDefectiveItems.OptionsCustomization.AllowRowSizing = true;
            this.gvDefectiveItems.OptionsView.RowAutoHeight = true;
            this.gvDefectiveItems.OptionsView.ShowGroupPanel = false;
            this.gvDefectiveItems.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSize2, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvDefectiveItems.ShowCustomizationForm += new System.EventHandler(this.gvDefectiveItems_ShowCustomizationForm);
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
            this.colSku.OptionsColumn.AllowFocus = false;
            this.colSku.Width = 218;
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
            this.colSkuExtended.OptionsColumn.AllowFocus = false;
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 0;
            this.colSkuExtended.Width = 189;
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
            this.colDescription.OptionsColumn.AllowFocus = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 253;
            // 
            // colComment1
            // 
            this.colComment1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colComment1.AppearanceCell.Options.UseFont = true;
            this.colComment1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colComment1.AppearanceHeader.Options.UseFont = true;
            this.colComment1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colComment1.FieldName = "Comment";
            this.colComment1.Name = "colComment1";
            this.colComment1.Visible = true;
            this.colComment1.VisibleIndex = 2;
            this.colComment1.Width = 994;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // colQuantity
            // 
            this.colQuantity.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQuantity.AppearanceCell.Options.UseFont = true;
            this.colQuantity.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQuantity.AppearanceHeader.Options.UseFont = true;
            this.colQuantity.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.MinWidth = 75;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowFocus = false;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 3;
            this.colQuantity.Width = 171;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.MaskSettings.Set("mask", "N00");
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // colSize1
            // 
            this.colSize1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1.AppearanceCell.Options.UseFont = true;
            this.colSize1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1.AppearanceHeader.Options.UseFont = true;
            this.colSize1.FieldName = "Size1";
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsColumn.AllowFocus = false;
            // 
            // colSize2
            // 
            this.colSize2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2.AppearanceCell.Options.UseFont = true;
            this.colSize2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2.AppearanceHeader.Options.UseFont = true;
            this.colSize2.FieldName = "Size2";
            this.colSize2.Name = "colSize2";
            this.colSize2.OptionsColumn.AllowFocus = false;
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
            // 
            // repositoryItemMemoExEdit1
            // 
            this.repositoryItemMemoExEdit1.AutoHeight = false;
            this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            // 
            // gvDetails
            // 
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSkuExtended1,
            this.colComment});
            this.gvDetails.GridControl = this.gcDefectiveItems;
            this.gvDetails.Name = "gvDetails";
            // 
            // colSkuExtended1
            // 
            this.colSkuExtended1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSkuExtended1.AppearanceCell.Options.UseFont = true;
            this.colSkuExtended1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSkuExtended1.AppearanceHeader.Options.UseFont = true;
            this.colSkuExtended1.FieldName = "SkuExtended";
            this.colSkuExtended1.Name = "colSkuExtended1";
            this.colSkuExtended1.OptionsColumn.AllowEdit = false;
            this.colSkuExtended1.Visible = true;
            this.colSkuExtended1.VisibleIndex = 0;
            this.colSkuExtended1.Width = 217;
            // 
            // colComment
            // 
            this.colComment.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colComment.AppearanceCell.Options.UseFont = true;
            this.colComment.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colComment.AppearanceHeader.Options.UseFont = true;
            this.colComment.FieldName = "Comment";
            this.colComment.Name = "colComment";
            this.colComment.OptionsColumn.AllowEdit = false;
            this.colComment.Visible = true;
            this.colComment.VisibleIndex = 1;
            this.colComment.Width = 1390;
            // 
            // bgwGetDefective
            // 
            this.bgwGetDefective.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetDefective_DoWork);
            this.bgwGetDefective.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetDefective_RunWorkerCompleted);
            // 
            // ManageDamagedOrDefective
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "ManageDamagedOrDefective";
            this.Size = new System.Drawing.Size(1042, 502);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupFieldList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDefectiveItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDefectiveDamaged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDefectiveItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton btnSendDefectiveToDistribution;
        private DevExpress.XtraEditors.SimpleButton btnAddDefective;
        private DevExpress.XtraGrid.GridControl gcDefectiveItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDefectiveItems;
        private System.Windows.Forms.BindingSource bsDefectiveDamaged;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private System.ComponentModel.BackgroundWorker bgwGetDefective;
        private DevExpress.XtraEditors.SimpleButton btnSelectAll;
        private DevExpress.XtraEditors.SimpleButton btnDeselectAll;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended1;
        private DevExpress.XtraGrid.Columns.GridColumn colComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colComment1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private RT_CoreUi.Controls.RtGroupClosable groupFieldList;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    }
}
