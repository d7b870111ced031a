namespace POS2_5.Kiosk
{
    partial class KioskUI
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KioskUI));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.labelTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblTaxes = new DevExpress.XtraEditors.LabelControl();
            this.labelTaxes = new DevExpress.XtraEditors.LabelControl();
            this.labelSubtotal = new DevExpress.XtraEditors.LabelControl();
            this.lblSubtotal = new DevExpress.XtraEditors.LabelControl();
            this.btnPay = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.gcCart = new DevExpress.XtraGrid.GridControl();
            this.bsCartItems = new System.Windows.Forms.BindingSource(this.components);
            this.gvCart = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colKiosk_Display = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stackActionButtons = new DevExpress.Utils.Layout.StackPanel();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnAbandon = new DevExpress.XtraEditors.SimpleButton();
            this.btnOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnHideButtons = new DevExpress.XtraEditors.SimpleButton();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.bgwLoadSpeedMenu = new System.ComponentModel.BackgroundWorker();
            this.timerLockEmployeeOnly = new System.Windows.Forms.Timer(this.components);
            this.timerReset = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCartItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackActionButtons)).BeginInit();
            this.stackActionButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 38.74F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel1.Controls.Add(this.lblCustomerName);
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.Controls.Add(this.tabControl);
            this.tablePanel1.Controls.Add(this.gcCart);
            this.tablePanel1.Controls.Add(this.stackActionButtons);
            this.tablePanel1.Controls.Add(this.lblTitle);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 46F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 35F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 25F)});
            this.tablePanel1.Size = new System.Drawing.Size(1018, 636);
            this.tablePanel1.TabIndex = 0;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblCustomerName.Appearance.Options.UseFont = true;
            this.lblCustomerName.Appearance.Options.UseForeColor = true;
            this.lblCustomerName.Appearance.Options.UseTextOptions = true;
            this.lblCustomerName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel1.SetColumn(this.lblCustomerName, 1);
            this.lblCustomerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerName.Location = new System.Drawing.Point(56, 3);
            this.lblCustomerName.Name = "lblCustomerName";
            this.tablePanel1.SetRow(this.lblCustomerName, 0);
            this.lblCustomerName.Size = new System.Drawing.Size(451, 40);
            this.lblCustomerName.TabIndex = 6;
            this.lblCustomerName.Text = "--";
            // 
            // tablePanel2
            // 
            this.tablePanel1.SetColumn(this.tablePanel2, 3);
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 80F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 29.2F)});
            this.tablePanel2.Controls.Add(this.lblTotal);
            this.tablePanel2.Controls.Add(this.labelTotal);
            this.tablePanel2.Controls.Add(this.lblTaxes);
            this.tablePanel2.Controls.Add(this.labelTaxes);
            this.tablePanel2.Controls.Add(this.labelSubtotal);
            this.tablePanel2.Controls.Add(this.lblSubtotal);
            this.tablePanel2.Controls.Add(this.btnPay);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(564, 487);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel1.SetRow(this.tablePanel2, 2);
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 52F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F)});
            this.tablePanel2.Size = new System.Drawing.Size(451, 146);
            this.tablePanel2.TabIndex = 5;
            // 
            // lblTotal
            // 
            this.lblTotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Appearance.Options.UseFont = true;
            this.lblTotal.Appearance.Options.UseTextOptions = true;
            this.lblTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lblTotal, 1);
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotal.Location = new System.Drawing.Point(83, 49);
            this.lblTotal.Name = "lblTotal";
            this.tablePanel2.SetRow(this.lblTotal, 2);
            this.lblTotal.Size = new System.Drawing.Size(365, 21);
            this.lblTotal.TabIndex = 6;
            this.lblTotal.Text = "$0.00";
            // 
            // labelTotal
            // 
            this.labelTotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelTotal, 0);
            this.labelTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTotal.Location = new System.Drawing.Point(3, 49);
            this.labelTotal.Name = "labelTotal";
            this.tablePanel2.SetRow(this.labelTotal, 2);
            this.labelTotal.Size = new System.Drawing.Size(74, 21);
            this.labelTotal.TabIndex = 5;
            this.labelTotal.Text = "Total";
            // 
            // lblTaxes
            // 
            this.lblTaxes.Appearance.Options.UseTextOptions = true;
            this.lblTaxes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lblTaxes, 1);
            this.lblTaxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxes.Location = new System.Drawing.Point(83, 26);
            this.lblTaxes.Name = "lblTaxes";
            this.tablePanel2.SetRow(this.lblTaxes, 1);
            this.lblTaxes.Size = new System.Drawing.Size(365, 17);
            this.lblTaxes.TabIndex = 4;
            this.lblTaxes.Text = "$0.00";
            // 
            // labelTaxes
            // 
            this.tablePanel2.SetColumn(this.labelTaxes, 0);
            this.labelTaxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTaxes.Location = new System.Drawing.Point(3, 26);
            this.labelTaxes.Name = "labelTaxes";
            this.tablePanel2.SetRow(this.labelTaxes, 1);
            this.labelTaxes.Size = new System.Drawing.Size(74, 17);
            this.labelTaxes.TabIndex = 3;
            this.labelTaxes.Text = "Taxes";
            // 
            // labelSubtotal
            // 
            this.tablePanel2.SetColumn(this.labelSubtotal, 0);
            this.labelSubtotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSubtotal.Location = new System.Drawing.Point(3, 3);
            this.labelSubtotal.Name = "labelSubtotal";
            this.tablePanel2.SetRow(this.labelSubtotal, 0);
            this.labelSubtotal.Size = new System.Drawing.Size(74, 17);
            this.labelSubtotal.TabIndex = 2;
            this.labelSubtotal.Text = "Subtotal";
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.Appearance.Options.UseTextOptions = true;
            this.lblSubtotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lblSubtotal, 1);
            this.lblSubtotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubtotal.Location = new System.Drawing.Point(83, 3);
            this.lblSubtotal.Name = "lblSubtotal";
            this.tablePanel2.SetRow(this.lblSubtotal, 0);
            this.lblSubtotal.Size = new System.Drawing.Size(365, 17);
            this.lblSubtotal.TabIndex = 1;
            this.lblSubtotal.Text = "$0.00";
            // 
            // btnPay
            // 
            this.btnPay.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnPay.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnPay, 0);
            this.tablePanel2.SetColumnSpan(this.btnPay, 2);
            this.btnPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPay.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPay.ImageOptions.Image")));
            this.btnPay.Location = new System.Drawing.Point(3, 76);
            this.btnPay.Name = "btnPay";
            this.tablePanel2.SetRow(this.btnPay, 3);
            this.btnPay.Size = new System.Drawing.Size(445, 67);
            this.btnPay.TabIndex = 0;
            this.btnPay.Text = "PAY WITH CARD";
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // tabControl
            // 
            this.tablePanel1.SetColumn(this.tabControl, 0);
            this.tablePanel1.SetColumnSpan(this.tabControl, 3);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 49);
            this.tabControl.Name = "tabControl";
            this.tablePanel1.SetRow(this.tabControl, 1);
            this.tablePanel1.SetRowSpan(this.tabControl, 2);
            this.tabControl.Size = new System.Drawing.Size(555, 584);
            this.tabControl.TabIndex = 4;
            // 
            // gcCart
            // 
            this.tablePanel1.SetColumn(this.gcCart, 3);
            this.gcCart.DataSource = this.bsCartItems;
            this.gcCart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCart.Location = new System.Drawing.Point(564, 49);
            this.gcCart.MainView = this.gvCart;
            this.gcCart.Name = "gcCart";
            this.tablePanel1.SetRow(this.gcCart, 1);
            this.gcCart.ShowOnlyPredefinedDetails = true;
            this.gcCart.Size = new System.Drawing.Size(451, 432);
            this.gcCart.TabIndex = 3;
            this.gcCart.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCart});
            this.gcCart.Click += new System.EventHandler(this.gcCart_Click);
            // 
            // bsCartItems
            // 
            this.bsCartItems.DataSource = typeof(POS2_5.ViewModels.SimpleCartItemViewModel);
            // 
            // gvCart
            // 
            this.gvCart.Appearance.FocusedCell.Options.UseTextOptions = true;
            this.gvCart.Appearance.FocusedCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gvCart.Appearance.Row.Options.UseTextOptions = true;
            this.gvCart.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gvCart.Appearance.SelectedRow.Options.UseTextOptions = true;
            this.gvCart.Appearance.SelectedRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gvCart.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKiosk_Display,
            this.colPrice});
            this.gvCart.GridControl = this.gcCart;
            this.gvCart.Name = "gvCart";
            this.gvCart.OptionsCustomization.AllowGroup = false;
            this.gvCart.OptionsCustomization.AllowSort = false;
            this.gvCart.OptionsMenu.EnableColumnMenu = false;
            this.gvCart.OptionsView.RowAutoHeight = true;
            this.gvCart.OptionsView.ShowGroupPanel = false;
            this.gvCart.RowHeight = 50;
            this.gvCart.Tag = "gvCart_PosKiosk";
            this.gvCart.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvCart_RowClick);
            this.gvCart.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvCart_PopupMenuShowing);
            // 
            // colKiosk_Display
            // 
            this.colKiosk_Display.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colKiosk_Display.AppearanceCell.Options.UseFont = true;
            this.colKiosk_Display.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colKiosk_Display.AppearanceHeader.Options.UseFont = true;
            this.colKiosk_Display.Caption = "Item";
            this.colKiosk_Display.FieldName = "Kiosk_Display";
            this.colKiosk_Display.Name = "colKiosk_Display";
            this.colKiosk_Display.OptionsColumn.AllowEdit = false;
            this.colKiosk_Display.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colKiosk_Display.OptionsColumn.AllowMove = false;
            this.colKiosk_Display.OptionsColumn.AllowShowHide = false;
            this.colKiosk_Display.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colKiosk_Display.Visible = true;
            this.colKiosk_Display.VisibleIndex = 0;
            this.colKiosk_Display.Width = 1308;
            // 
            // colPrice
            // 
            this.colPrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrice.AppearanceCell.Options.UseFont = true;
            this.colPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrice.AppearanceHeader.Options.UseFont = true;
            this.colPrice.DisplayFormat.FormatString = "C";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice.OptionsColumn.AllowMove = false;
            this.colPrice.OptionsColumn.AllowShowHide = false;
            this.colPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 1;
            this.colPrice.Width = 264;
            // 
            // stackActionButtons
            // 
            this.stackActionButtons.AutoSize = true;
            this.tablePanel1.SetColumn(this.stackActionButtons, 2);
            this.tablePanel1.SetColumnSpan(this.stackActionButtons, 2);
            this.stackActionButtons.Controls.Add(this.btnExit);
            this.stackActionButtons.Controls.Add(this.btnAbandon);
            this.stackActionButtons.Controls.Add(this.btnOptions);
            this.stackActionButtons.Controls.Add(this.btnHideButtons);
            this.stackActionButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackActionButtons.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.stackActionButtons.Location = new System.Drawing.Point(513, 3);
            this.stackActionButtons.Name = "stackActionButtons";
            this.tablePanel1.SetRow(this.stackActionButtons, 0);
            this.stackActionButtons.Size = new System.Drawing.Size(502, 40);
            this.stackActionButtons.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExit.Appearance.Options.UseFont = true;
            this.btnExit.AutoSize = true;
            this.btnExit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.ImageOptions.Image")));
            this.btnExit.Location = new System.Drawing.Point(406, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(93, 34);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.ToolTip = "Exit Kiosk";
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnAbandon
            // 
            this.btnAbandon.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAbandon.Appearance.Options.UseFont = true;
            this.btnAbandon.AutoSize = true;
            this.btnAbandon.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAbandon.ImageOptions.Image")));
            this.btnAbandon.Location = new System.Drawing.Point(274, 3);
            this.btnAbandon.Name = "btnAbandon";
            this.btnAbandon.Size = new System.Drawing.Size(126, 34);
            this.btnAbandon.TabIndex = 4;
            this.btnAbandon.Text = "Abandon";
            this.btnAbandon.ToolTip = "Abandon Transaction";
            this.btnAbandon.Click += new System.EventHandler(this.btnAbandon_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOptions.Appearance.Options.UseFont = true;
            this.btnOptions.AutoSize = true;
            this.btnOptions.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.ImageOptions.Image")));
            this.btnOptions.Location = new System.Drawing.Point(149, 3);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(119, 34);
            this.btnOptions.TabIndex = 0;
            this.btnOptions.Text = "Options";
            this.btnOptions.ToolTip = "Employee's Only";
            this.btnOptions.Visible = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnHideButtons
            // 
            this.btnHideButtons.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnHideButtons.Appearance.Options.UseFont = true;
            this.btnHideButtons.AutoSize = true;
            this.btnHideButtons.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnHideButtons.ImageOptions.Image")));
            this.btnHideButtons.Location = new System.Drawing.Point(44, 3);
            this.btnHideButtons.Name = "btnHideButtons";
            this.btnHideButtons.Size = new System.Drawing.Size(99, 34);
            this.btnHideButtons.TabIndex = 3;
            this.btnHideButtons.Text = "Lock";
            this.btnHideButtons.ToolTip = "Return to Kiosk Mode";
            this.btnHideButtons.Visible = false;
            this.btnHideButtons.Click += new System.EventHandler(this.btnHideButtons_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblTitle, 0);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.tablePanel1.SetRow(this.lblTitle, 0);
            this.lblTitle.Size = new System.Drawing.Size(47, 40);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "KIOSK";
            this.lblTitle.DoubleClick += new System.EventHandler(this.lblTitle_DoubleClick);
            // 
            // bgwLoadSpeedMenu
            // 
            this.bgwLoadSpeedMenu.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadSpeedMenu_DoWork);
            this.bgwLoadSpeedMenu.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadSpeedMenu_RunWorkerCompleted);
            // 
            // timerLockEmployeeOnly
            // 
            this.timerLockEmployeeOnly.Interval = 7000;
            this.timerLockEmployeeOnly.Tick += new System.EventHandler(this.timerLockEmployeeOnly_Tick);
            // 
            // timerReset
            // 
            this.timerReset.Interval = 3000;
            this.timerReset.Tick += new System.EventHandler(this.timerReset_Tick);
            // 
            // KioskUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "KioskUI";
            this.Size = new System.Drawing.Size(1018, 636);
            this.Load += new System.EventHandler(this.KioskUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCartItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackActionButtons)).EndInit();
            this.stackActionButtons.ResumeLayout(false);
            this.stackActionButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraGrid.GridControl gcCart;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCart;
        private DevExpress.Utils.Layout.StackPanel stackActionButtons;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnOptions;
        private System.ComponentModel.BackgroundWorker bgwLoadSpeedMenu;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.SimpleButton btnPay;
        private System.Windows.Forms.BindingSource bsCartItems;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraEditors.LabelControl labelTotal;
        private DevExpress.XtraEditors.LabelControl lblTaxes;
        private DevExpress.XtraEditors.LabelControl labelTaxes;
        private DevExpress.XtraEditors.LabelControl labelSubtotal;
        private DevExpress.XtraEditors.LabelControl lblSubtotal;
        private System.Windows.Forms.Timer timerLockEmployeeOnly;
        private DevExpress.XtraEditors.SimpleButton btnHideButtons;
        private System.Windows.Forms.Timer timerReset;
        private DevExpress.XtraEditors.SimpleButton btnAbandon;
        private DevExpress.XtraGrid.Columns.GridColumn colKiosk_Display;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
    }
}
