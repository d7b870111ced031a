namespace POS2_5.WorkOrders
{
    public partial class WorkOrderTabbedLayout : DevExpress.XtraEditors.XtraForm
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkOrderTabbedLayout));
            xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            pageGeneral = new DevExpress.XtraTab.XtraTabPage();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            panelControl10 = new DevExpress.XtraEditors.PanelControl();
            lblRemaining = new DevExpress.XtraEditors.LabelControl();
            labelControl25 = new DevExpress.XtraEditors.LabelControl();
            labelControl23 = new DevExpress.XtraEditors.LabelControl();
            lblDeposits = new DevExpress.XtraEditors.LabelControl();
            lblEstLaborCharge = new DevExpress.XtraEditors.LabelControl();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            labelControl22 = new DevExpress.XtraEditors.LabelControl();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            lblProductCount = new DevExpress.XtraEditors.LabelControl();
            lblTotalWithTax = new DevExpress.XtraEditors.LabelControl();
            lblProductsTotal = new DevExpress.XtraEditors.LabelControl();
            labelControl21 = new DevExpress.XtraEditors.LabelControl();
            lblTotalTax = new DevExpress.XtraEditors.LabelControl();
            labelControl20 = new DevExpress.XtraEditors.LabelControl();
            dateDueDate = new DevExpress.XtraEditors.DateEdit();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            lblVOID = new DevExpress.XtraEditors.LabelControl();
            btnVoid = new DevExpress.XtraEditors.SimpleButton();
            btnPrintTag = new DevExpress.XtraEditors.SimpleButton();
            lblStatus = new DevExpress.XtraEditors.LabelControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            btnTender = new DevExpress.XtraEditors.SimpleButton();
            btnComplete = new DevExpress.XtraEditors.SimpleButton();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            lblCashier = new DevExpress.XtraEditors.LabelControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            lblStartDate = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            lblWorkOrderNumber = new DevExpress.XtraEditors.LabelControl();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            btnSendSms = new DevExpress.XtraEditors.SimpleButton();
            lblPhone = new DevExpress.XtraEditors.LabelControl();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            hyperlinkMobile = new DevExpress.XtraEditors.HyperlinkLabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            hyperlinkName = new DevExpress.XtraEditors.HyperlinkLabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            hyperlinkEmail = new DevExpress.XtraEditors.HyperlinkLabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            pageProperties = new DevExpress.XtraTab.XtraTabPage();
            panelControl5 = new DevExpress.XtraEditors.PanelControl();
            btnRemoveProperty = new DevExpress.XtraEditors.SimpleButton();
            btnAddProperty = new DevExpress.XtraEditors.SimpleButton();
            gcWorkOrderProperties = new DevExpress.XtraGrid.GridControl();
            contextMenuProperties = new System.Windows.Forms.ContextMenuStrip(components);
            deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bsWorkOrderProperties = new System.Windows.Forms.BindingSource(components);
            gvWorkOrderProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            colLabelName = new DevExpress.XtraGrid.Columns.GridColumn();
            colLabelValue = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsMarkedForDeletion = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            pageTechnicians = new DevExpress.XtraTab.XtraTabPage();
            panelControl4 = new DevExpress.XtraEditors.PanelControl();
            btnRemoveTech = new DevExpress.XtraEditors.SimpleButton();
            btnAddTechnician = new DevExpress.XtraEditors.SimpleButton();
            gcLaborRecords = new DevExpress.XtraGrid.GridControl();
            contextMenuLabor = new System.Windows.Forms.ContextMenuStrip(components);
            deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            bsLabor = new System.Windows.Forms.BindingSource(components);
            gvLaborRecords = new DevExpress.XtraGrid.Views.Grid.GridView();
            colTechnicianName = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalHours = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            colIsMarkedForDeletion2 = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            pageProducts = new DevExpress.XtraTab.XtraTabPage();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            btnAddFlashItem = new DevExpress.XtraEditors.SimpleButton();
            searchLookupProducts = new DevExpress.XtraEditors.SearchLookUpEdit();
            bsProducts = new System.Windows.Forms.BindingSource(components);
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            colFullProductDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            colSubCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colStoreQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colOnOrderQty = new DevExpress.XtraGrid.Columns.GridColumn();
            gcWorkOrderProducts = new DevExpress.XtraGrid.GridControl();
            contextMenuProducts = new System.Windows.Forms.ContextMenuStrip(components);
            deleteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            addTechnicianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeTechnicianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bsWorkOrderProducts = new System.Windows.Forms.BindingSource(components);
            gvWorkOrderProducts = new DevExpress.XtraGrid.Views.Grid.GridView();
            colFullProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colSkuExtended1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsMarkedForDeletion1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colItemNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            colTax = new DevExpress.XtraGrid.Columns.GridColumn();
            colWorkOrderTech = new DevExpress.XtraGrid.Columns.GridColumn();
            colLineCustomerFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            pageCommentsNotes = new DevExpress.XtraTab.XtraTabPage();
            panelControl8 = new DevExpress.XtraEditors.PanelControl();
            btnRemoveComment = new DevExpress.XtraEditors.SimpleButton();
            btnAddComment = new DevExpress.XtraEditors.SimpleButton();
            gcComments = new DevExpress.XtraGrid.GridControl();
            bsComments = new System.Windows.Forms.BindingSource(components);
            gvComments = new DevExpress.XtraGrid.Views.Grid.GridView();
            colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            colEmployeeUsername = new DevExpress.XtraGrid.Columns.GridColumn();
            colCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            panelControl7 = new DevExpress.XtraEditors.PanelControl();
            memoNotes = new DevExpress.XtraEditors.MemoEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            lblNotes1CharsLeft = new DevExpress.XtraEditors.LabelControl();
            pageImages = new DevExpress.XtraTab.XtraTabPage();
            panelControl9 = new DevExpress.XtraEditors.PanelControl();
            btnAddImage = new DevExpress.XtraEditors.SimpleButton();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            gcImages = new DevExpress.XtraGrid.GridControl();
            bsWorkOrderImages = new System.Windows.Forms.BindingSource(components);
            gvImages = new DevExpress.XtraGrid.Views.Grid.GridView();
            colNotes1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            pageDeposits = new DevExpress.XtraTab.XtraTabPage();
            btnRefundDeposit = new DevExpress.XtraEditors.SimpleButton();
            labelControl24 = new DevExpress.XtraEditors.LabelControl();
            btnAddDeposit = new DevExpress.XtraEditors.SimpleButton();
            gcDeposits = new DevExpress.XtraGrid.GridControl();
            bsDeposits = new System.Windows.Forms.BindingSource(components);
            gvDeposits = new DevExpress.XtraGrid.Views.Grid.GridView();
            colTenderType = new DevExpress.XtraGrid.Columns.GridColumn();
            colTenderAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colCreatedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colCheckNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            colVoided = new DevExpress.XtraGrid.Columns.GridColumn();
            colVoidedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            colVoidedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            bsTechnicians = new System.Windows.Forms.BindingSource(components);
            bsWorkOrderStatuses = new System.Windows.Forms.BindingSource(components);
            bgwGetData = new System.ComponentModel.BackgroundWorker();
            bgwVoidWorkOrder = new System.ComponentModel.BackgroundWorker();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            btnSaveAndClose = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl).BeginInit();
            xtraTabControl.SuspendLayout();
            pageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl10).BeginInit();
            panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dateDueDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateDueDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            pageProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl5).BeginInit();
            panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcWorkOrderProperties).BeginInit();
            contextMenuProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bsWorkOrderProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvWorkOrderProperties).BeginInit();
            pageTechnicians.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl4).BeginInit();
            panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcLaborRecords).BeginInit();
            contextMenuLabor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bsLabor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvLaborRecords).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).BeginInit();
            pageProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl3).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)searchLookupProducts.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsProducts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcWorkOrderProducts).BeginInit();
            contextMenuProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bsWorkOrderProducts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvWorkOrderProducts).BeginInit();
            pageCommentsNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl8).BeginInit();
            panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcComments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsComments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvComments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl7).BeginInit();
            panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)memoNotes.Properties).BeginInit();
            pageImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl9).BeginInit();
            panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcImages).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsWorkOrderImages).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvImages).BeginInit();
            pageDeposits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcDeposits).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsDeposits).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvDeposits).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsTechnicians).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsWorkOrderStatuses).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // xtraTabControl
            // 
            xtraTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            xtraTabControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xtraTabControl.Appearance.Options.UseFont = true;
            xtraTabControl.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xtraTabControl.AppearancePage.Header.Options.UseFont = true;
            xtraTabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xtraTabControl.AppearancePage.HeaderActive.Options.UseFont = true;
            xtraTabControl.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xtraTabControl.AppearancePage.HeaderDisabled.Options.UseFont = true;
            xtraTabControl.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xtraTabControl.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            xtraTabControl.Location = new System.Drawing.Point(1, 2);
            xtraTabControl.Name = "xtraTabControl";
            xtraTabControl.SelectedTabPage = pageGeneral;
            xtraTabControl.Size = new System.Drawing.Size(1143, 575);
            xtraTabControl.TabIndex = 0;
            xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { pageGeneral, pageProperties, pageTechnicians, pageProducts, pageCommentsNotes, pageImages, pageDeposits });
            // 
            // pageGeneral
            // 
            pageGeneral.Controls.Add(panelControl1);
            pageGeneral.Name = "pageGeneral";
            pageGeneral.Size = new System.Drawing.Size(1141, 541);
            pageGeneral.Text = "General";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(panelControl10);
            panelControl1.Controls.Add(dateDueDate);
            panelControl1.Controls.Add(labelControl19);
            panelControl1.Controls.Add(lblVOID);
            panelControl1.Controls.Add(btnVoid);
            panelControl1.Controls.Add(btnPrintTag);
            panelControl1.Controls.Add(lblStatus);
            panelControl1.Controls.Add(labelControl13);
            panelControl1.Controls.Add(btnTender);
            panelControl1.Controls.Add(btnComplete);
            panelControl1.Controls.Add(btnPrint);
            panelControl1.Controls.Add(progressPanel1);
            panelControl1.Controls.Add(lblCashier);
            panelControl1.Controls.Add(labelControl14);
            panelControl1.Controls.Add(lblStartDate);
            panelControl1.Controls.Add(labelControl8);
            panelControl1.Controls.Add(lblWorkOrderNumber);
            panelControl1.Controls.Add(panelControl2);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.MinimumSize = new System.Drawing.Size(436, 199);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1141, 541);
            panelControl1.TabIndex = 1;
            // 
            // panelControl10
            // 
            panelControl10.Controls.Add(lblRemaining);
            panelControl10.Controls.Add(labelControl25);
            panelControl10.Controls.Add(labelControl23);
            panelControl10.Controls.Add(lblDeposits);
            panelControl10.Controls.Add(lblEstLaborCharge);
            panelControl10.Controls.Add(labelControl18);
            panelControl10.Controls.Add(labelControl22);
            panelControl10.Controls.Add(labelControl17);
            panelControl10.Controls.Add(lblProductCount);
            panelControl10.Controls.Add(lblTotalWithTax);
            panelControl10.Controls.Add(lblProductsTotal);
            panelControl10.Controls.Add(labelControl21);
            panelControl10.Controls.Add(lblTotalTax);
            panelControl10.Controls.Add(labelControl20);
            panelControl10.Location = new System.Drawing.Point(6, 197);
            panelControl10.Name = "panelControl10";
            panelControl10.Size = new System.Drawing.Size(266, 195);
            panelControl10.TabIndex = 29;
            panelControl10.Paint += panelControl10_Paint;
            // 
            // lblRemaining
            // 
            lblRemaining.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblRemaining.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblRemaining.Appearance.Options.UseFont = true;
            lblRemaining.Location = new System.Drawing.Point(136, 163);
            lblRemaining.Name = "lblRemaining";
            lblRemaining.Size = new System.Drawing.Size(25, 17);
            lblRemaining.TabIndex = 30;
            lblRemaining.Text = "0.00";
            // 
            // labelControl25
            // 
            labelControl25.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            labelControl25.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            labelControl25.Appearance.Options.UseFont = true;
            labelControl25.Appearance.Options.UseTextOptions = true;
            labelControl25.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl25.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl25.Location = new System.Drawing.Point(9, 161);
            labelControl25.Name = "labelControl25";
            labelControl25.Size = new System.Drawing.Size(119, 26);
            labelControl25.TabIndex = 29;
            labelControl25.Text = "Remaining:";
            // 
            // labelControl23
            // 
            labelControl23.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            labelControl23.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            labelControl23.Appearance.Options.UseFont = true;
            labelControl23.Appearance.Options.UseTextOptions = true;
            labelControl23.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl23.Location = new System.Drawing.Point(9, 134);
            labelControl23.Name = "labelControl23";
            labelControl23.Size = new System.Drawing.Size(84, 26);
            labelControl23.TabIndex = 12;
            labelControl23.Text = "Deposits:";
            // 
            // lblDeposits
            // 
            lblDeposits.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblDeposits.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblDeposits.Appearance.Options.UseFont = true;
            lblDeposits.Location = new System.Drawing.Point(136, 136);
            lblDeposits.Name = "lblDeposits";
            lblDeposits.Size = new System.Drawing.Size(25, 17);
            lblDeposits.TabIndex = 13;
            lblDeposits.Text = "0.00";
            // 
            // lblEstLaborCharge
            // 
            lblEstLaborCharge.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblEstLaborCharge.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblEstLaborCharge.Appearance.Options.UseFont = true;
            lblEstLaborCharge.Location = new System.Drawing.Point(136, 63);
            lblEstLaborCharge.Name = "lblEstLaborCharge";
            lblEstLaborCharge.Size = new System.Drawing.Size(25, 17);
            lblEstLaborCharge.TabIndex = 11;
            lblEstLaborCharge.Text = "0.00";
            // 
            // labelControl18
            // 
            labelControl18.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            labelControl18.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            labelControl18.Appearance.Options.UseFont = true;
            labelControl18.Appearance.Options.UseTextOptions = true;
            labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl18.Location = new System.Drawing.Point(9, 32);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new System.Drawing.Size(101, 26);
            labelControl18.TabIndex = 2;
            labelControl18.Text = "Products Total:";
            // 
            // labelControl22
            // 
            labelControl22.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            labelControl22.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            labelControl22.Appearance.Options.UseFont = true;
            labelControl22.Appearance.Options.UseTextOptions = true;
            labelControl22.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl22.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl22.Location = new System.Drawing.Point(9, 58);
            labelControl22.Name = "labelControl22";
            labelControl22.Size = new System.Drawing.Size(118, 26);
            labelControl22.TabIndex = 10;
            labelControl22.Text = "Est Labor Charge:";
            // 
            // labelControl17
            // 
            labelControl17.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            labelControl17.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            labelControl17.Appearance.Options.UseFont = true;
            labelControl17.Appearance.Options.UseTextOptions = true;
            labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl17.Location = new System.Drawing.Point(9, 8);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(100, 26);
            labelControl17.TabIndex = 0;
            labelControl17.Text = "Product Count:";
            // 
            // lblProductCount
            // 
            lblProductCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblProductCount.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblProductCount.Appearance.Options.UseFont = true;
            lblProductCount.Location = new System.Drawing.Point(154, 13);
            lblProductCount.Name = "lblProductCount";
            lblProductCount.Size = new System.Drawing.Size(7, 17);
            lblProductCount.TabIndex = 5;
            lblProductCount.Text = "0";
            // 
            // lblTotalWithTax
            // 
            lblTotalWithTax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblTotalWithTax.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblTotalWithTax.Appearance.Options.UseFont = true;
            lblTotalWithTax.Location = new System.Drawing.Point(136, 113);
            lblTotalWithTax.Name = "lblTotalWithTax";
            lblTotalWithTax.Size = new System.Drawing.Size(25, 17);
            lblTotalWithTax.TabIndex = 9;
            lblTotalWithTax.Text = "0.00";
            // 
            // lblProductsTotal
            // 
            lblProductsTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblProductsTotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblProductsTotal.Appearance.Options.UseFont = true;
            lblProductsTotal.Location = new System.Drawing.Point(136, 37);
            lblProductsTotal.Name = "lblProductsTotal";
            lblProductsTotal.Size = new System.Drawing.Size(25, 17);
            lblProductsTotal.TabIndex = 4;
            lblProductsTotal.Text = "0.00";
            // 
            // labelControl21
            // 
            labelControl21.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            labelControl21.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            labelControl21.Appearance.Options.UseFont = true;
            labelControl21.Appearance.Options.UseTextOptions = true;
            labelControl21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl21.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl21.Location = new System.Drawing.Point(9, 110);
            labelControl21.Name = "labelControl21";
            labelControl21.Size = new System.Drawing.Size(101, 26);
            labelControl21.TabIndex = 8;
            labelControl21.Text = "Total With Tax:";
            // 
            // lblTotalTax
            // 
            lblTotalTax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblTotalTax.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblTotalTax.Appearance.Options.UseFont = true;
            lblTotalTax.Location = new System.Drawing.Point(136, 89);
            lblTotalTax.Name = "lblTotalTax";
            lblTotalTax.Size = new System.Drawing.Size(25, 17);
            lblTotalTax.TabIndex = 7;
            lblTotalTax.Text = "0.00";
            // 
            // labelControl20
            // 
            labelControl20.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            labelControl20.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            labelControl20.Appearance.Options.UseFont = true;
            labelControl20.Appearance.Options.UseTextOptions = true;
            labelControl20.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl20.Location = new System.Drawing.Point(9, 84);
            labelControl20.Name = "labelControl20";
            labelControl20.Size = new System.Drawing.Size(86, 26);
            labelControl20.TabIndex = 6;
            labelControl20.Text = "Total Tax:";
            // 
            // dateDueDate
            // 
            dateDueDate.EditValue = null;
            dateDueDate.Location = new System.Drawing.Point(356, 61);
            dateDueDate.Name = "dateDueDate";
            dateDueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateDueDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateDueDate.Size = new System.Drawing.Size(176, 36);
            dateDueDate.TabIndex = 28;
            // 
            // labelControl19
            // 
            labelControl19.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl19.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl19.Appearance.Options.UseFont = true;
            labelControl19.Location = new System.Drawing.Point(277, 68);
            labelControl19.Name = "labelControl19";
            labelControl19.Size = new System.Drawing.Size(58, 17);
            labelControl19.TabIndex = 27;
            labelControl19.Text = "Due Date";
            // 
            // lblVOID
            // 
            lblVOID.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVOID.Appearance.ForeColor = System.Drawing.Color.Red;
            lblVOID.Appearance.Options.UseFont = true;
            lblVOID.Appearance.Options.UseForeColor = true;
            lblVOID.Location = new System.Drawing.Point(337, 166);
            lblVOID.Name = "lblVOID";
            lblVOID.Size = new System.Drawing.Size(47, 25);
            lblVOID.TabIndex = 26;
            lblVOID.Text = "VOID";
            lblVOID.Visible = false;
            // 
            // btnVoid
            // 
            btnVoid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnVoid.Appearance.Options.UseFont = true;
            btnVoid.ImageOptions.SvgImage = Properties.Resources.clearheaderandfooter;
            btnVoid.Location = new System.Drawing.Point(278, 357);
            btnVoid.Name = "btnVoid";
            btnVoid.Size = new System.Drawing.Size(175, 35);
            btnVoid.TabIndex = 25;
            btnVoid.Text = "Void";
            btnVoid.ToolTip = "Print";
            btnVoid.Visible = false;
            btnVoid.Click += btnVoid_Click;
            // 
            // btnPrintTag
            // 
            btnPrintTag.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnPrintTag.Appearance.Options.UseFont = true;
            btnPrintTag.ImageOptions.SvgImage = Properties.Resources.namemanager;
            btnPrintTag.Location = new System.Drawing.Point(278, 197);
            btnPrintTag.Name = "btnPrintTag";
            btnPrintTag.Size = new System.Drawing.Size(175, 35);
            btnPrintTag.TabIndex = 24;
            btnPrintTag.Text = "Print Item Tag";
            btnPrintTag.ToolTip = "Print";
            btnPrintTag.Click += btnPrintTag_Click;
            // 
            // lblStatus
            // 
            lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblStatus.Location = new System.Drawing.Point(356, 140);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(9, 17);
            lblStatus.TabIndex = 23;
            lblStatus.Text = "...";
            // 
            // labelControl13
            // 
            labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl13.Appearance.Options.UseFont = true;
            labelControl13.Location = new System.Drawing.Point(277, 140);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(38, 17);
            labelControl13.TabIndex = 22;
            labelControl13.Text = "Status";
            // 
            // btnTender
            // 
            btnTender.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnTender.Appearance.Options.UseFont = true;
            btnTender.ImageOptions.SvgImage = Properties.Resources.currency;
            btnTender.Location = new System.Drawing.Point(278, 317);
            btnTender.Name = "btnTender";
            btnTender.Size = new System.Drawing.Size(175, 35);
            btnTender.TabIndex = 21;
            btnTender.Text = "Send To Sales";
            btnTender.ToolTip = "To Sales";
            btnTender.Click += btnTender_Click;
            // 
            // btnComplete
            // 
            btnComplete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnComplete.Appearance.Options.UseFont = true;
            btnComplete.ImageOptions.SvgImage = Properties.Resources.bo_validation;
            btnComplete.Location = new System.Drawing.Point(278, 277);
            btnComplete.Name = "btnComplete";
            btnComplete.Size = new System.Drawing.Size(175, 35);
            btnComplete.TabIndex = 20;
            btnComplete.Text = "Complete";
            btnComplete.Click += btnComplete_Click;
            // 
            // btnPrint
            // 
            btnPrint.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnPrint.Appearance.Options.UseFont = true;
            btnPrint.ImageOptions.SvgImage = Properties.Resources.print;
            btnPrint.Location = new System.Drawing.Point(278, 237);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(175, 35);
            btnPrint.TabIndex = 19;
            btnPrint.Text = "Print Work Order";
            btnPrint.ToolTip = "Print";
            btnPrint.Click += btnPrint_Click;
            // 
            // progressPanel1
            // 
            progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.Description = "Loading Related Data";
            progressPanel1.Location = new System.Drawing.Point(6, 397);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.Size = new System.Drawing.Size(266, 39);
            progressPanel1.TabIndex = 18;
            progressPanel1.Text = "progressPanel1";
            progressPanel1.Visible = false;
            // 
            // lblCashier
            // 
            lblCashier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblCashier.Location = new System.Drawing.Point(356, 103);
            lblCashier.Name = "lblCashier";
            lblCashier.Size = new System.Drawing.Size(9, 17);
            lblCashier.TabIndex = 17;
            lblCashier.Text = "...";
            // 
            // labelControl14
            // 
            labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl14.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl14.Appearance.Options.UseFont = true;
            labelControl14.Location = new System.Drawing.Point(277, 103);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(38, 17);
            labelControl14.TabIndex = 16;
            labelControl14.Text = "Intake";
            // 
            // lblStartDate
            // 
            lblStartDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblStartDate.Location = new System.Drawing.Point(356, 32);
            lblStartDate.Name = "lblStartDate";
            lblStartDate.Size = new System.Drawing.Size(9, 17);
            lblStartDate.TabIndex = 15;
            lblStartDate.Text = "...";
            // 
            // labelControl8
            // 
            labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl8.Appearance.Options.UseFont = true;
            labelControl8.Location = new System.Drawing.Point(277, 32);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(62, 17);
            labelControl8.TabIndex = 14;
            labelControl8.Text = "Start Date";
            // 
            // lblWorkOrderNumber
            // 
            lblWorkOrderNumber.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblWorkOrderNumber.Appearance.Options.UseFont = true;
            lblWorkOrderNumber.Location = new System.Drawing.Point(100, 10);
            lblWorkOrderNumber.Name = "lblWorkOrderNumber";
            lblWorkOrderNumber.Size = new System.Drawing.Size(47, 17);
            lblWorkOrderNumber.TabIndex = 11;
            lblWorkOrderNumber.Text = "***-****";
            // 
            // panelControl2
            // 
            panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelControl2.Appearance.Options.UseBackColor = true;
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Controls.Add(btnSendSms);
            panelControl2.Controls.Add(lblPhone);
            panelControl2.Controls.Add(labelControl15);
            panelControl2.Controls.Add(labelControl2);
            panelControl2.Controls.Add(hyperlinkMobile);
            panelControl2.Controls.Add(labelControl3);
            panelControl2.Controls.Add(hyperlinkName);
            panelControl2.Controls.Add(labelControl4);
            panelControl2.Controls.Add(hyperlinkEmail);
            panelControl2.Controls.Add(labelControl5);
            panelControl2.Location = new System.Drawing.Point(6, 33);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(266, 158);
            panelControl2.TabIndex = 10;
            // 
            // btnSendSms
            // 
            btnSendSms.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnSendSms.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSendSms.Appearance.Options.UseBackColor = true;
            btnSendSms.Appearance.Options.UseFont = true;
            btnSendSms.Location = new System.Drawing.Point(9, 115);
            btnSendSms.Name = "btnSendSms";
            btnSendSms.Size = new System.Drawing.Size(99, 35);
            btnSendSms.TabIndex = 13;
            btnSendSms.Text = "Send SMS";
            btnSendSms.Click += btnSendSms_Click;
            // 
            // lblPhone
            // 
            lblPhone.Location = new System.Drawing.Point(63, 70);
            lblPhone.Name = "lblPhone";
            lblPhone.Size = new System.Drawing.Size(9, 17);
            lblPhone.TabIndex = 11;
            lblPhone.Text = "...";
            // 
            // labelControl15
            // 
            labelControl15.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl15.Appearance.Options.UseFont = true;
            labelControl15.Location = new System.Drawing.Point(8, 70);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(39, 17);
            labelControl15.TabIndex = 10;
            labelControl15.Text = "Phone";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(77, 1);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(88, 17);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Customer Info";
            // 
            // hyperlinkMobile
            // 
            hyperlinkMobile.Location = new System.Drawing.Point(63, 93);
            hyperlinkMobile.Name = "hyperlinkMobile";
            hyperlinkMobile.Size = new System.Drawing.Size(9, 17);
            hyperlinkMobile.TabIndex = 9;
            hyperlinkMobile.Text = "...";
            hyperlinkMobile.ToolTip = "Click me to send SMS";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.Location = new System.Drawing.Point(8, 23);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(36, 17);
            labelControl3.TabIndex = 2;
            labelControl3.Text = "Name";
            // 
            // hyperlinkName
            // 
            hyperlinkName.Location = new System.Drawing.Point(63, 24);
            hyperlinkName.Name = "hyperlinkName";
            hyperlinkName.Size = new System.Drawing.Size(9, 17);
            hyperlinkName.TabIndex = 8;
            hyperlinkName.Text = "...";
            hyperlinkName.ToolTip = "Click me to view Customer Info";
            hyperlinkName.Click += hyperlinkName_Click;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Location = new System.Drawing.Point(9, 93);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(43, 17);
            labelControl4.TabIndex = 3;
            labelControl4.Text = "Mobile";
            // 
            // hyperlinkEmail
            // 
            hyperlinkEmail.Location = new System.Drawing.Point(63, 47);
            hyperlinkEmail.Name = "hyperlinkEmail";
            hyperlinkEmail.Size = new System.Drawing.Size(9, 17);
            hyperlinkEmail.TabIndex = 5;
            hyperlinkEmail.Text = "...";
            hyperlinkEmail.ToolTip = "Click me to send email";
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl5.Appearance.Options.UseFont = true;
            labelControl5.Location = new System.Drawing.Point(8, 47);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(34, 17);
            labelControl5.TabIndex = 4;
            labelControl5.Text = "Email";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(10, 10);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(84, 17);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Work Order #";
            // 
            // pageProperties
            // 
            pageProperties.Controls.Add(panelControl5);
            pageProperties.Name = "pageProperties";
            pageProperties.Size = new System.Drawing.Size(1141, 541);
            pageProperties.Text = "Properties";
            // 
            // panelControl5
            // 
            panelControl5.Controls.Add(btnRemoveProperty);
            panelControl5.Controls.Add(btnAddProperty);
            panelControl5.Controls.Add(gcWorkOrderProperties);
            panelControl5.Controls.Add(labelControl12);
            panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl5.Location = new System.Drawing.Point(0, 0);
            panelControl5.Name = "panelControl5";
            panelControl5.Size = new System.Drawing.Size(1141, 541);
            panelControl5.TabIndex = 4;
            // 
            // btnRemoveProperty
            // 
            btnRemoveProperty.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnRemoveProperty.Appearance.Options.UseFont = true;
            btnRemoveProperty.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRemoveProperty.ImageOptions.Image");
            btnRemoveProperty.Location = new System.Drawing.Point(241, 3);
            btnRemoveProperty.Name = "btnRemoveProperty";
            btnRemoveProperty.Size = new System.Drawing.Size(174, 35);
            btnRemoveProperty.TabIndex = 26;
            btnRemoveProperty.Text = "Remove Property";
            btnRemoveProperty.ToolTip = "Print";
            // 
            // btnAddProperty
            // 
            btnAddProperty.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAddProperty.Appearance.Options.UseFont = true;
            btnAddProperty.ImageOptions.SvgImage = Properties.Resources.documentproperties;
            btnAddProperty.Location = new System.Drawing.Point(86, 3);
            btnAddProperty.Name = "btnAddProperty";
            btnAddProperty.Size = new System.Drawing.Size(149, 35);
            btnAddProperty.TabIndex = 25;
            btnAddProperty.Text = "Add Property";
            btnAddProperty.ToolTip = "Print";
            btnAddProperty.Click += btnAddProperty_Click;
            // 
            // gcWorkOrderProperties
            // 
            gcWorkOrderProperties.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gcWorkOrderProperties.ContextMenuStrip = contextMenuProperties;
            gcWorkOrderProperties.DataSource = bsWorkOrderProperties;
            gcWorkOrderProperties.Location = new System.Drawing.Point(6, 44);
            gcWorkOrderProperties.MainView = gvWorkOrderProperties;
            gcWorkOrderProperties.Name = "gcWorkOrderProperties";
            gcWorkOrderProperties.Size = new System.Drawing.Size(1136, 489);
            gcWorkOrderProperties.TabIndex = 4;
            gcWorkOrderProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvWorkOrderProperties });
            // 
            // contextMenuProperties
            // 
            contextMenuProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { deleteToolStripMenuItem });
            contextMenuProperties.Name = "contextMenuStrip1";
            contextMenuProperties.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            deleteToolStripMenuItem.Text = "Delete";
            deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click_1;
            // 
            // bsWorkOrderProperties
            // 
            bsWorkOrderProperties.DataSource = typeof(EntityServices.ViewModels.WorkOrderPropertyViewModel);
            // 
            // gvWorkOrderProperties
            // 
            gvWorkOrderProperties.ActiveFilterString = "[IsMarkedForDeletion] = False";
            gvWorkOrderProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colLabelName, colLabelValue, colIsMarkedForDeletion });
            gvWorkOrderProperties.GridControl = gcWorkOrderProperties;
            gvWorkOrderProperties.Name = "gvWorkOrderProperties";
            gvWorkOrderProperties.OptionsCustomization.AllowGroup = false;
            gvWorkOrderProperties.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvWorkOrderProperties.OptionsView.ShowGroupPanel = false;
            gvWorkOrderProperties.DoubleClick += gvWorkOrderProperties_DoubleClick;
            // 
            // colLabelName
            // 
            colLabelName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colLabelName.AppearanceCell.Options.UseFont = true;
            colLabelName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colLabelName.AppearanceHeader.Options.UseFont = true;
            colLabelName.Caption = "Name";
            colLabelName.FieldName = "LabelName";
            colLabelName.MinWidth = 100;
            colLabelName.Name = "colLabelName";
            colLabelName.OptionsColumn.AllowEdit = false;
            colLabelName.Visible = true;
            colLabelName.VisibleIndex = 0;
            colLabelName.Width = 252;
            // 
            // colLabelValue
            // 
            colLabelValue.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colLabelValue.AppearanceCell.Options.UseFont = true;
            colLabelValue.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colLabelValue.AppearanceHeader.Options.UseFont = true;
            colLabelValue.Caption = "Value";
            colLabelValue.FieldName = "LabelValue";
            colLabelValue.Name = "colLabelValue";
            colLabelValue.OptionsColumn.AllowEdit = false;
            colLabelValue.Visible = true;
            colLabelValue.VisibleIndex = 1;
            colLabelValue.Width = 854;
            // 
            // colIsMarkedForDeletion
            // 
            colIsMarkedForDeletion.FieldName = "IsMarkedForDeletion";
            colIsMarkedForDeletion.Name = "colIsMarkedForDeletion";
            colIsMarkedForDeletion.OptionsColumn.AllowEdit = false;
            // 
            // labelControl12
            // 
            labelControl12.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl12.Appearance.Options.UseFont = true;
            labelControl12.Location = new System.Drawing.Point(6, 12);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(63, 17);
            labelControl12.TabIndex = 1;
            labelControl12.Text = "Properties";
            // 
            // pageTechnicians
            // 
            pageTechnicians.Controls.Add(panelControl4);
            pageTechnicians.Name = "pageTechnicians";
            pageTechnicians.Size = new System.Drawing.Size(1141, 541);
            pageTechnicians.Text = "Technicians";
            // 
            // panelControl4
            // 
            panelControl4.Controls.Add(btnRemoveTech);
            panelControl4.Controls.Add(btnAddTechnician);
            panelControl4.Controls.Add(gcLaborRecords);
            panelControl4.Controls.Add(labelControl11);
            panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl4.Location = new System.Drawing.Point(0, 0);
            panelControl4.Name = "panelControl4";
            panelControl4.Size = new System.Drawing.Size(1141, 541);
            panelControl4.TabIndex = 3;
            // 
            // btnRemoveTech
            // 
            btnRemoveTech.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnRemoveTech.Appearance.Options.UseFont = true;
            btnRemoveTech.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRemoveTech.ImageOptions.Image");
            btnRemoveTech.Location = new System.Drawing.Point(257, 6);
            btnRemoveTech.Name = "btnRemoveTech";
            btnRemoveTech.Size = new System.Drawing.Size(209, 35);
            btnRemoveTech.TabIndex = 27;
            btnRemoveTech.Text = "Remove Technician";
            btnRemoveTech.ToolTip = "Print";
            btnRemoveTech.Click += btnRemoveTech_Click;
            // 
            // btnAddTechnician
            // 
            btnAddTechnician.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAddTechnician.Appearance.Options.UseFont = true;
            btnAddTechnician.ImageOptions.SvgImage = Properties.Resources.documentproperties;
            btnAddTechnician.Location = new System.Drawing.Point(88, 6);
            btnAddTechnician.Name = "btnAddTechnician";
            btnAddTechnician.Size = new System.Drawing.Size(163, 35);
            btnAddTechnician.TabIndex = 26;
            btnAddTechnician.Text = "Add Technician";
            btnAddTechnician.ToolTip = "Print";
            btnAddTechnician.Click += btnAddTechnician_Click;
            // 
            // gcLaborRecords
            // 
            gcLaborRecords.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gcLaborRecords.ContextMenuStrip = contextMenuLabor;
            gcLaborRecords.DataSource = bsLabor;
            gcLaborRecords.Location = new System.Drawing.Point(6, 45);
            gcLaborRecords.MainView = gvLaborRecords;
            gcLaborRecords.Name = "gcLaborRecords";
            gcLaborRecords.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemSpinEdit1 });
            gcLaborRecords.Size = new System.Drawing.Size(1129, 490);
            gcLaborRecords.TabIndex = 5;
            gcLaborRecords.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvLaborRecords });
            // 
            // contextMenuLabor
            // 
            contextMenuLabor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { deleteToolStripMenuItem1 });
            contextMenuLabor.Name = "contextMenuLabor";
            contextMenuLabor.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteToolStripMenuItem1
            // 
            deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            deleteToolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            deleteToolStripMenuItem1.Text = "Delete";
            deleteToolStripMenuItem1.Click += deleteToolStripMenuItem1_Click_1;
            // 
            // bsLabor
            // 
            bsLabor.DataSource = typeof(EntityServices.ViewModels.WorkOrderTechnicianViewModel);
            // 
            // gvLaborRecords
            // 
            gvLaborRecords.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colTechnicianName, colTotalHours, colIsMarkedForDeletion2 });
            gvLaborRecords.GridControl = gcLaborRecords;
            gvLaborRecords.Name = "gvLaborRecords";
            gvLaborRecords.OptionsCustomization.AllowGroup = false;
            gvLaborRecords.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvLaborRecords.OptionsView.ShowGroupPanel = false;
            // 
            // colTechnicianName
            // 
            colTechnicianName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colTechnicianName.AppearanceCell.Options.UseFont = true;
            colTechnicianName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colTechnicianName.AppearanceHeader.Options.UseFont = true;
            colTechnicianName.FieldName = "TechnicianName";
            colTechnicianName.Name = "colTechnicianName";
            colTechnicianName.OptionsColumn.AllowEdit = false;
            colTechnicianName.Visible = true;
            colTechnicianName.VisibleIndex = 0;
            colTechnicianName.Width = 880;
            // 
            // colTotalHours
            // 
            colTotalHours.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colTotalHours.AppearanceCell.Options.UseFont = true;
            colTotalHours.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colTotalHours.AppearanceHeader.Options.UseFont = true;
            colTotalHours.ColumnEdit = repositoryItemSpinEdit1;
            colTotalHours.FieldName = "TotalHours";
            colTotalHours.Name = "colTotalHours";
            colTotalHours.Visible = true;
            colTotalHours.VisibleIndex = 1;
            colTotalHours.Width = 219;
            // 
            // repositoryItemSpinEdit1
            // 
            repositoryItemSpinEdit1.AutoHeight = false;
            repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemSpinEdit1.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // colIsMarkedForDeletion2
            // 
            colIsMarkedForDeletion2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colIsMarkedForDeletion2.AppearanceCell.Options.UseFont = true;
            colIsMarkedForDeletion2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colIsMarkedForDeletion2.AppearanceHeader.Options.UseFont = true;
            colIsMarkedForDeletion2.FieldName = "IsMarkedForDeletion";
            colIsMarkedForDeletion2.Name = "colIsMarkedForDeletion2";
            colIsMarkedForDeletion2.OptionsColumn.AllowEdit = false;
            colIsMarkedForDeletion2.OptionsColumn.AllowShowHide = false;
            colIsMarkedForDeletion2.OptionsColumn.ShowInCustomizationForm = false;
            colIsMarkedForDeletion2.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // labelControl11
            // 
            labelControl11.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl11.Appearance.Options.UseFont = true;
            labelControl11.Location = new System.Drawing.Point(6, 15);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(76, 17);
            labelControl11.TabIndex = 3;
            labelControl11.Text = "Technicians ";
            // 
            // pageProducts
            // 
            pageProducts.Controls.Add(panelControl3);
            pageProducts.Name = "pageProducts";
            pageProducts.Size = new System.Drawing.Size(1141, 541);
            pageProducts.Text = "Parts and Products";
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(btnAddFlashItem);
            panelControl3.Controls.Add(searchLookupProducts);
            panelControl3.Controls.Add(gcWorkOrderProducts);
            panelControl3.Controls.Add(labelControl10);
            panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl3.Location = new System.Drawing.Point(0, 0);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new System.Drawing.Size(1141, 541);
            panelControl3.TabIndex = 2;
            // 
            // btnAddFlashItem
            // 
            btnAddFlashItem.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAddFlashItem.Appearance.Options.UseFont = true;
            btnAddFlashItem.ImageOptions.SvgImage = Properties.Resources.newproduct;
            btnAddFlashItem.Location = new System.Drawing.Point(472, 5);
            btnAddFlashItem.Name = "btnAddFlashItem";
            btnAddFlashItem.Size = new System.Drawing.Size(178, 35);
            btnAddFlashItem.TabIndex = 27;
            btnAddFlashItem.Text = "Add Flash Item";
            btnAddFlashItem.ToolTip = "Print";
            btnAddFlashItem.Click += btnAddFlashItem_Click;
            // 
            // searchLookupProducts
            // 
            searchLookupProducts.Location = new System.Drawing.Point(69, 5);
            searchLookupProducts.Name = "searchLookupProducts";
            searchLookupProducts.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            searchLookupProducts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookupProducts.Properties.DataSource = bsProducts;
            searchLookupProducts.Properties.DisplayMember = "Description";
            searchLookupProducts.Properties.NullText = "[Select a product to add]";
            searchLookupProducts.Properties.PopupView = searchLookUpEdit1View;
            searchLookupProducts.Properties.ValueMember = "Id";
            searchLookupProducts.Size = new System.Drawing.Size(397, 36);
            searchLookupProducts.TabIndex = 2;
            searchLookupProducts.CloseUp += searchLookupProducts_CloseUp;
            // 
            // bsProducts
            // 
            bsProducts.DataSource = typeof(EntityServices.ViewModels.InvStoreQtyProductViewModel);
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSkuExtended, colFullProductDescription1, colDepartment, colCategory, colSubCategory, colPrice, colStoreQuantity, colOnOrderQty });
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colSkuExtended
            // 
            colSkuExtended.FieldName = "SkuExtended";
            colSkuExtended.Name = "colSkuExtended";
            colSkuExtended.OptionsColumn.AllowEdit = false;
            colSkuExtended.OptionsColumn.AllowFocus = false;
            colSkuExtended.Visible = true;
            colSkuExtended.VisibleIndex = 0;
            colSkuExtended.Width = 121;
            // 
            // colFullProductDescription1
            // 
            colFullProductDescription1.FieldName = "FullProductDescription";
            colFullProductDescription1.Name = "colFullProductDescription1";
            colFullProductDescription1.OptionsColumn.AllowFocus = false;
            colFullProductDescription1.Visible = true;
            colFullProductDescription1.VisibleIndex = 1;
            colFullProductDescription1.Width = 160;
            // 
            // colDepartment
            // 
            colDepartment.FieldName = "Department";
            colDepartment.Name = "colDepartment";
            colDepartment.OptionsColumn.AllowEdit = false;
            colDepartment.OptionsColumn.AllowFocus = false;
            colDepartment.Visible = true;
            colDepartment.VisibleIndex = 2;
            colDepartment.Width = 127;
            // 
            // colCategory
            // 
            colCategory.FieldName = "Category";
            colCategory.Name = "colCategory";
            colCategory.OptionsColumn.AllowEdit = false;
            colCategory.OptionsColumn.AllowFocus = false;
            colCategory.Visible = true;
            colCategory.VisibleIndex = 3;
            colCategory.Width = 104;
            // 
            // colSubCategory
            // 
            colSubCategory.FieldName = "SubCategory";
            colSubCategory.Name = "colSubCategory";
            colSubCategory.OptionsColumn.AllowEdit = false;
            colSubCategory.OptionsColumn.AllowFocus = false;
            colSubCategory.Visible = true;
            colSubCategory.VisibleIndex = 4;
            colSubCategory.Width = 155;
            // 
            // colPrice
            // 
            colPrice.FieldName = "Price";
            colPrice.Name = "colPrice";
            colPrice.OptionsColumn.AllowEdit = false;
            colPrice.OptionsColumn.AllowFocus = false;
            colPrice.Visible = true;
            colPrice.VisibleIndex = 5;
            colPrice.Width = 84;
            // 
            // colStoreQuantity
            // 
            colStoreQuantity.Caption = "Store Qty";
            colStoreQuantity.FieldName = "StoreQuantity";
            colStoreQuantity.Name = "colStoreQuantity";
            colStoreQuantity.OptionsColumn.AllowEdit = false;
            colStoreQuantity.OptionsColumn.AllowFocus = false;
            colStoreQuantity.Visible = true;
            colStoreQuantity.VisibleIndex = 6;
            colStoreQuantity.Width = 115;
            // 
            // colOnOrderQty
            // 
            colOnOrderQty.Caption = "On Order";
            colOnOrderQty.FieldName = "OnOrderQty";
            colOnOrderQty.Name = "colOnOrderQty";
            colOnOrderQty.OptionsColumn.AllowEdit = false;
            colOnOrderQty.OptionsColumn.AllowFocus = false;
            colOnOrderQty.Visible = true;
            colOnOrderQty.VisibleIndex = 7;
            colOnOrderQty.Width = 384;
            // 
            // gcWorkOrderProducts
            // 
            gcWorkOrderProducts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gcWorkOrderProducts.ContextMenuStrip = contextMenuProducts;
            gcWorkOrderProducts.DataSource = bsWorkOrderProducts;
            gcWorkOrderProducts.Location = new System.Drawing.Point(3, 44);
            gcWorkOrderProducts.MainView = gvWorkOrderProducts;
            gcWorkOrderProducts.Name = "gcWorkOrderProducts";
            gcWorkOrderProducts.Size = new System.Drawing.Size(1132, 492);
            gcWorkOrderProducts.TabIndex = 1;
            gcWorkOrderProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvWorkOrderProducts });
            // 
            // contextMenuProducts
            // 
            contextMenuProducts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { deleteToolStripMenuItem2, addTechnicianToolStripMenuItem, removeTechnicianToolStripMenuItem });
            contextMenuProducts.Name = "contextMenuProducts";
            contextMenuProducts.Size = new System.Drawing.Size(177, 70);
            // 
            // deleteToolStripMenuItem2
            // 
            deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            deleteToolStripMenuItem2.Size = new System.Drawing.Size(176, 22);
            deleteToolStripMenuItem2.Text = "Delete";
            deleteToolStripMenuItem2.Click += deleteToolStripMenuItem2_Click;
            // 
            // addTechnicianToolStripMenuItem
            // 
            addTechnicianToolStripMenuItem.Name = "addTechnicianToolStripMenuItem";
            addTechnicianToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            addTechnicianToolStripMenuItem.Text = "Assign Technician";
            addTechnicianToolStripMenuItem.Click += addTechnicianToolStripMenuItem_Click;
            // 
            // removeTechnicianToolStripMenuItem
            // 
            removeTechnicianToolStripMenuItem.Name = "removeTechnicianToolStripMenuItem";
            removeTechnicianToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            removeTechnicianToolStripMenuItem.Text = "Remove Technician";
            removeTechnicianToolStripMenuItem.Click += removeTechnicianToolStripMenuItem_Click;
            // 
            // bsWorkOrderProducts
            // 
            bsWorkOrderProducts.DataSource = typeof(ViewModels.WorkOrderProductViewModel);
            // 
            // gvWorkOrderProducts
            // 
            gvWorkOrderProducts.ActiveFilterString = "[IsMarkedForDeletion] = False";
            gvWorkOrderProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colFullProductDescription, colSkuExtended1, colPrice1, colIsMarkedForDeletion1, colItemNotes, colTax, colWorkOrderTech, colLineCustomerFullName, colStatus });
            gvWorkOrderProducts.GridControl = gcWorkOrderProducts;
            gvWorkOrderProducts.Name = "gvWorkOrderProducts";
            gvWorkOrderProducts.OptionsCustomization.AllowGroup = false;
            gvWorkOrderProducts.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvWorkOrderProducts.OptionsView.ShowGroupPanel = false;
            gvWorkOrderProducts.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colFullProductDescription, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // colFullProductDescription
            // 
            colFullProductDescription.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colFullProductDescription.AppearanceCell.Options.UseFont = true;
            colFullProductDescription.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colFullProductDescription.AppearanceHeader.Options.UseFont = true;
            colFullProductDescription.Caption = "Description";
            colFullProductDescription.FieldName = "FullProductDescription";
            colFullProductDescription.Name = "colFullProductDescription";
            colFullProductDescription.OptionsColumn.AllowEdit = false;
            colFullProductDescription.OptionsColumn.ReadOnly = true;
            colFullProductDescription.Visible = true;
            colFullProductDescription.VisibleIndex = 1;
            colFullProductDescription.Width = 263;
            // 
            // colSkuExtended1
            // 
            colSkuExtended1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSkuExtended1.AppearanceCell.Options.UseFont = true;
            colSkuExtended1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSkuExtended1.AppearanceHeader.Options.UseFont = true;
            colSkuExtended1.Caption = "SkuExt";
            colSkuExtended1.FieldName = "SkuExtended";
            colSkuExtended1.MaxWidth = 100;
            colSkuExtended1.Name = "colSkuExtended1";
            colSkuExtended1.OptionsColumn.AllowEdit = false;
            colSkuExtended1.Visible = true;
            colSkuExtended1.VisibleIndex = 0;
            colSkuExtended1.Width = 100;
            // 
            // colPrice1
            // 
            colPrice1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPrice1.AppearanceCell.Options.UseFont = true;
            colPrice1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPrice1.AppearanceHeader.Options.UseFont = true;
            colPrice1.FieldName = "Price";
            colPrice1.MaxWidth = 80;
            colPrice1.Name = "colPrice1";
            colPrice1.OptionsColumn.AllowEdit = false;
            colPrice1.Visible = true;
            colPrice1.VisibleIndex = 5;
            colPrice1.Width = 80;
            // 
            // colIsMarkedForDeletion1
            // 
            colIsMarkedForDeletion1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colIsMarkedForDeletion1.AppearanceCell.Options.UseFont = true;
            colIsMarkedForDeletion1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colIsMarkedForDeletion1.AppearanceHeader.Options.UseFont = true;
            colIsMarkedForDeletion1.FieldName = "IsMarkedForDeletion";
            colIsMarkedForDeletion1.Name = "colIsMarkedForDeletion1";
            // 
            // colItemNotes
            // 
            colItemNotes.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colItemNotes.AppearanceCell.Options.UseFont = true;
            colItemNotes.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colItemNotes.AppearanceHeader.Options.UseFont = true;
            colItemNotes.Caption = "Notes";
            colItemNotes.FieldName = "ItemNotes";
            colItemNotes.Name = "colItemNotes";
            colItemNotes.Visible = true;
            colItemNotes.VisibleIndex = 2;
            colItemNotes.Width = 512;
            // 
            // colTax
            // 
            colTax.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colTax.AppearanceCell.Options.UseFont = true;
            colTax.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colTax.AppearanceHeader.Options.UseFont = true;
            colTax.FieldName = "Tax";
            colTax.Name = "colTax";
            colTax.OptionsColumn.AllowEdit = false;
            colTax.Width = 86;
            // 
            // colWorkOrderTech
            // 
            colWorkOrderTech.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colWorkOrderTech.AppearanceCell.Options.UseFont = true;
            colWorkOrderTech.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colWorkOrderTech.AppearanceHeader.Options.UseFont = true;
            colWorkOrderTech.Caption = "Tech";
            colWorkOrderTech.FieldName = "WorkOrderTech";
            colWorkOrderTech.Name = "colWorkOrderTech";
            colWorkOrderTech.OptionsColumn.AllowEdit = false;
            colWorkOrderTech.Visible = true;
            colWorkOrderTech.VisibleIndex = 3;
            colWorkOrderTech.Width = 387;
            // 
            // colLineCustomerFullName
            // 
            colLineCustomerFullName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colLineCustomerFullName.AppearanceCell.Options.UseFont = true;
            colLineCustomerFullName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colLineCustomerFullName.AppearanceHeader.Options.UseFont = true;
            colLineCustomerFullName.Caption = "Assigned Customer";
            colLineCustomerFullName.FieldName = "LineCustomerFullName";
            colLineCustomerFullName.Name = "colLineCustomerFullName";
            colLineCustomerFullName.Width = 131;
            // 
            // labelControl10
            // 
            labelControl10.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl10.Appearance.Options.UseFont = true;
            labelControl10.Location = new System.Drawing.Point(6, 12);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(54, 17);
            labelControl10.TabIndex = 0;
            labelControl10.Text = "Products";
            // 
            // pageCommentsNotes
            // 
            pageCommentsNotes.Controls.Add(panelControl8);
            pageCommentsNotes.Controls.Add(panelControl7);
            pageCommentsNotes.Name = "pageCommentsNotes";
            pageCommentsNotes.Size = new System.Drawing.Size(1141, 541);
            pageCommentsNotes.Text = "Comments and Notes";
            // 
            // panelControl8
            // 
            panelControl8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelControl8.Controls.Add(btnRemoveComment);
            panelControl8.Controls.Add(btnAddComment);
            panelControl8.Controls.Add(gcComments);
            panelControl8.Controls.Add(labelControl7);
            panelControl8.Location = new System.Drawing.Point(3, 94);
            panelControl8.Name = "panelControl8";
            panelControl8.Size = new System.Drawing.Size(1135, 444);
            panelControl8.TabIndex = 10;
            // 
            // btnRemoveComment
            // 
            btnRemoveComment.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnRemoveComment.Appearance.Options.UseFont = true;
            btnRemoveComment.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRemoveComment.ImageOptions.Image");
            btnRemoveComment.Location = new System.Drawing.Point(266, 3);
            btnRemoveComment.Name = "btnRemoveComment";
            btnRemoveComment.Size = new System.Drawing.Size(193, 35);
            btnRemoveComment.TabIndex = 30;
            btnRemoveComment.Text = "Remove Comment";
            btnRemoveComment.ToolTip = "Print";
            btnRemoveComment.Click += btnRemoveComment_Click;
            // 
            // btnAddComment
            // 
            btnAddComment.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAddComment.Appearance.Options.UseFont = true;
            btnAddComment.ImageOptions.SvgImage = Properties.Resources.editcomment;
            btnAddComment.Location = new System.Drawing.Point(96, 3);
            btnAddComment.Name = "btnAddComment";
            btnAddComment.Size = new System.Drawing.Size(164, 35);
            btnAddComment.TabIndex = 29;
            btnAddComment.Text = "Add Comment";
            btnAddComment.ToolTip = "Print";
            btnAddComment.Click += btnAddComment_Click;
            // 
            // gcComments
            // 
            gcComments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gcComments.DataSource = bsComments;
            gcComments.Location = new System.Drawing.Point(6, 41);
            gcComments.MainView = gvComments;
            gcComments.Name = "gcComments";
            gcComments.Size = new System.Drawing.Size(1120, 397);
            gcComments.TabIndex = 1;
            gcComments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvComments });
            // 
            // bsComments
            // 
            bsComments.DataSource = typeof(EntityServices.ViewModels.CommentViewModel);
            // 
            // gvComments
            // 
            gvComments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colComment, colEmployeeUsername, colCreateDate });
            gvComments.GridControl = gcComments;
            gvComments.Name = "gvComments";
            gvComments.OptionsCustomization.AllowGroup = false;
            gvComments.OptionsView.ShowGroupPanel = false;
            gvComments.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colCreateDate, DevExpress.Data.ColumnSortOrder.Ascending) });
            gvComments.DoubleClick += gvComments_DoubleClick;
            // 
            // colComment
            // 
            colComment.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colComment.AppearanceCell.Options.UseFont = true;
            colComment.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colComment.AppearanceHeader.Options.UseFont = true;
            colComment.FieldName = "Comment";
            colComment.Name = "colComment";
            colComment.OptionsColumn.AllowEdit = false;
            colComment.Visible = true;
            colComment.VisibleIndex = 0;
            colComment.Width = 854;
            // 
            // colEmployeeUsername
            // 
            colEmployeeUsername.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colEmployeeUsername.AppearanceCell.Options.UseFont = true;
            colEmployeeUsername.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colEmployeeUsername.AppearanceHeader.Options.UseFont = true;
            colEmployeeUsername.FieldName = "EmployeeUsername";
            colEmployeeUsername.Name = "colEmployeeUsername";
            colEmployeeUsername.OptionsColumn.AllowEdit = false;
            colEmployeeUsername.Visible = true;
            colEmployeeUsername.VisibleIndex = 1;
            colEmployeeUsername.Width = 219;
            // 
            // colCreateDate
            // 
            colCreateDate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colCreateDate.AppearanceCell.Options.UseFont = true;
            colCreateDate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colCreateDate.AppearanceHeader.Options.UseFont = true;
            colCreateDate.DisplayFormat.FormatString = "G";
            colCreateDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colCreateDate.FieldName = "CreateDate";
            colCreateDate.Name = "colCreateDate";
            colCreateDate.OptionsColumn.AllowEdit = false;
            colCreateDate.Visible = true;
            colCreateDate.VisibleIndex = 2;
            colCreateDate.Width = 534;
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl7.Appearance.Options.UseFont = true;
            labelControl7.Location = new System.Drawing.Point(6, 12);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(66, 17);
            labelControl7.TabIndex = 0;
            labelControl7.Text = "Comments";
            // 
            // panelControl7
            // 
            panelControl7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelControl7.Controls.Add(memoNotes);
            panelControl7.Controls.Add(labelControl6);
            panelControl7.Controls.Add(lblNotes1CharsLeft);
            panelControl7.Location = new System.Drawing.Point(3, 3);
            panelControl7.Name = "panelControl7";
            panelControl7.Size = new System.Drawing.Size(1135, 85);
            panelControl7.TabIndex = 9;
            // 
            // memoNotes
            // 
            memoNotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoNotes.Location = new System.Drawing.Point(6, 28);
            memoNotes.Name = "memoNotes";
            memoNotes.Size = new System.Drawing.Size(1123, 46);
            memoNotes.TabIndex = 13;
            memoNotes.EditValueChanged += memoNotes_EditValueChanged;
            memoNotes.EditValueChanging += memoNotes_EditValueChanging;
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl6.Appearance.Options.UseFont = true;
            labelControl6.Location = new System.Drawing.Point(9, 6);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(36, 17);
            labelControl6.TabIndex = 0;
            labelControl6.Text = "Notes";
            // 
            // lblNotes1CharsLeft
            // 
            lblNotes1CharsLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblNotes1CharsLeft.Location = new System.Drawing.Point(1022, 6);
            lblNotes1CharsLeft.Name = "lblNotes1CharsLeft";
            lblNotes1CharsLeft.Size = new System.Drawing.Size(107, 17);
            lblNotes1CharsLeft.TabIndex = 12;
            lblNotes1CharsLeft.Text = "150 characters left";
            // 
            // pageImages
            // 
            pageImages.Controls.Add(panelControl9);
            pageImages.Name = "pageImages";
            pageImages.Size = new System.Drawing.Size(1141, 541);
            pageImages.Text = "Images";
            // 
            // panelControl9
            // 
            panelControl9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelControl9.Controls.Add(btnAddImage);
            panelControl9.Controls.Add(labelControl16);
            panelControl9.Controls.Add(gcImages);
            panelControl9.Controls.Add(labelControl9);
            panelControl9.Location = new System.Drawing.Point(3, 3);
            panelControl9.Name = "panelControl9";
            panelControl9.Size = new System.Drawing.Size(1291, 471);
            panelControl9.TabIndex = 10;
            // 
            // btnAddImage
            // 
            btnAddImage.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAddImage.Appearance.Options.UseFont = true;
            btnAddImage.ImageOptions.SvgImage = Properties.Resources.insertimage;
            btnAddImage.Location = new System.Drawing.Point(198, 6);
            btnAddImage.Name = "btnAddImage";
            btnAddImage.Size = new System.Drawing.Size(149, 35);
            btnAddImage.TabIndex = 28;
            btnAddImage.Text = "Add Image";
            btnAddImage.ToolTip = "Print";
            btnAddImage.Click += btnAddImage_ClickAsync;
            // 
            // labelControl16
            // 
            labelControl16.Location = new System.Drawing.Point(62, 13);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(130, 17);
            labelControl16.TabIndex = 7;
            labelControl16.Text = " (F12 to view Selected)";
            // 
            // gcImages
            // 
            gcImages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gcImages.DataSource = bsWorkOrderImages;
            gcImages.Location = new System.Drawing.Point(6, 44);
            gcImages.MainView = gvImages;
            gcImages.Name = "gcImages";
            gcImages.Size = new System.Drawing.Size(1278, 421);
            gcImages.TabIndex = 5;
            gcImages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvImages });
            // 
            // bsWorkOrderImages
            // 
            bsWorkOrderImages.DataSource = typeof(EntityServices.ViewModels.WorkOrderImageViewModel);
            // 
            // gvImages
            // 
            gvImages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colNotes1, colImage });
            gvImages.GridControl = gcImages;
            gvImages.Name = "gvImages";
            gvImages.OptionsCustomization.AllowGroup = false;
            gvImages.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            gvImages.OptionsView.ShowGroupPanel = false;
            gvImages.RowHeight = 80;
            // 
            // colNotes1
            // 
            colNotes1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colNotes1.AppearanceCell.Options.UseFont = true;
            colNotes1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colNotes1.AppearanceHeader.Options.UseFont = true;
            colNotes1.FieldName = "Notes";
            colNotes1.Name = "colNotes1";
            colNotes1.OptionsColumn.AllowEdit = false;
            colNotes1.Visible = true;
            colNotes1.VisibleIndex = 1;
            colNotes1.Width = 806;
            // 
            // colImage
            // 
            colImage.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colImage.AppearanceCell.Options.UseFont = true;
            colImage.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colImage.AppearanceHeader.Options.UseFont = true;
            colImage.FieldName = "Image";
            colImage.Name = "colImage";
            colImage.OptionsColumn.AllowEdit = false;
            colImage.Visible = true;
            colImage.VisibleIndex = 0;
            colImage.Width = 444;
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl9.Appearance.Options.UseFont = true;
            labelControl9.Location = new System.Drawing.Point(12, 13);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(44, 17);
            labelControl9.TabIndex = 4;
            labelControl9.Text = "Images";
            // 
            // pageDeposits
            // 
            pageDeposits.Controls.Add(btnRefundDeposit);
            pageDeposits.Controls.Add(labelControl24);
            pageDeposits.Controls.Add(btnAddDeposit);
            pageDeposits.Controls.Add(gcDeposits);
            pageDeposits.Name = "pageDeposits";
            pageDeposits.Size = new System.Drawing.Size(1141, 541);
            pageDeposits.Text = "Deposits";
            // 
            // btnRefundDeposit
            // 
            btnRefundDeposit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnRefundDeposit.Appearance.Options.UseFont = true;
            btnRefundDeposit.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRefundDeposit.ImageOptions.Image");
            btnRefundDeposit.Location = new System.Drawing.Point(234, 3);
            btnRefundDeposit.Name = "btnRefundDeposit";
            btnRefundDeposit.Size = new System.Drawing.Size(187, 35);
            btnRefundDeposit.TabIndex = 23;
            btnRefundDeposit.Text = "Refund Deposit";
            // 
            // labelControl24
            // 
            labelControl24.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl24.Appearance.Options.UseFont = true;
            labelControl24.Location = new System.Drawing.Point(10, 12);
            labelControl24.Name = "labelControl24";
            labelControl24.Size = new System.Drawing.Size(54, 17);
            labelControl24.TabIndex = 22;
            labelControl24.Text = "Deposits";
            // 
            // btnAddDeposit
            // 
            btnAddDeposit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAddDeposit.Appearance.Options.UseFont = true;
            btnAddDeposit.ImageOptions.SvgImage = Properties.Resources.currency1;
            btnAddDeposit.Location = new System.Drawing.Point(79, 3);
            btnAddDeposit.Name = "btnAddDeposit";
            btnAddDeposit.Size = new System.Drawing.Size(149, 35);
            btnAddDeposit.TabIndex = 21;
            btnAddDeposit.Text = "Add Deposit";
            btnAddDeposit.Click += btnAddDeposit_Click;
            // 
            // gcDeposits
            // 
            gcDeposits.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gcDeposits.DataSource = bsDeposits;
            gcDeposits.Location = new System.Drawing.Point(3, 44);
            gcDeposits.MainView = gvDeposits;
            gcDeposits.Name = "gcDeposits";
            gcDeposits.Size = new System.Drawing.Size(1358, 526);
            gcDeposits.TabIndex = 0;
            gcDeposits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvDeposits });
            // 
            // bsDeposits
            // 
            bsDeposits.DataSource = typeof(POS2_5.ViewModels.WorkOrderDepositViewModel);
            // 
            // gvDeposits
            // 
            gvDeposits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colTenderType, colTenderAmount, colCreatedDate, colCheckNumber, colNotes, colVoided, colVoidedBy, colVoidedOn });
            gvDeposits.GridControl = gcDeposits;
            gvDeposits.Name = "gvDeposits";
            gvDeposits.OptionsCustomization.AllowGroup = false;
            gvDeposits.OptionsLayout.StoreAppearance = true;
            gvDeposits.OptionsView.ShowGroupPanel = false;
            // 
            // colTenderType
            // 
            colTenderType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colTenderType.AppearanceCell.Options.UseFont = true;
            colTenderType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colTenderType.AppearanceHeader.Options.UseFont = true;
            colTenderType.FieldName = "TenderType";
            colTenderType.Name = "colTenderType";
            colTenderType.OptionsColumn.AllowEdit = false;
            colTenderType.Visible = true;
            colTenderType.VisibleIndex = 2;
            colTenderType.Width = 231;
            // 
            // colTenderAmount
            // 
            colTenderAmount.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colTenderAmount.AppearanceCell.Options.UseFont = true;
            colTenderAmount.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colTenderAmount.AppearanceHeader.Options.UseFont = true;
            colTenderAmount.Caption = "Deposit Amount";
            colTenderAmount.FieldName = "TenderAmount";
            colTenderAmount.Name = "colTenderAmount";
            colTenderAmount.OptionsColumn.AllowEdit = false;
            colTenderAmount.Visible = true;
            colTenderAmount.VisibleIndex = 3;
            colTenderAmount.Width = 221;
            // 
            // colCreatedDate
            // 
            colCreatedDate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colCreatedDate.AppearanceCell.Options.UseFont = true;
            colCreatedDate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colCreatedDate.AppearanceHeader.Options.UseFont = true;
            colCreatedDate.Caption = "Deposit Date";
            colCreatedDate.FieldName = "CreatedDate";
            colCreatedDate.Name = "colCreatedDate";
            colCreatedDate.OptionsColumn.AllowEdit = false;
            colCreatedDate.Visible = true;
            colCreatedDate.VisibleIndex = 0;
            colCreatedDate.Width = 155;
            // 
            // colCheckNumber
            // 
            colCheckNumber.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colCheckNumber.AppearanceCell.Options.UseFont = true;
            colCheckNumber.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colCheckNumber.AppearanceHeader.Options.UseFont = true;
            colCheckNumber.FieldName = "CheckNumber";
            colCheckNumber.Name = "colCheckNumber";
            colCheckNumber.OptionsColumn.AllowEdit = false;
            colCheckNumber.Width = 228;
            // 
            // colNotes
            // 
            colNotes.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colNotes.AppearanceCell.Options.UseFont = true;
            colNotes.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colNotes.AppearanceHeader.Options.UseFont = true;
            colNotes.FieldName = "Notes";
            colNotes.Name = "colNotes";
            colNotes.OptionsColumn.AllowEdit = false;
            colNotes.Visible = true;
            colNotes.VisibleIndex = 1;
            colNotes.Width = 392;
            // 
            // colVoided
            // 
            colVoided.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colVoided.AppearanceCell.Options.UseFont = true;
            colVoided.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colVoided.AppearanceHeader.Options.UseFont = true;
            colVoided.FieldName = "Voided";
            colVoided.MaxWidth = 80;
            colVoided.Name = "colVoided";
            colVoided.OptionsColumn.AllowEdit = false;
            colVoided.Visible = true;
            colVoided.VisibleIndex = 4;
            colVoided.Width = 80;
            // 
            // colVoidedBy
            // 
            colVoidedBy.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colVoidedBy.AppearanceCell.Options.UseFont = true;
            colVoidedBy.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colVoidedBy.AppearanceHeader.Options.UseFont = true;
            colVoidedBy.FieldName = "VoidedBy";
            colVoidedBy.Name = "colVoidedBy";
            colVoidedBy.OptionsColumn.AllowEdit = false;
            colVoidedBy.Width = 228;
            // 
            // colVoidedOn
            // 
            colVoidedOn.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colVoidedOn.AppearanceCell.Options.UseFont = true;
            colVoidedOn.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colVoidedOn.AppearanceHeader.Options.UseFont = true;
            colVoidedOn.FieldName = "VoidedOn";
            colVoidedOn.Name = "colVoidedOn";
            colVoidedOn.OptionsColumn.AllowEdit = false;
            colVoidedOn.Width = 249;
            // 
            // bsTechnicians
            // 
            bsTechnicians.DataSource = typeof(POS2_5.ViewModels.EmployeeViewModel);
            // 
            // bsWorkOrderStatuses
            // 
            bsWorkOrderStatuses.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            // 
            // bgwGetData
            // 
            bgwGetData.WorkerSupportsCancellation = true;
            bgwGetData.DoWork += bgwGetData_DoWork;
            bgwGetData.RunWorkerCompleted += bgwGetData_RunWorkerCompleted;
            // 
            // bgwVoidWorkOrder
            // 
            bgwVoidWorkOrder.DoWork += bgwVoidWorkOrder_DoWork;
            bgwVoidWorkOrder.RunWorkerCompleted += bgwVoidWorkOrder_RunWorkerCompleted;
            // 
            // stackPanel1
            // 
            stackPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            stackPanel1.AutoSize = true;
            stackPanel1.Controls.Add(btnSave);
            stackPanel1.Controls.Add(btnSaveAndClose);
            stackPanel1.Controls.Add(btnCancel);
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            stackPanel1.Location = new System.Drawing.Point(723, 579);
            stackPanel1.Name = "stackPanel1";
            stackPanel1.Size = new System.Drawing.Size(420, 46);
            stackPanel1.TabIndex = 4;
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSave.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSave.Appearance.Options.UseBackColor = true;
            btnSave.Appearance.Options.UseFont = true;
            btnSave.Location = new System.Drawing.Point(315, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(102, 40);
            btnSave.TabIndex = 0;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // btnSaveAndClose
            // 
            btnSaveAndClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSaveAndClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            btnSaveAndClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSaveAndClose.Appearance.Options.UseBackColor = true;
            btnSaveAndClose.Appearance.Options.UseFont = true;
            btnSaveAndClose.Location = new System.Drawing.Point(167, 3);
            btnSaveAndClose.Name = "btnSaveAndClose";
            btnSaveAndClose.Size = new System.Drawing.Size(142, 40);
            btnSaveAndClose.TabIndex = 11;
            btnSaveAndClose.Text = "Save and Close";
            btnSaveAndClose.Click += btnSaveAndClose_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCancel.Appearance.Options.UseBackColor = true;
            btnCancel.Appearance.Options.UseFont = true;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(6, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(155, 40);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Exit without Saving";
            // 
            // colStatus
            // 
            colStatus.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colStatus.AppearanceCell.Options.UseFont = true;
            colStatus.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colStatus.AppearanceHeader.Options.UseFont = true;
            colStatus.FieldName = "Status";
            colStatus.Name = "colStatus";
            colStatus.Visible = true;
            colStatus.VisibleIndex = 4;
            colStatus.Width = 230;
            // 
            // WorkOrderTabbedLayout
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1146, 626);
            Controls.Add(stackPanel1);
            Controls.Add(xtraTabControl);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("WorkOrderTabbedLayout.IconOptions.Icon");
            Name = "WorkOrderTabbedLayout";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "WorkOrderTabbedLayout";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += WorkOrderTabbedLayout_FormClosing;
            Load += WorkOrderTabbedLayout_Load;
            ((System.ComponentModel.ISupportInitialize)xtraTabControl).EndInit();
            xtraTabControl.ResumeLayout(false);
            pageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl10).EndInit();
            panelControl10.ResumeLayout(false);
            panelControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dateDueDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateDueDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            pageProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl5).EndInit();
            panelControl5.ResumeLayout(false);
            panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gcWorkOrderProperties).EndInit();
            contextMenuProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bsWorkOrderProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvWorkOrderProperties).EndInit();
            pageTechnicians.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl4).EndInit();
            panelControl4.ResumeLayout(false);
            panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gcLaborRecords).EndInit();
            contextMenuLabor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bsLabor).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvLaborRecords).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).EndInit();
            pageProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl3).EndInit();
            panelControl3.ResumeLayout(false);
            panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)searchLookupProducts.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsProducts).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcWorkOrderProducts).EndInit();
            contextMenuProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bsWorkOrderProducts).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvWorkOrderProducts).EndInit();
            pageCommentsNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl8).EndInit();
            panelControl8.ResumeLayout(false);
            panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gcComments).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsComments).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvComments).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl7).EndInit();
            panelControl7.ResumeLayout(false);
            panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)memoNotes.Properties).EndInit();
            pageImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl9).EndInit();
            panelControl9.ResumeLayout(false);
            panelControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gcImages).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsWorkOrderImages).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvImages).EndInit();
            pageDeposits.ResumeLayout(false);
            pageDeposits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gcDeposits).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsDeposits).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvDeposits).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsTechnicians).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsWorkOrderStatuses).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
