namespace POS2_5.UserControls.Widgets
{
    partial class SO_CustomerInfoWidget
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SO_CustomerInfoWidget));
            this.btnShowCustomerDetails = new DevExpress.XtraEditors.SimpleButton();
            this.lblCAR2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCAR1 = new DevExpress.XtraEditors.LabelControl();
            this.lblColARow2Label = new DevExpress.XtraEditors.LabelControl();
            this.lblColARow1Label = new DevExpress.XtraEditors.LabelControl();
            this.lookupShipTo = new DevExpress.XtraEditors.LookUpEdit();
            this.bsAddresses = new System.Windows.Forms.BindingSource(this.components);
            this.lookupBillTo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCBR2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCBR1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblColBRow2Label = new DevExpress.XtraEditors.LabelControl();
            this.lblColBRow1Label = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.btnSendSms = new DevExpress.XtraEditors.SimpleButton();
            this.lblColCRow1Label = new DevExpress.XtraEditors.LabelControl();
            this.lblColCRow2Label = new DevExpress.XtraEditors.LabelControl();
            this.lblCCR1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCCR2 = new DevExpress.XtraEditors.LabelControl();
            this.addressShipTo = new AddressDisplayWidget();
            this.addressBillTo = new AddressDisplayWidget();
            this.lookupCustomer = new DevExpress.XtraEditors.LookUpEdit();
            this.bsCustomers = new System.Windows.Forms.BindingSource(this.components);
            this.customerPicture = new System.Windows.Forms.PictureBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.lookupShipTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupBillTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnShowCustomerDetails
            // 
            this.btnShowCustomerDetails.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnShowCustomerDetails.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnShowCustomerDetails.Appearance.Options.UseBackColor = true;
            this.btnShowCustomerDetails.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnShowCustomerDetails, 6);
            this.btnShowCustomerDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShowCustomerDetails.Location = new System.Drawing.Point(599, 198);
            this.btnShowCustomerDetails.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnShowCustomerDetails.Name = "btnShowCustomerDetails";
            this.tablePanel1.SetRow(this.btnShowCustomerDetails, 6);
            this.btnShowCustomerDetails.Size = new System.Drawing.Size(113, 44);
            this.btnShowCustomerDetails.TabIndex = 19;
            this.btnShowCustomerDetails.Text = "Details (F7)";
            this.btnShowCustomerDetails.Click += new System.EventHandler(this.btnShowCustomerDetails_Click);
            // 
            // lblCAR2
            // 
            this.lblCAR2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCAR2.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCAR2, 1);
            this.lblCAR2.Location = new System.Drawing.Point(72, 91);
            this.lblCAR2.Name = "lblCAR2";
            this.tablePanel1.SetRow(this.lblCAR2, 3);
            this.lblCAR2.Size = new System.Drawing.Size(10, 17);
            this.lblCAR2.TabIndex = 18;
            this.lblCAR2.Text = "--";
            // 
            // lblCAR1
            // 
            this.lblCAR1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCAR1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCAR1, 1);
            this.lblCAR1.Location = new System.Drawing.Point(72, 68);
            this.lblCAR1.Name = "lblCAR1";
            this.tablePanel1.SetRow(this.lblCAR1, 2);
            this.lblCAR1.Size = new System.Drawing.Size(10, 17);
            this.lblCAR1.TabIndex = 17;
            this.lblCAR1.Text = "--";
            // 
            // lblColARow2Label
            // 
            this.lblColARow2Label.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColARow2Label.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblColARow2Label, 0);
            this.lblColARow2Label.Location = new System.Drawing.Point(3, 91);
            this.lblColARow2Label.Name = "lblColARow2Label";
            this.tablePanel1.SetRow(this.lblColARow2Label, 3);
            this.lblColARow2Label.Size = new System.Drawing.Size(10, 17);
            this.lblColARow2Label.TabIndex = 16;
            this.lblColARow2Label.Text = "--";
            // 
            // lblColARow1Label
            // 
            this.lblColARow1Label.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColARow1Label.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblColARow1Label, 0);
            this.lblColARow1Label.Location = new System.Drawing.Point(3, 68);
            this.lblColARow1Label.Name = "lblColARow1Label";
            this.tablePanel1.SetRow(this.lblColARow1Label, 2);
            this.lblColARow1Label.Size = new System.Drawing.Size(10, 17);
            this.lblColARow1Label.TabIndex = 15;
            this.lblColARow1Label.Text = "--";
            // 
            // lookupShipTo
            // 
            this.tablePanel1.SetColumn(this.lookupShipTo, 3);
            this.lookupShipTo.Location = new System.Drawing.Point(278, 114);
            this.lookupShipTo.Name = "lookupShipTo";
            this.lookupShipTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookupShipTo.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lookupShipTo.Properties.Appearance.Options.UseFont = true;
            this.lookupShipTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookupShipTo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nickname", "Nickname", 72, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Address1", "Address1", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("City", "City", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookupShipTo.Properties.DataSource = this.bsAddresses;
            this.lookupShipTo.Properties.DisplayMember = "Nickname";
            this.lookupShipTo.Properties.NullText = "[No Ship To Selected]";
            this.lookupShipTo.Properties.ValueMember = "Id";
            this.lookupShipTo.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookupShipTo_Properties_ButtonClick);
            this.tablePanel1.SetRow(this.lookupShipTo, 4);
            this.lookupShipTo.Size = new System.Drawing.Size(147, 32);
            this.lookupShipTo.TabIndex = 13;
            this.lookupShipTo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.lookupShipTo_CloseUp);
            // 
            // bsAddresses
            // 
            this.bsAddresses.DataSource = typeof(EntityServices.ViewModels.AddressViewModel);
            // 
            // lookupBillTo
            // 
            this.tablePanel1.SetColumn(this.lookupBillTo, 1);
            this.lookupBillTo.Location = new System.Drawing.Point(72, 114);
            this.lookupBillTo.Name = "lookupBillTo";
            this.lookupBillTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookupBillTo.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lookupBillTo.Properties.Appearance.Options.UseFont = true;
            this.lookupBillTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookupBillTo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nickname", "Nickname", 72, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Address1", "Address1", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("City", "City", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookupBillTo.Properties.DataSource = this.bsAddresses;
            this.lookupBillTo.Properties.DisplayMember = "Nickname";
            this.lookupBillTo.Properties.NullText = "[No Bill To Selected]";
            this.lookupBillTo.Properties.ValueMember = "Id";
            this.lookupBillTo.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookupBillTo_Properties_ButtonClick);
            this.tablePanel1.SetRow(this.lookupBillTo, 4);
            this.lookupBillTo.Size = new System.Drawing.Size(147, 32);
            this.lookupBillTo.TabIndex = 12;
            this.lookupBillTo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.lookupBillTo_CloseUp);
            // 
            // lblCBR2
            // 
            this.lblCBR2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCBR2.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCBR2, 3);
            this.lblCBR2.Location = new System.Drawing.Point(278, 91);
            this.lblCBR2.Name = "lblCBR2";
            this.tablePanel1.SetRow(this.lblCBR2, 3);
            this.lblCBR2.Size = new System.Drawing.Size(10, 17);
            this.lblCBR2.TabIndex = 9;
            this.lblCBR2.Text = "--";
            // 
            // lblCBR1
            // 
            this.lblCBR1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCBR1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCBR1, 3);
            this.lblCBR1.Location = new System.Drawing.Point(278, 68);
            this.lblCBR1.Name = "lblCBR1";
            this.tablePanel1.SetRow(this.lblCBR1, 2);
            this.lblCBR1.Size = new System.Drawing.Size(10, 17);
            this.lblCBR1.TabIndex = 8;
            this.lblCBR1.Text = "--";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl5, 2);
            this.labelControl5.Location = new System.Drawing.Point(225, 120);
            this.labelControl5.Name = "labelControl5";
            this.tablePanel1.SetRow(this.labelControl5, 4);
            this.labelControl5.Size = new System.Drawing.Size(47, 17);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Ship To";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.labelControl1.Location = new System.Drawing.Point(3, 120);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 4);
            this.labelControl1.Size = new System.Drawing.Size(40, 17);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Bill To";
            // 
            // lblColBRow2Label
            // 
            this.lblColBRow2Label.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColBRow2Label.Appearance.Options.UseFont = true;
            this.lblColBRow2Label.Appearance.Options.UseTextOptions = true;
            this.lblColBRow2Label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel1.SetColumn(this.lblColBRow2Label, 2);
            this.lblColBRow2Label.Location = new System.Drawing.Point(225, 91);
            this.lblColBRow2Label.Name = "lblColBRow2Label";
            this.tablePanel1.SetRow(this.lblColBRow2Label, 3);
            this.lblColBRow2Label.Size = new System.Drawing.Size(10, 17);
            this.lblColBRow2Label.TabIndex = 3;
            this.lblColBRow2Label.Text = "--";
            // 
            // lblColBRow1Label
            // 
            this.lblColBRow1Label.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColBRow1Label.Appearance.Options.UseFont = true;
            this.lblColBRow1Label.Appearance.Options.UseTextOptions = true;
            this.lblColBRow1Label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel1.SetColumn(this.lblColBRow1Label, 2);
            this.lblColBRow1Label.Location = new System.Drawing.Point(225, 68);
            this.lblColBRow1Label.Name = "lblColBRow1Label";
            this.tablePanel1.SetRow(this.lblColBRow1Label, 2);
            this.lblColBRow1Label.Size = new System.Drawing.Size(10, 17);
            this.lblColBRow1Label.TabIndex = 2;
            this.lblColBRow1Label.Text = "--";
            // 
            // lblName
            // 
            this.lblName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblName, 1);
            this.lblName.Location = new System.Drawing.Point(72, 45);
            this.lblName.Name = "lblName";
            this.tablePanel1.SetRow(this.lblName, 1);
            this.lblName.Size = new System.Drawing.Size(10, 17);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "--";
            // 
            // btnSendSms
            // 
            this.btnSendSms.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnSendSms.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSendSms.Appearance.Options.UseBackColor = true;
            this.btnSendSms.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnSendSms, 6);
            this.btnSendSms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendSms.Location = new System.Drawing.Point(599, 153);
            this.btnSendSms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSendSms.Name = "btnSendSms";
            this.tablePanel1.SetRow(this.btnSendSms, 5);
            this.btnSendSms.Size = new System.Drawing.Size(113, 37);
            this.btnSendSms.TabIndex = 20;
            this.btnSendSms.Text = "Send SMS";
            this.btnSendSms.Click += new System.EventHandler(this.btnSendSms_Click);
            // 
            // lblColCRow1Label
            // 
            this.lblColCRow1Label.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColCRow1Label.Appearance.Options.UseFont = true;
            this.lblColCRow1Label.Appearance.Options.UseTextOptions = true;
            this.lblColCRow1Label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel1.SetColumn(this.lblColCRow1Label, 4);
            this.lblColCRow1Label.Location = new System.Drawing.Point(430, 68);
            this.lblColCRow1Label.Name = "lblColCRow1Label";
            this.tablePanel1.SetRow(this.lblColCRow1Label, 2);
            this.lblColCRow1Label.Size = new System.Drawing.Size(10, 17);
            this.lblColCRow1Label.TabIndex = 21;
            this.lblColCRow1Label.Text = "--";
            // 
            // lblColCRow2Label
            // 
            this.lblColCRow2Label.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColCRow2Label.Appearance.Options.UseFont = true;
            this.lblColCRow2Label.Appearance.Options.UseTextOptions = true;
            this.lblColCRow2Label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel1.SetColumn(this.lblColCRow2Label, 4);
            this.lblColCRow2Label.Location = new System.Drawing.Point(430, 91);
            this.lblColCRow2Label.Name = "lblColCRow2Label";
            this.tablePanel1.SetRow(this.lblColCRow2Label, 3);
            this.lblColCRow2Label.Size = new System.Drawing.Size(10, 17);
            this.lblColCRow2Label.TabIndex = 22;
            this.lblColCRow2Label.Text = "--";
            // 
            // lblCCR1
            // 
            this.lblCCR1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCCR1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCCR1, 5);
            this.lblCCR1.Location = new System.Drawing.Point(446, 68);
            this.lblCCR1.Name = "lblCCR1";
            this.tablePanel1.SetRow(this.lblCCR1, 2);
            this.lblCCR1.Size = new System.Drawing.Size(10, 17);
            this.lblCCR1.TabIndex = 23;
            this.lblCCR1.Text = "--";
            // 
            // lblCCR2
            // 
            this.lblCCR2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCCR2.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCCR2, 5);
            this.lblCCR2.Location = new System.Drawing.Point(446, 91);
            this.lblCCR2.Name = "lblCCR2";
            this.tablePanel1.SetRow(this.lblCCR2, 3);
            this.lblCCR2.Size = new System.Drawing.Size(10, 17);
            this.lblCCR2.TabIndex = 24;
            this.lblCCR2.Text = "--";
            // 
            // addressShipTo
            // 
            this.tablePanel1.SetColumn(this.addressShipTo, 3);
            this.tablePanel1.SetColumnSpan(this.addressShipTo, 3);
            this.addressShipTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addressShipTo.Location = new System.Drawing.Point(278, 152);
            this.addressShipTo.Name = "addressShipTo";
            this.tablePanel1.SetRow(this.addressShipTo, 5);
            this.tablePanel1.SetRowSpan(this.addressShipTo, 2);
            this.addressShipTo.Size = new System.Drawing.Size(315, 91);
            this.addressShipTo.TabIndex = 11;
            // 
            // addressBillTo
            // 
            this.tablePanel1.SetColumn(this.addressBillTo, 0);
            this.tablePanel1.SetColumnSpan(this.addressBillTo, 3);
            this.addressBillTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addressBillTo.Location = new System.Drawing.Point(3, 152);
            this.addressBillTo.Name = "addressBillTo";
            this.tablePanel1.SetRow(this.addressBillTo, 5);
            this.tablePanel1.SetRowSpan(this.addressBillTo, 2);
            this.addressBillTo.Size = new System.Drawing.Size(269, 91);
            this.addressBillTo.TabIndex = 10;
            // 
            // lookupCustomer
            // 
            this.tablePanel1.SetColumn(this.lookupCustomer, 0);
            this.tablePanel1.SetColumnSpan(this.lookupCustomer, 6);
            this.lookupCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookupCustomer.Location = new System.Drawing.Point(3, 3);
            this.lookupCustomer.Name = "lookupCustomer";
            this.lookupCustomer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookupCustomer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lookupCustomer.Properties.Appearance.Options.UseFont = true;
            this.lookupCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.lookupCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FirstName", "First Name", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LastName", "Last Name", 77, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Phone", "Phone", 51, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Email", "Email", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CustomerCompany", "Customer Company", 130, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CustomerId", "Customer Id", 86, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF1", "UDF1", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF2", "UDF2", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF3", "UDF3", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF4", "UDF4", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF5", "UDF5", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF6", "UDF6", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF7", "UDF7", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF8", "UDF8", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryAddress1", "Primary Address1", 118, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryAddress2", "Primary Address2", 118, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryCity", "Primary City", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryState", "Primary State", 92, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryZip", "Primary Zip", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookupCustomer.Properties.DataSource = this.bsCustomers;
            this.lookupCustomer.Properties.DisplayMember = "FullName";
            this.lookupCustomer.Properties.NullText = "Customer Search";
            this.lookupCustomer.Properties.NullValuePrompt = "Customer Search";
            this.lookupCustomer.Properties.PopupWidth = 600;
            this.lookupCustomer.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.lookupCustomer.Properties.ValueMember = "CustomerCode";
            this.lookupCustomer.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpCustomer_Properties_ButtonClick);
            this.tablePanel1.SetRow(this.lookupCustomer, 0);
            this.lookupCustomer.Size = new System.Drawing.Size(590, 36);
            this.lookupCustomer.TabIndex = 25;
            this.lookupCustomer.ToolTip = "Start typing to search for results.\r\nSearch By:\r\nFirst,Last,Company,Phone,Email, or CustomerId\r\n";
            // 
            // bsCustomers
            // 
            this.bsCustomers.DataSource = typeof(RT_CoreUi.ViewModels.CustomerViewModel);
            // 
            // customerPicture
            // 
            this.tablePanel1.SetColumn(this.customerPicture, 6);
            this.customerPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerPicture.Image = ((System.Drawing.Image)(resources.GetObject("customerPicture.Image")));
            this.customerPicture.Location = new System.Drawing.Point(599, 3);
            this.customerPicture.Name = "customerPicture";
            this.tablePanel1.SetRow(this.customerPicture, 0);
            this.tablePanel1.SetRowSpan(this.customerPicture, 5);
            this.customerPicture.Size = new System.Drawing.Size(113, 143);
            this.customerPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.customerPicture.TabIndex = 26;
            this.customerPicture.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl2, 0);
            this.labelControl2.Location = new System.Drawing.Point(3, 45);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel1.SetRow(this.labelControl2, 1);
            this.labelControl2.Size = new System.Drawing.Size(63, 17);
            this.labelControl2.TabIndex = 27;
            this.labelControl2.Text = "Customer:";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 52.88F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 31F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 100F)});
            this.tablePanel1.Controls.Add(this.labelControl2);
            this.tablePanel1.Controls.Add(this.btnShowCustomerDetails);
            this.tablePanel1.Controls.Add(this.customerPicture);
            this.tablePanel1.Controls.Add(this.btnSendSms);
            this.tablePanel1.Controls.Add(this.lblColARow1Label);
            this.tablePanel1.Controls.Add(this.lookupCustomer);
            this.tablePanel1.Controls.Add(this.lblColARow2Label);
            this.tablePanel1.Controls.Add(this.addressShipTo);
            this.tablePanel1.Controls.Add(this.lblCCR1);
            this.tablePanel1.Controls.Add(this.addressBillTo);
            this.tablePanel1.Controls.Add(this.lblColCRow2Label);
            this.tablePanel1.Controls.Add(this.lookupShipTo);
            this.tablePanel1.Controls.Add(this.labelControl5);
            this.tablePanel1.Controls.Add(this.lookupBillTo);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Controls.Add(this.lblColCRow1Label);
            this.tablePanel1.Controls.Add(this.lblCBR2);
            this.tablePanel1.Controls.Add(this.lblCCR2);
            this.tablePanel1.Controls.Add(this.lblName);
            this.tablePanel1.Controls.Add(this.lblCAR1);
            this.tablePanel1.Controls.Add(this.lblCAR2);
            this.tablePanel1.Controls.Add(this.lblColBRow1Label);
            this.tablePanel1.Controls.Add(this.lblColBRow2Label);
            this.tablePanel1.Controls.Add(this.lblCBR1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(715, 246);
            this.tablePanel1.TabIndex = 28;
            // 
            // SO_CustomerInfoWidget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "SO_CustomerInfoWidget";
            this.Size = new System.Drawing.Size(715, 246);
            this.Load += new System.EventHandler(this.SO_CustomerInfoWidget_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lookupShipTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupBillTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblColBRow2Label;
        private DevExpress.XtraEditors.LabelControl lblColBRow1Label;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblCBR2;
        private DevExpress.XtraEditors.LabelControl lblCBR1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private AddressDisplayWidget addressShipTo;
        private AddressDisplayWidget addressBillTo;
        private DevExpress.XtraEditors.LookUpEdit lookupShipTo;
        private DevExpress.XtraEditors.LookUpEdit lookupBillTo;
        private System.Windows.Forms.BindingSource bsAddresses;
        private DevExpress.XtraEditors.LabelControl lblCAR2;
        private DevExpress.XtraEditors.LabelControl lblCAR1;
        private DevExpress.XtraEditors.LabelControl lblColARow2Label;
        private DevExpress.XtraEditors.LabelControl lblColARow1Label;
        private DevExpress.XtraEditors.SimpleButton btnShowCustomerDetails;
        private DevExpress.XtraEditors.SimpleButton btnSendSms;
        private DevExpress.XtraEditors.LabelControl lblColCRow1Label;
        private DevExpress.XtraEditors.LabelControl lblColCRow2Label;
        private DevExpress.XtraEditors.LabelControl lblCCR1;
        private DevExpress.XtraEditors.LabelControl lblCCR2;
        private DevExpress.XtraEditors.LookUpEdit lookupCustomer;
        private System.Windows.Forms.BindingSource bsCustomers;
        private System.Windows.Forms.PictureBox customerPicture;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
