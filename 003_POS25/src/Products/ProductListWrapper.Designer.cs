namespace POS2_5.Products
{
    partial class ProductListWrapper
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductListWrapper));
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnAddProductToSO = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
            this.btnAddNewProduct = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
            this.btnUpdateProduct = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
            this.btnViewCompanyQuantitiesGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintLabels = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnPrintLabelsVisible = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnMainMenuGrid = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.progressGridPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.progressSorting = new DevExpress.XtraWaitForm.ProgressPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnViewStyleMatrix = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoSize = true;
            this.stackPanel1.Controls.Add(this.btnAddProductToSO);
            this.stackPanel1.Controls.Add(this.btnAddNewProduct);
            this.stackPanel1.Controls.Add(this.btnUpdateProduct);
            this.stackPanel1.Controls.Add(this.btnViewCompanyQuantitiesGrid);
            this.stackPanel1.Controls.Add(this.btnViewStyleMatrix);
            this.stackPanel1.Controls.Add(this.btnPrintLabels);
            this.stackPanel1.Controls.Add(this.btnPrintLabelsVisible);
            this.stackPanel1.Controls.Add(this.btnMainMenuGrid);
            this.stackPanel1.Controls.Add(this.progressGridPanel);
            this.stackPanel1.Controls.Add(this.progressSorting);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(792, 0);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(223, 604);
            this.stackPanel1.TabIndex = 1;
            // 
            // btnAddProductToSO
            // 
            this.btnAddProductToSO.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddProductToSO.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAddProductToSO.Appearance.Options.UseBackColor = true;
            this.btnAddProductToSO.Appearance.Options.UseFont = true;
            this.btnAddProductToSO.Location = new System.Drawing.Point(3, 3);
            this.btnAddProductToSO.Name = "btnAddProductToSO";
            this.btnAddProductToSO.Size = new System.Drawing.Size(217, 35);
            this.btnAddProductToSO.TabIndex = 18;
            this.btnAddProductToSO.Text = "Add Product To SO";
            this.btnAddProductToSO.Visible = false;
            this.btnAddProductToSO.Click += new System.EventHandler(this.btnAddProductToSO_Click);
            // 
            // btnAddNewProduct
            // 
            this.btnAddNewProduct.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddNewProduct.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAddNewProduct.Appearance.Options.UseBackColor = true;
            this.btnAddNewProduct.Appearance.Options.UseFont = true;
            this.btnAddNewProduct.Location = new System.Drawing.Point(3, 44);
            this.btnAddNewProduct.Name = "btnAddNewProduct";
            this.btnAddNewProduct.Size = new System.Drawing.Size(217, 35);
            this.btnAddNewProduct.TabIndex = 16;
            this.btnAddNewProduct.Text = "Add Product";
            this.btnAddNewProduct.Visible = false;
            this.btnAddNewProduct.Click += new System.EventHandler(this.btnAddNewProduct_Click);
            // 
            // btnUpdateProduct
            // 
            this.btnUpdateProduct.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnUpdateProduct.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnUpdateProduct.Appearance.Options.UseBackColor = true;
            this.btnUpdateProduct.Appearance.Options.UseFont = true;
            this.btnUpdateProduct.Location = new System.Drawing.Point(3, 85);
            this.btnUpdateProduct.Name = "btnUpdateProduct";
            this.btnUpdateProduct.Size = new System.Drawing.Size(217, 35);
            this.btnUpdateProduct.TabIndex = 17;
            this.btnUpdateProduct.Text = "Update Product";
            this.btnUpdateProduct.Visible = false;
            this.btnUpdateProduct.Click += new System.EventHandler(this.btnUpdateProduct_Click);
            // 
            // btnViewCompanyQuantitiesGrid
            // 
            this.btnViewCompanyQuantitiesGrid.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnViewCompanyQuantitiesGrid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewCompanyQuantitiesGrid.Appearance.Options.UseBackColor = true;
            this.btnViewCompanyQuantitiesGrid.Appearance.Options.UseFont = true;
            this.btnViewCompanyQuantitiesGrid.Location = new System.Drawing.Point(3, 126);
            this.btnViewCompanyQuantitiesGrid.Name = "btnViewCompanyQuantitiesGrid";
            this.btnViewCompanyQuantitiesGrid.Size = new System.Drawing.Size(217, 35);
            this.btnViewCompanyQuantitiesGrid.TabIndex = 4;
            this.btnViewCompanyQuantitiesGrid.Text = "Quantities By Location";
            this.btnViewCompanyQuantitiesGrid.Click += new System.EventHandler(this.btnViewCompanyQuantitiesGrid_Click);
            // 
            // btnPrintLabels
            // 
            this.btnPrintLabels.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintLabels.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintLabels.Appearance.Options.UseBackColor = true;
            this.btnPrintLabels.Appearance.Options.UseFont = true;
            this.btnPrintLabels.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintLabels.ImageOptions.Image")));
            this.btnPrintLabels.Location = new System.Drawing.Point(3, 208);
            this.btnPrintLabels.Name = "btnPrintLabels";
            this.btnPrintLabels.Size = new System.Drawing.Size(217, 35);
            this.btnPrintLabels.TabIndex = 3;
            this.btnPrintLabels.Text = "Print Labels ";
            this.btnPrintLabels.Click += new System.EventHandler(this.btnPrintLabels_Click);
            // 
            // btnPrintLabelsVisible
            // 
            this.btnPrintLabelsVisible.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintLabelsVisible.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintLabelsVisible.Appearance.Options.UseBackColor = true;
            this.btnPrintLabelsVisible.Appearance.Options.UseFont = true;
            this.btnPrintLabelsVisible.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintLabelsVisible.ImageOptions.Image")));
            this.btnPrintLabelsVisible.Location = new System.Drawing.Point(3, 249);
            this.btnPrintLabelsVisible.Name = "btnPrintLabelsVisible";
            this.btnPrintLabelsVisible.Size = new System.Drawing.Size(217, 35);
            this.btnPrintLabelsVisible.TabIndex = 5;
            this.btnPrintLabelsVisible.Text = "Print Labels Visible";
            this.btnPrintLabelsVisible.Click += new System.EventHandler(this.btnPrintLabelsVisible_Click);
            // 
            // btnMainMenuGrid
            // 
            this.btnMainMenuGrid.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnMainMenuGrid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMainMenuGrid.Appearance.Options.UseBackColor = true;
            this.btnMainMenuGrid.Appearance.Options.UseFont = true;
            this.btnMainMenuGrid.Location = new System.Drawing.Point(3, 290);
            this.btnMainMenuGrid.Name = "btnMainMenuGrid";
            this.btnMainMenuGrid.Size = new System.Drawing.Size(217, 35);
            this.btnMainMenuGrid.TabIndex = 2;
            this.btnMainMenuGrid.Text = "Main Menu";
            this.btnMainMenuGrid.Click += new System.EventHandler(this.btnMainMenuGrid_Click);
            // 
            // progressGridPanel
            // 
            this.progressGridPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressGridPanel.Appearance.Options.UseBackColor = true;
            this.progressGridPanel.Caption = "Fetching Products";
            this.progressGridPanel.Description = "Just a moment";
            this.progressGridPanel.Location = new System.Drawing.Point(3, 331);
            this.progressGridPanel.Name = "progressGridPanel";
            this.progressGridPanel.Size = new System.Drawing.Size(217, 35);
            this.progressGridPanel.TabIndex = 1;
            this.progressGridPanel.Visible = false;
            // 
            // progressSorting
            // 
            this.progressSorting.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressSorting.Appearance.Options.UseBackColor = true;
            this.progressSorting.Caption = "Sorting...";
            this.progressSorting.Description = "This wont take long.";
            this.progressSorting.Location = new System.Drawing.Point(3, 372);
            this.progressSorting.Name = "progressSorting";
            this.progressSorting.Size = new System.Drawing.Size(217, 35);
            this.progressSorting.TabIndex = 6;
            this.progressSorting.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(792, 604);
            this.panelControl1.TabIndex = 2;
            // 
            // btnViewStyleMatrix
            // 
            this.btnViewStyleMatrix.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnViewStyleMatrix.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnViewStyleMatrix.Appearance.Options.UseBackColor = true;
            this.btnViewStyleMatrix.Appearance.Options.UseFont = true;
            this.btnViewStyleMatrix.Location = new System.Drawing.Point(3, 167);
            this.btnViewStyleMatrix.Name = "btnViewStyleMatrix";
            this.btnViewStyleMatrix.Size = new System.Drawing.Size(217, 35);
            this.btnViewStyleMatrix.TabIndex = 19;
            this.btnViewStyleMatrix.Tag = "rpt_ViewStyleMatrix_POS";
            this.btnViewStyleMatrix.Text = "View Style Matrix";
            this.btnViewStyleMatrix.Visible = false;
            this.btnViewStyleMatrix.Click += new System.EventHandler(this.btnViewStyleMatrix_Click);
            // 
            // ProductListWrapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.stackPanel1);
            this.Name = "ProductListWrapper";
            this.Size = new System.Drawing.Size(1015, 604);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Success btnAddNewProduct;
        private RT_CoreUi.Controls.SimpleButton_Success btnUpdateProduct;
        private DevExpress.XtraEditors.SimpleButton btnViewCompanyQuantitiesGrid;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPrintLabels;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPrintLabelsVisible;
        private RT_CoreUi.Controls.SimpleButton_Danger btnMainMenuGrid;
        private DevExpress.XtraWaitForm.ProgressPanel progressGridPanel;
        private DevExpress.XtraWaitForm.ProgressPanel progressSorting;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private RT_CoreUi.Controls.SimpleButton_Success btnAddProductToSO;
        private RT_CoreUi.Controls.SimpleButton_Success btnViewStyleMatrix;
    }
}
