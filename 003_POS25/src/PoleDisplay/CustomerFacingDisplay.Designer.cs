namespace POS2_5.PoleDisplay
{
    partial class CustomerFacingDisplay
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
            DevExpress.XtraEditors.TableLayout.ItemTemplateBase itemTemplateBase1 = new DevExpress.XtraEditors.TableLayout.ItemTemplateBase();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition4 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition5 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement1 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement2 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement3 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement4 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement5 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement6 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement7 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.storeStack = new DevExpress.Utils.Layout.StackPanel();
            this.pnlStoreName = new DevExpress.XtraEditors.PanelControl();
            this.lblStore = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.pnlTerminal = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTerminal = new DevExpress.XtraEditors.LabelControl();
            this.pnlCashier = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCashier = new DevExpress.XtraEditors.LabelControl();
            this.pnlTransactionId = new DevExpress.XtraEditors.PanelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblTransactionNum = new DevExpress.XtraEditors.LabelControl();
            this.pnlTotals = new DevExpress.XtraEditors.PanelControl();
            this.stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            this.lblSubtotalBeforTax = new DevExpress.XtraEditors.LabelControl();
            this.lblDiscounts = new DevExpress.XtraEditors.LabelControl();
            this.lblSubtotal = new DevExpress.XtraEditors.LabelControl();
            this.lblTaxes = new DevExpress.XtraEditors.LabelControl();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalNonCash = new DevExpress.XtraEditors.LabelControl();
            this.lblPaidValue = new DevExpress.XtraEditors.LabelControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalNonCashLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblPaid = new DevExpress.XtraEditors.LabelControl();
            this.listCartItems = new DevExpress.XtraEditors.ListBoxControl();
            this.bsItems = new System.Windows.Forms.BindingSource(this.components);
            this.pnlCustomer = new DevExpress.XtraEditors.PanelControl();
            this.pnlCustomerSince = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerSince = new DevExpress.XtraEditors.LabelControl();
            this.pnlSavedYTD = new DevExpress.XtraEditors.PanelControl();
            this.lblSaved = new DevExpress.XtraEditors.LabelControl();
            this.lblSavedThisYear = new DevExpress.XtraEditors.LabelControl();
            this.stackStatuses = new DevExpress.Utils.Layout.StackPanel();
            this.lblTaxExempt = new DevExpress.XtraEditors.LabelControl();
            this.lblWholesaler = new DevExpress.XtraEditors.LabelControl();
            this.lblUsesPriceLevel = new DevExpress.XtraEditors.LabelControl();
            this.pnlCustomerName = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblFirstName = new DevExpress.XtraEditors.LabelControl();
            this.bsActivities = new System.Windows.Forms.BindingSource(this.components);
            this.bgwCustomerDiscount = new System.ComponentModel.BackgroundWorker();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageSalesDisplay = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageInactive = new DevExpress.XtraTab.XtraTabPage();
            this.picInactiveDisplay = new DevExpress.XtraEditors.PictureEdit();
            this.bsReturnItems = new System.Windows.Forms.BindingSource(this.components);
            this.bsExchangeItems = new System.Windows.Forms.BindingSource(this.components);
            this.bgwImages = new System.ComponentModel.BackgroundWorker();
            this.changeImageTimer = new System.Windows.Forms.Timer(this.components);
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).BeginInit();
            this.pnlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).BeginInit();
            this.stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listCartItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomer)).BeginInit();
            this.pnlCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomerSince)).BeginInit();
            this.pnlCustomerSince.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSavedYTD)).BeginInit();
            this.pnlSavedYTD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackStatuses)).BeginInit();
            this.stackStatuses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomerName)).BeginInit();
            this.pnlCustomerName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsActivities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabPageSalesDisplay.SuspendLayout();
            this.tabPageInactive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInactiveDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReturnItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExchangeItems)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40.46F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F)});
            this.tablePanel1.Controls.Add(this.storeStack);
            this.tablePanel1.Controls.Add(this.pnlTotals);
            this.tablePanel1.Controls.Add(this.listCartItems);
            this.tablePanel1.Controls.Add(this.pnlCustomer);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(790, 443);
            this.tablePanel1.TabIndex = 0;
            // 
            // storeStack
            // 
            this.storeStack.AutoSize = true;
            this.tablePanel1.SetColumn(this.storeStack, 1);
            this.storeStack.Controls.Add(this.pnlStoreName);
            this.storeStack.Controls.Add(this.pnlTerminal);
            this.storeStack.Controls.Add(this.pnlCashier);
            this.storeStack.Controls.Add(this.pnlTransactionId);
            this.storeStack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.storeStack.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.storeStack.Location = new System.Drawing.Point(432, 0);
            this.storeStack.Margin = new System.Windows.Forms.Padding(0);
            this.storeStack.Name = "storeStack";
            this.tablePanel1.SetRow(this.storeStack, 0);
            this.storeStack.Size = new System.Drawing.Size(358, 140);
            this.storeStack.TabIndex = 9;
            // 
            // pnlStoreName
            // 
            this.pnlStoreName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStoreName.Controls.Add(this.lblStore);
            this.pnlStoreName.Controls.Add(this.labelControl12);
            this.pnlStoreName.Location = new System.Drawing.Point(5, 0);
            this.pnlStoreName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStoreName.Name = "pnlStoreName";
            this.pnlStoreName.Size = new System.Drawing.Size(347, 35);
            this.pnlStoreName.TabIndex = 0;
            // 
            // lblStore
            // 
            this.lblStore.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStore.Appearance.Options.UseFont = true;
            this.lblStore.Location = new System.Drawing.Point(112, 2);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(68, 30);
            this.lblStore.TabIndex = 7;
            this.lblStore.Text = "[Store]";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(3, 2);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(58, 30);
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "Store:";
            // 
            // pnlTerminal
            // 
            this.pnlTerminal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTerminal.Controls.Add(this.labelControl2);
            this.pnlTerminal.Controls.Add(this.lblTerminal);
            this.pnlTerminal.Location = new System.Drawing.Point(5, 35);
            this.pnlTerminal.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTerminal.Name = "pnlTerminal";
            this.pnlTerminal.Size = new System.Drawing.Size(347, 35);
            this.pnlTerminal.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(3, 1);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(92, 30);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Terminal:";
            // 
            // lblTerminal
            // 
            this.lblTerminal.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTerminal.Appearance.Options.UseFont = true;
            this.lblTerminal.Location = new System.Drawing.Point(112, 1);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(102, 30);
            this.lblTerminal.TabIndex = 3;
            this.lblTerminal.Text = "[Terminal]";
            // 
            // pnlCashier
            // 
            this.pnlCashier.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCashier.Controls.Add(this.labelControl1);
            this.pnlCashier.Controls.Add(this.lblCashier);
            this.pnlCashier.Location = new System.Drawing.Point(5, 70);
            this.pnlCashier.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCashier.Name = "pnlCashier";
            this.pnlCashier.Size = new System.Drawing.Size(347, 35);
            this.pnlCashier.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(3, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(77, 30);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Cashier:";
            // 
            // lblCashier
            // 
            this.lblCashier.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCashier.Appearance.Options.UseFont = true;
            this.lblCashier.Location = new System.Drawing.Point(112, 3);
            this.lblCashier.Name = "lblCashier";
            this.lblCashier.Size = new System.Drawing.Size(87, 30);
            this.lblCashier.TabIndex = 2;
            this.lblCashier.Text = "[Cashier]";
            // 
            // pnlTransactionId
            // 
            this.pnlTransactionId.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTransactionId.Controls.Add(this.labelControl10);
            this.pnlTransactionId.Controls.Add(this.lblTransactionNum);
            this.pnlTransactionId.Location = new System.Drawing.Point(5, 105);
            this.pnlTransactionId.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTransactionId.Name = "pnlTransactionId";
            this.pnlTransactionId.Size = new System.Drawing.Size(347, 35);
            this.pnlTransactionId.TabIndex = 3;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(2, 3);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(97, 30);
            this.labelControl10.TabIndex = 4;
            this.labelControl10.Text = "Receipt #:";
            // 
            // lblTransactionNum
            // 
            this.lblTransactionNum.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransactionNum.Appearance.Options.UseFont = true;
            this.lblTransactionNum.Location = new System.Drawing.Point(112, 3);
            this.lblTransactionNum.Name = "lblTransactionNum";
            this.lblTransactionNum.Size = new System.Drawing.Size(179, 30);
            this.lblTransactionNum.TabIndex = 5;
            this.lblTransactionNum.Text = "[TransactionNum]";
            // 
            // pnlTotals
            // 
            this.pnlTotals.AutoSize = true;
            this.tablePanel1.SetColumn(this.pnlTotals, 1);
            this.pnlTotals.Controls.Add(this.stackPanel2);
            this.pnlTotals.Controls.Add(this.stackPanel1);
            this.pnlTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotals.Location = new System.Drawing.Point(435, 244);
            this.pnlTotals.Name = "pnlTotals";
            this.tablePanel1.SetRow(this.pnlTotals, 3);
            this.pnlTotals.Size = new System.Drawing.Size(352, 196);
            this.pnlTotals.TabIndex = 2;
            // 
            // stackPanel2
            // 
            this.stackPanel2.Controls.Add(this.lblSubtotalBeforTax);
            this.stackPanel2.Controls.Add(this.lblDiscounts);
            this.stackPanel2.Controls.Add(this.lblSubtotal);
            this.stackPanel2.Controls.Add(this.lblTaxes);
            this.stackPanel2.Controls.Add(this.lblTotal);
            this.stackPanel2.Controls.Add(this.lblTotalNonCash);
            this.stackPanel2.Controls.Add(this.lblPaidValue);
            this.stackPanel2.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel2.Location = new System.Drawing.Point(194, 2);
            this.stackPanel2.Name = "stackPanel2";
            this.stackPanel2.Size = new System.Drawing.Size(149, 194);
            this.stackPanel2.TabIndex = 18;
            // 
            // lblSubtotalBeforTax
            // 
            this.lblSubtotalBeforTax.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubtotalBeforTax.Appearance.Options.UseFont = true;
            this.lblSubtotalBeforTax.Appearance.Options.UseTextOptions = true;
            this.lblSubtotalBeforTax.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSubtotalBeforTax.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSubtotalBeforTax.Location = new System.Drawing.Point(9, 1);
            this.lblSubtotalBeforTax.Margin = new System.Windows.Forms.Padding(1);
            this.lblSubtotalBeforTax.Name = "lblSubtotalBeforTax";
            this.lblSubtotalBeforTax.Size = new System.Drawing.Size(130, 24);
            this.lblSubtotalBeforTax.TabIndex = 18;
            this.lblSubtotalBeforTax.Text = "0.00";
            // 
            // lblDiscounts
            // 
            this.lblDiscounts.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscounts.Appearance.Options.UseFont = true;
            this.lblDiscounts.Appearance.Options.UseTextOptions = true;
            this.lblDiscounts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDiscounts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDiscounts.Location = new System.Drawing.Point(9, 27);
            this.lblDiscounts.Margin = new System.Windows.Forms.Padding(1);
            this.lblDiscounts.Name = "lblDiscounts";
            this.lblDiscounts.Size = new System.Drawing.Size(130, 24);
            this.lblDiscounts.TabIndex = 8;
            this.lblDiscounts.Text = "0.00";
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubtotal.Appearance.Options.UseFont = true;
            this.lblSubtotal.Appearance.Options.UseTextOptions = true;
            this.lblSubtotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSubtotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSubtotal.Location = new System.Drawing.Point(9, 53);
            this.lblSubtotal.Margin = new System.Windows.Forms.Padding(1);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Size = new System.Drawing.Size(130, 24);
            this.lblSubtotal.TabIndex = 7;
            this.lblSubtotal.Text = "0.00";
            // 
            // lblTaxes
            // 
            this.lblTaxes.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxes.Appearance.Options.UseFont = true;
            this.lblTaxes.Appearance.Options.UseTextOptions = true;
            this.lblTaxes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTaxes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTaxes.Location = new System.Drawing.Point(9, 79);
            this.lblTaxes.Margin = new System.Windows.Forms.Padding(1);
            this.lblTaxes.Name = "lblTaxes";
            this.lblTaxes.Size = new System.Drawing.Size(130, 24);
            this.lblTaxes.TabIndex = 9;
            this.lblTaxes.Text = "0.00";
            // 
            // lblTotal
            // 
            this.lblTotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Appearance.Options.UseFont = true;
            this.lblTotal.Appearance.Options.UseTextOptions = true;
            this.lblTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotal.Location = new System.Drawing.Point(9, 105);
            this.lblTotal.Margin = new System.Windows.Forms.Padding(1);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(130, 24);
            this.lblTotal.TabIndex = 10;
            this.lblTotal.Text = "0.00";
            // 
            // lblTotalNonCash
            // 
            this.lblTotalNonCash.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalNonCash.Appearance.Options.UseFont = true;
            this.lblTotalNonCash.Appearance.Options.UseTextOptions = true;
            this.lblTotalNonCash.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalNonCash.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalNonCash.Location = new System.Drawing.Point(9, 131);
            this.lblTotalNonCash.Margin = new System.Windows.Forms.Padding(1);
            this.lblTotalNonCash.Name = "lblTotalNonCash";
            this.lblTotalNonCash.Size = new System.Drawing.Size(130, 24);
            this.lblTotalNonCash.TabIndex = 17;
            this.lblTotalNonCash.Text = "0.00";
            this.lblTotalNonCash.Visible = false;
            // 
            // lblPaidValue
            // 
            this.lblPaidValue.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaidValue.Appearance.Options.UseFont = true;
            this.lblPaidValue.Appearance.Options.UseTextOptions = true;
            this.lblPaidValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPaidValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPaidValue.Location = new System.Drawing.Point(9, 157);
            this.lblPaidValue.Margin = new System.Windows.Forms.Padding(1);
            this.lblPaidValue.Name = "lblPaidValue";
            this.lblPaidValue.Size = new System.Drawing.Size(130, 24);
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
            this.stackPanel1.Location = new System.Drawing.Point(1, 2);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(196, 194);
            this.stackPanel1.TabIndex = 17;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(8, 1);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(180, 24);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "Subtotal:";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Location = new System.Drawing.Point(8, 27);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(180, 24);
            this.labelControl7.TabIndex = 3;
            this.labelControl7.Text = "Discounts:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(8, 53);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(180, 24);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "Subtotal w/ Discounts:";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.Location = new System.Drawing.Point(8, 79);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(180, 24);
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = "Taxes:";
            // 
            // lblTotalLabel
            // 
            this.lblTotalLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalLabel.Appearance.Options.UseFont = true;
            this.lblTotalLabel.Appearance.Options.UseTextOptions = true;
            this.lblTotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalLabel.Location = new System.Drawing.Point(8, 105);
            this.lblTotalLabel.Margin = new System.Windows.Forms.Padding(1);
            this.lblTotalLabel.Name = "lblTotalLabel";
            this.lblTotalLabel.Size = new System.Drawing.Size(180, 24);
            this.lblTotalLabel.TabIndex = 5;
            this.lblTotalLabel.Text = "Total:";
            // 
            // lblTotalNonCashLabel
            // 
            this.lblTotalNonCashLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalNonCashLabel.Appearance.Options.UseFont = true;
            this.lblTotalNonCashLabel.Appearance.Options.UseTextOptions = true;
            this.lblTotalNonCashLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblTotalNonCashLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalNonCashLabel.Location = new System.Drawing.Point(8, 131);
            this.lblTotalNonCashLabel.Margin = new System.Windows.Forms.Padding(1);
            this.lblTotalNonCashLabel.Name = "lblTotalNonCashLabel";
            this.lblTotalNonCashLabel.Size = new System.Drawing.Size(180, 24);
            this.lblTotalNonCashLabel.TabIndex = 16;
            this.lblTotalNonCashLabel.Text = "Total (Non-Cash)";
            this.lblTotalNonCashLabel.Visible = false;
            // 
            // lblPaid
            // 
            this.lblPaid.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaid.Appearance.Options.UseFont = true;
            this.lblPaid.Appearance.Options.UseTextOptions = true;
            this.lblPaid.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblPaid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPaid.Location = new System.Drawing.Point(8, 157);
            this.lblPaid.Margin = new System.Windows.Forms.Padding(1);
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Size = new System.Drawing.Size(180, 24);
            this.lblPaid.TabIndex = 11;
            this.lblPaid.Text = "Amount Paid:";
            // 
            // listCartItems
            // 
            this.listCartItems.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listCartItems.Appearance.Options.UseFont = true;
            this.listCartItems.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.listCartItems.AppearanceDisabled.Options.UseFont = true;
            this.listCartItems.AppearanceHighlight.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.listCartItems.AppearanceHighlight.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.listCartItems, 0);
            this.listCartItems.DataSource = this.bsItems;
            this.listCartItems.DisplayMember = "Title";
            this.listCartItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listCartItems.ItemHeight = 58;
            this.listCartItems.Location = new System.Drawing.Point(3, 3);
            this.listCartItems.Name = "listCartItems";
            this.tablePanel1.SetRow(this.listCartItems, 0);
            this.tablePanel1.SetRowSpan(this.listCartItems, 5);
            this.listCartItems.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listCartItems.Size = new System.Drawing.Size(426, 437);
            this.listCartItems.TabIndex = 1;
            tableColumnDefinition1.Length.Value = 185D;
            tableColumnDefinition2.Length.Value = 338D;
            tableColumnDefinition3.Length.Value = 117D;
            tableColumnDefinition4.Length.Value = 175D;
            tableColumnDefinition5.Length.Value = 207D;
            itemTemplateBase1.Columns.Add(tableColumnDefinition1);
            itemTemplateBase1.Columns.Add(tableColumnDefinition2);
            itemTemplateBase1.Columns.Add(tableColumnDefinition3);
            itemTemplateBase1.Columns.Add(tableColumnDefinition4);
            itemTemplateBase1.Columns.Add(tableColumnDefinition5);
            templatedItemElement1.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            templatedItemElement1.Appearance.Normal.Options.UseFont = true;
            templatedItemElement1.ColumnIndex = 1;
            templatedItemElement1.FieldName = "Title";
            templatedItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            templatedItemElement1.Text = "Title";
            templatedItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            templatedItemElement2.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            templatedItemElement2.Appearance.Disabled.Options.UseFont = true;
            templatedItemElement2.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            templatedItemElement2.Appearance.Hovered.Options.UseFont = true;
            templatedItemElement2.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            templatedItemElement2.Appearance.Normal.Options.UseFont = true;
            templatedItemElement2.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement2.Appearance.Pressed.Options.UseFont = true;
            templatedItemElement2.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement2.Appearance.Selected.Options.UseFont = true;
            templatedItemElement2.FieldName = "SkuExtended";
            templatedItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            templatedItemElement2.Text = "SkuExtended";
            templatedItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            templatedItemElement3.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            templatedItemElement3.Appearance.Normal.FontStyleDelta = System.Drawing.FontStyle.Bold;
            templatedItemElement3.Appearance.Normal.Options.UseFont = true;
            templatedItemElement3.ColumnIndex = 2;
            templatedItemElement3.FieldName = "PricePrint";
            templatedItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement3.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            templatedItemElement3.Text = "PricePrint";
            templatedItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            templatedItemElement4.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement4.Appearance.Disabled.Options.UseFont = true;
            templatedItemElement4.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement4.Appearance.Hovered.Options.UseFont = true;
            templatedItemElement4.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement4.Appearance.Normal.Options.UseFont = true;
            templatedItemElement4.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement4.Appearance.Pressed.Options.UseFont = true;
            templatedItemElement4.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement4.Appearance.Selected.Options.UseFont = true;
            templatedItemElement4.ColumnIndex = 1;
            templatedItemElement4.FieldName = "Subtitle";
            templatedItemElement4.RowIndex = 1;
            templatedItemElement4.Text = "Subtitle";
            templatedItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            templatedItemElement5.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement5.Appearance.Disabled.Options.UseFont = true;
            templatedItemElement5.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement5.Appearance.Hovered.Options.UseFont = true;
            templatedItemElement5.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            templatedItemElement5.Appearance.Normal.ForeColor = System.Drawing.Color.Red;
            templatedItemElement5.Appearance.Normal.Options.UseFont = true;
            templatedItemElement5.Appearance.Normal.Options.UseForeColor = true;
            templatedItemElement5.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement5.Appearance.Pressed.Options.UseFont = true;
            templatedItemElement5.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            templatedItemElement5.Appearance.Selected.Options.UseFont = true;
            templatedItemElement5.ColumnIndex = 4;
            templatedItemElement5.FieldName = "ReadableDiscountPrint";
            templatedItemElement5.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement5.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            templatedItemElement5.RowIndex = 1;
            templatedItemElement5.Text = "ReadableDiscountPrint";
            templatedItemElement5.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            templatedItemElement6.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            templatedItemElement6.Appearance.Normal.Options.UseFont = true;
            templatedItemElement6.ColumnIndex = 3;
            templatedItemElement6.FieldName = "Quantity";
            templatedItemElement6.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement6.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            templatedItemElement6.Text = "Quantity";
            templatedItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement7.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            templatedItemElement7.Appearance.Normal.Options.UseFont = true;
            templatedItemElement7.ColumnIndex = 4;
            templatedItemElement7.FieldName = "OrigPriceExtPrint";
            templatedItemElement7.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement7.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            templatedItemElement7.Text = "OrigPriceExtPrint";
            templatedItemElement7.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            itemTemplateBase1.Elements.Add(templatedItemElement1);
            itemTemplateBase1.Elements.Add(templatedItemElement2);
            itemTemplateBase1.Elements.Add(templatedItemElement3);
            itemTemplateBase1.Elements.Add(templatedItemElement4);
            itemTemplateBase1.Elements.Add(templatedItemElement5);
            itemTemplateBase1.Elements.Add(templatedItemElement6);
            itemTemplateBase1.Elements.Add(templatedItemElement7);
            itemTemplateBase1.Name = "PoleDisplayItemTemplate";
            tableRowDefinition1.AutoHeight = true;
            tableRowDefinition1.Length.Value = 19D;
            tableRowDefinition2.Length.Value = 19D;
            itemTemplateBase1.Rows.Add(tableRowDefinition1);
            itemTemplateBase1.Rows.Add(tableRowDefinition2);
            this.listCartItems.Templates.Add(itemTemplateBase1);
            this.listCartItems.ValueMember = "ProductId";
            this.listCartItems.SelectedIndexChanged += new System.EventHandler(this.listCartItems_SelectedIndexChanged);
            this.listCartItems.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.listBoxControl1_DrawItem);
            // 
            // bsItems
            // 
            this.bsItems.DataSource = typeof(POS2_5.ViewModels.PoleDisplayItemViewModel);
            // 
            // pnlCustomer
            // 
            this.pnlCustomer.AutoSize = true;
            this.tablePanel1.SetColumn(this.pnlCustomer, 1);
            this.pnlCustomer.Controls.Add(this.pnlCustomerSince);
            this.pnlCustomer.Controls.Add(this.pnlSavedYTD);
            this.pnlCustomer.Controls.Add(this.stackStatuses);
            this.pnlCustomer.Controls.Add(this.pnlCustomerName);
            this.pnlCustomer.Location = new System.Drawing.Point(435, 143);
            this.pnlCustomer.Name = "pnlCustomer";
            this.tablePanel1.SetRow(this.pnlCustomer, 1);
            this.pnlCustomer.Size = new System.Drawing.Size(343, 95);
            this.pnlCustomer.TabIndex = 1;
            this.pnlCustomer.Visible = false;
            // 
            // pnlCustomerSince
            // 
            this.pnlCustomerSince.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCustomerSince.Controls.Add(this.labelControl4);
            this.pnlCustomerSince.Controls.Add(this.lblCustomerSince);
            this.pnlCustomerSince.Location = new System.Drawing.Point(0, 31);
            this.pnlCustomerSince.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCustomerSince.Name = "pnlCustomerSince";
            this.pnlCustomerSince.Size = new System.Drawing.Size(219, 27);
            this.pnlCustomerSince.TabIndex = 15;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(7, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(122, 21);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "Customer Since:";
            // 
            // lblCustomerSince
            // 
            this.lblCustomerSince.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerSince.Appearance.Options.UseFont = true;
            this.lblCustomerSince.Location = new System.Drawing.Point(164, 3);
            this.lblCustomerSince.Name = "lblCustomerSince";
            this.lblCustomerSince.Size = new System.Drawing.Size(52, 21);
            this.lblCustomerSince.TabIndex = 13;
            this.lblCustomerSince.Text = "[YEAR]";
            // 
            // pnlSavedYTD
            // 
            this.pnlSavedYTD.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSavedYTD.Controls.Add(this.lblSaved);
            this.pnlSavedYTD.Controls.Add(this.lblSavedThisYear);
            this.pnlSavedYTD.Location = new System.Drawing.Point(0, 59);
            this.pnlSavedYTD.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSavedYTD.Name = "pnlSavedYTD";
            this.pnlSavedYTD.Size = new System.Drawing.Size(219, 27);
            this.pnlSavedYTD.TabIndex = 16;
            // 
            // lblSaved
            // 
            this.lblSaved.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaved.Appearance.Options.UseFont = true;
            this.lblSaved.Location = new System.Drawing.Point(6, 4);
            this.lblSaved.Name = "lblSaved";
            this.lblSaved.Size = new System.Drawing.Size(119, 21);
            this.lblSaved.TabIndex = 6;
            this.lblSaved.Text = "Saved this year:";
            // 
            // lblSavedThisYear
            // 
            this.lblSavedThisYear.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSavedThisYear.Appearance.Options.UseFont = true;
            this.lblSavedThisYear.Location = new System.Drawing.Point(182, 3);
            this.lblSavedThisYear.Name = "lblSavedThisYear";
            this.lblSavedThisYear.Size = new System.Drawing.Size(31, 21);
            this.lblSavedThisYear.TabIndex = 11;
            this.lblSavedThisYear.Text = "0.00";
            // 
            // stackStatuses
            // 
            this.stackStatuses.Controls.Add(this.lblTaxExempt);
            this.stackStatuses.Controls.Add(this.lblWholesaler);
            this.stackStatuses.Controls.Add(this.lblUsesPriceLevel);
            this.stackStatuses.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackStatuses.Location = new System.Drawing.Point(222, 35);
            this.stackStatuses.Name = "stackStatuses";
            this.stackStatuses.Size = new System.Drawing.Size(112, 51);
            this.stackStatuses.TabIndex = 3;
            // 
            // lblTaxExempt
            // 
            this.lblTaxExempt.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxExempt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTaxExempt.Appearance.Options.UseFont = true;
            this.lblTaxExempt.Appearance.Options.UseForeColor = true;
            this.lblTaxExempt.Location = new System.Drawing.Point(22, 0);
            this.lblTaxExempt.Margin = new System.Windows.Forms.Padding(0);
            this.lblTaxExempt.Name = "lblTaxExempt";
            this.lblTaxExempt.Size = new System.Drawing.Size(68, 13);
            this.lblTaxExempt.TabIndex = 0;
            this.lblTaxExempt.Text = "TAX EXEMPT";
            // 
            // lblWholesaler
            // 
            this.lblWholesaler.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWholesaler.Appearance.ForeColor = System.Drawing.Color.Teal;
            this.lblWholesaler.Appearance.Options.UseFont = true;
            this.lblWholesaler.Appearance.Options.UseForeColor = true;
            this.lblWholesaler.Location = new System.Drawing.Point(19, 13);
            this.lblWholesaler.Margin = new System.Windows.Forms.Padding(0);
            this.lblWholesaler.Name = "lblWholesaler";
            this.lblWholesaler.Size = new System.Drawing.Size(73, 13);
            this.lblWholesaler.TabIndex = 1;
            this.lblWholesaler.Text = "WHOLESALER";
            // 
            // lblUsesPriceLevel
            // 
            this.lblUsesPriceLevel.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsesPriceLevel.Appearance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lblUsesPriceLevel.Appearance.Options.UseFont = true;
            this.lblUsesPriceLevel.Appearance.Options.UseForeColor = true;
            this.lblUsesPriceLevel.Location = new System.Drawing.Point(9, 26);
            this.lblUsesPriceLevel.Margin = new System.Windows.Forms.Padding(0);
            this.lblUsesPriceLevel.Name = "lblUsesPriceLevel";
            this.lblUsesPriceLevel.Size = new System.Drawing.Size(93, 13);
            this.lblUsesPriceLevel.TabIndex = 2;
            this.lblUsesPriceLevel.Text = "USES PRICE LEVEL";
            // 
            // pnlCustomerName
            // 
            this.pnlCustomerName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCustomerName.Controls.Add(this.labelControl3);
            this.pnlCustomerName.Controls.Add(this.lblFirstName);
            this.pnlCustomerName.Location = new System.Drawing.Point(1, 3);
            this.pnlCustomerName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCustomerName.Name = "pnlCustomerName";
            this.pnlCustomerName.Size = new System.Drawing.Size(327, 27);
            this.pnlCustomerName.TabIndex = 14;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(6, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(113, 21);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Welcome Back";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstName.Appearance.Options.UseFont = true;
            this.lblFirstName.Location = new System.Drawing.Point(163, 3);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(95, 21);
            this.lblFirstName.TabIndex = 2;
            this.lblFirstName.Text = "[FirstName]!";
            // 
            // bsActivities
            // 
            this.bsActivities.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            // 
            // bgwCustomerDiscount
            // 
            this.bgwCustomerDiscount.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCustomerDiscount_DoWork);
            this.bgwCustomerDiscount.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCustomerDiscount_RunWorkerCompleted);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabPageSalesDisplay;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(792, 445);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageInactive,
            this.tabPageSalesDisplay});
            // 
            // tabPageSalesDisplay
            // 
            this.tabPageSalesDisplay.Controls.Add(this.tablePanel1);
            this.tabPageSalesDisplay.Name = "tabPageSalesDisplay";
            this.tabPageSalesDisplay.Size = new System.Drawing.Size(790, 443);
            this.tabPageSalesDisplay.Text = "Sales Display";
            // 
            // tabPageInactive
            // 
            this.tabPageInactive.Controls.Add(this.picInactiveDisplay);
            this.tabPageInactive.Name = "tabPageInactive";
            this.tabPageInactive.Size = new System.Drawing.Size(790, 443);
            this.tabPageInactive.Text = "Inactive Screen";
            // 
            // picInactiveDisplay
            // 
            this.picInactiveDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picInactiveDisplay.Location = new System.Drawing.Point(0, 0);
            this.picInactiveDisplay.Name = "picInactiveDisplay";
            this.picInactiveDisplay.Properties.NullText = "Loading...";
            this.picInactiveDisplay.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picInactiveDisplay.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picInactiveDisplay.Size = new System.Drawing.Size(790, 443);
            this.picInactiveDisplay.TabIndex = 0;
            // 
            // bsReturnItems
            // 
            this.bsReturnItems.DataSource = typeof(POS2_5.ViewModels.PoleDisplayItemViewModel);
            // 
            // bsExchangeItems
            // 
            this.bsExchangeItems.DataSource = typeof(POS2_5.ViewModels.PoleDisplayItemViewModel);
            // 
            // bgwImages
            // 
            this.bgwImages.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwImages_DoWork);
            this.bgwImages.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwImages_RunWorkerCompleted);
            // 
            // changeImageTimer
            // 
            this.changeImageTimer.Interval = 30000;
            this.changeImageTimer.Tick += new System.EventHandler(this.changeImageTimer_Tick);
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl20.Appearance.Options.UseFont = true;
            this.labelControl20.Location = new System.Drawing.Point(64, 2);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(99, 15);
            this.labelControl20.TabIndex = 5;
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl19.Appearance.Options.UseFont = true;
            this.labelControl19.Location = new System.Drawing.Point(11, 2);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(47, 15);
            this.labelControl19.TabIndex = 4;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl18.Appearance.Options.UseFont = true;
            this.labelControl18.Location = new System.Drawing.Point(63, 2);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(48, 15);
            this.labelControl18.TabIndex = 2;
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl17.Appearance.Options.UseFont = true;
            this.labelControl17.Location = new System.Drawing.Point(15, 3);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(43, 15);
            this.labelControl17.TabIndex = 0;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl16.Appearance.Options.UseFont = true;
            this.labelControl16.Location = new System.Drawing.Point(63, 1);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(57, 15);
            this.labelControl16.TabIndex = 3;
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl15.Appearance.Options.UseFont = true;
            this.labelControl15.Location = new System.Drawing.Point(6, 1);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(52, 15);
            this.labelControl15.TabIndex = 1;
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Location = new System.Drawing.Point(24, 2);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(34, 15);
            this.labelControl14.TabIndex = 6;
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Location = new System.Drawing.Point(63, 2);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(39, 15);
            this.labelControl13.TabIndex = 7;
            // 
            // CustomerFacingDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 445);
            this.ControlBox = false;
            this.Controls.Add(this.xtraTabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerFacingDisplay";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomerFacingDisplay_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.CustomerFacingDisplay_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).EndInit();
            this.pnlTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).EndInit();
            this.stackPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listCartItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomer)).EndInit();
            this.pnlCustomer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomerSince)).EndInit();
            this.pnlCustomerSince.ResumeLayout(false);
            this.pnlCustomerSince.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSavedYTD)).EndInit();
            this.pnlSavedYTD.ResumeLayout(false);
            this.pnlSavedYTD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackStatuses)).EndInit();
            this.stackStatuses.ResumeLayout(false);
            this.stackStatuses.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCustomerName)).EndInit();
            this.pnlCustomerName.ResumeLayout(false);
            this.pnlCustomerName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsActivities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabPageSalesDisplay.ResumeLayout(false);
            this.tabPageInactive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInactiveDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReturnItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExchangeItems)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.ListBoxControl listCartItems;
        private System.Windows.Forms.BindingSource bsItems;
        private DevExpress.XtraEditors.PanelControl pnlTotals;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraEditors.LabelControl lblTaxes;
        private DevExpress.XtraEditors.LabelControl lblDiscounts;
        private DevExpress.XtraEditors.LabelControl lblSubtotal;
        private DevExpress.XtraEditors.LabelControl lblTotalLabel;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.BindingSource bsActivities;
        private DevExpress.XtraEditors.LabelControl lblPaidValue;
        private DevExpress.XtraEditors.LabelControl lblPaid;
        private System.ComponentModel.BackgroundWorker bgwCustomerDiscount;
        private DevExpress.Utils.Layout.StackPanel storeStack;
        private DevExpress.XtraEditors.PanelControl pnlStoreName;
        private DevExpress.XtraEditors.LabelControl lblStore;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.PanelControl pnlTerminal;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblTerminal;
        private DevExpress.XtraEditors.PanelControl pnlCashier;
        private DevExpress.XtraEditors.LabelControl labelControl1;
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
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblFirstName;
        private DevExpress.Utils.Layout.StackPanel stackStatuses;
        private DevExpress.XtraEditors.LabelControl lblTaxExempt;
        private DevExpress.XtraEditors.LabelControl lblWholesaler;
        private DevExpress.XtraEditors.LabelControl lblUsesPriceLevel;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPageSalesDisplay;
        private DevExpress.XtraTab.XtraTabPage tabPageInactive;
        private DevExpress.XtraEditors.PictureEdit picInactiveDisplay;
        private System.ComponentModel.BackgroundWorker bgwImages;
        private System.Windows.Forms.Timer changeImageTimer;
        private System.Windows.Forms.BindingSource bsReturnItems;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private System.Windows.Forms.BindingSource bsExchangeItems;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.LabelControl lblTotalNonCash;
        private DevExpress.XtraEditors.LabelControl lblTotalNonCashLabel;
        private DevExpress.XtraEditors.LabelControl lblSubtotalBeforTax;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}
