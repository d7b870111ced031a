namespace POS2_5.UserControls.Widgets
{
    partial class VariableCustomerInfo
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
            this.btnDetails = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.lblLine5Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine4Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine3Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine2Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine1Value = new DevExpress.XtraEditors.LabelControl();
            this.lblLine4 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine3 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine2 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine1 = new DevExpress.XtraEditors.LabelControl();
            this.lookupCustomer = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.bsCustomers = new System.Windows.Forms.BindingSource(this.components);
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsAddresses = new System.Windows.Forms.BindingSource(this.components);
            this.colMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddresses)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 9.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F)});
            this.tablePanel1.Controls.Add(this.btnDetails);
            this.tablePanel1.Controls.Add(this.lblLine5Value);
            this.tablePanel1.Controls.Add(this.lblLine5);
            this.tablePanel1.Controls.Add(this.labelControl9);
            this.tablePanel1.Controls.Add(this.lblLine4Value);
            this.tablePanel1.Controls.Add(this.lblLine3Value);
            this.tablePanel1.Controls.Add(this.lblLine2Value);
            this.tablePanel1.Controls.Add(this.lblLine1Value);
            this.tablePanel1.Controls.Add(this.lblLine4);
            this.tablePanel1.Controls.Add(this.lblLine3);
            this.tablePanel1.Controls.Add(this.lblLine2);
            this.tablePanel1.Controls.Add(this.lblLine1);
            this.tablePanel1.Controls.Add(this.lookupCustomer);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F)});
            this.tablePanel1.Size = new System.Drawing.Size(383, 193);
            this.tablePanel1.TabIndex = 0;
            // 
            // btnDetails
            // 
            this.btnDetails.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnDetails.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetails.Appearance.Options.UseBackColor = true;
            this.btnDetails.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnDetails, 2);
            this.btnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDetails.Location = new System.Drawing.Point(305, 166);
            this.btnDetails.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDetails.Name = "btnDetails";
            this.tablePanel1.SetRow(this.btnDetails, 5);
            this.btnDetails.Size = new System.Drawing.Size(75, 23);
            this.btnDetails.TabIndex = 13;
            this.btnDetails.Text = "Details";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // lblLine5Value
            // 
            this.lblLine5Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine5Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine5Value, 1);
            this.lblLine5Value.Location = new System.Drawing.Point(68, 169);
            this.lblLine5Value.Name = "lblLine5Value";
            this.tablePanel1.SetRow(this.lblLine5Value, 5);
            this.lblLine5Value.Size = new System.Drawing.Size(10, 17);
            this.lblLine5Value.TabIndex = 12;
            this.lblLine5Value.Text = "--";
            // 
            // lblLine5
            // 
            this.lblLine5.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine5.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine5, 0);
            this.lblLine5.Location = new System.Drawing.Point(3, 169);
            this.lblLine5.Name = "lblLine5";
            this.tablePanel1.SetRow(this.lblLine5, 5);
            this.lblLine5.Size = new System.Drawing.Size(10, 17);
            this.lblLine5.TabIndex = 11;
            this.lblLine5.Text = "--";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl9, 0);
            this.labelControl9.Location = new System.Drawing.Point(3, 12);
            this.labelControl9.Name = "labelControl9";
            this.tablePanel1.SetRow(this.labelControl9, 0);
            this.labelControl9.Size = new System.Drawing.Size(59, 17);
            this.labelControl9.TabIndex = 8;
            this.labelControl9.Text = "Customer";
            // 
            // lblLine4Value
            // 
            this.lblLine4Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine4Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine4Value, 1);
            this.lblLine4Value.Location = new System.Drawing.Point(68, 138);
            this.lblLine4Value.Name = "lblLine4Value";
            this.tablePanel1.SetRow(this.lblLine4Value, 4);
            this.lblLine4Value.Size = new System.Drawing.Size(10, 17);
            this.lblLine4Value.TabIndex = 7;
            this.lblLine4Value.Text = "--";
            // 
            // lblLine3Value
            // 
            this.lblLine3Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine3Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine3Value, 1);
            this.lblLine3Value.Location = new System.Drawing.Point(68, 108);
            this.lblLine3Value.Name = "lblLine3Value";
            this.tablePanel1.SetRow(this.lblLine3Value, 3);
            this.lblLine3Value.Size = new System.Drawing.Size(10, 17);
            this.lblLine3Value.TabIndex = 6;
            this.lblLine3Value.Text = "--";
            // 
            // lblLine2Value
            // 
            this.lblLine2Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine2Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine2Value, 1);
            this.lblLine2Value.Location = new System.Drawing.Point(68, 78);
            this.lblLine2Value.Name = "lblLine2Value";
            this.tablePanel1.SetRow(this.lblLine2Value, 2);
            this.lblLine2Value.Size = new System.Drawing.Size(10, 17);
            this.lblLine2Value.TabIndex = 5;
            this.lblLine2Value.Text = "--";
            // 
            // lblLine1Value
            // 
            this.lblLine1Value.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine1Value.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine1Value, 1);
            this.lblLine1Value.Location = new System.Drawing.Point(68, 48);
            this.lblLine1Value.Name = "lblLine1Value";
            this.tablePanel1.SetRow(this.lblLine1Value, 1);
            this.lblLine1Value.Size = new System.Drawing.Size(10, 17);
            this.lblLine1Value.TabIndex = 4;
            this.lblLine1Value.Text = "--";
            // 
            // lblLine4
            // 
            this.lblLine4.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine4.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine4, 0);
            this.lblLine4.Location = new System.Drawing.Point(3, 138);
            this.lblLine4.Name = "lblLine4";
            this.tablePanel1.SetRow(this.lblLine4, 4);
            this.lblLine4.Size = new System.Drawing.Size(10, 17);
            this.lblLine4.TabIndex = 3;
            this.lblLine4.Text = "--";
            // 
            // lblLine3
            // 
            this.lblLine3.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine3.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine3, 0);
            this.lblLine3.Location = new System.Drawing.Point(3, 108);
            this.lblLine3.Name = "lblLine3";
            this.tablePanel1.SetRow(this.lblLine3, 3);
            this.lblLine3.Size = new System.Drawing.Size(10, 17);
            this.lblLine3.TabIndex = 2;
            this.lblLine3.Text = "--";
            // 
            // lblLine2
            // 
            this.lblLine2.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine2.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine2, 0);
            this.lblLine2.Location = new System.Drawing.Point(3, 78);
            this.lblLine2.Name = "lblLine2";
            this.tablePanel1.SetRow(this.lblLine2, 2);
            this.lblLine2.Size = new System.Drawing.Size(10, 17);
            this.lblLine2.TabIndex = 1;
            this.lblLine2.Text = "--";
            // 
            // lblLine1
            // 
            this.lblLine1.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLine1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblLine1, 0);
            this.lblLine1.Location = new System.Drawing.Point(3, 48);
            this.lblLine1.Name = "lblLine1";
            this.tablePanel1.SetRow(this.lblLine1, 1);
            this.lblLine1.Size = new System.Drawing.Size(10, 17);
            this.lblLine1.TabIndex = 0;
            this.lblLine1.Text = "--";
            // 
            // lookupCustomer
            // 
            this.tablePanel1.SetColumn(this.lookupCustomer, 1);
            this.tablePanel1.SetColumnSpan(this.lookupCustomer, 2);
            this.lookupCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookupCustomer.Location = new System.Drawing.Point(68, 3);
            this.lookupCustomer.Name = "lookupCustomer";
            this.lookupCustomer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lookupCustomer.Properties.Appearance.Options.UseFont = true;
            this.lookupCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.lookupCustomer.Properties.DataSource = this.bsCustomers;
            this.lookupCustomer.Properties.DisplayMember = "DisplayName";
            this.lookupCustomer.Properties.NullText = "[Select a customer]";
            this.lookupCustomer.Properties.PopupView = this.searchLookUpEdit1View;
            this.lookupCustomer.Properties.ValueMember = "CustomerCode";
            this.lookupCustomer.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookupCustomer_Properties_ButtonClick);
            this.tablePanel1.SetRow(this.lookupCustomer, 0);
            this.lookupCustomer.Size = new System.Drawing.Size(312, 36);
            this.lookupCustomer.TabIndex = 9;
            this.lookupCustomer.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.lookupCustomer_CloseUp);
            this.lookupCustomer.Leave += new System.EventHandler(this.lookupCustomer_Leave);
            // 
            // bsCustomers
            // 
            this.bsCustomers.DataSource = typeof(RT_CoreUi.ViewModels.CustomerViewModel);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFullName,
            this.colEmail,
            this.colPhone,
            this.colCustomerId,
            this.colCustomerCompany,
            this.colUDF1,
            this.colUDF2,
            this.colUDF3,
            this.colUDF4,
            this.colUDF5,
            this.colUDF6,
            this.colUDF7,
            this.colUDF8,
            this.colPrimaryAddress1,
            this.colPrimaryAddress2,
            this.colPrimaryCity,
            this.colPrimaryState,
            this.colPrimaryZip,
            this.colAccountNumber,
            this.colMobile});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.searchLookUpEdit1View.Tag = "searchCustomer";
            // 
            // colFullName
            // 
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            this.colFullName.Width = 87;
            // 
            // colEmail
            // 
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 1;
            this.colEmail.Width = 87;
            // 
            // colPhone
            // 
            this.colPhone.FieldName = "Phone";
            this.colPhone.Name = "colPhone";
            this.colPhone.Visible = true;
            this.colPhone.VisibleIndex = 2;
            this.colPhone.Width = 87;
            // 
            // colCustomerId
            // 
            this.colCustomerId.FieldName = "CustomerId";
            this.colCustomerId.Name = "colCustomerId";
            this.colCustomerId.Visible = true;
            this.colCustomerId.VisibleIndex = 3;
            this.colCustomerId.Width = 87;
            // 
            // colCustomerCompany
            // 
            this.colCustomerCompany.Caption = "Company";
            this.colCustomerCompany.FieldName = "CustomerCompany";
            this.colCustomerCompany.Name = "colCustomerCompany";
            this.colCustomerCompany.OptionsColumn.AllowEdit = false;
            this.colCustomerCompany.Visible = true;
            this.colCustomerCompany.VisibleIndex = 4;
            // 
            // colUDF1
            // 
            this.colUDF1.FieldName = "UDF1";
            this.colUDF1.Name = "colUDF1";
            this.colUDF1.OptionsColumn.AllowEdit = false;
            // 
            // colUDF2
            // 
            this.colUDF2.FieldName = "UDF2";
            this.colUDF2.Name = "colUDF2";
            this.colUDF2.OptionsColumn.AllowEdit = false;
            // 
            // colUDF3
            // 
            this.colUDF3.FieldName = "UDF3";
            this.colUDF3.Name = "colUDF3";
            this.colUDF3.OptionsColumn.AllowEdit = false;
            // 
            // colUDF4
            // 
            this.colUDF4.FieldName = "UDF4";
            this.colUDF4.Name = "colUDF4";
            this.colUDF4.OptionsColumn.AllowEdit = false;
            // 
            // colUDF5
            // 
            this.colUDF5.FieldName = "UDF5";
            this.colUDF5.Name = "colUDF5";
            this.colUDF5.OptionsColumn.AllowEdit = false;
            // 
            // colUDF6
            // 
            this.colUDF6.FieldName = "UDF6";
            this.colUDF6.Name = "colUDF6";
            this.colUDF6.OptionsColumn.AllowEdit = false;
            // 
            // colUDF7
            // 
            this.colUDF7.FieldName = "UDF7";
            this.colUDF7.Name = "colUDF7";
            this.colUDF7.OptionsColumn.AllowEdit = false;
            // 
            // colUDF8
            // 
            this.colUDF8.FieldName = "UDF8";
            this.colUDF8.Name = "colUDF8";
            this.colUDF8.OptionsColumn.AllowEdit = false;
            // 
            // colPrimaryAddress1
            // 
            this.colPrimaryAddress1.Caption = "Address 1";
            this.colPrimaryAddress1.FieldName = "PrimaryAddress1";
            this.colPrimaryAddress1.Name = "colPrimaryAddress1";
            this.colPrimaryAddress1.OptionsColumn.AllowEdit = false;
            // 
            // colPrimaryAddress2
            // 
            this.colPrimaryAddress2.Caption = "Address 2";
            this.colPrimaryAddress2.FieldName = "PrimaryAddress2";
            this.colPrimaryAddress2.Name = "colPrimaryAddress2";
            this.colPrimaryAddress2.OptionsColumn.AllowEdit = false;
            // 
            // colPrimaryCity
            // 
            this.colPrimaryCity.Caption = "City";
            this.colPrimaryCity.FieldName = "PrimaryCity";
            this.colPrimaryCity.Name = "colPrimaryCity";
            this.colPrimaryCity.OptionsColumn.AllowEdit = false;
            // 
            // colPrimaryState
            // 
            this.colPrimaryState.Caption = "State";
            this.colPrimaryState.FieldName = "PrimaryState";
            this.colPrimaryState.Name = "colPrimaryState";
            this.colPrimaryState.OptionsColumn.AllowEdit = false;
            // 
            // colPrimaryZip
            // 
            this.colPrimaryZip.Caption = "Zip";
            this.colPrimaryZip.FieldName = "PrimaryZip";
            this.colPrimaryZip.Name = "colPrimaryZip";
            this.colPrimaryZip.OptionsColumn.AllowEdit = false;
            // 
            // colAccountNumber
            // 
            this.colAccountNumber.FieldName = "AccountNumber";
            this.colAccountNumber.Name = "colAccountNumber";
            this.colAccountNumber.OptionsColumn.AllowEdit = false;
            // 
            // bsAddresses
            // 
            this.bsAddresses.DataSource = typeof(EntityServices.ViewModels.AddressViewModel);
            // 
            // colMobile
            // 
            this.colMobile.FieldName = "Mobile";
            this.colMobile.Name = "colMobile";
            this.colMobile.OptionsColumn.AllowEdit = false;
            // 
            // VariableCustomerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "VariableCustomerInfo";
            this.Size = new System.Drawing.Size(383, 193);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddresses)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl lblLine1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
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
        private DevExpress.XtraEditors.SearchLookUpEdit lookupCustomer;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerId;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF3;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF5;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF6;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF7;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF8;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryCity;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryState;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryZip;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMobile;
    }
}
