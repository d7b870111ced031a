namespace POS2_5.Sales
{
    partial class Modern_PoleDisplay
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
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.storeStack = new DevExpress.Utils.Layout.StackPanel();
            this.pnlStoreName = new DevExpress.XtraEditors.PanelControl();
            this.lblStore = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.pnlTerminal = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTerminal = new DevExpress.XtraEditors.LabelControl();
            this.pnlCashier = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblCashier = new DevExpress.XtraEditors.LabelControl();
            this.pnlTransactionId = new DevExpress.XtraEditors.PanelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblTransactionNum = new DevExpress.XtraEditors.LabelControl();
            this.pnlCustomer = new DevExpress.XtraEditors.PanelControl();
            this.pnlCustomerSince = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerSince = new DevExpress.XtraEditors.LabelControl();
            this.pnlSavedYTD = new DevExpress.XtraEditors.PanelControl();
            this.lblSaved = new DevExpress.XtraEditors.LabelControl();
            this.lblSavedThisYear = new DevExpress.XtraEditors.LabelControl();
            this.pnlCustomerName = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblFirstName = new DevExpress.XtraEditors.LabelControl();
            this.stackStatuses = new DevExpress.Utils.Layout.StackPanel();
            this.lblTaxExempt = new DevExpress.XtraEditors.LabelControl();
            this.lblWholesaler = new DevExpress.XtraEditors.LabelControl();
            this.lblUsesPriceLevel = new DevExpress.XtraEditors.LabelControl();
            this.pnlTotals = new DevExpress.XtraEditors.PanelControl();
            this.stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            this.lblSubtotalBeforeDisc = new DevExpress.XtraEditors.LabelControl();
            this.lblDiscountsVal = new DevExpress.XtraEditors.LabelControl();
            this.lblSubtotalVal = new DevExpress.XtraEditors.LabelControl();
            this.lblTaxesVal = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalVal = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalNonCashVal = new DevExpress.XtraEditors.LabelControl();
            this.lblPaidValue = new DevExpress.XtraEditors.LabelControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalNonCashLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblPaid = new DevExpress.XtraEditors.LabelControl();
            this.gcItems = new DevExpress.XtraGrid.GridControl();
            this.bsItems = new System.Windows.Forms.BindingSource(this.components);
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.colDisplayTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPricingDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReadableDiscountPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storeStack)).BeginInit();
            this.storeStack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStoreName)).BeginInit();
            this.pnlStoreName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTerminal)).BeginInit();
            this.pnlTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCashier)).BeginInit();
            this.pnlCashier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTransactionId)).BeginInit();
            this.pnlTransactionId.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomer)).BeginInit();
            this.pnlCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomerSince)).BeginInit();
            this.pnlCustomerSince.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSavedYTD)).BeginInit();
            this.pnlSavedYTD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomerName)).BeginInit();
            this.pnlCustomerName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackStatuses)).BeginInit();
            this.stackStatuses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).BeginInit();
            this.pnlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).BeginInit();
            this.stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 42F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 18F)});
            this.tablePanel1.Controls.Add(this.panelControl1);
            this.tablePanel1.Controls.Add(this.pnlTotals);
            this.tablePanel1.Controls.Add(this.gcItems);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 179F)});
            this.tablePanel1.Size = new System.Drawing.Size(910, 444);
            this.tablePanel1.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel1.SetColumn(this.panelControl1, 1);
            this.panelControl1.Controls.Add(this.storeStack);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(548, 3);
            this.panelControl1.Name = "panelControl1";
            this.tablePanel1.SetRow(this.panelControl1, 0);
            this.panelControl1.Size = new System.Drawing.Size(359, 272);
            this.panelControl1.TabIndex = 4;
            // 
            // storeStack
            // 
            this.storeStack.AutoSize = true;
            this.storeStack.Controls.Add(this.pnlStoreName);
            this.storeStack.Controls.Add(this.pnlTerminal);
            this.storeStack.Controls.Add(this.pnlCashier);
            this.storeStack.Controls.Add(this.pnlTransactionId);
            this.storeStack.Controls.Add(this.pnlCustomer);
            this.storeStack.Controls.Add(this.stackStatuses);
            this.storeStack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.storeStack.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.storeStack.Location = new System.Drawing.Point(0, 0);
            this.storeStack.Margin = new System.Windows.Forms.Padding(0);
            this.storeStack.Name = "storeStack";
            this.storeStack.Size = new System.Drawing.Size(359, 272);
            this.storeStack.TabIndex = 10;
            // 
            // pnlStoreName
            // 
            this.pnlStoreName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStoreName.Controls.Add(this.lblStore);
            this.pnlStoreName.Controls.Add(this.labelControl12);
            this.pnlStoreName.Location = new System.Drawing.Point(5, 0);
            this.pnlStoreName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStoreName.Name = "pnlStoreName";
            this.pnlStoreName.Size = new System.Drawing.Size(348, 29);
            this.pnlStoreName.TabIndex = 0;
            this.pnlStoreName.Visible = false;
            // 
            // lblStore
            // 
            this.lblStore.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStore.Appearance.Options.UseFont = true;
            this.lblStore.Location = new System.Drawing.Point(161, 2);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(62, 25);
            this.lblStore.TabIndex = 7;
            this.lblStore.Text = "[Store]";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(3, 3);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(53, 25);
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "Store:";
            // 
            // pnlTerminal
            // 
            this.pnlTerminal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTerminal.Controls.Add(this.labelControl2);
            this.pnlTerminal.Controls.Add(this.lblTerminal);
            this.pnlTerminal.Location = new System.Drawing.Point(5, 29);
            this.pnlTerminal.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTerminal.Name = "pnlTerminal";
            this.pnlTerminal.Size = new System.Drawing.Size(348, 29);
            this.pnlTerminal.TabIndex = 2;
            this.pnlTerminal.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(83, 25);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Terminal:";
            // 
            // lblTerminal
            // 
            this.lblTerminal.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTerminal.Appearance.Options.UseFont = true;
            this.lblTerminal.Location = new System.Drawing.Point(161, 1);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(92, 25);
            this.lblTerminal.TabIndex = 3;
            this.lblTerminal.Text = "[Terminal]";
            // 
            // pnlCashier
            // 
            this.pnlCashier.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCashier.Controls.Add(this.labelControl3);
            this.pnlCashier.Controls.Add(this.lblCashier);
            this.pnlCashier.Location = new System.Drawing.Point(5, 58);
            this.pnlCashier.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCashier.Name = "pnlCashier";
            this.pnlCashier.Size = new System.Drawing.Size(348, 29);
            this.pnlCashier.TabIndex = 1;
            this.pnlCashier.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(3, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(69, 25);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Cashier:";
            // 
            // lblCashier
            // 
            this.lblCashier.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCashier.Appearance.Options.UseFont = true;
            this.lblCashier.Location = new System.Drawing.Point(161, 3);
            this.lblCashier.Name = "lblCashier";
            this.lblCashier.Size = new System.Drawing.Size(78, 25);
            this.lblCashier.TabIndex = 2;
            this.lblCashier.Text = "[Cashier]";
            // 
            // pnlTransactionId
            // 
            this.pnlTransactionId.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTransactionId.Controls.Add(this.labelControl10);
            this.pnlTransactionId.Controls.Add(this.lblTransactionNum);
            this.pnlTransactionId.Location = new System.Drawing.Point(5, 87);
            this.pnlTransactionId.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTransactionId.Name = "pnlTransactionId";
            this.pnlTransactionId.Size = new System.Drawing.Size(348, 29);
            this.pnlTransactionId.TabIndex = 3;
            this.pnlTransactionId.Visible = false;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(3, 2);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(86, 25);
            this.labelControl10.TabIndex = 4;
            this.labelControl10.Text = "Receipt #:";
            // 
            // lblTransactionNum
            // 
            this.lblTransactionNum.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransactionNum.Appearance.Options.UseFont = true;
            this.lblTransactionNum.Location = new System.Drawing.Point(161, 3);
            this.lblTransactionNum.Name = "lblTransactionNum";
            this.lblTransactionNum.Size = new System.Drawing.Size(162, 25);
            this.lblTransactionNum.TabIndex = 5;
            this.lblTransactionNum.Text = "[TransactionNum]";
            // 
            // pnlCustomer
            // 
            this.pnlCustomer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCustomer.Controls.Add(this.pnlCustomerSince);
            this.pnlCustomer.Controls.Add(this.pnlSavedYTD);
            this.pnlCustomer.Controls.Add(this.pnlCustomerName);
            this.pnlCustomer.Location = new System.Drawing.Point(3, 119);
            this.pnlCustomer.Name = "pnlCustomer";
            this.pnlCustomer.Size = new System.Drawing.Size(352, 98);
            this.pnlCustomer.TabIndex = 11;
            this.pnlCustomer.Visible = false;
            // 
            // pnlCustomerSince
            // 
            this.pnlCustomerSince.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCustomerSince.Controls.Add(this.labelControl4);
            this.pnlCustomerSince.Controls.Add(this.lblCustomerSince);
            this.pnlCustomerSince.Location = new System.Drawing.Point(1, 33);
            this.pnlCustomerSince.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCustomerSince.Name = "pnlCustomerSince";
            this.pnlCustomerSince.Size = new System.Drawing.Size(348, 29);
            this.pnlCustomerSince.TabIndex = 15;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(2, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(143, 25);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "Customer Since:";
            // 
            // lblCustomerSince
            // 
            this.lblCustomerSince.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerSince.Appearance.Options.UseFont = true;
            this.lblCustomerSince.Location = new System.Drawing.Point(161, 4);
            this.lblCustomerSince.Name = "lblCustomerSince";
            this.lblCustomerSince.Size = new System.Drawing.Size(61, 25);
            this.lblCustomerSince.TabIndex = 13;
            this.lblCustomerSince.Text = "[YEAR]";
            // 
            // pnlSavedYTD
            // 
            this.pnlSavedYTD.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSavedYTD.Controls.Add(this.lblSaved);
            this.pnlSavedYTD.Controls.Add(this.lblSavedThisYear);
            this.pnlSavedYTD.Location = new System.Drawing.Point(1, 64);
            this.pnlSavedYTD.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSavedYTD.Name = "pnlSavedYTD";
            this.pnlSavedYTD.Size = new System.Drawing.Size(348, 29);
            this.pnlSavedYTD.TabIndex = 16;
            // 
            // lblSaved
            // 
            this.lblSaved.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaved.Appearance.Options.UseFont = true;
            this.lblSaved.Location = new System.Drawing.Point(2, 3);
            this.lblSaved.Name = "lblSaved";
            this.lblSaved.Size = new System.Drawing.Size(137, 25);
            this.lblSaved.TabIndex = 6;
            this.lblSaved.Text = "Saved this year:";
            // 
            // lblSavedThisYear
            // 
            this.lblSavedThisYear.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSavedThisYear.Appearance.Options.UseFont = true;
            this.lblSavedThisYear.Location = new System.Drawing.Point(161, 6);
            this.lblSavedThisYear.Name = "lblSavedThisYear";
            this.lblSavedThisYear.Size = new System.Drawing.Size(38, 25);
            this.lblSavedThisYear.TabIndex = 11;
            this.lblSavedThisYear.Text = "0.00";
            // 
            // pnlCustomerName
            // 
            this.pnlCustomerName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCustomerName.Controls.Add(this.labelControl1);
            this.pnlCustomerName.Controls.Add(this.lblFirstName);
            this.pnlCustomerName.Location = new System.Drawing.Point(1, 3);
            this.pnlCustomerName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCustomerName.Name = "pnlCustomerName";
            this.pnlCustomerName.Size = new System.Drawing.Size(348, 29);
            this.pnlCustomerName.TabIndex = 14;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(2, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(130, 25);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Welcome Back";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstName.Appearance.Options.UseFont = true;
            this.lblFirstName.Location = new System.Drawing.Point(161, 4);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(110, 25);
            this.lblFirstName.TabIndex = 2;
            this.lblFirstName.Text = "[FirstName]!";
            // 
            // stackStatuses
            // 
            this.stackStatuses.Controls.Add(this.lblTaxExempt);
            this.stackStatuses.Controls.Add(this.lblWholesaler);
            this.stackStatuses.Controls.Add(this.lblUsesPriceLevel);
            this.stackStatuses.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackStatuses.Location = new System.Drawing.Point(108, 220);
            this.stackStatuses.Margin = new System.Windows.Forms.Padding(0);
            this.stackStatuses.Name = "stackStatuses";
            this.stackStatuses.Size = new System.Drawing.Size(143, 51);
            this.stackStatuses.TabIndex = 3;
            // 
            // lblTaxExempt
            // 
            this.lblTaxExempt.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTaxExempt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTaxExempt.Appearance.Options.UseFont = true;
            this.lblTaxExempt.Appearance.Options.UseForeColor = true;
            this.lblTaxExempt.Location = new System.Drawing.Point(31, 0);
            this.lblTaxExempt.Margin = new System.Windows.Forms.Padding(0);
            this.lblTaxExempt.Name = "lblTaxExempt";
            this.lblTaxExempt.Size = new System.Drawing.Size(81, 17);
            this.lblTaxExempt.TabIndex = 0;
            this.lblTaxExempt.Text = "TAX EXEMPT";
            // 
            // lblWholesaler
            // 
            this.lblWholesaler.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblWholesaler.Appearance.ForeColor = System.Drawing.Color.Teal;
            this.lblWholesaler.Appearance.Options.UseFont = true;
            this.lblWholesaler.Appearance.Options.UseForeColor = true;
            this.lblWholesaler.Location = new System.Drawing.Point(28, 17);
            this.lblWholesaler.Margin = new System.Windows.Forms.Padding(0);
            this.lblWholesaler.Name = "lblWholesaler";
            this.lblWholesaler.Size = new System.Drawing.Size(86, 17);
            this.lblWholesaler.TabIndex = 1;
            this.lblWholesaler.Text = "WHOLESALER";
            // 
            // lblUsesPriceLevel
            // 
            this.lblUsesPriceLevel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblUsesPriceLevel.Appearance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lblUsesPriceLevel.Appearance.Options.UseFont = true;
            this.lblUsesPriceLevel.Appearance.Options.UseForeColor = true;
            this.lblUsesPriceLevel.Location = new System.Drawing.Point(16, 34);
            this.lblUsesPriceLevel.Margin = new System.Windows.Forms.Padding(0);
            this.lblUsesPriceLevel.Name = "lblUsesPriceLevel";
            this.lblUsesPriceLevel.Size = new System.Drawing.Size(110, 17);
            this.lblUsesPriceLevel.TabIndex = 2;
            this.lblUsesPriceLevel.Text = "USES PRICE LEVEL";
            // 
            // pnlTotals
            // 
            this.pnlTotals.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTotals.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel1.SetColumn(this.pnlTotals, 1);
            this.pnlTotals.Controls.Add(this.stackPanel2);
            this.pnlTotals.Controls.Add(this.stackPanel1);
            this.pnlTotals.Location = new System.Drawing.Point(548, 281);
            this.pnlTotals.Name = "pnlTotals";
            this.tablePanel1.SetRow(this.pnlTotals, 1);
            this.pnlTotals.Size = new System.Drawing.Size(359, 160);
            this.pnlTotals.TabIndex = 3;
            // 
            // stackPanel2
            // 
            this.stackPanel2.Controls.Add(this.lblSubtotalBeforeDisc);
            this.stackPanel2.Controls.Add(this.lblDiscountsVal);
            this.stackPanel2.Controls.Add(this.lblSubtotalVal);
            this.stackPanel2.Controls.Add(this.lblTaxesVal);
            this.stackPanel2.Controls.Add(this.lblTotalVal);
            this.stackPanel2.Controls.Add(this.lblTotalNonCashVal);
            this.stackPanel2.Controls.Add(this.lblPaidValue);
            this.stackPanel2.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel2.Location = new System.Drawing.Point(204, 4);
            this.stackPanel2.Name = "stackPanel2";
            this.stackPanel2.Size = new System.Drawing.Size(149, 153);
            this.stackPanel2.TabIndex = 18;
            // 
            // lblSubtotalBeforeDisc
            // 
            this.lblSubtotalBeforeDisc.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblSubtotalBeforeDisc.Appearance.Options.UseFont = true;
            this.lblSubtotalBeforeDisc.Appearance.Options.UseTextOptions = true;
            this.lblSubtotalBeforeDisc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSubtotalBeforeDisc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSubtotalBeforeDisc.Location = new System.Drawing.Point(4, 1);
            this.lblSubtotalBeforeDisc.Margin = new System.Windows.Forms.Padding(1);
            this.lblSubtotalBeforeDisc.Name = "lblSubtotalBeforeDisc";
            this.lblSubtotalBeforeDisc.Size = new System.Drawing.Size(140, 19);
            this.lblSubtotalBeforeDisc.TabIndex = 18;
            this.lblSubtotalBeforeDisc.Text = "0.00";
            // 
            // lblDiscountsVal
            // 
            this.lblDiscountsVal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblDiscountsVal.Appearance.Options.UseFont = true;
            this.lblDiscountsVal.Appearance.Options.UseTextOptions = true;
            this.lblDiscountsVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDiscountsVal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDiscountsVal.Location = new System.Drawing.Point(4, 22);
            this.lblDiscountsVal.Margin = new System.Windows.Forms.Padding(1);
            this.lblDiscountsVal.Name = "lblDiscountsVal";
            this.lblDiscountsVal.Size = new System.Drawing.Size(140, 19);
            this.lblDiscountsVal.TabIndex = 8;
            this.lblDiscountsVal.Text = "0.00";
            // 
            // lblSubtotalVal
            // 
            this.lblSubtotalVal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblSubtotalVal.Appearance.Options.UseFont = true;
            this.lblSubtotalVal.Appearance.Options.UseTextOptions = true;
            this.lblSubtotalVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSubtotalVal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSubtotalVal.Location = new System.Drawing.Point(4, 43);
            this.lblSubtotalVal.Margin = new System.Windows.Forms.Padding(1);
            this.lblSubtotalVal.Name = "lblSubtotalVal";
            this.lblSubtotalVal.Size = new System.Drawing.Size(140, 19);
            this.lblSubtotalVal.TabIndex = 7;
            this.lblSubtotalVal.Text = "0.00";
            // 
            // lblTaxesVal
            // 
            this.lblTaxesVal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTaxesVal.Appearance.Options.UseFont = true;
            this.lblTaxesVal.Appearance.Options.UseTextOptions = true;
            this.lblTaxesVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTaxesVal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTaxesVal.Location = new System.Drawing.Point(4, 64);
            this.lblTaxesVal.Margin = new System.Windows.Forms.Padding(1);
            this.lblTaxesVal.Name = "lblTaxesVal";
            this.lblTaxesVal.Size = new System.Drawing.Size(140, 19);
            this.lblTaxesVal.TabIndex = 9;
            this.lblTaxesVal.Text = "0.00";
            // 
            // lblTotalVal
            // 
            this.lblTotalVal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalVal.Appearance.Options.UseFont = true;
            this.lblTotalVal.Appearance.Options.UseTextOptions = true;
            this.lblTotalVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalVal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalVal.Location = new System.Drawing.Point(4, 85);
            this.lblTotalVal.Margin = new System.Windows.Forms.Padding(1);
            this.lblTotalVal.Name = "lblTotalVal";
            this.lblTotalVal.Size = new System.Drawing.Size(140, 19);
            this.lblTotalVal.TabIndex = 10;
            this.lblTotalVal.Text = "0.00";
            // 
            // lblTotalNonCashVal
            // 
            this.lblTotalNonCashVal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalNonCashVal.Appearance.Options.UseFont = true;
            this.lblTotalNonCashVal.Appearance.Options.UseTextOptions = true;
            this.lblTotalNonCashVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalNonCashVal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalNonCashVal.Location = new System.Drawing.Point(4, 106);
            this.lblTotalNonCashVal.Margin = new System.Windows.Forms.Padding(1);
            this.lblTotalNonCashVal.Name = "lblTotalNonCashVal";
            this.lblTotalNonCashVal.Size = new System.Drawing.Size(140, 19);
            this.lblTotalNonCashVal.TabIndex = 17;
            this.lblTotalNonCashVal.Text = "0.00";
            this.lblTotalNonCashVal.Visible = false;
            // 
            // lblPaidValue
            // 
            this.lblPaidValue.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblPaidValue.Appearance.Options.UseFont = true;
            this.lblPaidValue.Appearance.Options.UseTextOptions = true;
            this.lblPaidValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPaidValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPaidValue.Location = new System.Drawing.Point(4, 127);
            this.lblPaidValue.Margin = new System.Windows.Forms.Padding(1);
            this.lblPaidValue.Name = "lblPaidValue";
            this.lblPaidValue.Size = new System.Drawing.Size(140, 19);
            this.lblPaidValue.TabIndex = 12;
            this.lblPaidValue.Text = "0.00";
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.labelControl5);
            this.stackPanel1.Controls.Add(this.labelControl7);
            this.stackPanel1.Controls.Add(this.labelControl6);
            this.stackPanel1.Controls.Add(this.labelControl8);
            this.stackPanel1.Controls.Add(this.lblTotalLabel);
            this.stackPanel1.Controls.Add(this.lblTotalNonCashLabel);
            this.stackPanel1.Controls.Add(this.lblPaid);
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(3, 4);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(200, 153);
            this.stackPanel1.TabIndex = 17;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(3, 1);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(194, 19);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "Subtotal:";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Location = new System.Drawing.Point(3, 22);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(194, 19);
            this.labelControl7.TabIndex = 3;
            this.labelControl7.Text = "Discounts:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(3, 43);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(194, 19);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "Subtotal w/ Discounts:";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.Location = new System.Drawing.Point(3, 64);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(194, 19);
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = "Taxes:";
            // 
            // lblTotalLabel
            // 
            this.lblTotalLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalLabel.Appearance.Options.UseFont = true;
            this.lblTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalLabel.Location = new System.Drawing.Point(3, 85);
            this.lblTotalLabel.Margin = new System.Windows.Forms.Padding(1);
            this.lblTotalLabel.Name = "lblTotalLabel";
            this.lblTotalLabel.Size = new System.Drawing.Size(194, 19);
            this.lblTotalLabel.TabIndex = 5;
            this.lblTotalLabel.Text = "Total:";
            // 
            // lblTotalNonCashLabel
            // 
            this.lblTotalNonCashLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalNonCashLabel.Appearance.Options.UseFont = true;
            this.lblTotalNonCashLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalNonCashLabel.Location = new System.Drawing.Point(3, 106);
            this.lblTotalNonCashLabel.Margin = new System.Windows.Forms.Padding(1);
            this.lblTotalNonCashLabel.Name = "lblTotalNonCashLabel";
            this.lblTotalNonCashLabel.Size = new System.Drawing.Size(194, 19);
            this.lblTotalNonCashLabel.TabIndex = 16;
            this.lblTotalNonCashLabel.Text = "Total (Non-Cash):";
            this.lblTotalNonCashLabel.Visible = false;
            // 
            // lblPaid
            // 
            this.lblPaid.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblPaid.Appearance.Options.UseFont = true;
            this.lblPaid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPaid.Location = new System.Drawing.Point(3, 127);
            this.lblPaid.Margin = new System.Windows.Forms.Padding(1);
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Size = new System.Drawing.Size(194, 19);
            this.lblPaid.TabIndex = 11;
            this.lblPaid.Text = "Amount Paid:";
            // 
            // gcItems
            // 
            this.tablePanel1.SetColumn(this.gcItems, 0);
            this.gcItems.DataSource = this.bsItems;
            this.gcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcItems.Location = new System.Drawing.Point(3, 3);
            this.gcItems.MainView = this.cardView1;
            this.gcItems.Name = "gcItems";
            this.tablePanel1.SetRow(this.gcItems, 0);
            this.tablePanel1.SetRowSpan(this.gcItems, 2);
            this.gcItems.ShowOnlyPredefinedDetails = true;
            this.gcItems.Size = new System.Drawing.Size(539, 438);
            this.gcItems.TabIndex = 0;
            this.gcItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView1});
            this.gcItems.Resize += new System.EventHandler(this.gcItems_Resize);
            // 
            // bsItems
            // 
            this.bsItems.DataSource = typeof(POS2_5.ViewModels.PoleDisplayItemViewModel);
            // 
            // cardView1
            // 
            this.cardView1.Appearance.FieldValue.Options.UseTextOptions = true;
            this.cardView1.Appearance.FieldValue.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cardView1.Appearance.FieldValue.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.cardView1.Appearance.FocusedCardCaption.BorderColor = System.Drawing.Color.Gray;
            this.cardView1.Appearance.FocusedCardCaption.Options.UseBorderColor = true;
            this.cardView1.AppearancePrint.CardCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cardView1.AppearancePrint.CardCaption.Options.UseFont = true;
            this.cardView1.AppearancePrint.FieldCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cardView1.AppearancePrint.FieldCaption.Options.UseFont = true;
            this.cardView1.AppearancePrint.FieldValue.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cardView1.AppearancePrint.FieldValue.Options.UseFont = true;
            this.cardView1.CardWidth = 500;
            this.cardView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDisplayTitle,
            this.colPricingDetails,
            this.colReadableDiscountPrint});
            this.cardView1.GridControl = this.gcItems;
            this.cardView1.MaximumCardColumns = 1;
            this.cardView1.Name = "cardView1";
            this.cardView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.cardView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.cardView1.OptionsBehavior.AutoPopulateColumns = false;
            this.cardView1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.cardView1.OptionsBehavior.Editable = false;
            this.cardView1.OptionsBehavior.FieldAutoHeight = true;
            this.cardView1.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.cardView1.OptionsBehavior.ReadOnly = true;
            this.cardView1.OptionsFilter.AllowFilterEditor = false;
            this.cardView1.OptionsFilter.AllowMRUFilterList = false;
            this.cardView1.OptionsFind.AllowFindPanel = false;
            this.cardView1.OptionsFind.AllowMruItems = false;
            this.cardView1.OptionsFind.HighlightFindResults = false;
            this.cardView1.OptionsFind.ShowClearButton = false;
            this.cardView1.OptionsFind.ShowCloseButton = false;
            this.cardView1.OptionsFind.ShowFindButton = false;
            this.cardView1.OptionsFind.ShowSearchNavButtons = false;
            this.cardView1.OptionsLayout.StoreAppearance = true;
            this.cardView1.OptionsPrint.AllowCancelPrintExport = false;
            this.cardView1.OptionsPrint.AutoResetPrintDocument = false;
            this.cardView1.OptionsPrint.PrintCardCaption = false;
            this.cardView1.OptionsPrint.PrintEmptyFields = false;
            this.cardView1.OptionsPrint.ShowPrintExportProgress = false;
            this.cardView1.OptionsView.ShowCardCaption = false;
            this.cardView1.OptionsView.ShowCardExpandButton = false;
            this.cardView1.OptionsView.ShowEmptyFields = false;
            this.cardView1.OptionsView.ShowFieldCaptions = false;
            this.cardView1.OptionsView.ShowFieldHints = false;
            this.cardView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.cardView1.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.cardView1.RowCountChanged += new System.EventHandler(this.cardView1_RowCountChanged);
            // 
            // colDisplayTitle
            // 
            this.colDisplayTitle.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.colDisplayTitle.AppearanceCell.Options.UseFont = true;
            this.colDisplayTitle.FieldName = "DisplayTitle";
            this.colDisplayTitle.Name = "colDisplayTitle";
            this.colDisplayTitle.Visible = true;
            this.colDisplayTitle.VisibleIndex = 0;
            // 
            // colPricingDetails
            // 
            this.colPricingDetails.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.colPricingDetails.AppearanceCell.Options.UseFont = true;
            this.colPricingDetails.FieldName = "PricingDetails";
            this.colPricingDetails.Name = "colPricingDetails";
            this.colPricingDetails.Visible = true;
            this.colPricingDetails.VisibleIndex = 1;
            // 
            // colReadableDiscountPrint
            // 
            this.colReadableDiscountPrint.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.colReadableDiscountPrint.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colReadableDiscountPrint.AppearanceCell.Options.UseFont = true;
            this.colReadableDiscountPrint.AppearanceCell.Options.UseForeColor = true;
            this.colReadableDiscountPrint.FieldName = "ReadableDiscountPrint";
            this.colReadableDiscountPrint.Name = "colReadableDiscountPrint";
            this.colReadableDiscountPrint.Visible = true;
            this.colReadableDiscountPrint.VisibleIndex = 2;
            // 
            // Modern_PoleDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 444);
            this.ControlBox = false;
            this.Controls.Add(this.tablePanel1);
            this.Name = "Modern_PoleDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storeStack)).EndInit();
            this.storeStack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlStoreName)).EndInit();
            this.pnlStoreName.ResumeLayout(false);
            this.pnlStoreName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTerminal)).EndInit();
            this.pnlTerminal.ResumeLayout(false);
            this.pnlTerminal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCashier)).EndInit();
            this.pnlCashier.ResumeLayout(false);
            this.pnlCashier.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTransactionId)).EndInit();
            this.pnlTransactionId.ResumeLayout(false);
            this.pnlTransactionId.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomer)).EndInit();
            this.pnlCustomer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomerSince)).EndInit();
            this.pnlCustomerSince.ResumeLayout(false);
            this.pnlCustomerSince.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSavedYTD)).EndInit();
            this.pnlSavedYTD.ResumeLayout(false);
            this.pnlSavedYTD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomerName)).EndInit();
            this.pnlCustomerName.ResumeLayout(false);
            this.pnlCustomerName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackStatuses)).EndInit();
            this.stackStatuses.ResumeLayout(false);
            this.stackStatuses.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).EndInit();
            this.pnlTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).EndInit();
            this.stackPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraGrid.GridControl gcItems;
        private DevExpress.XtraEditors.PanelControl pnlTotals;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        private DevExpress.XtraEditors.LabelControl lblSubtotalVal;
        private DevExpress.XtraEditors.LabelControl lblTaxesVal;
        private DevExpress.XtraEditors.LabelControl lblTotalVal;
        private DevExpress.XtraEditors.LabelControl lblTotalNonCashVal;
        private DevExpress.XtraEditors.LabelControl lblDiscountsVal;
        private DevExpress.XtraEditors.LabelControl lblPaidValue;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblTotalLabel;
        private DevExpress.XtraEditors.LabelControl lblTotalNonCashLabel;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblPaid;
        private System.Windows.Forms.BindingSource bsItems;
        private DevExpress.XtraGrid.Views.Card.CardView cardView1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.Layout.StackPanel storeStack;
        private DevExpress.XtraEditors.PanelControl pnlStoreName;
        private DevExpress.XtraEditors.LabelControl lblStore;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.PanelControl pnlTerminal;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblTerminal;
        private DevExpress.XtraEditors.PanelControl pnlCashier;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblCashier;
        private DevExpress.XtraEditors.PanelControl pnlTransactionId;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblTransactionNum;
        private DevExpress.XtraEditors.PanelControl pnlCustomer;
        private DevExpress.XtraEditors.PanelControl pnlCustomerSince;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblCustomerSince;
        private DevExpress.XtraEditors.PanelControl pnlSavedYTD;
        private DevExpress.XtraEditors.LabelControl lblSaved;
        private DevExpress.XtraEditors.LabelControl lblSavedThisYear;
        private DevExpress.XtraEditors.PanelControl pnlCustomerName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblFirstName;
        private DevExpress.Utils.Layout.StackPanel stackStatuses;
        private DevExpress.XtraEditors.LabelControl lblTaxExempt;
        private DevExpress.XtraEditors.LabelControl lblWholesaler;
        private DevExpress.XtraEditors.LabelControl lblUsesPriceLevel;
        private DevExpress.XtraEditors.LabelControl lblSubtotalBeforeDisc;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colPricingDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colReadableDiscountPrint;
    }
}
