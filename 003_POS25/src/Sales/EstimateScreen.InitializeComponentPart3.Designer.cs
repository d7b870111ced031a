namespace POS2_5.Sales
{
    public partial class EstimateScreen
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstimateScreen));
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(213, 5);
            this.hyperlinkLabelControl1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.ShowLineShadow = false;
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(116, 25);
            this.hyperlinkLabelControl1.TabIndex = 4;
            this.hyperlinkLabelControl1.Text = "Coupon Code";
            this.hyperlinkLabelControl1.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
            // 
            // hyperlinkDiscount
            // 
            this.hyperlinkDiscount.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkDiscount.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkDiscount.Appearance.Options.UseFont = true;
            this.hyperlinkDiscount.Appearance.Options.UseForeColor = true;
            this.hyperlinkDiscount.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkDiscount.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkDiscount.Location = new System.Drawing.Point(119, 5);
            this.hyperlinkDiscount.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkDiscount.Name = "hyperlinkDiscount";
            this.hyperlinkDiscount.ShowLineShadow = false;
            this.hyperlinkDiscount.Size = new System.Drawing.Size(74, 25);
            this.hyperlinkDiscount.TabIndex = 3;
            this.hyperlinkDiscount.Text = "Discount";
            this.hyperlinkDiscount.Click += new System.EventHandler(this.hyperlinkDiscount_Click);
            // 
            // lblQTY
            // 
            this.lblQTY.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblQTY.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblQTY.Appearance.Options.UseFont = true;
            this.lblQTY.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.lblQTY, 0);
            this.lblQTY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQTY.Location = new System.Drawing.Point(3, 106);
            this.lblQTY.Name = "lblQTY";
            this.tablePanel5.SetRow(this.lblQTY, 3);
            this.lblQTY.Size = new System.Drawing.Size(121, 20);
            this.lblQTY.TabIndex = 10;
            this.lblQTY.Text = "0 Items In Cart";
            // 
            // lblTaxes
            // 
            this.lblTaxes.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblTaxes.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTaxes.Appearance.Options.UseFont = true;
            this.lblTaxes.Appearance.Options.UseForeColor = true;
            this.lblTaxes.Appearance.Options.UseTextOptions = true;
            this.lblTaxes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblTaxes, 5);
            this.lblTaxes.Location = new System.Drawing.Point(477, 106);
            this.lblTaxes.Name = "lblTaxes";
            this.tablePanel5.SetRow(this.lblTaxes, 3);
            this.lblTaxes.Size = new System.Drawing.Size(44, 20);
            this.lblTaxes.TabIndex = 9;
            this.lblTaxes.Text = "$0.00";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.labelControl9, 4);
            this.labelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl9.Location = new System.Drawing.Point(342, 106);
            this.labelControl9.Name = "labelControl9";
            this.tablePanel5.SetRow(this.labelControl9, 3);
            this.labelControl9.Size = new System.Drawing.Size(129, 20);
            this.labelControl9.TabIndex = 8;
            this.labelControl9.Text = "Tax";
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblSubtotal.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblSubtotal.Appearance.Options.UseFont = true;
            this.lblSubtotal.Appearance.Options.UseForeColor = true;
            this.lblSubtotal.Appearance.Options.UseTextOptions = true;
            this.lblSubtotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblSubtotal, 5);
            this.lblSubtotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubtotal.Location = new System.Drawing.Point(477, 75);
            this.lblSubtotal.Name = "lblSubtotal";
            this.tablePanel5.SetRow(this.lblSubtotal, 2);
            this.lblSubtotal.Size = new System.Drawing.Size(44, 25);
            this.lblSubtotal.TabIndex = 5;
            this.lblSubtotal.Text = "$0.00";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.labelControl3, 4);
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(342, 75);
            this.labelControl3.Name = "labelControl3";
            this.tablePanel5.SetRow(this.labelControl3, 2);
            this.labelControl3.Size = new System.Drawing.Size(129, 25);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Subtotal";
            // 
            // btnTender
            // 
            this.btnTender.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnTender.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTender.Appearance.Options.UseBackColor = true;
            this.btnTender.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.btnTender, 0);
            this.tablePanel5.SetColumnSpan(this.btnTender, 6);
            this.btnTender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTender.Location = new System.Drawing.Point(3, 132);
            this.btnTender.Name = "btnTender";
            this.tablePanel5.SetRow(this.btnTender, 4);
            this.btnTender.Size = new System.Drawing.Size(518, 39);
            this.btnTender.TabIndex = 6;
            this.btnTender.Text = "SAVE ESTIMATE";
            this.btnTender.Visible = false;
            this.btnTender.Click += new System.EventHandler(this.btnTender_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabCustomers;
            this.xtraTabControl1.Size = new System.Drawing.Size(327, 625);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabCustomers,
            this.xtraTabProducts,
            this.tabPageSpeedMenu});
            // 
            // tabCustomers
            // 
            this.tabCustomers.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabCustomers.Appearance.Header.Options.UseFont = true;
            this.tabCustomers.Controls.Add(this.tablePanel1);
            this.tabCustomers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabCustomers.ImageOptions.Image")));
            this.tabCustomers.Name = "tabCustomers";
            this.tabCustomers.Size = new System.Drawing.Size(325, 584);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 27.95F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 32.05F)});
            this.tablePanel1.Controls.Add(this.customerInfo1);
            this.tablePanel1.Controls.Add(this.gcSalesHistory);
            this.tablePanel1.Controls.Add(this.lblCustomerHistTitle);
            this.tablePanel1.Controls.Add(this.lblStoreCredit);
            this.tablePanel1.Controls.Add(this.labelControl15);
            this.tablePanel1.Controls.Add(this.lblLastTwelve);
            this.tablePanel1.Controls.Add(this.lblLifetime);
            this.tablePanel1.Controls.Add(this.labelControl14);
            this.tablePanel1.Controls.Add(this.labelControl11);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(325, 584);
            this.tablePanel1.TabIndex = 0;
            // 
            // customerInfo1
            // 
            this.tablePanel1.SetColumn(this.customerInfo1, 0);
            this.tablePanel1.SetColumnSpan(this.customerInfo1, 2);
            this.customerInfo1.Customer = null;
            this.customerInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerInfo1.Location = new System.Drawing.Point(3, 3);
            this.customerInfo1.Name = "customerInfo1";
            this.tablePanel1.SetRow(this.customerInfo1, 0);
            this.customerInfo1.Size = new System.Drawing.Size(319, 182);
            this.customerInfo1.TabIndex = 24;
            // 
            // lblCustomerHistTitle
            // 
            this.lblCustomerHistTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerHistTitle.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCustomerHistTitle, 0);
            this.tablePanel1.SetColumnSpan(this.lblCustomerHistTitle, 2);
            this.lblCustomerHistTitle.Location = new System.Drawing.Point(3, 290);
            this.lblCustomerHistTitle.Name = "lblCustomerHistTitle";
            this.tablePanel1.SetRow(this.lblCustomerHistTitle, 5);
            this.lblCustomerHistTitle.Size = new System.Drawing.Size(194, 17);
            this.lblCustomerHistTitle.TabIndex = 23;
            this.lblCustomerHistTitle.Text = "Customer Receipts (Current Year)";
            // 
            // lblStoreCredit
            // 
            this.lblStoreCredit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoreCredit.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblStoreCredit, 1);
            this.lblStoreCredit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStoreCredit.Location = new System.Drawing.Point(291, 263);
            this.lblStoreCredit.Name = "lblStoreCredit";
            this.tablePanel1.SetRow(this.lblStoreCredit, 4);
            this.lblStoreCredit.Size = new System.Drawing.Size(31, 20);
            this.lblStoreCredit.TabIndex = 9;
            this.lblStoreCredit.Text = "$0.00";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl15.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl15, 0);
            this.labelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl15.Location = new System.Drawing.Point(3, 263);
            this.labelControl15.Name = "labelControl15";
            this.tablePanel1.SetRow(this.labelControl15, 4);
            this.labelControl15.Size = new System.Drawing.Size(73, 20);
            this.labelControl15.TabIndex = 8;
            this.labelControl15.Text = "Store Credit:";
            // 
            // lblLastTwelve
            // 
            this.lblLastTwelve.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastTwelve.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLastTwelve, 1);
            this.lblLastTwelve.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLastTwelve.Location = new System.Drawing.Point(291, 237);
            this.lblLastTwelve.Name = "lblLastTwelve";
            this.tablePanel1.SetRow(this.lblLastTwelve, 3);
            this.lblLastTwelve.Size = new System.Drawing.Size(31, 20);
            this.lblLastTwelve.TabIndex = 7;
            this.lblLastTwelve.Text = "$0.00";
            // 
            // lblLifetime
            // 
            this.lblLifetime.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLifetime.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLifetime, 1);
            this.lblLifetime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLifetime.Location = new System.Drawing.Point(291, 211);
            this.lblLifetime.Name = "lblLifetime";
            this.tablePanel1.SetRow(this.lblLifetime, 2);
            this.lblLifetime.Size = new System.Drawing.Size(31, 20);
            this.lblLifetime.TabIndex = 6;
            this.lblLifetime.Text = "$0.00";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl14.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl14, 0);
            this.labelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl14.Location = new System.Drawing.Point(3, 237);
            this.labelControl14.Name = "labelControl14";
            this.tablePanel1.SetRow(this.labelControl14, 3);
            this.labelControl14.Size = new System.Drawing.Size(73, 20);
            this.labelControl14.TabIndex = 5;
            this.labelControl14.Text = "YTD:";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl11, 0);
            this.labelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl11.Location = new System.Drawing.Point(3, 211);
            this.labelControl11.Name = "labelControl11";
            this.tablePanel1.SetRow(this.labelControl11, 2);
            this.labelControl11.Size = new System.Drawing.Size(73, 20);
            this.labelControl11.TabIndex = 4;
            this.labelControl11.Text = "Lifetime:";
            // 
            // xtraTabProducts
            // 
            this.xtraTabProducts.Controls.Add(this.tablePanel6);
            this.xtraTabProducts.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabProducts.ImageOptions.Image")));
            this.xtraTabProducts.Name = "xtraTabProducts";
            this.xtraTabProducts.Size = new System.Drawing.Size(325, 584);
            // 
            // tablePanel6
            // 
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 23.8F)});
            this.tablePanel6.Controls.Add(this.panelControl2);
            this.tablePanel6.Controls.Add(this.webBrowser1);
            this.tablePanel6.Controls.Add(this.labelControl1);
            this.tablePanel6.Controls.Add(this.lblUDF8);
            this.tablePanel6.Controls.Add(this.lblUDF7);
            this.tablePanel6.Controls.Add(this.lblUDF6);
            this.tablePanel6.Controls.Add(this.lblUDF5);
            this.tablePanel6.Controls.Add(this.lblUDF4);
            this.tablePanel6.Controls.Add(this.lblUDF3);
            this.tablePanel6.Controls.Add(this.lblUDF2);
            this.tablePanel6.Controls.Add(this.lblUDF1);
            this.tablePanel6.Controls.Add(this.lblSubCategory);
            this.tablePanel6.Controls.Add(this.lblCategory);
            this.tablePanel6.Controls.Add(this.lblDepartment);
            this.tablePanel6.Controls.Add(this.lblSize2);
            this.tablePanel6.Controls.Add(this.lblSize1);
            this.tablePanel6.Controls.Add(this.lblColor);
            this.tablePanel6.Controls.Add(this.lblDescription4);
            this.tablePanel6.Controls.Add(this.lblDescription3);
            this.tablePanel6.Controls.Add(this.lblDescription2);
            this.tablePanel6.Controls.Add(this.lblDescription);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Location = new System.Drawing.Point(0, 0);
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tablePanel6.Size = new System.Drawing.Size(325, 584);
            this.tablePanel6.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.AutoSize = true;
            this.panelControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel6.SetColumn(this.panelControl2, 0);
            this.panelControl2.Controls.Add(this.btnShowAllStores);
            this.panelControl2.Controls.Add(this.lblStoreQty);
            this.panelControl2.Location = new System.Drawing.Point(0, 380);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl2.Name = "panelControl2";
            this.tablePanel6.SetRow(this.panelControl2, 19);
            this.panelControl2.Size = new System.Drawing.Size(139, 20);
            this.panelControl2.TabIndex = 28;
            // 
            // btnShowAllStores
            // 
            this.btnShowAllStores.Location = new System.Drawing.Point(3, 25);
            this.btnShowAllStores.Name = "btnShowAllStores";
            this.btnShowAllStores.Size = new System.Drawing.Size(133, 24);
            this.btnShowAllStores.TabIndex = 11;
            this.btnShowAllStores.Text = "Show All Stores";
            this.btnShowAllStores.Click += new System.EventHandler(this.btnShowAllStores_Click);
            // 
            // lblStoreQty
            // 
            this.lblStoreQty.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoreQty.Appearance.Options.UseFont = true;
            this.lblStoreQty.Appearance.Options.UseTextOptions = true;
            this.lblStoreQty.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblStoreQty.Location = new System.Drawing.Point(3, 7);
            this.lblStoreQty.Name = "lblStoreQty";
            this.lblStoreQty.Size = new System.Drawing.Size(10, 17);
            this.lblStoreQty.TabIndex = 10;
            this.lblStoreQty.Text = "--";
            // 
            // webBrowser1
            // 
            this.tablePanel6.SetColumn(this.webBrowser1, 0);
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 403);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.tablePanel6.SetRow(this.webBrowser1, 20);
            this.webBrowser1.Size = new System.Drawing.Size(319, 178);
            this.webBrowser1.TabIndex = 20;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel6.SetColumn(this.labelControl1, 0);
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel6.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(116, 14);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "Product Information";
            // 
            // lblUDF8
            // 
            this.lblUDF8.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF8.Appearance.Options.UseFont = true;
            this.lblUDF8.Appearance.Options.UseTextOptions = true;
            this.lblUDF8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF8, 0);
            this.lblUDF8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF8.Location = new System.Drawing.Point(3, 363);
            this.lblUDF8.Name = "lblUDF8";
            this.tablePanel6.SetRow(this.lblUDF8, 18);
            this.lblUDF8.Size = new System.Drawing.Size(319, 14);
            this.lblUDF8.TabIndex = 18;
            this.lblUDF8.Text = "--";
            // 
            // lblUDF7
            // 
            this.lblUDF7.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF7.Appearance.Options.UseFont = true;
            this.lblUDF7.Appearance.Options.UseTextOptions = true;
            this.lblUDF7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF7, 0);
            this.lblUDF7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF7.Location = new System.Drawing.Point(3, 343);
            this.lblUDF7.Name = "lblUDF7";
            this.tablePanel6.SetRow(this.lblUDF7, 17);
            this.lblUDF7.Size = new System.Drawing.Size(319, 14);
            this.lblUDF7.TabIndex = 17;
            this.lblUDF7.Text = "--";
            // 
            // lblUDF6
            // 
            this.lblUDF6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF6.Appearance.Options.UseFont = true;
            this.lblUDF6.Appearance.Options.UseTextOptions = true;
            this.lblUDF6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF6, 0);
            this.lblUDF6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF6.Location = new System.Drawing.Point(3, 323);
            this.lblUDF6.Name = "lblUDF6";
            this.tablePanel6.SetRow(this.lblUDF6, 16);
            this.lblUDF6.Size = new System.Drawing.Size(319, 14);
            this.lblUDF6.TabIndex = 16;
            this.lblUDF6.Text = "--";
            // 
            // lblUDF5
            // 
            this.lblUDF5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF5.Appearance.Options.UseFont = true;
            this.lblUDF5.Appearance.Options.UseTextOptions = true;
            this.lblUDF5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF5, 0);
            this.lblUDF5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF5.Location = new System.Drawing.Point(3, 303);
            this.lblUDF5.Name = "lblUDF5";
            this.tablePanel6.SetRow(this.lblUDF5, 15);
            this.lblUDF5.Size = new System.Drawing.Size(319, 14);
            this.lblUDF5.TabIndex = 15;
            this.lblUDF5.Text = "--";
            // 
            // lblUDF4
            // 
            this.lblUDF4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF4.Appearance.Options.UseFont = true;
            this.lblUDF4.Appearance.Options.UseTextOptions = true;
            this.lblUDF4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF4, 0);
            this.lblUDF4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF4.Location = new System.Drawing.Point(3, 283);
            this.lblUDF4.Name = "lblUDF4";
            this.tablePanel6.SetRow(this.lblUDF4, 14);
            this.lblUDF4.Size = new System.Drawing.Size(319, 14);
            this.lblUDF4.TabIndex = 14;
            this.lblUDF4.Text = "--";
            // 
            // lblUDF3
            // 
            this.lblUDF3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF3.Appearance.Options.UseFont = true;
            this.lblUDF3.Appearance.Options.UseTextOptions = true;
            this.lblUDF3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF3, 0);
            this.lblUDF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF3.Location = new System.Drawing.Point(3, 263);
            this.lblUDF3.Name = "lblUDF3";
            this.tablePanel6.SetRow(this.lblUDF3, 13);
            this.lblUDF3.Size = new System.Drawing.Size(319, 14);
            this.lblUDF3.TabIndex = 13;
            this.lblUDF3.Text = "--";
            // 
            // lblUDF2
            // 
            this.lblUDF2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF2.Appearance.Options.UseFont = true;
            this.lblUDF2.Appearance.Options.UseTextOptions = true;
            this.lblUDF2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF2, 0);
            this.lblUDF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF2.Location = new System.Drawing.Point(3, 243);
            this.lblUDF2.Name = "lblUDF2";
            this.tablePanel6.SetRow(this.lblUDF2, 12);
            this.lblUDF2.Size = new System.Drawing.Size(319, 14);
            this.lblUDF2.TabIndex = 12;
            this.lblUDF2.Text = "--";
            // 
            // lblUDF1
            // 
            this.lblUDF1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF1.Appearance.Options.UseFont = true;
            this.lblUDF1.Appearance.Options.UseTextOptions = true;
            this.lblUDF1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF1, 0);
            this.lblUDF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF1.Location = new System.Drawing.Point(3, 223);
            this.lblUDF1.Name = "lblUDF1";
            this.tablePanel6.SetRow(this.lblUDF1, 11);
            this.lblUDF1.Size = new System.Drawing.Size(319, 14);
            this.lblUDF1.TabIndex = 11;
            this.lblUDF1.Text = "--";
            // 
            // lblSubCategory
            // 
            this.lblSubCategory.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubCategory.Appearance.Options.UseFont = true;
            this.lblSubCategory.Appearance.Options.UseTextOptions = true;
            this.lblSubCategory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblSubCategory, 0);
            this.lblSubCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubCategory.Location = new System.Drawing.Point(3, 203);
            this.lblSubCategory.Name = "lblSubCategory";
            this.tablePanel6.SetRow(this.lblSubCategory, 10);
            this.lblSubCategory.Size = new System.Drawing.Size(319, 14);
            this.lblSubCategory.TabIndex = 9;
            this.lblSubCategory.Text = "--";
            // 
            // lblCategory
            // 
            this.lblCategory.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Appearance.Options.UseFont = true;
            this.lblCategory.Appearance.Options.UseTextOptions = true;
            this.lblCategory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblCategory, 0);
            this.lblCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCategory.Location = new System.Drawing.Point(3, 183);
            this.lblCategory.Name = "lblCategory";
            this.tablePanel6.SetRow(this.lblCategory, 9);
            this.lblCategory.Size = new System.Drawing.Size(319, 14);
            this.lblCategory.TabIndex = 8;
            this.lblCategory.Text = "--";
            // 
            // lblDepartment
            // 
            this.lblDepartment.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepartment.Appearance.Options.UseFont = true;
            this.lblDepartment.Appearance.Options.UseTextOptions = true;
            this.lblDepartment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDepartment, 0);
            this.lblDepartment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepartment.Location = new System.Drawing.Point(3, 163);
            this.lblDepartment.Name = "lblDepartment";
            this.tablePanel6.SetRow(this.lblDepartment, 8);
            this.lblDepartment.Size = new System.Drawing.Size(319, 14);
            this.lblDepartment.TabIndex = 7;
            this.lblDepartment.Text = "--";
            // 
            // lblSize2
            // 
            this.lblSize2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize2.Appearance.Options.UseFont = true;
            this.lblSize2.Appearance.Options.UseTextOptions = true;
            this.lblSize2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblSize2, 0);
            this.lblSize2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSize2.Location = new System.Drawing.Point(3, 143);
            this.lblSize2.Name = "lblSize2";
            this.tablePanel6.SetRow(this.lblSize2, 7);
            this.lblSize2.Size = new System.Drawing.Size(319, 14);
            this.lblSize2.TabIndex = 6;
            this.lblSize2.Text = "--";
            // 
            // lblSize1
            // 
            this.lblSize1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize1.Appearance.Options.UseFont = true;
            this.lblSize1.Appearance.Options.UseTextOptions = true;
            this.lblSize1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblSize1, 0);
            this.lblSize1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSize1.Location = new System.Drawing.Point(3, 123);
            this.lblSize1.Name = "lblSize1";
            this.tablePanel6.SetRow(this.lblSize1, 6);
            this.lblSize1.Size = new System.Drawing.Size(319, 14);
            this.lblSize1.TabIndex = 5;
            this.lblSize1.Text = "--";
            // 
            // lblColor
            // 
            this.lblColor.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColor.Appearance.Options.UseFont = true;
            this.lblColor.Appearance.Options.UseTextOptions = true;
            this.lblColor.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblColor, 0);
            this.lblColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColor.Location = new System.Drawing.Point(3, 103);
            this.lblColor.Name = "lblColor";
            this.tablePanel6.SetRow(this.lblColor, 5);
            this.lblColor.Size = new System.Drawing.Size(319, 14);
            this.lblColor.TabIndex = 4;
            this.lblColor.Text = "--";
            // 
            // lblDescription4
            // 
            this.lblDescription4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription4.Appearance.Options.UseFont = true;
            this.lblDescription4.Appearance.Options.UseTextOptions = true;
            this.lblDescription4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription4, 0);
            this.lblDescription4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription4.Location = new System.Drawing.Point(3, 83);
            this.lblDescription4.Name = "lblDescription4";
            this.tablePanel6.SetRow(this.lblDescription4, 4);
            this.lblDescription4.Size = new System.Drawing.Size(319, 14);
            this.lblDescription4.TabIndex = 3;
            this.lblDescription4.Text = "--";
            // 
            // lblDescription3
            // 
            this.lblDescription3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription3.Appearance.Options.UseFont = true;
            this.lblDescription3.Appearance.Options.UseTextOptions = true;
            this.lblDescription3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription3, 0);
            this.lblDescription3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription3.Location = new System.Drawing.Point(3, 63);
            this.lblDescription3.Name = "lblDescription3";
            this.tablePanel6.SetRow(this.lblDescription3, 3);
            this.lblDescription3.Size = new System.Drawing.Size(319, 14);
            this.lblDescription3.TabIndex = 1;
            this.lblDescription3.Text = "--";
            // 
            // lblDescription2
            // 
            this.lblDescription2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription2.Appearance.Options.UseFont = true;
            this.lblDescription2.Appearance.Options.UseTextOptions = true;
            this.lblDescription2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription2, 0);
            this.lblDescription2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription2.Location = new System.Drawing.Point(3, 43);
            this.lblDescription2.Name = "lblDescription2";
            this.tablePanel6.SetRow(this.lblDescription2, 2);
            this.lblDescription2.Size = new System.Drawing.Size(319, 14);
            this.lblDescription2.TabIndex = 2;
            this.lblDescription2.Text = "--";
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Appearance.Options.UseFont = true;
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription, 0);
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Location = new System.Drawing.Point(3, 23);
            this.lblDescription.Name = "lblDescription";
            this.tablePanel6.SetRow(this.lblDescription, 1);
            this.lblDescription.Size = new System.Drawing.Size(319, 14);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "--";
            // 
            // tabPageSpeedMenu
            // 
            this.tabPageSpeedMenu.AllowTouchScroll = true;
            this.tabPageSpeedMenu.AutoScroll = true;
            this.tabPageSpeedMenu.Controls.Add(this.tabControl);
            this.tabPageSpeedMenu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageSpeedMenu.ImageOptions.Image")));
            this.tabPageSpeedMenu.Name = "tabPageSpeedMenu";
            this.tabPageSpeedMenu.Size = new System.Drawing.Size(325, 584);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(325, 584);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageProducts
            // 
            this.tabPageProducts.Name = "tabPageProducts";
            this.tabPageProducts.Size = new System.Drawing.Size(872, 631);
            this.tabPageProducts.Text = "Products";
            // 
            // tabPageStoreInventory
            // 
            this.tabPageStoreInventory.Name = "tabPageStoreInventory";
            this.tabPageStoreInventory.Size = new System.Drawing.Size(872, 631);
            this.tabPageStoreInventory.Text = "Store Inventory";
            // 
            // tabPageEmployees
            // 
            this.tabPageEmployees.Controls.Add(this.tablePanel9);
            this.tabPageEmployees.Name = "tabPageEmployees";
            this.tabPageEmployees.Size = new System.Drawing.Size(872, 631);
            this.tabPageEmployees.Text = "Employees";
            // 
            // tablePanel9
            // 
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 46.22F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 180F)});
            this.tablePanel9.Controls.Add(this.stackPanelRight);
            this.tablePanel9.Controls.Add(this.gcEmployees);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Location = new System.Drawing.Point(0, 0);
            this.tablePanel9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel9.Size = new System.Drawing.Size(872, 631);
            this.tablePanel9.TabIndex = 1;
            // 
            // stackPanelRight
            // 
            this.stackPanelRight.AutoSize = true;
            this.stackPanelRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel9.SetColumn(this.stackPanelRight, 1);
            this.stackPanelRight.Controls.Add(this.btnViewScheduleEmployee);
            this.stackPanelRight.Controls.Add(this.progressPanel1);
            this.stackPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanelRight.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.stackPanelRight.Location = new System.Drawing.Point(855, 4);
            this.stackPanelRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.stackPanelRight.Name = "stackPanelRight";
            this.tablePanel9.SetRow(this.stackPanelRight, 0);
            this.stackPanelRight.Size = new System.Drawing.Size(14, 623);
            this.stackPanelRight.TabIndex = 1;
            // 
            // btnViewScheduleEmployee
            // 
            this.btnViewScheduleEmployee.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnViewScheduleEmployee.Appearance.Options.UseBackColor = true;
            this.btnViewScheduleEmployee.Location = new System.Drawing.Point(3, 4);
            this.btnViewScheduleEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnViewScheduleEmployee.Name = "btnViewScheduleEmployee";
            this.btnViewScheduleEmployee.Size = new System.Drawing.Size(211, 27);
            this.btnViewScheduleEmployee.TabIndex = 7;
            this.btnViewScheduleEmployee.Text = "View Schedule For Employee";
            this.btnViewScheduleEmployee.Click += new System.EventHandler(this.btnViewScheduleEmployee_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "Please wait";
            this.progressPanel1.Description = "Fetching Employee Data";
            this.progressPanel1.Location = new System.Drawing.Point(14, 39);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(188, 76);
            this.progressPanel1.TabIndex = 4;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // gcEmployees
            // 
            this.tablePanel9.SetColumn(this.gcEmployees, 0);
            this.gcEmployees.DataSource = this.bsEmployees;
            this.gcEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEmployees.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcEmployees.Location = new System.Drawing.Point(3, 4);
            this.gcEmployees.MainView = this.gvEmployees;
            this.gcEmployees.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcEmployees.Name = "gcEmployees";
            this.tablePanel9.SetRow(this.gcEmployees, 0);
        }
    }
}
