namespace POS2_5.Sales
{
    partial class SalesScreen
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesScreen));
            this.tablePanel5.Controls.Add(this.lblQTY);
            this.tablePanel5.Controls.Add(this.lblTaxes);
            this.tablePanel5.Controls.Add(this.labelControl9);
            this.tablePanel5.Controls.Add(this.lblSubtotal);
            this.tablePanel5.Controls.Add(this.labelControl3);
            this.tablePanel5.Controls.Add(this.btnTender);
            this.tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Location = new System.Drawing.Point(3, 448);
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel4.SetRow(this.tablePanel5, 2);
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33.7F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 37.3F)});
            this.tablePanel5.Size = new System.Drawing.Size(524, 174);
            this.tablePanel5.TabIndex = 1;
            // 
            // lblNonCash
            // 
            this.lblNonCash.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblNonCash.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblNonCash.Appearance.Options.UseFont = true;
            this.lblNonCash.Appearance.Options.UseForeColor = true;
            this.lblNonCash.Appearance.Options.UseTextOptions = true;
            this.lblNonCash.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblNonCash, 3);
            this.lblNonCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNonCash.Location = new System.Drawing.Point(292, 106);
            this.lblNonCash.Name = "lblNonCash";
            this.tablePanel5.SetRow(this.lblNonCash, 3);
            this.lblNonCash.Size = new System.Drawing.Size(44, 20);
            this.lblNonCash.TabIndex = 19;
            this.lblNonCash.Text = "$0.00";
            this.lblNonCash.Visible = false;
            // 
            // lblNonCashLabel
            // 
            this.lblNonCashLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblNonCashLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblNonCashLabel.Appearance.Options.UseFont = true;
            this.lblNonCashLabel.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.lblNonCashLabel, 2);
            this.lblNonCashLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNonCashLabel.Location = new System.Drawing.Point(201, 106);
            this.lblNonCashLabel.Name = "lblNonCashLabel";
            this.tablePanel5.SetRow(this.lblNonCashLabel, 3);
            this.lblNonCashLabel.Size = new System.Drawing.Size(85, 20);
            this.lblNonCashLabel.TabIndex = 18;
            this.lblNonCashLabel.Text = "Non-Cash";
            this.lblNonCashLabel.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.labelControl2, 4);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(342, 44);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel5.SetRow(this.labelControl2, 1);
            this.labelControl2.Size = new System.Drawing.Size(129, 25);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "Total Discounts";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // lblTotalDiscounts
            // 
            this.lblTotalDiscounts.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblTotalDiscounts.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTotalDiscounts.Appearance.Options.UseFont = true;
            this.lblTotalDiscounts.Appearance.Options.UseForeColor = true;
            this.lblTotalDiscounts.Appearance.Options.UseTextOptions = true;
            this.lblTotalDiscounts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblTotalDiscounts, 5);
            this.lblTotalDiscounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalDiscounts.Location = new System.Drawing.Point(477, 44);
            this.lblTotalDiscounts.Name = "lblTotalDiscounts";
            this.tablePanel5.SetRow(this.lblTotalDiscounts, 1);
            this.lblTotalDiscounts.Size = new System.Drawing.Size(44, 25);
            this.lblTotalDiscounts.TabIndex = 13;
            this.lblTotalDiscounts.Text = "$0.00";
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoSize = true;
            this.tablePanel5.SetColumn(this.stackPanel1, 0);
            this.tablePanel5.SetColumnSpan(this.stackPanel1, 6);
            this.stackPanel1.Controls.Add(this.hyperlinkNote);
            this.stackPanel1.Controls.Add(this.hyperlinkComments);
            this.stackPanel1.Controls.Add(this.hyperlinkLabelControl1);
            this.stackPanel1.Controls.Add(this.hyperlinkPromotion);
            this.stackPanel1.Controls.Add(this.hyperlinkDiscount);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.LeftToRight;
            this.stackPanel1.Location = new System.Drawing.Point(3, 3);
            this.stackPanel1.Name = "stackPanel1";
            this.tablePanel5.SetRow(this.stackPanel1, 0);
            this.stackPanel1.Size = new System.Drawing.Size(518, 35);
            this.stackPanel1.TabIndex = 12;
            // 
            // hyperlinkNote
            // 
            this.hyperlinkNote.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkNote.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkNote.Appearance.Options.UseFont = true;
            this.hyperlinkNote.Appearance.Options.UseForeColor = true;
            this.hyperlinkNote.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkNote.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkNote.Location = new System.Drawing.Point(459, 5);
            this.hyperlinkNote.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkNote.Name = "hyperlinkNote";
            this.hyperlinkNote.ShowLineShadow = false;
            this.hyperlinkNote.Size = new System.Drawing.Size(49, 25);
            this.hyperlinkNote.TabIndex = 5;
            this.hyperlinkNote.Text = "Notes";
            this.hyperlinkNote.Click += new System.EventHandler(this.hyperlinkNote_Click);
            // 
            // hyperlinkComments
            // 
            this.hyperlinkComments.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkComments.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkComments.Appearance.Options.UseFont = true;
            this.hyperlinkComments.Appearance.Options.UseForeColor = true;
            this.hyperlinkComments.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkComments.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkComments.Location = new System.Drawing.Point(349, 5);
            this.hyperlinkComments.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkComments.Name = "hyperlinkComments";
            this.hyperlinkComments.ShowLineShadow = false;
            this.hyperlinkComments.Size = new System.Drawing.Size(90, 25);
            this.hyperlinkComments.TabIndex = 8;
            this.hyperlinkComments.Text = "Comments";
            this.hyperlinkComments.Click += new System.EventHandler(this.hyperlinkComments_Click);
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkLabelControl1.Appearance.Options.UseFont = true;
            this.hyperlinkLabelControl1.Appearance.Options.UseForeColor = true;
            this.hyperlinkLabelControl1.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkLabelControl1.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(213, 5);
            this.hyperlinkLabelControl1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.ShowLineShadow = false;
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(116, 25);
            this.hyperlinkLabelControl1.TabIndex = 4;
            this.hyperlinkLabelControl1.Text = "Coupon Code";
            this.hyperlinkLabelControl1.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
            // 
            // hyperlinkPromotion
            // 
            this.hyperlinkPromotion.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkPromotion.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkPromotion.Appearance.Options.UseFont = true;
            this.hyperlinkPromotion.Appearance.Options.UseForeColor = true;
            this.hyperlinkPromotion.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkPromotion.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkPromotion.Location = new System.Drawing.Point(104, 5);
            this.hyperlinkPromotion.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkPromotion.Name = "hyperlinkPromotion";
            this.hyperlinkPromotion.ShowLineShadow = false;
            this.hyperlinkPromotion.Size = new System.Drawing.Size(89, 25);
            this.hyperlinkPromotion.TabIndex = 6;
            this.hyperlinkPromotion.Text = "Promotion";
            this.hyperlinkPromotion.Click += new System.EventHandler(this.hyperlinkPromotion_Click);
            // 
            // hyperlinkDiscount
            // 
            this.hyperlinkDiscount.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkDiscount.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkDiscount.Appearance.Options.UseFont = true;
            this.hyperlinkDiscount.Appearance.Options.UseForeColor = true;
            this.hyperlinkDiscount.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkDiscount.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkDiscount.Location = new System.Drawing.Point(10, 5);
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
            this.btnTender.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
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
            this.btnTender.Text = "PAY";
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
            this.tabPageSpeedMenu,
            this.tabPageFieldList});
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            // 
            // tabCustomers
            // 
            this.tabCustomers.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabCustomers.Appearance.Header.Options.UseFont = true;
            this.tabCustomers.Controls.Add(this.tablePanel1);
            this.tabCustomers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabCustomers.ImageOptions.Image")));
            this.tabCustomers.Name = "tabCustomers";
            this.tabCustomers.Size = new System.Drawing.Size(325, 576);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 27.95F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 32.05F)});
            this.tablePanel1.Controls.Add(this.btnAddARPayment);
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
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(325, 576);
            this.tablePanel1.TabIndex = 0;
            // 
            // btnAddARPayment
            // 
            this.btnAddARPayment.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnAddARPayment.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnAddARPayment, 1);
            this.btnAddARPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddARPayment.Location = new System.Drawing.Point(82, 191);
            this.btnAddARPayment.Name = "btnAddARPayment";
            this.tablePanel1.SetRow(this.btnAddARPayment, 1);
            this.btnAddARPayment.Size = new System.Drawing.Size(240, 24);
            this.btnAddARPayment.TabIndex = 25;
            this.btnAddARPayment.Text = "ADD AR PAYMENT";
            this.btnAddARPayment.Click += new System.EventHandler(this.btnAddARPayment_Click);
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
            this.lblCustomerHistTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblCustomerHistTitle.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCustomerHistTitle, 0);
            this.tablePanel1.SetColumnSpan(this.lblCustomerHistTitle, 2);
            this.lblCustomerHistTitle.Location = new System.Drawing.Point(3, _duration);
            this.lblCustomerHistTitle.Name = "lblCustomerHistTitle";
            this.tablePanel1.SetRow(this.lblCustomerHistTitle, 5);
            this.lblCustomerHistTitle.Size = new System.Drawing.Size(194, 17);
            this.lblCustomerHistTitle.TabIndex = 23;
            this.lblCustomerHistTitle.Text = "Customer Receipts (Current Year)";
            // 
            // lblStoreCredit
            // 
            this.lblStoreCredit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblStoreCredit.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblStoreCredit, 1);
            this.lblStoreCredit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStoreCredit.Location = new System.Drawing.Point(291, 273);
            this.lblStoreCredit.Name = "lblStoreCredit";
            this.tablePanel1.SetRow(this.lblStoreCredit, 4);
            this.lblStoreCredit.Size = new System.Drawing.Size(31, 20);
            this.lblStoreCredit.TabIndex = 9;
            this.lblStoreCredit.Text = "$0.00";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelControl15.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl15, 0);
            this.labelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl15.Location = new System.Drawing.Point(3, 273);
            this.labelControl15.Name = "labelControl15";
            this.tablePanel1.SetRow(this.labelControl15, 4);
            this.labelControl15.Size = new System.Drawing.Size(73, 20);
            this.labelControl15.TabIndex = 8;
            this.labelControl15.Text = "Store Credit:";
            // 
            // lblLastTwelve
            // 
            this.lblLastTwelve.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblLastTwelve.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLastTwelve, 1);
            this.lblLastTwelve.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLastTwelve.Location = new System.Drawing.Point(291, 247);
            this.lblLastTwelve.Name = "lblLastTwelve";
            this.tablePanel1.SetRow(this.lblLastTwelve, 3);
            this.lblLastTwelve.Size = new System.Drawing.Size(31, 20);
            this.lblLastTwelve.TabIndex = 7;
            this.lblLastTwelve.Text = "$0.00";
            // 
            // lblLifetime
            // 
            this.lblLifetime.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblLifetime.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLifetime, 1);
            this.lblLifetime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLifetime.Location = new System.Drawing.Point(291, 221);
            this.lblLifetime.Name = "lblLifetime";
            this.tablePanel1.SetRow(this.lblLifetime, 2);
            this.lblLifetime.Size = new System.Drawing.Size(31, 20);
            this.lblLifetime.TabIndex = 6;
            this.lblLifetime.Text = "$0.00";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl14, 0);
            this.labelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl14.Location = new System.Drawing.Point(3, 247);
            this.labelControl14.Name = "labelControl14";
            this.tablePanel1.SetRow(this.labelControl14, 3);
            this.labelControl14.Size = new System.Drawing.Size(73, 20);
            this.labelControl14.TabIndex = 5;
            this.labelControl14.Text = "YTD:";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl11, 0);
            this.labelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl11.Location = new System.Drawing.Point(3, 221);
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
            this.xtraTabProducts.Size = new System.Drawing.Size(325, 576);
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
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel6.Size = new System.Drawing.Size(325, 576);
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
            this.lblStoreQty.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblStoreQty.Appearance.Options.UseFont = true;
            this.lblStoreQty.Appearance.Options.UseTextOptions = true;
            this.lblStoreQty.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.webBrowser1.Size = new System.Drawing.Size(319, 170);
            this.webBrowser1.TabIndex = 20;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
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
            this.lblUDF8.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblUDF8.Appearance.Options.UseFont = true;
            this.lblUDF8.Appearance.Options.UseTextOptions = true;
            this.lblUDF8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblUDF7.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblUDF7.Appearance.Options.UseFont = true;
            this.lblUDF7.Appearance.Options.UseTextOptions = true;
            this.lblUDF7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblUDF6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblUDF6.Appearance.Options.UseFont = true;
            this.lblUDF6.Appearance.Options.UseTextOptions = true;
            this.lblUDF6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblUDF5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblUDF5.Appearance.Options.UseFont = true;
            this.lblUDF5.Appearance.Options.UseTextOptions = true;
            this.lblUDF5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblUDF4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblUDF4.Appearance.Options.UseFont = true;
            this.lblUDF4.Appearance.Options.UseTextOptions = true;
            this.lblUDF4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblUDF3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblUDF3.Appearance.Options.UseFont = true;
            this.lblUDF3.Appearance.Options.UseTextOptions = true;
            this.lblUDF3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblUDF2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblUDF2.Appearance.Options.UseFont = true;
            this.lblUDF2.Appearance.Options.UseTextOptions = true;
            this.lblUDF2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblUDF1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblUDF1.Appearance.Options.UseFont = true;
            this.lblUDF1.Appearance.Options.UseTextOptions = true;
            this.lblUDF1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblSubCategory.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblSubCategory.Appearance.Options.UseFont = true;
            this.lblSubCategory.Appearance.Options.UseTextOptions = true;
            this.lblSubCategory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblCategory.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblCategory.Appearance.Options.UseFont = true;
            this.lblCategory.Appearance.Options.UseTextOptions = true;
            this.lblCategory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblDepartment.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblDepartment.Appearance.Options.UseFont = true;
            this.lblDepartment.Appearance.Options.UseTextOptions = true;
            this.lblDepartment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lblSize2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblSize2.Appearance.Options.UseFont = true;
            this.lblSize2.Appearance.Options.UseTextOptions = true;
            this.lblSize2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tablePanel6.SetColumn(this.lblSize2, 0);
            this.lblSize2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSize2.Location = new System.Drawing.Point(3, 143);
            this.lblSize2.Name = "lblSize2";
        }
    }
}
