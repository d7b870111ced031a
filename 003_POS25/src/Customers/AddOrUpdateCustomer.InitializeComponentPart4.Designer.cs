namespace POS2_5.Customers {
    public partial class AddOrUpdateCustomer : DevExpress.XtraEditors.XtraForm {
        private void InitializeComponentPart4() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOrUpdateCustomer));
            ((DevExpress.XtraEditors.BaseStyleControl)btnAddImage).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.BaseStyleControl)btnAddImage).Appearance.Options.UseFont = true;
            ((System.Windows.Forms.Control)btnAddImage).AutoSize = true;
            tablePanel8.SetColumn((System.Windows.Forms.Control)btnAddImage, 1);
            ((System.Windows.Forms.Control)btnAddImage).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)btnAddImage).Location = new System.Drawing.Point(92, 61);
            ((System.Windows.Forms.Control)btnAddImage).Margin = new System.Windows.Forms.Padding(1);
            ((System.Windows.Forms.Control)btnAddImage).Name = "btnAddImage";
            tablePanel8.SetRow((System.Windows.Forms.Control)btnAddImage, 1);
            ((System.Windows.Forms.Control)btnAddImage).Size = new System.Drawing.Size(81, 32);
            ((System.Windows.Forms.Control)this.btnAddImage).TabIndex = 41;
            ((System.Windows.Forms.Control)btnAddImage).Text = "Browse";
            ((System.Windows.Forms.Control)btnAddImage).Click += new System.EventHandler(btnAddImage_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tablePanel8.SetColumn((System.Windows.Forms.Control)pictureBox1, 0);
            tablePanel8.SetColumnSpan((System.Windows.Forms.Control)pictureBox1, 2);
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            pictureBox1.Location = new System.Drawing.Point(3, 3);
            pictureBox1.Name = "pictureBox1";
            tablePanel8.SetRow((System.Windows.Forms.Control)pictureBox1, 0);
            pictureBox1.Size = new System.Drawing.Size(168, 54);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 43;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new System.EventHandler(pictureBox1_Click);
            // 
            // btnClearImage
            // 
            ((DevExpress.XtraEditors.BaseStyleControl)btnClearImage).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.BaseStyleControl)btnClearImage).Appearance.Options.UseFont = true;
            ((System.Windows.Forms.Control)btnClearImage).AutoSize = true;
            tablePanel8.SetColumn((System.Windows.Forms.Control)btnClearImage, 0);
            ((System.Windows.Forms.Control)btnClearImage).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)btnClearImage).Location = new System.Drawing.Point(1, 61);
            ((System.Windows.Forms.Control)btnClearImage).Margin = new System.Windows.Forms.Padding(1);
            ((System.Windows.Forms.Control)btnClearImage).Name = "btnClearImage";
            tablePanel8.SetRow((System.Windows.Forms.Control)btnClearImage, 1);
            ((System.Windows.Forms.Control)btnClearImage).Size = new System.Drawing.Size(89, 32);
            ((System.Windows.Forms.Control)this.btnClearImage).TabIndex = 42;
            ((System.Windows.Forms.Control)btnClearImage).Text = "Clear";
            ((System.Windows.Forms.Control)btnClearImage).Click += new System.EventHandler(btnClearImage_Click);
            // 
            // lblCustomerAddresses
            // 
            ((DevExpress.Utils.AppearanceObject)lblCustomerAddresses.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)lblCustomerAddresses.Appearance.Options).UseFont = true;
            ((DevExpress.Utils.AppearanceOptions)lblCustomerAddresses.Appearance.Options).UseTextOptions = true;
            ((DevExpress.Utils.AppearanceObject)lblCustomerAddresses.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel1.SetColumn((System.Windows.Forms.Control)lblCustomerAddresses, 0);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)lblCustomerAddresses, 2);
            ((System.Windows.Forms.Control)lblCustomerAddresses).Location = new System.Drawing.Point(3, 370);
            ((System.Windows.Forms.Control)lblCustomerAddresses).Name = "lblCustomerAddresses";
            tablePanel1.SetRow((System.Windows.Forms.Control)lblCustomerAddresses, 6);
            ((System.Windows.Forms.Control)lblCustomerAddresses).Size = new System.Drawing.Size(125, 17);
            ((System.Windows.Forms.Control)this.lblCustomerAddresses).TabIndex = 17;
            ((System.Windows.Forms.Control)lblCustomerAddresses).Text = "Customer Addresses";
            // 
            // stackPanel1
            // 
            ((System.Windows.Forms.Control)stackPanel1).AutoSize = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)stackPanel1, 8);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)stackPanel1, 3);
            ((System.Windows.Forms.Control)stackPanel1).Controls.Add((System.Windows.Forms.Control)btnAddNewAddress);
            ((System.Windows.Forms.Control)stackPanel1).Controls.Add((System.Windows.Forms.Control)btnUpdate);
            ((System.Windows.Forms.Control)stackPanel1).Controls.Add((System.Windows.Forms.Control)btnRemove);
            ((System.Windows.Forms.Control)stackPanel1).Controls.Add((System.Windows.Forms.Control)progressPanel1);
            ((System.Windows.Forms.Control)stackPanel1).Dock = System.Windows.Forms.DockStyle.Left;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            ((System.Windows.Forms.Control)stackPanel1).Location = new System.Drawing.Point(657, 369);
            ((System.Windows.Forms.Control)stackPanel1).Name = "stackPanel1";
            tablePanel1.SetRow((System.Windows.Forms.Control)stackPanel1, 6);
            tablePanel1.SetRowSpan((System.Windows.Forms.Control)stackPanel1, 2);
            ((System.Windows.Forms.Control)stackPanel1).Size = new System.Drawing.Size(174, 176);
            ((System.Windows.Forms.Control)this.stackPanel1).TabIndex = 23;
            // 
            // btnAddNewAddress
            // 
            ((DevExpress.XtraEditors.BaseStyleControl)btnAddNewAddress).Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            ((DevExpress.XtraEditors.BaseStyleControl)btnAddNewAddress).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.BaseStyleControl)btnAddNewAddress).Appearance.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.BaseStyleControl)btnAddNewAddress).Appearance.Options.UseFont = true;
            ((System.Windows.Forms.Control)btnAddNewAddress).Location = new System.Drawing.Point(-5, 3);
            ((System.Windows.Forms.Control)btnAddNewAddress).Name = "btnAddNewAddress";
            ((System.Windows.Forms.Control)btnAddNewAddress).Size = new System.Drawing.Size(185, 35);
            ((System.Windows.Forms.Control)this.btnAddNewAddress).TabIndex = 18;
            ((System.Windows.Forms.Control)btnAddNewAddress).Text = "Add New Address";
            ((System.Windows.Forms.Control)btnAddNewAddress).Click += new System.EventHandler(btnAddNewAddress_Click);
            // 
            // btnUpdate
            // 
            ((DevExpress.XtraEditors.BaseStyleControl)btnUpdate).Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            ((DevExpress.XtraEditors.BaseStyleControl)btnUpdate).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.BaseStyleControl)btnUpdate).Appearance.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.BaseStyleControl)btnUpdate).Appearance.Options.UseFont = true;
            ((System.Windows.Forms.Control)btnUpdate).Location = new System.Drawing.Point(-5, 44);
            ((System.Windows.Forms.Control)btnUpdate).Name = "btnUpdate";
            ((System.Windows.Forms.Control)btnUpdate).Size = new System.Drawing.Size(185, 35);
            ((System.Windows.Forms.Control)this.btnUpdate).TabIndex = 19;
            ((System.Windows.Forms.Control)btnUpdate).Text = "Update Address";
            ((System.Windows.Forms.Control)btnUpdate).Click += new System.EventHandler(btnUpdate_Click);
            // 
            // btnRemove
            // 
            ((DevExpress.XtraEditors.BaseStyleControl)btnRemove).Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            ((DevExpress.XtraEditors.BaseStyleControl)btnRemove).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.BaseStyleControl)btnRemove).Appearance.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.BaseStyleControl)btnRemove).Appearance.Options.UseFont = true;
            ((System.Windows.Forms.Control)btnRemove).Location = new System.Drawing.Point(-5, 85);
            ((System.Windows.Forms.Control)btnRemove).Name = "btnRemove";
            ((System.Windows.Forms.Control)btnRemove).Size = new System.Drawing.Size(185, 35);
            ((System.Windows.Forms.Control)this.btnRemove).TabIndex = 0;
            ((System.Windows.Forms.Control)btnRemove).Text = "Remove Address";
            ((System.Windows.Forms.Control)btnRemove).Click += new System.EventHandler(btnRemove_Click);
            // 
            // progressPanel1
            // 
            ((DevExpress.XtraEditors.BaseStyleControl)progressPanel1).Appearance.BackColor = System.Drawing.Color.Transparent;
            ((DevExpress.XtraEditors.BaseStyleControl)progressPanel1).Appearance.Options.UseBackColor = true;
            progressPanel1.Description = "Saving Customer..";
            ((System.Windows.Forms.Control)progressPanel1).Location = new System.Drawing.Point(7, 127);
            ((System.Windows.Forms.Control)progressPanel1).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ((System.Windows.Forms.Control)progressPanel1).Name = "progressPanel1";
            ((System.Windows.Forms.Control)progressPanel1).Size = new System.Drawing.Size(160, 44);
            ((System.Windows.Forms.Control)this.progressPanel1).TabIndex = 20;
            ((System.Windows.Forms.Control)progressPanel1).Text = "progressPanel1";
            ((System.Windows.Forms.Control)progressPanel1).Visible = false;
            ((System.Windows.Forms.Control)progressPanel1).Click += new System.EventHandler(progressPanel1_Click);
            // 
            // chkFarmer
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)chkFarmer, 5);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)chkFarmer, 3);
            ((System.Windows.Forms.Control)chkFarmer).Location = new System.Drawing.Point(409, 136);
            ((System.Windows.Forms.Control)chkFarmer).Name = "chkFarmer";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkFarmer.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkFarmer.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)chkFarmer.Properties).Caption = "Farmer";
            tablePanel1.SetRow((System.Windows.Forms.Control)chkFarmer, 3);
            ((System.Windows.Forms.Control)chkFarmer).Size = new System.Drawing.Size(242, 21);
            ((System.Windows.Forms.Control)this.chkFarmer).TabIndex = 39;
            // 
            // txtCompany
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtCompany, 5);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)txtCompany, 3);
            ((System.Windows.Forms.Control)txtCompany).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)txtCompany).Location = new System.Drawing.Point(409, 45);
            ((System.Windows.Forms.Control)txtCompany).Name = "txtCompany";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtCompany.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtCompany.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtCompany.Properties).Leave += new System.EventHandler(txtCustomerId_Leave);
            tablePanel1.SetRow((System.Windows.Forms.Control)txtCompany, 1);
            ((System.Windows.Forms.Control)txtCompany).Size = new System.Drawing.Size(242, 36);
            ((System.Windows.Forms.Control)this.txtCompany).TabIndex = 38;
            // 
            // labelControl7
            // 
            ((DevExpress.Utils.AppearanceObject)labelControl7.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)labelControl7.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)labelControl7, 4);
            ((System.Windows.Forms.Control)labelControl7).Location = new System.Drawing.Point(338, 54);
            ((System.Windows.Forms.Control)labelControl7).Name = "labelControl7";
            tablePanel1.SetRow((System.Windows.Forms.Control)labelControl7, 1);
            ((System.Windows.Forms.Control)labelControl7).Size = new System.Drawing.Size(58, 17);
            ((System.Windows.Forms.Control)this.labelControl7).TabIndex = 37;
            ((System.Windows.Forms.Control)labelControl7).Text = "Company";
            // 
            // lblFirstName
            // 
            ((DevExpress.Utils.AppearanceObject)lblFirstName.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)lblFirstName.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)lblFirstName, 0);
            ((System.Windows.Forms.Control)lblFirstName).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)lblFirstName).Location = new System.Drawing.Point(3, 3);
            ((System.Windows.Forms.Control)lblFirstName).Name = "lblFirstName";
            tablePanel1.SetRow((System.Windows.Forms.Control)lblFirstName, 0);
            ((System.Windows.Forms.Control)lblFirstName).Size = new System.Drawing.Size(75, 36);
            ((System.Windows.Forms.Control)this.lblFirstName).TabIndex = 0;
            ((System.Windows.Forms.Control)lblFirstName).Text = "First Name";
            // 
            // groupNotes
            // 
            groupNotes.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupNotes.AppearanceCaption.Options.UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)groupNotes, 0);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)groupNotes, 10);
            ((System.Windows.Forms.Control)groupNotes).Controls.Add((System.Windows.Forms.Control)memoNotes);
            ((System.Windows.Forms.Control)groupNotes).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)groupNotes).Location = new System.Drawing.Point(3, 213);
            ((System.Windows.Forms.Control)groupNotes).Name = "groupNotes";
            tablePanel1.SetRow((System.Windows.Forms.Control)groupNotes, 5);
            ((System.Windows.Forms.Control)groupNotes).Size = new System.Drawing.Size(828, 150);
            ((System.Windows.Forms.Control)this.groupNotes).TabIndex = 35;
            ((System.Windows.Forms.Control)groupNotes).Text = "Notes";
            // 
            // memoNotes
            // 
            ((System.Windows.Forms.Control)memoNotes).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)memoNotes).Location = new System.Drawing.Point(2, 24);
            ((System.Windows.Forms.Control)memoNotes).Name = "memoNotes";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)memoNotes.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)memoNotes.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)memoNotes.Properties).MaxLength = 500;
            ((System.Windows.Forms.Control)memoNotes).Size = new System.Drawing.Size(824, 124);
            ((System.Windows.Forms.Control)this.memoNotes).TabIndex = 0;
            ((DevExpress.XtraEditors.BaseEdit)memoNotes).EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(memoNotes_EditValueChanging);
            // 
            // chkInactive
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)chkInactive, 6);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)chkInactive, 2);
            ((System.Windows.Forms.Control)chkInactive).Location = new System.Drawing.Point(557, 178);
            ((System.Windows.Forms.Control)chkInactive).Name = "chkInactive";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkInactive.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkInactive.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)chkInactive.Properties).Caption = "Inactive";
            tablePanel1.SetRow((System.Windows.Forms.Control)chkInactive, 4);
            ((System.Windows.Forms.Control)chkInactive).Size = new System.Drawing.Size(94, 21);
            ((System.Windows.Forms.Control)this.chkInactive).TabIndex = 36;
            // 
            // txtMobilePhone
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtMobilePhone, 1);
            ((System.Windows.Forms.Control)txtMobilePhone).Location = new System.Drawing.Point(84, 129);
            ((System.Windows.Forms.Control)txtMobilePhone).Name = "txtMobilePhone";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtMobilePhone.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtMobilePhone.Properties).Appearance.Options.UseFont = true;
            tablePanel1.SetRow((System.Windows.Forms.Control)txtMobilePhone, 3);
            ((System.Windows.Forms.Control)txtMobilePhone).Size = new System.Drawing.Size(142, 36);
            ((System.Windows.Forms.Control)this.txtMobilePhone).TabIndex = 9;
            // 
            // txtFirstName
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtFirstName, 1);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)txtFirstName, 3);
            ((System.Windows.Forms.Control)txtFirstName).Location = new System.Drawing.Point(84, 3);
            ((System.Windows.Forms.Control)txtFirstName).Name = "txtFirstName";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtFirstName.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtFirstName.Properties).Appearance.Options.UseFont = true;
            tablePanel1.SetRow((System.Windows.Forms.Control)txtFirstName, 0);
            ((System.Windows.Forms.Control)txtFirstName).Size = new System.Drawing.Size(248, 36);
            ((System.Windows.Forms.Control)this.txtFirstName).TabIndex = 6;
            // 
            // txtAccountNumber
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtAccountNumber, 3);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)txtAccountNumber, 2);
            ((System.Windows.Forms.Control)txtAccountNumber).Location = new System.Drawing.Point(288, 87);
            ((System.Windows.Forms.Control)txtAccountNumber).Name = "txtAccountNumber";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAccountNumber.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtAccountNumber.Properties).Appearance.Options.UseFont = true;
            tablePanel1.SetRow((System.Windows.Forms.Control)txtAccountNumber, 2);
            ((System.Windows.Forms.Control)txtAccountNumber).Size = new System.Drawing.Size(115, 36);
            ((System.Windows.Forms.Control)this.txtAccountNumber).TabIndex = 22;
            // 
            // chkIsWholesaler
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)chkIsWholesaler, 5);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)chkIsWholesaler, 3);
            ((System.Windows.Forms.Control)chkIsWholesaler).Location = new System.Drawing.Point(409, 94);
            ((System.Windows.Forms.Control)chkIsWholesaler).Name = "chkIsWholesaler";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkIsWholesaler.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkIsWholesaler.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)chkIsWholesaler.Properties).Caption = "Wholesaler";
            tablePanel1.SetRow((System.Windows.Forms.Control)chkIsWholesaler, 2);
            ((System.Windows.Forms.Control)chkIsWholesaler).Size = new System.Drawing.Size(242, 21);
            ((System.Windows.Forms.Control)this.chkIsWholesaler).TabIndex = 32;
            // 
            // lblAccountNum
            // 
            ((DevExpress.Utils.AppearanceObject)lblAccountNum.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)lblAccountNum.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)lblAccountNum, 2);
            ((System.Windows.Forms.Control)lblAccountNum).Location = new System.Drawing.Point(232, 96);
            ((System.Windows.Forms.Control)lblAccountNum).Name = "lblAccountNum";
            tablePanel1.SetRow((System.Windows.Forms.Control)lblAccountNum, 2);
            ((System.Windows.Forms.Control)lblAccountNum).Size = new System.Drawing.Size(50, 17);
            ((System.Windows.Forms.Control)this.lblAccountNum).TabIndex = 21;
            ((System.Windows.Forms.Control)lblAccountNum).Text = "Account";
            // 
            // labelControl5
            // 
            ((DevExpress.Utils.AppearanceObject)labelControl5.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)labelControl5.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)labelControl5, 2);
            ((System.Windows.Forms.Control)labelControl5).Location = new System.Drawing.Point(232, 180);
            ((System.Windows.Forms.Control)labelControl5).Name = "labelControl5";
            tablePanel1.SetRow((System.Windows.Forms.Control)labelControl5, 4);
            ((System.Windows.Forms.Control)labelControl5).Size = new System.Drawing.Size(38, 17);
            ((System.Windows.Forms.Control)this.labelControl5).TabIndex = 30;
            ((System.Windows.Forms.Control)labelControl5).Text = "Tax Id";
            ((System.Windows.Forms.Control)labelControl5).Click += new System.EventHandler(labelControl5_Click);
            // 
            // txtTaxCertificateNum
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtTaxCertificateNum, 3);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)txtTaxCertificateNum, 2);
            ((System.Windows.Forms.Control)txtTaxCertificateNum).Location = new System.Drawing.Point(288, 171);
            ((System.Windows.Forms.Control)txtTaxCertificateNum).Name = "txtTaxCertificateNum";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtTaxCertificateNum.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtTaxCertificateNum.Properties).Appearance.Options.UseFont = true;
            tablePanel1.SetRow((System.Windows.Forms.Control)txtTaxCertificateNum, 4);
            ((System.Windows.Forms.Control)txtTaxCertificateNum).Size = new System.Drawing.Size(115, 36);
            ((System.Windows.Forms.Control)this.txtTaxCertificateNum).TabIndex = 29;
            // 
            // txtFax
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtFax, 3);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)txtFax, 2);
            ((System.Windows.Forms.Control)txtFax).Location = new System.Drawing.Point(288, 129);
            ((System.Windows.Forms.Control)txtFax).Name = "txtFax";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtFax.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtFax.Properties).Appearance.Options.UseFont = true;
            tablePanel1.SetRow((System.Windows.Forms.Control)txtFax, 3);
            ((System.Windows.Forms.Control)txtFax).Size = new System.Drawing.Size(115, 36);
            ((System.Windows.Forms.Control)this.txtFax).TabIndex = 12;
            // 
            // lblFax
            // 
            ((DevExpress.Utils.AppearanceObject)lblFax.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)lblFax.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)lblFax, 2);
            ((System.Windows.Forms.Control)lblFax).Location = new System.Drawing.Point(232, 138);
            ((System.Windows.Forms.Control)lblFax).Name = "lblFax";
            tablePanel1.SetRow((System.Windows.Forms.Control)lblFax, 3);
            ((System.Windows.Forms.Control)lblFax).Size = new System.Drawing.Size(21, 17);
            ((System.Windows.Forms.Control)this.lblFax).TabIndex = 13;
            ((System.Windows.Forms.Control)lblFax).Text = "Fax";
            // 
            // txtEmail
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtEmail, 1);
            tablePanel1.SetColumnSpan((System.Windows.Forms.Control)txtEmail, 3);
            ((System.Windows.Forms.Control)txtEmail).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)txtEmail).Location = new System.Drawing.Point(84, 45);
            ((System.Windows.Forms.Control)txtEmail).Name = "txtEmail";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtEmail.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtEmail.Properties).Appearance.Options.UseFont = true;
            tablePanel1.SetRow((System.Windows.Forms.Control)txtEmail, 1);
            ((System.Windows.Forms.Control)txtEmail).Size = new System.Drawing.Size(248, 36);
            ((System.Windows.Forms.Control)this.txtEmail).TabIndex = 10;
            // 
            // labelControl4
            // 
            ((DevExpress.Utils.AppearanceObject)labelControl4.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)labelControl4.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)labelControl4, 0);
            ((System.Windows.Forms.Control)labelControl4).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)labelControl4).Location = new System.Drawing.Point(3, 129);
            ((System.Windows.Forms.Control)labelControl4).Name = "labelControl4";
            tablePanel1.SetRow((System.Windows.Forms.Control)labelControl4, 3);
            ((System.Windows.Forms.Control)labelControl4).Size = new System.Drawing.Size(75, 36);
            ((System.Windows.Forms.Control)this.labelControl4).TabIndex = 3;
            ((System.Windows.Forms.Control)labelControl4).Text = "Mobile";
            // 
            // lblLastName
            // 
            ((DevExpress.Utils.AppearanceObject)lblLastName.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)lblLastName.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)lblLastName, 4);
            ((System.Windows.Forms.Control)lblLastName).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)lblLastName).Location = new System.Drawing.Point(338, 3);
            ((System.Windows.Forms.Control)lblLastName).Name = "lblLastName";
            tablePanel1.SetRow((System.Windows.Forms.Control)lblLastName, 0);
            ((System.Windows.Forms.Control)lblLastName).Size = new System.Drawing.Size(65, 36);
            ((System.Windows.Forms.Control)this.lblLastName).TabIndex = 1;
            ((System.Windows.Forms.Control)lblLastName).Text = "Last Name";
            // 
            // lblEmail
            // 
            ((DevExpress.Utils.AppearanceObject)lblEmail.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)lblEmail.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)lblEmail, 0);
            ((System.Windows.Forms.Control)lblEmail).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)lblEmail).Location = new System.Drawing.Point(3, 45);
            ((System.Windows.Forms.Control)lblEmail).Name = "lblEmail";
            tablePanel1.SetRow((System.Windows.Forms.Control)lblEmail, 1);
            ((System.Windows.Forms.Control)lblEmail).Size = new System.Drawing.Size(75, 36);
            ((System.Windows.Forms.Control)this.lblEmail).TabIndex = 4;
            ((System.Windows.Forms.Control)lblEmail).Text = "Email";
            // 
            // chkIsTaxExempt
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)chkIsTaxExempt, 5);
            ((System.Windows.Forms.Control)chkIsTaxExempt).Location = new System.Drawing.Point(409, 178);
            ((System.Windows.Forms.Control)chkIsTaxExempt).Name = "chkIsTaxExempt";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkIsTaxExempt.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkIsTaxExempt.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)chkIsTaxExempt.Properties).Caption = "Tax Exempt";
            tablePanel1.SetRow((System.Windows.Forms.Control)chkIsTaxExempt, 4);
            ((System.Windows.Forms.Control)chkIsTaxExempt).Size = new System.Drawing.Size(142, 21);
            ((System.Windows.Forms.Control)this.chkIsTaxExempt).TabIndex = 31;
            chkIsTaxExempt.CheckedChanged += new System.EventHandler(chkIsTaxExempt_CheckedChanged);
            // 
            // txtLastName
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtLastName, 5);
            ((System.Windows.Forms.Control)txtLastName).Location = new System.Drawing.Point(409, 3);
            ((System.Windows.Forms.Control)txtLastName).Name = "txtLastName";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtLastName.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtLastName.Properties).Appearance.Options.UseFont = true;
            tablePanel1.SetRow((System.Windows.Forms.Control)txtLastName, 0);
            ((System.Windows.Forms.Control)txtLastName).Size = new System.Drawing.Size(142, 36);
            ((System.Windows.Forms.Control)this.txtLastName).TabIndex = 7;
            // 
            // labelControl3
            // 
            ((DevExpress.Utils.AppearanceObject)labelControl3.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)labelControl3.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)labelControl3, 6);
            ((System.Windows.Forms.Control)labelControl3).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)labelControl3).Location = new System.Drawing.Point(557, 3);
            ((System.Windows.Forms.Control)labelControl3).Name = "labelControl3";
            tablePanel1.SetRow((System.Windows.Forms.Control)labelControl3, 0);
            ((System.Windows.Forms.Control)labelControl3).Size = new System.Drawing.Size(44, 36);
            ((System.Windows.Forms.Control)this.labelControl3).TabIndex = 27;
            ((System.Windows.Forms.Control)labelControl3).Text = "Suffix";
            // 
            // lblPhone
            // 
            ((DevExpress.Utils.AppearanceObject)lblPhone.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)lblPhone.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)lblPhone, 0);
            ((System.Windows.Forms.Control)lblPhone).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)lblPhone).Location = new System.Drawing.Point(3, 87);
            ((System.Windows.Forms.Control)lblPhone).Name = "lblPhone";
            tablePanel1.SetRow((System.Windows.Forms.Control)lblPhone, 2);
            ((System.Windows.Forms.Control)lblPhone).Size = new System.Drawing.Size(75, 36);
            ((System.Windows.Forms.Control)this.lblPhone).TabIndex = 2;
            ((System.Windows.Forms.Control)lblPhone).Text = "Phone";
            // 
            // txtCustomerId
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtCustomerId, 1);
            ((System.Windows.Forms.Control)txtCustomerId).Location = new System.Drawing.Point(84, 171);
            ((System.Windows.Forms.Control)txtCustomerId).Name = "txtCustomerId";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtCustomerId.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtCustomerId.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtCustomerId.Properties).Leave += new System.EventHandler(txtCustomerId_Leave);
            tablePanel1.SetRow((System.Windows.Forms.Control)txtCustomerId, 4);
            ((System.Windows.Forms.Control)txtCustomerId).Size = new System.Drawing.Size(142, 36);
            ((System.Windows.Forms.Control)this.txtCustomerId).TabIndex = 25;
            ((DevExpress.XtraEditors.BaseEdit)txtCustomerId).EditValueChanged += new System.EventHandler(txtCustomerId_EditValueChanged);
            // 
            // txtPhone
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtPhone, 1);
            ((System.Windows.Forms.Control)txtPhone).Location = new System.Drawing.Point(84, 87);
            ((System.Windows.Forms.Control)txtPhone).Name = "txtPhone";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtPhone.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtPhone.Properties).Appearance.Options.UseFont = true;
            tablePanel1.SetRow((System.Windows.Forms.Control)txtPhone, 2);
            ((System.Windows.Forms.Control)txtPhone).Size = new System.Drawing.Size(142, 36);
            ((System.Windows.Forms.Control)this.txtPhone).TabIndex = 8;
            // 
            // txtSuffix
            // 
            tablePanel1.SetColumn((System.Windows.Forms.Control)txtSuffix, 7);
            ((System.Windows.Forms.Control)txtSuffix).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)txtSuffix).Location = new System.Drawing.Point(607, 3);
            ((System.Windows.Forms.Control)txtSuffix).Name = "txtSuffix";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtSuffix.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)txtSuffix.Properties).Appearance.Options.UseFont = true;
            tablePanel1.SetRow((System.Windows.Forms.Control)txtSuffix, 0);
            ((System.Windows.Forms.Control)txtSuffix).Size = new System.Drawing.Size(44, 36);
            ((System.Windows.Forms.Control)this.txtSuffix).TabIndex = 28;
            // 
            // labelControl1
            // 
            ((DevExpress.Utils.AppearanceObject)labelControl1.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((DevExpress.Utils.AppearanceOptions)labelControl1.Appearance.Options).UseFont = true;
            tablePanel1.SetColumn((System.Windows.Forms.Control)labelControl1, 0);
            ((System.Windows.Forms.Control)labelControl1).Location = new System.Drawing.Point(3, 180);
            ((System.Windows.Forms.Control)labelControl1).Name = "labelControl1";
            tablePanel1.SetRow((System.Windows.Forms.Control)labelControl1, 4);
            ((System.Windows.Forms.Control)labelControl1).Size = new System.Drawing.Size(75, 17);
            ((System.Windows.Forms.Control)this.labelControl1).TabIndex = 24;
            ((System.Windows.Forms.Control)labelControl1).Text = "Customer Id";
            // 
            // tabMisc
            // 
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)chkPriceBook);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)btnSmsHistory);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)groupShift4SavedCard);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)groupLoyalty);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)groupControl1);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)txtGlobalDiscount);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)custTotalsMisc);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)groupAR);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)groupStoreCredit);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)lookupPriceLevels);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)chkUsePriceLevel);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)chkIsCategoryDiscount);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)chkGiftCardEnabled);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)chkCheckEnabled);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)chkCashEnabled);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)chkCreditCardEnabled);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)chkIsGlobalDiscount);
            ((System.Windows.Forms.Control)tabMisc).Controls.Add((System.Windows.Forms.Control)chkIsWebCustomer);
            ((System.Windows.Forms.Control)tabMisc).Name = "tabMisc";
            tabMisc.Size = new System.Drawing.Size(1103, 581);
            ((System.Windows.Forms.Control)this.tabMisc).Text = "Misc";
            // 
            // chkPriceBook
            // 
            ((System.Windows.Forms.Control)chkPriceBook).Location = new System.Drawing.Point(10, 309);
            ((System.Windows.Forms.Control)chkPriceBook).Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            ((System.Windows.Forms.Control)chkPriceBook).Name = "chkPriceBook";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkPriceBook.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkPriceBook.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)chkPriceBook.Properties).Caption = "Use Price Book";
            ((System.Windows.Forms.Control)chkPriceBook).Size = new System.Drawing.Size(145, 21);
            ((System.Windows.Forms.Control)this.chkPriceBook).TabIndex = 37;
            chkPriceBook.CheckedChanged += new System.EventHandler(chkPriceBook_CheckedChanged);
            // 
            // btnSmsHistory
            // 
            ((DevExpress.XtraEditors.BaseStyleControl)btnSmsHistory).Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            ((DevExpress.XtraEditors.BaseStyleControl)btnSmsHistory).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraEditors.BaseStyleControl)btnSmsHistory).Appearance.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.BaseStyleControl)btnSmsHistory).Appearance.Options.UseFont = true;
            ((System.Windows.Forms.Control)btnSmsHistory).Location = new System.Drawing.Point(7, 350);
            ((System.Windows.Forms.Control)btnSmsHistory).Name = "btnSmsHistory";
            ((System.Windows.Forms.Control)btnSmsHistory).Size = new System.Drawing.Size(140, 35);
            ((System.Windows.Forms.Control)this.btnSmsHistory).TabIndex = 36;
            ((System.Windows.Forms.Control)btnSmsHistory).Text = "SMS History";
            ((System.Windows.Forms.Control)btnSmsHistory).Click += new System.EventHandler(btnSmsHistory_Click);
            // 
            // groupShift4SavedCard
            // 
            groupShift4SavedCard.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupShift4SavedCard.AppearanceCaption.Options.UseFont = true;
            ((System.Windows.Forms.Control)groupShift4SavedCard).Controls.Add((System.Windows.Forms.Control)btnShift4ClearCard);
            ((System.Windows.Forms.Control)groupShift4SavedCard).Controls.Add((System.Windows.Forms.Control)btnShift4SaveNewCard);
            ((System.Windows.Forms.Control)groupShift4SavedCard).Controls.Add((System.Windows.Forms.Control)lblShift4HasSavedCard);
            ((System.Windows.Forms.Control)groupShift4SavedCard).Location = new System.Drawing.Point(530, 381);
            ((System.Windows.Forms.Control)groupShift4SavedCard).Name = "groupShift4SavedCard";
            ((System.Windows.Forms.Control)groupShift4SavedCard).Size = new System.Drawing.Size(328, 98);
            ((System.Windows.Forms.Control)this.groupShift4SavedCard).TabIndex = 35;
            ((System.Windows.Forms.Control)groupShift4SavedCard).Text = "Saved Card";
            // 
            // btnShift4ClearCard
            // 
            ((DevExpress.XtraEditors.BaseStyleControl)btnShift4ClearCard).Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            ((DevExpress.XtraEditors.BaseStyleControl)btnShift4ClearCard).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraEditors.BaseStyleControl)btnShift4ClearCard).Appearance.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.BaseStyleControl)btnShift4ClearCard).Appearance.Options.UseFont = true;
            ((System.Windows.Forms.Control)btnShift4ClearCard).Location = new System.Drawing.Point(150, 54);
            ((System.Windows.Forms.Control)btnShift4ClearCard).Name = "btnShift4ClearCard";
            ((System.Windows.Forms.Control)btnShift4ClearCard).Size = new System.Drawing.Size(140, 35);
            ((System.Windows.Forms.Control)this.btnShift4ClearCard).TabIndex = 2;
            ((System.Windows.Forms.Control)btnShift4ClearCard).Text = "Clear Saved Card";
            ((System.Windows.Forms.Control)btnShift4ClearCard).Click += new System.EventHandler(this.btnShift4ClearCard_Click);
            // 
            // btnShift4SaveNewCard
            // 
            ((DevExpress.XtraEditors.BaseStyleControl)btnShift4SaveNewCard).Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            ((DevExpress.XtraEditors.BaseStyleControl)btnShift4SaveNewCard).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraEditors.BaseStyleControl)btnShift4SaveNewCard).Appearance.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.BaseStyleControl)btnShift4SaveNewCard).Appearance.Options.UseFont = true;
            ((System.Windows.Forms.Control)btnShift4SaveNewCard).Location = new System.Drawing.Point(5, 54);
            ((System.Windows.Forms.Control)btnShift4SaveNewCard).Name = "btnShift4SaveNewCard";
            ((System.Windows.Forms.Control)btnShift4SaveNewCard).Size = new System.Drawing.Size(140, 35);
            ((System.Windows.Forms.Control)this.btnShift4SaveNewCard).TabIndex = 1;
            ((System.Windows.Forms.Control)btnShift4SaveNewCard).Text = "Save New Card";
            ((System.Windows.Forms.Control)btnShift4SaveNewCard).Click += new System.EventHandler(this.btnShift4SaveNewCard_Click);
            // 
            // lblShift4HasSavedCard
            // 
            ((DevExpress.Utils.AppearanceObject)lblShift4HasSavedCard.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            ((DevExpress.Utils.AppearanceOptions)lblShift4HasSavedCard.Appearance.Options).UseFont = true;
            ((System.Windows.Forms.Control)lblShift4HasSavedCard).Location = new System.Drawing.Point(5, 30);
            ((System.Windows.Forms.Control)lblShift4HasSavedCard).Name = "lblShift4HasSavedCard";
            ((System.Windows.Forms.Control)lblShift4HasSavedCard).Size = new System.Drawing.Size(10, 17);
            ((System.Windows.Forms.Control)this.lblShift4HasSavedCard).TabIndex = 0;
            ((System.Windows.Forms.Control)lblShift4HasSavedCard).Text = "--";
            // 
            // groupLoyalty
            // 
            groupLoyalty.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupLoyalty.AppearanceCaption.Options.UseFont = true;
            ((System.Windows.Forms.Control)groupLoyalty).Controls.Add((System.Windows.Forms.Control)tablePanel7);
            ((System.Windows.Forms.Control)groupLoyalty).Location = new System.Drawing.Point(290, 384);
            ((System.Windows.Forms.Control)groupLoyalty).Name = "groupLoyalty";
            ((System.Windows.Forms.Control)groupLoyalty).Size = new System.Drawing.Size(233, 183);
            ((System.Windows.Forms.Control)this.groupLoyalty).TabIndex = 34;
            ((System.Windows.Forms.Control)groupLoyalty).Text = "Loyalty";
            // 
            // tablePanel7
            // 
            ((DevExpress.Utils.Base.XtraCollection<DevExpress.Utils.Layout.TablePanelColumn>)tablePanel7.Columns).AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            ((System.Windows.Forms.Control)tablePanel7).Controls.Add((System.Windows.Forms.Control)labelControl8);
            ((System.Windows.Forms.Control)tablePanel7).Controls.Add((System.Windows.Forms.Control)chkAllowRtLoyalty);
            ((System.Windows.Forms.Control)tablePanel7).Controls.Add((System.Windows.Forms.Control)spinLoyaltyPointsBalance);
            ((System.Windows.Forms.Control)tablePanel7).Controls.Add((System.Windows.Forms.Control)labelControl2);
            ((System.Windows.Forms.Control)tablePanel7).Controls.Add((System.Windows.Forms.Control)spinLoyaltyPointsEarned);
            ((System.Windows.Forms.Control)tablePanel7).Controls.Add((System.Windows.Forms.Control)labelControl6);
            ((System.Windows.Forms.Control)tablePanel7).Controls.Add((System.Windows.Forms.Control)spinLoyaltyPointsRedeemed);
            ((System.Windows.Forms.Control)tablePanel7).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)tablePanel7).Location = new System.Drawing.Point(2, 24);
            ((System.Windows.Forms.Control)tablePanel7).Name = "tablePanel7";
            ((DevExpress.Utils.Base.XtraCollection<DevExpress.Utils.Layout.TablePanelRow>)tablePanel7.Rows).AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            ((System.Windows.Forms.Control)tablePanel7).Size = new System.Drawing.Size(229, 157);
            ((System.Windows.Forms.Control)this.tablePanel7).TabIndex = 0;
            // 
            // labelControl8
            // 
            ((DevExpress.Utils.AppearanceObject)labelControl8.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            ((DevExpress.Utils.AppearanceOptions)labelControl8.Appearance.Options).UseFont = true;
            tablePanel7.SetColumn((System.Windows.Forms.Control)labelControl8, 0);
            ((System.Windows.Forms.Control)labelControl8).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)labelControl8).Location = new System.Drawing.Point(3, 63);
            ((System.Windows.Forms.Control)labelControl8).Name = "labelControl8";
            tablePanel7.SetRow((System.Windows.Forms.Control)labelControl8, 3);
            ((System.Windows.Forms.Control)labelControl8).Size = new System.Drawing.Size(14, 14);
            ((System.Windows.Forms.Control)this.labelControl8).TabIndex = 24;
            ((System.Windows.Forms.Control)labelControl8).Text = "Points Balance";
            // 
            // chkAllowRtLoyalty
            // 
            tablePanel7.SetColumn((System.Windows.Forms.Control)chkAllowRtLoyalty, 0);
            tablePanel7.SetColumnSpan((System.Windows.Forms.Control)chkAllowRtLoyalty, 2);
            ((System.Windows.Forms.Control)chkAllowRtLoyalty).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)chkAllowRtLoyalty).Location = new System.Drawing.Point(3, 3);
            ((System.Windows.Forms.Control)chkAllowRtLoyalty).Name = "chkAllowRtLoyalty";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkAllowRtLoyalty.Properties).Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)chkAllowRtLoyalty.Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)chkAllowRtLoyalty.Properties).Caption = "Allow Loyalty";
            tablePanel7.SetRow((System.Windows.Forms.Control)chkAllowRtLoyalty, 0);
            ((System.Windows.Forms.Control)chkAllowRtLoyalty).Size = new System.Drawing.Size(223, 14);
            ((System.Windows.Forms.Control)this.chkAllowRtLoyalty).TabIndex = 18;
            // 
            // spinLoyaltyPointsBalance
            // 
            tablePanel7.SetColumn((System.Windows.Forms.Control)spinLoyaltyPointsBalance, 1);
            ((System.Windows.Forms.Control)spinLoyaltyPointsBalance).Dock = System.Windows.Forms.DockStyle.Fill;
            ((DevExpress.XtraEditors.BaseEdit)spinLoyaltyPointsBalance).EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ((System.Windows.Forms.Control)spinLoyaltyPointsBalance).Enabled = false;
            ((System.Windows.Forms.Control)spinLoyaltyPointsBalance).Location = new System.Drawing.Point(23, 63);
            ((System.Windows.Forms.Control)spinLoyaltyPointsBalance).Name = "spinLoyaltyPointsBalance";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinLoyaltyPointsBalance.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinLoyaltyPointsBalance.Properties.MaxValue = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            tablePanel7.SetRow((System.Windows.Forms.Control)spinLoyaltyPointsBalance, 3);
            ((System.Windows.Forms.Control)spinLoyaltyPointsBalance).Size = new System.Drawing.Size(203, 36);
            ((System.Windows.Forms.Control)this.spinLoyaltyPointsBalance).TabIndex = 21;
            // 
            // labelControl2
            // 
            ((DevExpress.Utils.AppearanceObject)labelControl2.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            ((DevExpress.Utils.AppearanceOptions)labelControl2.Appearance.Options).UseFont = true;
            tablePanel7.SetColumn((System.Windows.Forms.Control)labelControl2, 0);
            ((System.Windows.Forms.Control)labelControl2).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)labelControl2).Location = new System.Drawing.Point(3, 43);
            ((System.Windows.Forms.Control)labelControl2).Name = "labelControl2";
            tablePanel7.SetRow((System.Windows.Forms.Control)labelControl2, 2);
            ((System.Windows.Forms.Control)labelControl2).Size = new System.Drawing.Size(14, 14);
            ((System.Windows.Forms.Control)this.labelControl2).TabIndex = 23;
            ((System.Windows.Forms.Control)labelControl2).Text = "Points Converted";
            // 
            // spinLoyaltyPointsEarned
            // 
            tablePanel7.SetColumn((System.Windows.Forms.Control)spinLoyaltyPointsEarned, 1);
            ((System.Windows.Forms.Control)spinLoyaltyPointsEarned).Dock = System.Windows.Forms.DockStyle.Fill;
            ((DevExpress.XtraEditors.BaseEdit)spinLoyaltyPointsEarned).EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ((System.Windows.Forms.Control)spinLoyaltyPointsEarned).Enabled = false;
            ((System.Windows.Forms.Control)spinLoyaltyPointsEarned).Location = new System.Drawing.Point(23, 23);
            ((System.Windows.Forms.Control)spinLoyaltyPointsEarned).Name = "spinLoyaltyPointsEarned";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinLoyaltyPointsEarned.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinLoyaltyPointsEarned.Properties.MaxValue = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            tablePanel7.SetRow((System.Windows.Forms.Control)spinLoyaltyPointsEarned, 1);
            ((System.Windows.Forms.Control)spinLoyaltyPointsEarned).Size = new System.Drawing.Size(203, 36);
            ((System.Windows.Forms.Control)this.spinLoyaltyPointsEarned).TabIndex = 19;
            // 
            // labelControl6
            // 
            ((DevExpress.Utils.AppearanceObject)labelControl6.Appearance).Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            ((DevExpress.Utils.AppearanceOptions)labelControl6.Appearance.Options).UseFont = true;
            tablePanel7.SetColumn((System.Windows.Forms.Control)labelControl6, 0);
            ((System.Windows.Forms.Control)labelControl6).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)labelControl6).Location = new System.Drawing.Point(3, 23);
            ((System.Windows.Forms.Control)labelControl6).Name = "labelControl6";
            tablePanel7.SetRow((System.Windows.Forms.Control)labelControl6, 1);
            ((System.Windows.Forms.Control)labelControl6).Size = new System.Drawing.Size(14, 14);
            ((System.Windows.Forms.Control)this.labelControl6).TabIndex = 22;
            ((System.Windows.Forms.Control)labelControl6).Text = "Points Earned";
            // 
            // spinLoyaltyPointsRedeemed
            // 
            tablePanel7.SetColumn((System.Windows.Forms.Control)spinLoyaltyPointsRedeemed, 1);
            ((System.Windows.Forms.Control)spinLoyaltyPointsRedeemed).Dock = System.Windows.Forms.DockStyle.Fill;
            ((DevExpress.XtraEditors.BaseEdit)spinLoyaltyPointsRedeemed).EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ((System.Windows.Forms.Control)spinLoyaltyPointsRedeemed).Enabled = false;
            ((System.Windows.Forms.Control)spinLoyaltyPointsRedeemed).Location = new System.Drawing.Point(23, 43);
            ((System.Windows.Forms.Control)spinLoyaltyPointsRedeemed).Name = "spinLoyaltyPointsRedeemed";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinLoyaltyPointsRedeemed.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinLoyaltyPointsRedeemed.Properties.MaxValue = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            tablePanel7.SetRow((System.Windows.Forms.Control)spinLoyaltyPointsRedeemed, 2);
            ((System.Windows.Forms.Control)spinLoyaltyPointsRedeemed).Size = new System.Drawing.Size(203, 36);
            ((System.Windows.Forms.Control)this.spinLoyaltyPointsRedeemed).TabIndex = 20;
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            ((System.Windows.Forms.Control)groupControl1).Controls.Add((System.Windows.Forms.Control)tablePanel11);
            ((System.Windows.Forms.Control)groupControl1).Location = new System.Drawing.Point(528, 3);
            ((System.Windows.Forms.Control)groupControl1).Name = "groupControl1";
            ((System.Windows.Forms.Control)groupControl1).Size = new System.Drawing.Size(329, 369);
            ((System.Windows.Forms.Control)this.groupControl1).TabIndex = 33;
            ((System.Windows.Forms.Control)groupControl1).Text = "UserDefinedFields";
            ((System.Windows.Forms.Control)groupControl1).Paint += new System.Windows.Forms.PaintEventHandler(groupControl1_Paint);
            // 
            // tablePanel11
            // 
            ((DevExpress.Utils.Base.XtraCollection<DevExpress.Utils.Layout.TablePanelColumn>)tablePanel11.Columns).AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 55F)});
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)txtUDF8);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)lblUdf1);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)txtUDF7);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)lblUdf8);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)txtUDF6);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)txtUDF1);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)txtUDF5);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)lblUdf2);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)txtUDF4);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)txtUDF3);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)lblUdf3);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)lblUdf4);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)txtUDF2);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)lblUdf7);
            ((System.Windows.Forms.Control)tablePanel11).Controls.Add((System.Windows.Forms.Control)lblUdf5);
        }
    }
}
