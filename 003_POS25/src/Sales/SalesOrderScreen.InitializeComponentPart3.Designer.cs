namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : DevExpress.XtraEditors.XtraUserControl
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderScreen));
            this.tableCustomerInfo.Controls.Add(this.lblBillToAddress1);
            this.tableCustomerInfo.Controls.Add(this.lookupBillTo);
            this.tableCustomerInfo.Controls.Add(this.labelControl4);
            this.tableCustomerInfo.Controls.Add(this.customerSearchLookup1);
            this.tableCustomerInfo.Controls.Add(this.lblCustomer);
            this.tableCustomerInfo.Controls.Add(this.lblStoreCredit);
            this.tableCustomerInfo.Controls.Add(this.lblStoreCreditCaption);
            this.tableCustomerInfo.Controls.Add(this.lblLastTwelve);
            this.tableCustomerInfo.Controls.Add(this.lblLifetime);
            this.tableCustomerInfo.Controls.Add(this.lblLastTwelveCaption);
            this.tableCustomerInfo.Controls.Add(this.lblLifetimeCaption);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLine3);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLine2);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLine1);
            this.tableCustomerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCustomerInfo.Location = new System.Drawing.Point(0, 0);
            this.tableCustomerInfo.Name = "tableCustomerInfo";
            this.tableCustomerInfo.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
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
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tableCustomerInfo.Size = new System.Drawing.Size(415, 634);
            this.tableCustomerInfo.TabIndex = 0;

            #region lblCustomerInfoLine6
            this.lblCustomerInfoLine6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLine6.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLine6, 1);
            this.lblCustomerInfoLine6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLine6.Location = new System.Drawing.Point(137, 186);
            this.lblCustomerInfoLine6.Name = "lblCustomerInfoLine6";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLine6, 7);
            this.lblCustomerInfoLine6.Size = new System.Drawing.Size(275, 17);
            this.lblCustomerInfoLine6.TabIndex = 32;
            this.lblCustomerInfoLine6.Text = "--";
            #endregion

            #region lblCustomerInfoLabel6
            this.lblCustomerInfoLabel6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLabel6.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLabel6, 0);
            this.lblCustomerInfoLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLabel6.Location = new System.Drawing.Point(3, 186);
            this.lblCustomerInfoLabel6.Name = "lblCustomerInfoLabel6";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLabel6, 7);
            this.lblCustomerInfoLabel6.Size = new System.Drawing.Size(128, 17);
            this.lblCustomerInfoLabel6.TabIndex = 31;
            this.lblCustomerInfoLabel6.Text = "--";
            #endregion

            #region lblCustomerInfoLabel5
            this.lblCustomerInfoLabel5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLabel5.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLabel5, 0);
            this.lblCustomerInfoLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLabel5.Location = new System.Drawing.Point(3, 163);
            this.lblCustomerInfoLabel5.Name = "lblCustomerInfoLabel5";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLabel5, 6);
            this.lblCustomerInfoLabel5.Size = new System.Drawing.Size(128, 17);
            this.lblCustomerInfoLabel5.TabIndex = 30;
            this.lblCustomerInfoLabel5.Text = "--";
            #endregion

            #region lblCustomerInfoLabel4
            this.lblCustomerInfoLabel4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLabel4.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLabel4, 0);
            this.lblCustomerInfoLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLabel4.Location = new System.Drawing.Point(3, 140);
            this.lblCustomerInfoLabel4.Name = "lblCustomerInfoLabel4";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLabel4, 5);
            this.lblCustomerInfoLabel4.Size = new System.Drawing.Size(128, 17);
            this.lblCustomerInfoLabel4.TabIndex = 29;
            this.lblCustomerInfoLabel4.Text = "--";
            #endregion

            #region lblCustomerInfoLabel3
            this.lblCustomerInfoLabel3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLabel3.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLabel3, 0);
            this.lblCustomerInfoLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLabel3.Location = new System.Drawing.Point(3, 117);
            this.lblCustomerInfoLabel3.Name = "lblCustomerInfoLabel3";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLabel3, 4);
            this.lblCustomerInfoLabel3.Size = new System.Drawing.Size(128, 17);
            this.lblCustomerInfoLabel3.TabIndex = 28;
            this.lblCustomerInfoLabel3.Text = "--";
            #endregion

            #region lblCustomerInfoLabel2
            this.lblCustomerInfoLabel2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLabel2.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLabel2, 0);
            this.lblCustomerInfoLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLabel2.Location = new System.Drawing.Point(3, 94);
            this.lblCustomerInfoLabel2.Name = "lblCustomerInfoLabel2";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLabel2, 3);
            this.lblCustomerInfoLabel2.Size = new System.Drawing.Size(128, 17);
            this.lblCustomerInfoLabel2.TabIndex = 27;
            this.lblCustomerInfoLabel2.Text = "--";
            #endregion

            #region lblCustomerInfoLabel1
            this.lblCustomerInfoLabel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLabel1.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLabel1, 0);
            this.lblCustomerInfoLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLabel1.Location = new System.Drawing.Point(3, 71);
            this.lblCustomerInfoLabel1.Name = "lblCustomerInfoLabel1";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLabel1, 2);
            this.lblCustomerInfoLabel1.Size = new System.Drawing.Size(128, 17);
            this.lblCustomerInfoLabel1.TabIndex = 26;
            this.lblCustomerInfoLabel1.Text = "--";
            #endregion

            #region lblCustomerInfoLine5
            this.lblCustomerInfoLine5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLine5.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLine5, 1);
            this.lblCustomerInfoLine5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLine5.Location = new System.Drawing.Point(137, 163);
            this.lblCustomerInfoLine5.Name = "lblCustomerInfoLine5";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLine5, 6);
            this.lblCustomerInfoLine5.Size = new System.Drawing.Size(275, 17);
            this.lblCustomerInfoLine5.TabIndex = 25;
            this.lblCustomerInfoLine5.Text = "--";
            #endregion

            #region lblCustomerInfoLine4
            this.lblCustomerInfoLine4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLine4.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLine4, 1);
            this.lblCustomerInfoLine4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLine4.Location = new System.Drawing.Point(137, 140);
            this.lblCustomerInfoLine4.Name = "lblCustomerInfoLine4";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLine4, 5);
            this.lblCustomerInfoLine4.Size = new System.Drawing.Size(275, 17);
            this.lblCustomerInfoLine4.TabIndex = 24;
            this.lblCustomerInfoLine4.Text = "--";
            #endregion

            #region btnSendSms
            this.btnSendSms.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.btnSendSms, 1);
            this.btnSendSms.Location = new System.Drawing.Point(137, 209);
            this.btnSendSms.Name = "btnSendSms";
            this.tableCustomerInfo.SetRow(this.btnSendSms, 8);
            this.btnSendSms.Size = new System.Drawing.Size(275, 35);
            this.btnSendSms.TabIndex = 23;
            this.btnSendSms.Text = "Send SMS";
            this.btnSendSms.Click += new System.EventHandler(this.btnSendSms_Click);
            #endregion

            #region btnCustomerDetails
            this.btnCustomerDetails.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.btnCustomerDetails, 0);
            this.btnCustomerDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCustomerDetails.Location = new System.Drawing.Point(3, 209);
            this.btnCustomerDetails.Name = "btnCustomerDetails";
            this.tableCustomerInfo.SetRow(this.btnCustomerDetails, 8);
            this.btnCustomerDetails.Size = new System.Drawing.Size(128, 35);
            this.btnCustomerDetails.TabIndex = 22;
            this.btnCustomerDetails.Text = "Details";
            this.btnCustomerDetails.Click += new System.EventHandler(this.btnCustomerDetails_Click);
            #endregion

            #region lblShipToCityStateZip
            this.lblShipToCityStateZip.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShipToCityStateZip.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblShipToCityStateZip, 0);
            this.tableCustomerInfo.SetColumnSpan(this.lblShipToCityStateZip, 2);
            this.lblShipToCityStateZip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShipToCityStateZip.Location = new System.Drawing.Point(3, 565);
            this.lblShipToCityStateZip.Name = "lblShipToCityStateZip";
            this.tableCustomerInfo.SetRow(this.lblShipToCityStateZip, 21);
            this.lblShipToCityStateZip.Size = new System.Drawing.Size(409, 17);
            this.lblShipToCityStateZip.TabIndex = 21;
            this.lblShipToCityStateZip.Text = "--";
            #endregion

            #region lblShipToAddress2
            this.lblShipToAddress2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShipToAddress2.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblShipToAddress2, 0);
            this.tableCustomerInfo.SetColumnSpan(this.lblShipToAddress2, 2);
            this.lblShipToAddress2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShipToAddress2.Location = new System.Drawing.Point(3, 542);
            this.lblShipToAddress2.Name = "lblShipToAddress2";
            this.tableCustomerInfo.SetRow(this.lblShipToAddress2, 20);
            this.lblShipToAddress2.Size = new System.Drawing.Size(409, 17);
            this.lblShipToAddress2.TabIndex = 20;
            this.lblShipToAddress2.Text = "--";
            #endregion

            #region lblShipToAddress1
            this.lblShipToAddress1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShipToAddress1.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblShipToAddress1, 0);
            this.tableCustomerInfo.SetColumnSpan(this.lblShipToAddress1, 2);
            this.lblShipToAddress1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShipToAddress1.Location = new System.Drawing.Point(3, 519);
            this.lblShipToAddress1.Name = "lblShipToAddress1";
            this.tableCustomerInfo.SetRow(this.lblShipToAddress1, 19);
            this.lblShipToAddress1.Size = new System.Drawing.Size(409, 17);
            this.lblShipToAddress1.TabIndex = 19;
            this.lblShipToAddress1.Text = "--";
            #endregion

            #region lookupShipTo
            this.tableCustomerInfo.SetColumn(this.lookupShipTo, 0);
            this.tableCustomerInfo.SetColumnSpan(this.lookupShipTo, 2);
            this.lookupShipTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookupShipTo.Location = new System.Drawing.Point(3, 481);
            this.lookupShipTo.Name = "lookupShipTo";
            this.lookupShipTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookupShipTo.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lookupShipTo.Properties.Appearance.Options.UseFont = true;
            this.lookupShipTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.lookupShipTo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nickname", "Nickname", 72, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Address1", "Address1", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("City", "City", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookupShipTo.Properties.DataSource = this.bsAddresses;
            this.lookupShipTo.Properties.DisplayMember = "Nickname";
            this.lookupShipTo.Properties.NullText = "[No Ship To Selected]";
            this.lookupShipTo.Properties.ValueMember = "Id";
            this.lookupShipTo.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookupShipTo_Properties_ButtonClick);
            this.tableCustomerInfo.SetRow(this.lookupShipTo, 18);
            this.lookupShipTo.Size = new System.Drawing.Size(409, 32);
            this.lookupShipTo.TabIndex = 18;
            this.lookupShipTo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.lookupShipTo_CloseUp);
            this.bsAddresses.DataSource = typeof(EntityServices.ViewModels.AddressViewModel);

            this.labelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.labelControl5, 0);
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(3, 458);
            this.labelControl5.Name = "labelControl5";
            this.tableCustomerInfo.SetRow(this.labelControl5, 17);
            this.labelControl5.Size = new System.Drawing.Size(128, 17);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "Ship To:";
            #endregion

            #region lblBillToCityStateZip
            this.lblBillToCityStateZip.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillToCityStateZip.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblBillToCityStateZip, 0);
            this.tableCustomerInfo.SetColumnSpan(this.lblBillToCityStateZip, 2);
            this.lblBillToCityStateZip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBillToCityStateZip.Location = new System.Drawing.Point(3, 435);
            this.lblBillToCityStateZip.Name = "lblBillToCityStateZip";
            this.tableCustomerInfo.SetRow(this.lblBillToCityStateZip, 16);
            this.lblBillToCityStateZip.Size = new System.Drawing.Size(409, 17);
            this.lblBillToCityStateZip.TabIndex = 16;
            this.lblBillToCityStateZip.Text = "--";
            #endregion

            #region lblBillToAddress2
            this.lblBillToAddress2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillToAddress2.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblBillToAddress2, 0);
            this.tableCustomerInfo.SetColumnSpan(this.lblBillToAddress2, 2);
            this.lblBillToAddress2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBillToAddress2.Location = new System.Drawing.Point(3, 412);
            this.lblBillToAddress2.Name = "lblBillToAddress2";
            this.tableCustomerInfo.SetRow(this.lblBillToAddress2, 15);
            this.lblBillToAddress2.Size = new System.Drawing.Size(409, 17);
            this.lblBillToAddress2.TabIndex = 15;
            this.lblBillToAddress2.Text = "--";
            #endregion

            #region lblBillToAddress1
            this.lblBillToAddress1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillToAddress1.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblBillToAddress1, 0);
            this.tableCustomerInfo.SetColumnSpan(this.lblBillToAddress1, 2);
            this.lblBillToAddress1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBillToAddress1.Location = new System.Drawing.Point(3, 389);
            this.lblBillToAddress1.Name = "lblBillToAddress1";
            this.tableCustomerInfo.SetRow(this.lblBillToAddress1, 14);
            this.lblBillToAddress1.Size = new System.Drawing.Size(409, 17);
            this.lblBillToAddress1.TabIndex = 14;
            this.lblBillToAddress1.Text = "--";
            #endregion

            #region lookupBillTo
            this.tableCustomerInfo.SetColumn(this.lookupBillTo, 0);
            this.tableCustomerInfo.SetColumnSpan(this.lookupBillTo, 2);
            this.lookupBillTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookupBillTo.Location = new System.Drawing.Point(3, 351);
            this.lookupBillTo.Name = "lookupBillTo";
            this.lookupBillTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookupBillTo.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lookupBillTo.Properties.Appearance.Options.UseFont = true;
            this.lookupBillTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.lookupBillTo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nickname", "Nickname", 72, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Address1", "Address1", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("City", "City", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookupBillTo.Properties.DataSource = this.bsAddresses;
            this.lookupBillTo.Properties.DisplayMember = "Nickname";
            this.lookupBillTo.Properties.NullText = "[No Bill To Selected]";
            this.lookupBillTo.Properties.ValueMember = "Id";
            this.lookupBillTo.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookupBillTo_Properties_ButtonClick);
            this.tableCustomerInfo.SetRow(this.lookupBillTo, 13);
            this.lookupBillTo.Size = new System.Drawing.Size(409, 32);
            this.lookupBillTo.TabIndex = 13;
            this.lookupBillTo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.lookupBillTo_CloseUp);
            #endregion

            this.labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.labelControl4, 0);
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(3, 328);
            this.labelControl4.Name = "labelControl4";
            this.tableCustomerInfo.SetRow(this.labelControl4, 12);
            this.labelControl4.Size = new System.Drawing.Size(128, 17);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "Bill To:";

            #region customerSearchLookup1
            this.customerSearchLookup1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customerSearchLookup1.Appearance.Options.UseFont = true;
            this.customerSearchLookup1.AutoSize = true;
            this.tableCustomerInfo.SetColumn(this.customerSearchLookup1, 0);
            this.tableCustomerInfo.SetColumnSpan(this.customerSearchLookup1, 2);
            this.customerSearchLookup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerSearchLookup1.Location = new System.Drawing.Point(3, 3);
            this.customerSearchLookup1.Name = "customerSearchLookup1";
            this.tableCustomerInfo.SetRow(this.customerSearchLookup1, 0);
            this.customerSearchLookup1.Size = new System.Drawing.Size(409, 39);
            this.customerSearchLookup1.TabIndex = 11;
            #endregion

            #region lblCustomer
            this.lblCustomer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomer, 0);
            this.tableCustomerInfo.SetColumnSpan(this.lblCustomer, 2);
            this.lblCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomer.Location = new System.Drawing.Point(3, 48);
            this.lblCustomer.Name = "lblCustomer";
            this.tableCustomerInfo.SetRow(this.lblCustomer, 1);
            this.lblCustomer.Size = new System.Drawing.Size(409, 17);
            this.lblCustomer.TabIndex = 10;
            this.lblCustomer.Text = "--";
            #endregion

            #region lblStoreCredit
            this.lblStoreCredit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoreCredit.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblStoreCredit, 1);
            this.lblStoreCredit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStoreCredit.Location = new System.Drawing.Point(381, 302);
            this.lblStoreCredit.Name = "lblStoreCredit";
            this.tableCustomerInfo.SetRow(this.lblStoreCredit, 11);
            this.lblStoreCredit.Size = new System.Drawing.Size(31, 20);
            this.lblStoreCredit.TabIndex = 9;
            this.lblStoreCredit.Text = "$0.00";
            #endregion

            #region lblStoreCreditCaption
            this.lblStoreCreditCaption.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoreCreditCaption.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblStoreCreditCaption, 0);
            this.lblStoreCreditCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStoreCreditCaption.Location = new System.Drawing.Point(3, 302);
            this.lblStoreCreditCaption.Name = "lblStoreCreditCaption";
            this.tableCustomerInfo.SetRow(this.lblStoreCreditCaption, 11);
            this.lblStoreCreditCaption.Size = new System.Drawing.Size(128, 20);
            this.lblStoreCreditCaption.TabIndex = 8;
            this.lblStoreCreditCaption.Text = "Store Credit:";
            #endregion

            #region lblLastTwelve
            this.lblLastTwelve.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastTwelve.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblLastTwelve, 1);
            this.lblLastTwelve.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLastTwelve.Location = new System.Drawing.Point(381, 276);
            this.lblLastTwelve.Name = "lblLastTwelve";
            this.tableCustomerInfo.SetRow(this.lblLastTwelve, 10);
            this.lblLastTwelve.Size = new System.Drawing.Size(31, 20);
            this.lblLastTwelve.TabIndex = 7;
            this.lblLastTwelve.Text = "$0.00";
            #endregion

            #region lblLifetime
            this.lblLifetime.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLifetime.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblLifetime, 1);
            this.lblLifetime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLifetime.Location = new System.Drawing.Point(381, 250);
            this.lblLifetime.Name = "lblLifetime";
            this.tableCustomerInfo.SetRow(this.lblLifetime, 9);
            this.lblLifetime.Size = new System.Drawing.Size(31, 20);
            this.lblLifetime.TabIndex = 6;
            this.lblLifetime.Text = "$0.00";
            #endregion

            #region lblLastTwelveCaption
            this.lblLastTwelveCaption.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastTwelveCaption.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblLastTwelveCaption, 0);
            this.lblLastTwelveCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastTwelveCaption.Location = new System.Drawing.Point(3, 276);
            this.lblLastTwelveCaption.Name = "lblLastTwelveCaption";
            this.tableCustomerInfo.SetRow(this.lblLastTwelveCaption, 10);
            this.lblLastTwelveCaption.Size = new System.Drawing.Size(128, 20);
            this.lblLastTwelveCaption.TabIndex = 5;
            this.lblLastTwelveCaption.Text = "YTD:";
            #endregion

            #region lblLifetimeCaption
            this.lblLifetimeCaption.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLifetimeCaption.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblLifetimeCaption, 0);
            this.lblLifetimeCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLifetimeCaption.Location = new System.Drawing.Point(3, 250);
            this.lblLifetimeCaption.Name = "lblLifetimeCaption";
            this.tableCustomerInfo.SetRow(this.lblLifetimeCaption, 9);
            this.lblLifetimeCaption.Size = new System.Drawing.Size(128, 20);
            this.lblLifetimeCaption.TabIndex = 4;
            this.lblLifetimeCaption.Text = "Lifetime:";
            #endregion

            #region lblCustomerInfoLine3
            this.lblCustomerInfoLine3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLine3.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLine3, 1);
            this.lblCustomerInfoLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLine3.Location = new System.Drawing.Point(137, 117);
            this.lblCustomerInfoLine3.Name = "lblCustomerInfoLine3";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLine3, 4);
            this.lblCustomerInfoLine3.Size = new System.Drawing.Size(275, 17);
            this.lblCustomerInfoLine3.TabIndex = 3;
            this.lblCustomerInfoLine3.Text = "--";
            #endregion

            #region lblCustomerInfoLine2
            this.lblCustomerInfoLine2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLine2.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLine2, 1);
            this.lblCustomerInfoLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLine2.Location = new System.Drawing.Point(137, 94);
            this.lblCustomerInfoLine2.Name = "lblCustomerInfoLine2";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLine2, 3);
            this.lblCustomerInfoLine2.Size = new System.Drawing.Size(275, 17);
            this.lblCustomerInfoLine2.TabIndex = 2;
            this.lblCustomerInfoLine2.Text = "--";
            #endregion

            #region lblCustomerInfoLine1
            this.lblCustomerInfoLine1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerInfoLine1.Appearance.Options.UseFont = true;
            this.tableCustomerInfo.SetColumn(this.lblCustomerInfoLine1, 1);
            this.lblCustomerInfoLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerInfoLine1.Location = new System.Drawing.Point(137, 71);
            this.lblCustomerInfoLine1.Name = "lblCustomerInfoLine1";
            this.tableCustomerInfo.SetRow(this.lblCustomerInfoLine1, 2);
            this.lblCustomerInfoLine1.Size = new System.Drawing.Size(275, 17);
            this.lblCustomerInfoLine1.TabIndex = 1;
            this.lblCustomerInfoLine1.Text = "--";
            #endregion

            #region xtraTabProducts
            this.xtraTabProducts.Controls.Add(this.tablePanel6);
            this.xtraTabProducts.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabProducts.ImageOptions.Image")));
            this.xtraTabProducts.Name = "xtraTabProducts";
            this.xtraTabProducts.Size = new System.Drawing.Size(415, 634);
            #endregion

            #region tablePanel6
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 23.8F)});
            this.tablePanel6.Controls.Add(this.panelControl1);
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
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel6.Size = new System.Drawing.Size(415, 634);
            this.tablePanel6.TabIndex = 0;

            #region panelControl1
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel6.SetColumn(this.panelControl1, 0);
            this.panelControl1.Controls.Add(this.btnShowAllStores);
            this.panelControl1.Controls.Add(this.lblStoreQty);
            this.panelControl1.Location = new System.Drawing.Point(0, 437);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.tablePanel6.SetRow(this.panelControl1, 19);
            this.panelControl1.Size = new System.Drawing.Size(139, 52);
            this.panelControl1.TabIndex = 27;
            #endregion

            this.btnShowAllStores.Location = new System.Drawing.Point(3, 25);
            this.btnShowAllStores.Name = "btnShowAllStores";
            this.btnShowAllStores.Size = new System.Drawing.Size(133, 24);
            this.btnShowAllStores.TabIndex = 11;
            this.btnShowAllStores.Text = "Show All Stores";
            this.btnShowAllStores.Click += new System.EventHandler(this.btnShowAllStores_Click);

            this.lblStoreQty.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoreQty.Appearance.Options.UseFont = true;
            this.lblStoreQty.Appearance.Options.UseTextOptions = true;
            this.lblStoreQty.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblStoreQty.Location = new System.Drawing.Point(3, 7);
            this.lblStoreQty.Name = "lblStoreQty";
            this.lblStoreQty.Size = new System.Drawing.Size(10, 17);
            this.lblStoreQty.TabIndex = 10;
            this.lblStoreQty.Text = "--";

            #region webBrowser1
            this.tablePanel6.SetColumn(this.webBrowser1, 0);
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 492);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.tablePanel6.SetRow(this.webBrowser1, 20);
            this.webBrowser1.Size = new System.Drawing.Size(409, 139);
            this.webBrowser1.TabIndex = 20;
            #endregion

            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel6.SetColumn(this.labelControl1, 0);
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel6.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(116, 17);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "Product Information";

            this.lblUDF8.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF8.Appearance.Options.UseFont = true;
            this.lblUDF8.Appearance.Options.UseTextOptions = true;
            this.lblUDF8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tablePanel6.SetColumn(this.lblUDF8, 0);
            this.lblUDF8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF8.Location = new System.Drawing.Point(3, 417);
            this.lblUDF8.Name = "lblUDF8";
            this.tablePanel6.SetRow(this.lblUDF8, 18);
            this.lblUDF8.Size = new System.Drawing.Size(409, 17);
            this.lblUDF8.TabIndex = 18;
            this.lblUDF8.Text = "--";
            #endregion

            #region lblUDF7
            this.lblUDF7.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF7.Appearance.Options.UseFont = true;
            this.lblUDF7.Appearance.Options.UseTextOptions = true;
            this.lblUDF7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tablePanel6.SetColumn(this.lblUDF7, 0);
            this.lblUDF7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF7.Location = new System.Drawing.Point(3, 394);
            this.lblUDF7.Name = "lblUDF7";
            this.tablePanel6.SetRow(this.lblUDF7, 17);
            this.lblUDF7.Size = new System.Drawing.Size(409, 17);
            this.lblUDF7.TabIndex = 17;
            this.lblUDF7.Text = "--";
            #endregion

            #region lblUDF6
            this.lblUDF6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF6.Appearance.Options.UseFont = true;
            this.lblUDF6.Appearance.Options.UseTextOptions = true;
            this.lblUDF6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tablePanel6.SetColumn(this.lblUDF6, 0);
            this.lblUDF6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF6.Location = new System.Drawing.Point(3, 371);
            this.lblUDF6.Name = "lblUDF6";
            this.tablePanel6.SetRow(this.lblUDF6, 16);
            this.lblUDF6.Size = new System.Drawing.Size(409, 17);
            this.lblUDF6.TabIndex = 16;
            this.lblUDF6.Text = "--";
            #endregion

            #region lblUDF5
            this.lblUDF5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF5.Appearance.Options.UseFont = true;
            this.lblUDF5.Appearance.Options.UseTextOptions = true;
            this.lblUDF5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tablePanel6.SetColumn(this.lblUDF5, 0);
            this.lblUDF5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF5.Location = new System.Drawing.Point(3, 348);
            this.lblUDF5.Name = "lblUDF5";
            this.tablePanel6.SetRow(this.lblUDF5, 15);
            this.lblUDF5.Size = new System.Drawing.Size(409, 17);
            this.lblUDF5.TabIndex = 15;
            this.lblUDF5.Text = "--";
            #endregion

            #region lblUDF4
            this.lblUDF4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF4.Appearance.Options.UseFont = true;
            this.lblUDF4.Appearance.Options.UseTextOptions = true;
            this.lblUDF4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tablePanel6.SetColumn(this.lblUDF4, 0);
            this.lblUDF4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF4.Location = new System.Drawing.Point(3, 325);
            this.lblUDF4.Name = "lblUDF4";
            this.tablePanel6.SetRow(this.lblUDF4, 14);
            this.lblUDF4.Size = new System.Drawing.Size(409, 17);
            this.lblUDF4.TabIndex = 14;
            this.lblUDF4.Text = "--";
            #endregion

            #region lblUDF3
            this.lblUDF3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUDF3.Appearance.Options.UseFont = true;
            #endregion
        }
    }
}
