namespace POS2_5.UserControls.Widgets
{
    partial class CustomerInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerInfo));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.customerPicture = new System.Windows.Forms.PictureBox();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.label = new DevExpress.XtraEditors.LabelControl();
            this.lookUpCustomer = new DevExpress.XtraEditors.LookUpEdit();
            this.lblLine5Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine5 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine4Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine3Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine2Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine1Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine4 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine3 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine2 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine1 = new DevExpress.XtraEditors.LabelControl();
            this.bsAddresses = new System.Windows.Forms.BindingSource(this.components);
            this.btnDetails = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.bsCustomers = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 9.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 90F)});
            this.tablePanel1.Controls.Add(this.customerPicture);
            this.tablePanel1.Controls.Add(this.lblCustomerName);
            this.tablePanel1.Controls.Add(this.label);
            this.tablePanel1.Controls.Add(this.lookUpCustomer);
            this.tablePanel1.Controls.Add(this.btnDetails);
            this.tablePanel1.Controls.Add(this.lblLine5Value);
            this.tablePanel1.Controls.Add(this.lblLine5);
            this.tablePanel1.Controls.Add(this.lblLine4Value);
            this.tablePanel1.Controls.Add(this.lblLine3Value);
            this.tablePanel1.Controls.Add(this.lblLine2Value);
            this.tablePanel1.Controls.Add(this.lblLine1Value);
            this.tablePanel1.Controls.Add(this.lblLine4);
            this.tablePanel1.Controls.Add(this.lblLine3);
            this.tablePanel1.Controls.Add(this.lblLine2);
            this.tablePanel1.Controls.Add(this.lblLine1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F)});
            this.tablePanel1.Size = new System.Drawing.Size(383, 182);
            this.tablePanel1.TabIndex = 0;
            // 
            // customerPicture
            // 
            this.tablePanel1.SetColumn(this.customerPicture, 2);
            this.customerPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerPicture.Image = ((System.Drawing.Image)(resources.GetObject("customerPicture.Image")));
            this.customerPicture.Location = new System.Drawing.Point(296, 45);
            this.customerPicture.Name = "customerPicture";
            this.tablePanel1.SetRow(this.customerPicture, 1);
            this.tablePanel1.SetRowSpan(this.customerPicture, 4);
            this.customerPicture.Size = new System.Drawing.Size(84, 86);
            this.customerPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.customerPicture.TabIndex = 17;
            this.customerPicture.TabStop = false;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblCustomerName.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCustomerName, 1);
            this.lblCustomerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerName.Location = new System.Drawing.Point(72, 45);
            this.lblCustomerName.Name = "lblCustomerName";
            this.tablePanel1.SetRow(this.lblCustomerName, 1);
            this.lblCustomerName.Size = new System.Drawing.Size(218, 17);
            this.lblCustomerName.TabIndex = 16;
            this.lblCustomerName.Text = "--";
            // 
            // label
            // 
            this.label.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.label, 0);
            this.label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label.Location = new System.Drawing.Point(3, 45);
            this.label.Name = "label";
            this.tablePanel1.SetRow(this.label, 1);
            this.label.Size = new System.Drawing.Size(63, 17);
            this.label.TabIndex = 15;
            this.label.Text = "Customer:";
            // 
            // lookUpCustomer
            // 
            this.tablePanel1.SetColumn(this.lookUpCustomer, 0);
            this.tablePanel1.SetColumnSpan(this.lookUpCustomer, 3);
            this.lookUpCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookUpCustomer.Location = new System.Drawing.Point(3, 3);
            this.lookUpCustomer.Name = "lookUpCustomer";
            this.lookUpCustomer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpCustomer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lookUpCustomer.Properties.Appearance.Options.UseFont = true;
            this.lookUpCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FirstName", "First Name", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LastName", "Last Name", 77, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Phone", "Phone", 51, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Email", "Email", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CustomerCompany", "Customer Company", 130, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF1", "UDF1", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF2", "UDF2", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF3", "UDF3", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF4", "UDF4", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF5", "UDF5", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF6", "UDF6", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF7", "UDF7", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF8", "UDF8", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CustomerId", "Customer Id", 86, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryAddress1", "Primary Address1", 118, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryAddress2", "Primary Address2", 118, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryCity", "Primary City", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryState", "Primary State", 92, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryZip", "Primary Zip", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookUpCustomer.Properties.DataSource = this.bsCustomers;
            this.lookUpCustomer.Properties.DisplayMember = "FullName";
            this.lookUpCustomer.Properties.NullText = "Customer Search";
            this.lookUpCustomer.Properties.NullValuePrompt = "Customer Search";
            this.lookUpCustomer.Properties.PopupWidth = 600;
            this.lookUpCustomer.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.lookUpCustomer.Properties.ValueMember = "CustomerCode";
            this.lookUpCustomer.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookupCustomer_Properties_ButtonClick);
            this.tablePanel1.SetRow(this.lookUpCustomer, 0);
            this.lookUpCustomer.Size = new System.Drawing.Size(377, 36);
            this.lookUpCustomer.TabIndex = 14;
            this.lookUpCustomer.ToolTip = "Start typing to search for results.";
            // 
            // lblLine5Value
            // 
            this.lblLine5Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine5Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine5Value, 1);
            this.lblLine5Value.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLine5Value.Location = new System.Drawing.Point(72, 160);
            this.lblLine5Value.Name = "lblLine5Value";
            this.tablePanel1.SetRow(this.lblLine5Value, 6);
            this.lblLine5Value.Size = new System.Drawing.Size(218, 17);
            this.lblLine5Value.TabIndex = 12;
            this.lblLine5Value.Text = "--";
            // 
            // lblLine5
            // 
            this.lblLine5.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine5.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine5, 0);
            this.lblLine5.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLine5.Location = new System.Drawing.Point(3, 160);
            this.lblLine5.Name = "lblLine5";
            this.tablePanel1.SetRow(this.lblLine5, 6);
            this.lblLine5.Size = new System.Drawing.Size(63, 17);
            this.lblLine5.TabIndex = 11;
            this.lblLine5.Text = "--";
            // 
            // lblLine4Value
            // 
            this.lblLine4Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine4Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine4Value, 1);
            this.lblLine4Value.Location = new System.Drawing.Point(72, 137);
            this.lblLine4Value.Name = "lblLine4Value";
            this.tablePanel1.SetRow(this.lblLine4Value, 5);
            this.lblLine4Value.Size = new System.Drawing.Size(10, 17);
            this.lblLine4Value.TabIndex = 7;
            this.lblLine4Value.Text = "--";
            // 
            // lblLine3Value
            // 
            this.lblLine3Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine3Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine3Value, 1);
            this.lblLine3Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine3Value.Location = new System.Drawing.Point(72, 114);
            this.lblLine3Value.Name = "lblLine3Value";
            this.tablePanel1.SetRow(this.lblLine3Value, 4);
            this.lblLine3Value.Size = new System.Drawing.Size(218, 17);
            this.lblLine3Value.TabIndex = 6;
            this.lblLine3Value.Text = "--";
            // 
            // lblLine2Value
            // 
            this.lblLine2Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine2Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine2Value, 1);
            this.lblLine2Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine2Value.Location = new System.Drawing.Point(72, 91);
            this.lblLine2Value.Name = "lblLine2Value";
            this.tablePanel1.SetRow(this.lblLine2Value, 3);
            this.lblLine2Value.Size = new System.Drawing.Size(218, 17);
            this.lblLine2Value.TabIndex = 5;
            this.lblLine2Value.Text = "--";
            // 
            // lblLine1Value
            // 
            this.lblLine1Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine1Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine1Value, 1);
            this.lblLine1Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine1Value.Location = new System.Drawing.Point(72, 68);
            this.lblLine1Value.Name = "lblLine1Value";
            this.tablePanel1.SetRow(this.lblLine1Value, 2);
            this.lblLine1Value.Size = new System.Drawing.Size(218, 17);
            this.lblLine1Value.TabIndex = 4;
            this.lblLine1Value.Text = "--";
            // 
            // lblLine4
            // 
            this.lblLine4.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine4.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine4, 0);
            this.lblLine4.Location = new System.Drawing.Point(3, 137);
            this.lblLine4.Name = "lblLine4";
            this.tablePanel1.SetRow(this.lblLine4, 5);
            this.lblLine4.Size = new System.Drawing.Size(10, 17);
            this.lblLine4.TabIndex = 3;
            this.lblLine4.Text = "--";
            // 
            // lblLine3
            // 
            this.lblLine3.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine3.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine3, 0);
            this.lblLine3.Location = new System.Drawing.Point(3, 114);
            this.lblLine3.Name = "lblLine3";
            this.tablePanel1.SetRow(this.lblLine3, 4);
            this.lblLine3.Size = new System.Drawing.Size(10, 17);
            this.lblLine3.TabIndex = 2;
            this.lblLine3.Text = "--";
            // 
            // lblLine2
            // 
            this.lblLine2.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine2.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine2, 0);
            this.lblLine2.Location = new System.Drawing.Point(3, 91);
            this.lblLine2.Name = "lblLine2";
            this.tablePanel1.SetRow(this.lblLine2, 3);
            this.lblLine2.Size = new System.Drawing.Size(10, 17);
            this.lblLine2.TabIndex = 1;
            this.lblLine2.Text = "--";
            // 
            // lblLine1
            // 
            this.lblLine1.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine1, 0);
            this.lblLine1.Location = new System.Drawing.Point(3, 68);
            this.lblLine1.Name = "lblLine1";
            this.tablePanel1.SetRow(this.lblLine1, 2);
            this.lblLine1.Size = new System.Drawing.Size(10, 17);
            this.lblLine1.TabIndex = 0;
            this.lblLine1.Text = "--";
            // 
            // bsAddresses
            // 
            this.bsAddresses.DataSource = typeof(EntityServices.ViewModels.AddressViewModel);
            // 
            // btnDetails
            // 
            this.btnDetails.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnDetails.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetails.Appearance.Options.UseBackColor = true;
            this.btnDetails.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnDetails, 2);
            this.btnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDetails.Location = new System.Drawing.Point(296, 138);
            this.btnDetails.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDetails.Name = "btnDetails";
            this.tablePanel1.SetRow(this.btnDetails, 5);
            this.tablePanel1.SetRowSpan(this.btnDetails, 2);
            this.btnDetails.Size = new System.Drawing.Size(84, 40);
            this.btnDetails.TabIndex = 13;
            this.btnDetails.Text = "Details";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // bsCustomers
            // 
            this.bsCustomers.DataSource = typeof(RT_CoreUi.ViewModels.CustomerViewModel);
            // 
            // CustomerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "CustomerInfo";
            this.Size = new System.Drawing.Size(383, 182);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl lblLine1;
        private DevExpress.XtraEditors.LabelControl lblLine4Value;
        private DevExpress.XtraEditors.LabelControl lblLine3Value;
        private DevExpress.XtraEditors.LabelControl lblLine2Value;
        private DevExpress.XtraEditors.LabelControl lblLine1Value;
        private DevExpress.XtraEditors.LabelControl lblLine4;
        private DevExpress.XtraEditors.LabelControl lblLine3;
        private DevExpress.XtraEditors.LabelControl lblLine2;
        private DevExpress.XtraEditors.LabelControl lblLine5Value;
        private DevExpress.XtraEditors.LabelControl lblLine5;
        private System.Windows.Forms.BindingSource bsCustomers;
        private System.Windows.Forms.BindingSource bsAddresses;
        private RT_CoreUi.Controls.SimpleButton_Question btnDetails;
        private DevExpress.XtraEditors.LookUpEdit lookUpCustomer;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private DevExpress.XtraEditors.LabelControl label;
        private System.Windows.Forms.PictureBox customerPicture;
    }
}
