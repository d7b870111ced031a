namespace POS2_5.Prompts
{
    partial class SelectCustomerPrompt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCustomerPrompt));
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookupCustomer = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.bsCustomers = new System.Windows.Forms.BindingSource(this.components);
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bgwLoadCustomers = new System.ComponentModel.BackgroundWorker();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.colCustomerCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookupCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Description = "Loading Customers";
            this.progressPanel1.Location = new System.Drawing.Point(114, 148);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(166, 39);
            this.progressPanel1.TabIndex = 12;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(6, 147);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 41);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAccept.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAccept.Appearance.Options.UseBackColor = true;
            this.btnAccept.Appearance.Options.UseFont = true;
            this.btnAccept.Location = new System.Drawing.Point(284, 147);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 41);
            this.btnAccept.TabIndex = 10;
            this.btnAccept.Text = "Accept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(112, 98);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(10, 17);
            this.lblPhone.TabIndex = 8;
            this.lblPhone.Text = "--";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(112, 72);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(10, 17);
            this.lblAddress.TabIndex = 7;
            this.lblAddress.Text = "--";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(112, 46);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(10, 17);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "--";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(72, 124);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(34, 17);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Email:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(67, 98);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(39, 17);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Phone:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(55, 72);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(51, 17);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Address:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(68, 46);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(38, 17);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Name:";
            // 
            // searchLookupCustomer
            // 
            this.searchLookupCustomer.Location = new System.Drawing.Point(112, 3);
            this.searchLookupCustomer.Name = "searchLookupCustomer";
            this.searchLookupCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.searchLookupCustomer.Properties.DataSource = this.bsCustomers;
            this.searchLookupCustomer.Properties.DisplayMember = "FullName";
            this.searchLookupCustomer.Properties.NullText = "";
            this.searchLookupCustomer.Properties.PopupFormMinSize = new System.Drawing.Size(500, 0);
            this.searchLookupCustomer.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookupCustomer.Properties.ValueMember = "CustomerCode";
            this.searchLookupCustomer.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchLookupCustomer_Properties_ButtonClick);
            this.searchLookupCustomer.Size = new System.Drawing.Size(272, 36);
            this.searchLookupCustomer.TabIndex = 1;
            this.searchLookupCustomer.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.searchLookupCustomer_CloseUp);
            this.searchLookupCustomer.EditValueChanged += new System.EventHandler(this.searchLookupCustomer_EditValueChanged);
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
            this.colPrimaryAddress1,
            this.colPrimaryAddress2,
            this.colPrimaryCity,
            this.colPrimaryState,
            this.colPrimaryZip,
            this.colMobile,
            this.colCustomerCompany});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.searchLookUpEdit1View.Tag = "SelectCustomerPrompt_POS";
            // 
            // colFullName
            // 
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            // 
            // colEmail
            // 
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.OptionsColumn.AllowEdit = false;
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 1;
            // 
            // colPhone
            // 
            this.colPhone.FieldName = "Phone";
            this.colPhone.Name = "colPhone";
            this.colPhone.OptionsColumn.AllowEdit = false;
            this.colPhone.Visible = true;
            this.colPhone.VisibleIndex = 2;
            // 
            // colPrimaryAddress1
            // 
            this.colPrimaryAddress1.Caption = "Address 1";
            this.colPrimaryAddress1.FieldName = "PrimaryAddress1";
            this.colPrimaryAddress1.Name = "colPrimaryAddress1";
            this.colPrimaryAddress1.OptionsColumn.AllowEdit = false;
            this.colPrimaryAddress1.Visible = true;
            this.colPrimaryAddress1.VisibleIndex = 3;
            // 
            // colPrimaryAddress2
            // 
            this.colPrimaryAddress2.Caption = "Address 2";
            this.colPrimaryAddress2.FieldName = "PrimaryAddress2";
            this.colPrimaryAddress2.Name = "colPrimaryAddress2";
            this.colPrimaryAddress2.OptionsColumn.AllowEdit = false;
            this.colPrimaryAddress2.Visible = true;
            this.colPrimaryAddress2.VisibleIndex = 4;
            // 
            // colPrimaryCity
            // 
            this.colPrimaryCity.Caption = "City";
            this.colPrimaryCity.FieldName = "PrimaryCity";
            this.colPrimaryCity.Name = "colPrimaryCity";
            this.colPrimaryCity.OptionsColumn.AllowEdit = false;
            this.colPrimaryCity.Visible = true;
            this.colPrimaryCity.VisibleIndex = 5;
            // 
            // colPrimaryState
            // 
            this.colPrimaryState.Caption = "State";
            this.colPrimaryState.FieldName = "PrimaryState";
            this.colPrimaryState.Name = "colPrimaryState";
            this.colPrimaryState.OptionsColumn.AllowEdit = false;
            this.colPrimaryState.Visible = true;
            this.colPrimaryState.VisibleIndex = 6;
            // 
            // colPrimaryZip
            // 
            this.colPrimaryZip.Caption = "Zip";
            this.colPrimaryZip.FieldName = "PrimaryZip";
            this.colPrimaryZip.Name = "colPrimaryZip";
            this.colPrimaryZip.OptionsColumn.AllowEdit = false;
            this.colPrimaryZip.Visible = true;
            this.colPrimaryZip.VisibleIndex = 7;
            // 
            // colMobile
            // 
            this.colMobile.FieldName = "Mobile";
            this.colMobile.Name = "colMobile";
            this.colMobile.OptionsColumn.AllowEdit = false;
            this.colMobile.Visible = true;
            this.colMobile.VisibleIndex = 8;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(94, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Select Customer";
            // 
            // bgwLoadCustomers
            // 
            this.bgwLoadCustomers.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadCustomers_DoWork);
            this.bgwLoadCustomers.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadCustomers_RunWorkerCompleted);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(112, 126);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(10, 17);
            this.lblEmail.TabIndex = 13;
            this.lblEmail.Text = "--";
            // 
            // colCustomerCompany
            // 
            this.colCustomerCompany.Caption = "Company";
            this.colCustomerCompany.FieldName = "CustomerCompany";
            this.colCustomerCompany.Name = "colCustomerCompany";
            this.colCustomerCompany.OptionsColumn.AllowEdit = false;
            this.colCustomerCompany.Visible = true;
            this.colCustomerCompany.VisibleIndex = 9;
            // 
            // SelectCustomerPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 196);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.searchLookupCustomer);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl5);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SelectCustomerPrompt.IconOptions.Icon")));
            this.Name = "SelectCustomerPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SelectCustomerPrompt";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectCustomerPrompt_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookupCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SearchLookUpEdit searchLookupCustomer;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsCustomers;
        private DevExpress.XtraEditors.LabelControl lblPhone;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private System.ComponentModel.BackgroundWorker bgwLoadCustomers;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryCity;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryState;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryZip;
        private DevExpress.XtraGrid.Columns.GridColumn colMobile;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCompany;
    }
}
