using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RT2_5.Models.Extensions;

namespace POS2_5.Customers
{
    partial class AddOrUpdateCustomer
    {
        private void InitializeComponentPart5()
        {
            this.tablePanel11.Controls.Add(this.lblUdf6);
            this.tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Location = new System.Drawing.Point(2, 24);
            this.tablePanel11.Name = "tablePanel11";
            this.tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel11.Size = new System.Drawing.Size(325, 343);
            this.tablePanel11.TabIndex = 0;

            // 
            // txtUDF8
            // 
            this.tablePanel11.SetColumn(this.txtUDF8, 1);
            this.txtUDF8.Location = new System.Drawing.Point(23, 143);
            this.txtUDF8.Name = "txtUDF8";
            this.txtUDF8.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtUDF8.Properties.Appearance.Options.UseFont = true;
            this.tablePanel11.SetRow(this.txtUDF8, 7);
            this.txtUDF8.Size = new System.Drawing.Size(299, 36);
            this.txtUDF8.TabIndex = 7;

            // 
            // lblUdf1
            // 
            this.lblUdf1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUdf1.Appearance.Options.UseFont = true;
            this.tablePanel11.SetColumn(this.lblUdf1, 0);
            this.lblUdf1.Location = new System.Drawing.Point(0, 0);
            this.lblUdf1.Name = "lblUdf1";
            this.tablePanel11.SetRow(this.lblUdf1, 0);
            this.lblUdf1.Size = new System.Drawing.Size(0, 0);
            this.lblUdf1.TabIndex = 8;
            this.lblUdf1.Text = "UDF1";

            // 
            // txtUDF7
            // 
            this.tablePanel11.SetColumn(this.txtUDF7, 1);
            this.txtUDF7.Location = new System.Drawing.Point(23, 123);
            this.txtUDF7.Name = "txtUDF7";
            this.txtUDF7.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtUDF7.Properties.Appearance.Options.UseFont = true;
            this.tablePanel11.SetRow(this.txtUDF7, 6);
            this.txtUDF7.Size = new System.Drawing.Size(299, 36);
            this.txtUDF7.TabIndex = 6;

            // 
            // lblUdf8
            // 
            this.lblUdf8.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUdf8.Appearance.Options.UseFont = true;
            this.tablePanel11.SetColumn(this.lblUdf8, 0);
            this.lblUdf8.Location = new System.Drawing.Point(0, 0);
            this.lblUdf8.Name = "lblUdf8";
            this.tablePanel11.SetRow(this.lblUdf8, 7);
            this.lblUdf8.Size = new System.Drawing.Size(0, 0);
            this.lblUdf8.TabIndex = 16;
            this.lblUdf8.Text = "UDF8";

            // 
            // txtUDF6
            // 
            this.tablePanel11.SetColumn(this.txtUDF6, 1);
            this.txtUDF6.Location = new System.Drawing.Point(23, 103);
            this.txtUDF6.Name = "txtUDF6";
            this.txtUDF6.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtUDF6.Properties.Appearance.Options.UseFont = true;
            this.tablePanel11.SetRow(this.txtUDF6, 5);
            this.txtUDF6.Size = new System.Drawing.Size(299, 36);
            this.txtUDF6.TabIndex = 5;

            // 
            // txtUDF1
            // 
            this.tablePanel11.SetColumn(this.txtUDF1, 1);
            this.txtUDF1.Location = new System.Drawing.Point(23, 3);
            this.txtUDF1.Name = "txtUDF1";
            this.txtUDF1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtUDF1.Properties.Appearance.Options.UseFont = true;
            this.tablePanel11.SetRow(this.txtUDF1, 0);
            this.txtUDF1.Size = new System.Drawing.Size(299, 36);
            this.txtUDF1.TabIndex = 0;

            // 
            // txtUDF5
            // 
            this.tablePanel11.SetColumn(this.txtUDF5, 1);
            this.txtUDF5.Location = new System.Drawing.Point(23, 83);
            this.txtUDF5.Name = "txtUDF5";
            this.txtUDF5.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtUDF5.Properties.Appearance.Options.UseFont = true;
            this.tablePanel11.SetRow(this.txtUDF5, 4);
            this.txtUDF5.Size = new System.Drawing.Size(299, 36);
            this.txtUDF5.TabIndex = 4;

            // 
            // lblUdf2
            // 
            this.lblUdf2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUdf2.Appearance.Options.UseFont = true;
            this.tablePanel11.SetColumn(this.lblUdf2, 0);
            this.lblUdf2.Location = new System.Drawing.Point(0, 0);
            this.lblUdf2.Name = "lblUdf2";
            this.tablePanel11.SetRow(this.lblUdf2, 1);
            this.lblUdf2.Size = new System.Drawing.Size(0, 0);
            this.lblUdf2.TabIndex = 12;
            this.lblUdf2.Text = "UDF2";

            // 
            // txtUDF4
            // 
            this.tablePanel11.SetColumn(this.txtUDF4, 1);
            this.txtUDF4.Location = new System.Drawing.Point(23, 63);
            this.txtUDF4.Name = "txtUDF4";
            this.txtUDF4.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtUDF4.Properties.Appearance.Options.UseFont = true;
            this.tablePanel11.SetRow(this.txtUDF4, 3);
            this.txtUDF4.Size = new System.Drawing.Size(299, 36);
            this.txtUDF4.TabIndex = 3;

            // 
            // txtUDF3
            // 
            this.tablePanel11.SetColumn(this.txtUDF3, 1);
            this.txtUDF3.Location = new System.Drawing.Point(23, 43);
            this.txtUDF3.Name = "txtUDF3";
            this.txtUDF3.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtUDF3.Properties.Appearance.Options.UseFont = true;
            this.tablePanel11.SetRow(this.txtUDF3, 2);
            this.txtUDF3.Size = new System.Drawing.Size(299, 36);
            this.txtUDF3.TabIndex = 2;

            // 
            // lblUdf3
            // 
            this.lblUdf3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUdf3.Appearance.Options.UseFont = true;
            this.tablePanel11.SetColumn(this.lblUdf3, 0);
            this.lblUdf3.Location = new System.Drawing.Point(0, 0);
            this.lblUdf3.Name = "lblUdf3";
            this.tablePanel11.SetRow(this.lblUdf3, 2);
            this.lblUdf3.Size = new System.Drawing.Size(0, 0);
            this.lblUdf3.TabIndex = 13;
            this.lblUdf3.Text = "UDF3";

            // 
            // lblUdf4
            // 
            this.lblUdf4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUdf4.Appearance.Options.UseFont = true;
            this.tablePanel11.SetColumn(this.lblUdf4, 0);
            this.lblUdf4.Location = new System.Drawing.Point(0, 0);
            this.lblUdf4.Name = "lblUdf4";
            this.tablePanel11.SetRow(this.lblUdf4, 3);
            this.lblUdf4.Size = new System.Drawing.Size(0, 0);
            this.lblUdf4.TabIndex = 10;
            this.lblUdf4.Text = "UDF4";

            // 
            // txtUDF2
            // 
            this.tablePanel11.SetColumn(this.txtUDF2, 1);
            this.txtUDF2.Location = new System.Drawing.Point(23, 23);
            this.txtUDF2.Name = "txtUDF2";
            this.txtUDF2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtUDF2.Properties.Appearance.Options.UseFont = true;
            this.tablePanel11.SetRow(this.txtUDF2, 1);
            this.txtUDF2.Size = new System.Drawing.Size(299, 36);
            this.txtUDF2.TabIndex = 1;

            // 
            // lblUdf7
            // 
            this.lblUdf7.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUdf7.Appearance.Options.UseFont = true;
            this.tablePanel11.SetColumn(this.lblUdf7, 0);
            this.lblUdf7.Location = new System.Drawing.Point(0, 0);
            this.lblUdf7.Name = "lblUdf7";
            this.tablePanel11.SetRow(this.lblUdf7, 6);
            this.lblUdf7.Size = new System.Drawing.Size(0, 0);
            this.lblUdf7.TabIndex = 15;
            this.lblUdf7.Text = "UDF7";

            // 
            // lblUdf5
            // 
            this.lblUdf5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUdf5.Appearance.Options.UseFont = true;
            this.tablePanel11.SetColumn(this.lblUdf5, 0);
            this.lblUdf5.Location = new System.Drawing.Point(0, 0);
            this.lblUdf5.Name = "lblUdf5";
            this.tablePanel11.SetRow(this.lblUdf5, 4);
            this.lblUdf5.Size = new System.Drawing.Size(0, 0);
            this.lblUdf5.TabIndex = 14;
            this.lblUdf5.Text = "UDF5";

            // 
            // lblUdf6
            // 
            this.lblUdf6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUdf6.Appearance.Options.UseFont = true;
            this.tablePanel11.SetColumn(this.lblUdf6, 0);
            this.lblUdf6.Location = new System.Drawing.Point(0, 0);
            this.lblUdf6.Name = "lblUdf6";
            this.tablePanel11.SetRow(this.lblUdf6, 5);
            this.lblUdf6.Size = new System.Drawing.Size(0, 0);
            this.lblUdf6.TabIndex = 11;
            this.lblUdf6.Text = "UDF6";

            // 
            // txtGlobalDiscount
            // 
            this.txtGlobalDiscount.Location = new System.Drawing.Point(176, 262);
            this.txtGlobalDiscount.Name = "txtGlobalDiscount";
            this.txtGlobalDiscount.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtGlobalDiscount.Properties.Appearance.Options.UseFont = true;
            this.txtGlobalDiscount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGlobalDiscount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGlobalDiscount.Size = new System.Drawing.Size(108, 36);
            this.txtGlobalDiscount.TabIndex = 13;
            this.txtGlobalDiscount.EditValueChanged += new System.EventHandler(this.txtGlobalDiscount_EditValueChanged);

            // 
            // custTotalsMisc
            // 
            this.custTotalsMisc.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.custTotalsMisc.Location = new System.Drawing.Point(868, 0);
            this.custTotalsMisc.Name = "custTotalsMisc";
            this.custTotalsMisc.Size = new System.Drawing.Size(230, 177);
            this.custTotalsMisc.TabIndex = 1;

            // 
            // groupAR
            // 
            this.groupAR.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupAR.AppearanceCaption.Options.UseFont = true;
            this.groupAR.Controls.Add(this.tablePanel3);
            this.groupAR.Location = new System.Drawing.Point(292, 139);
            this.groupAR.Name = "groupAR";
            this.groupAR.Size = new System.Drawing.Size(233, 241);
            this.groupAR.TabIndex = 30;
            this.groupAR.Text = "Account Receivable";

            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 21.38F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 38.62F)});
            this.tablePanel3.Controls.Add(this.btnArBalanceHistory);
            this.tablePanel3.Controls.Add(this.btnArUnpaidInvoices);
            this.tablePanel3.Controls.Add(this.btnModifyARBalance);
            this.tablePanel3.Controls.Add(this.chkAllowAR);
            this.tablePanel3.Controls.Add(this.txtARBalance);
            this.tablePanel3.Controls.Add(this.lblARLimit);
            this.tablePanel3.Controls.Add(this.txtARLimit);
            this.tablePanel3.Controls.Add(this.lblARBalance);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(2, 24);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel3.Size = new System.Drawing.Size(229, 215);
            this.tablePanel3.TabIndex = 34;

            // 
            // btnArBalanceHistory
            // 
            this.btnArBalanceHistory.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnArBalanceHistory.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnArBalanceHistory.Appearance.Options.UseBackColor = true;
            this.btnArBalanceHistory.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnArBalanceHistory, 1);
            this.btnArBalanceHistory.Enabled = false;
            this.btnArBalanceHistory.Location = new System.Drawing.Point(23, 142);
            this.btnArBalanceHistory.Name = "btnArBalanceHistory";
            this.tablePanel3.SetRow(this.btnArBalanceHistory, 5);
            this.btnArBalanceHistory.Size = new System.Drawing.Size(203, 31);
            this.btnArBalanceHistory.TabIndex = 18;
            this.btnArBalanceHistory.Text = "History";
            this.btnArBalanceHistory.Click += new System.EventHandler(this.btnArBalanceHistory_Click);

            // 
            // btnArUnpaidInvoices
            // 
            this.btnArUnpaidInvoices.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnArUnpaidInvoices.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnArUnpaidInvoices.Appearance.Options.UseBackColor = true;
            this.btnArUnpaidInvoices.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnArUnpaidInvoices, 1);
            this.btnArUnpaidInvoices.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnArUnpaidInvoices.Location = new System.Drawing.Point(23, 83);
            this.btnArUnpaidInvoices.MinimumSize = new System.Drawing.Size(100, 25);
            this.btnArUnpaidInvoices.Name = "btnArUnpaidInvoices";
            this.tablePanel3.SetRow(this.btnArUnpaidInvoices, 4);
            this.btnArUnpaidInvoices.Size = new System.Drawing.Size(203, 25);
            this.btnArUnpaidInvoices.TabIndex = 17;
            this.btnArUnpaidInvoices.Text = "Unpaid Invoices";
            this.btnArUnpaidInvoices.Click += new System.EventHandler(this.btnArUnpaidInvoices_Click);

            // 
            // btnModifyARBalance
            // 
            this.btnModifyARBalance.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnModifyARBalance.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnModifyARBalance.Appearance.Options.UseBackColor = true;
            this.btnModifyARBalance.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnModifyARBalance, 1);
            this.btnModifyARBalance.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnModifyARBalance.Location = new System.Drawing.Point(23, 63);
            this.btnModifyARBalance.MinimumSize = new System.Drawing.Size(100, 25);
            this.btnModifyARBalance.Name = "btnModifyARBalance";
            this.tablePanel3.SetRow(this.btnModifyARBalance, 3);
            this.btnModifyARBalance.Size = new System.Drawing.Size(203, 25);
            this.btnModifyARBalance.TabIndex = 16;
            this.btnModifyARBalance.Text = "Modify";
            this.btnModifyARBalance.Click += new System.EventHandler(this.btnModifyARBalance_Click);

            // 
            // chkAllowAR
            // 
            this.tablePanel3.SetColumn(this.chkAllowAR, 0);
            this.tablePanel3.SetColumnSpan(this.chkAllowAR, 2);
            this.chkAllowAR.Location = new System.Drawing.Point(3, 3);
            this.chkAllowAR.Name = "chkAllowAR";
            this.chkAllowAR.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkAllowAR.Properties.Appearance.Options.UseFont = true;
            this.chkAllowAR.Properties.Caption = "Allow AR";
            this.tablePanel3.SetRow(this.chkAllowAR, 0);
            this.chkAllowAR.Size = new System.Drawing.Size(223, 21);
            this.chkAllowAR.TabIndex = 6;

            // 
            // txtARBalance
            // 
            this.tablePanel3.SetColumn(this.txtARBalance, 1);
            this.txtARBalance.Location = new System.Drawing.Point(23, 23);
            this.txtARBalance.Name = "txtARBalance";
            this.txtARBalance.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtARBalance.Properties.Appearance.Options.UseFont = true;
            this.tablePanel3.SetRow(this.txtARBalance, 1);
            this.txtARBalance.Size = new System.Drawing.Size(203, 36);
            this.txtARBalance.TabIndex = 7;

            // 
            // lblARLimit
            // 
            this.lblARLimit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblARLimit.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.lblARLimit, 0);
            this.lblARLimit.Location = new System.Drawing.Point(0, 0);
            this.lblARLimit.Name = "lblARLimit";
            this.tablePanel3.SetRow(this.lblARLimit, 2);
            this.lblARLimit.Size = new System.Drawing.Size(0, 0);
            this.lblARLimit.TabIndex = 2;
            this.lblARLimit.Text = "AR Limit";

            // 
            // txtARLimit
            // 
            this.tablePanel3.SetColumn(this.txtARLimit, 1);
            this.txtARLimit.Location = new System.Drawing.Point(23, 43);
            this.txtARLimit.Name = "txtARLimit";
            this.txtARLimit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtARLimit.Properties.Appearance.Options.UseFont = true;
            this.tablePanel3.SetRow(this.txtARLimit, 2);
            this.txtARLimit.Size = new System.Drawing.Size(203, 36);
            this.txtARLimit.TabIndex = 8;

            // 
            // lblARBalance
            // 
            this.lblARBalance.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblARBalance.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.lblARBalance, 0);
            this.lblARBalance.Location = new System.Drawing.Point(0, 0);
            this.lblARBalance.Name = "lblARBalance";
            this.tablePanel3.SetRow(this.lblARBalance, 1);
            this.lblARBalance.Size = new System.Drawing.Size(0, 0);
            this.lblARBalance.TabIndex = 0;
            this.lblARBalance.Text = "AR Balance";

            // 
            // groupStoreCredit
            // 
            this.groupStoreCredit.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupStoreCredit.AppearanceCaption.Options.UseFont = true;
            this.groupStoreCredit.Controls.Add(this.tablePanel2);
            this.groupStoreCredit.Location = new System.Drawing.Point(292, 3);
            this.groupStoreCredit.Name = "groupStoreCredit";
            this.groupStoreCredit.Size = new System.Drawing.Size(233, 129);
            this.groupStoreCredit.TabIndex = 32;
            this.groupStoreCredit.Text = "Store Credit";

            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 16.96F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel2.Controls.Add(this.btnModify);
            this.tablePanel2.Controls.Add(this.lblStoreCredit);
            this.tablePanel2.Controls.Add(this.btnStoreCreditHistory);
            this.tablePanel2.Controls.Add(this.txtStoreCredit);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(2, 24);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel2.Size = new System.Drawing.Size(229, 103);
            this.tablePanel2.TabIndex = 34;

            // 
            // btnModify
            // 
            this.btnModify.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnModify.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnModify.Appearance.Options.UseBackColor = true;
            this.btnModify.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnModify, 2);
            this.btnModify.Location = new System.Drawing.Point(128, 39);
            this.btnModify.Name = "btnModify";
            this.tablePanel2.SetRow(this.btnModify, 1);
            this.btnModify.Size = new System.Drawing.Size(99, 44);
            this.btnModify.TabIndex = 15;
            this.btnModify.Text = "Modify";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);

            // 
            // lblStoreCredit
            // 
            this.lblStoreCredit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblStoreCredit.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.lblStoreCredit, 0);
            this.lblStoreCredit.Location = new System.Drawing.Point(0, 0);
            this.lblStoreCredit.Name = "lblStoreCredit";
            this.tablePanel2.SetRow(this.lblStoreCredit, 0);
            this.lblStoreCredit.Size = new System.Drawing.Size(0, 0);
            this.lblStoreCredit.TabIndex = 12;
            this.lblStoreCredit.Text = "Balance";

            // 
            // btnStoreCreditHistory
            // 
            this.btnStoreCreditHistory.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnStoreCreditHistory.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnStoreCreditHistory.Appearance.Options.UseBackColor = true;
            this.btnStoreCreditHistory.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnStoreCreditHistory, 1);
            this.btnStoreCreditHistory.Location = new System.Drawing.Point(23, 39);
            this.btnStoreCreditHistory.Name = "btnStoreCreditHistory";
            this.tablePanel2.SetRow(this.btnStoreCreditHistory, 1);
            this.btnStoreCreditHistory.Size = new System.Drawing.Size(99, 44);
            this.btnStoreCreditHistory.TabIndex = 14;
            this.btnStoreCreditHistory.Text = "History";
            this.btnStoreCreditHistory.Click += new System.EventHandler(this.btnStoreCreditHistory_Click);

            // 
            // txtStoreCredit
            // 
            this.tablePanel2.SetColumn(this.txtStoreCredit, 1);
            this.tablePanel2.SetColumnSpan(this.txtStoreCredit, 2);
            this.txtStoreCredit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStoreCredit.Location = new System.Drawing.Point(23, 3);
            this.txtStoreCredit.Name = "txtStoreCredit";
            this.txtStoreCredit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtStoreCredit.Properties.Appearance.Options.UseFont = true;
            this.txtStoreCredit.Properties.ReadOnly = true;
            this.txtStoreCredit.Properties.UseReadOnlyAppearance = false;
            this.tablePanel2.SetRow(this.txtStoreCredit, 0);
            this.txtStoreCredit.Size = new System.Drawing.Size(204, 36);
            this.txtStoreCredit.TabIndex = 13;

            // 
            // lookupPriceLevels
            // 
            this.lookupPriceLevels.Location = new System.Drawing.Point(176, 218);
            this.lookupPriceLevels.Name = "lookupPriceLevels";
            this.lookupPriceLevels.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lookupPriceLevels.Properties.Appearance.Options.UseFont = true;
            this.lookupPriceLevels.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupPriceLevels.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Display", "Display", 57, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookupPriceLevels.Properties.DataSource = this.bsPriceLevels;
            this.lookupPriceLevels.Properties.DisplayMember = "Display";
            this.lookupPriceLevels.Properties.NullText = "";
            this.lookupPriceLevels.Properties.ValueMember = "Id";
            this.lookupPriceLevels.Size = new System.Drawing.Size(108, 36);
            this.lookupPriceLevels.TabIndex = 19;

            // 
            // chkUsePriceLevel
            // 
            this.chkUsePriceLevel.Location = new System.Drawing.Point(10, 226);
            this.chkUsePriceLevel.Name = "chkUsePriceLevel";
            this.chkUsePriceLevel.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkUsePriceLevel.Properties.Appearance.Options.UseFont = true;
            this.chkUsePriceLevel.Properties.Caption = "Use Price Level";
            this.chkUsePriceLevel.Size = new System.Drawing.Size(136, 21);
            this.chkUsePriceLevel.TabIndex = 17;
            this.chkUsePriceLevel.CheckedChanged += new System.EventHandler(this.chkUsePriceLevel_CheckedChanged_1);

            // 
            // chkIsCategoryDiscount
            // 
            this.chkIsCategoryDiscount.Location = new System.Drawing.Point(10, 156);
            this.chkIsCategoryDiscount.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.chkIsCategoryDiscount.Name = "chkIsCategoryDiscount";
            this.chkIsCategoryDiscount.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkIsCategoryDiscount.Properties.Appearance.Options.UseFont = true;
            this.chkIsCategoryDiscount.Properties.Caption = "Is Category Discount";
            this.chkIsCategoryDiscount.Size = new System.Drawing.Size(191, 21);
            this.chkIsCategoryDiscount.TabIndex = 29;

            // 
            // chkGiftCardEnabled
            // 
            this.chkGiftCardEnabled.Location = new System.Drawing.Point(10, 122);
            this.chkGiftCardEnabled.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.chkGiftCardEnabled.Name = "chkGiftCardEnabled";
            this.chkGiftCardEnabled.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkGiftCardEnabled.Properties.Appearance.Options.UseFont = true;
            this.chkGiftCardEnabled.Properties.Caption = "Gift Card Enabled";
            this.chkGiftCardEnabled.Size = new System.Drawing.Size(191, 21);
            this.chkGiftCardEnabled.TabIndex = 26;

            // 
            // chkCheckEnabled
            // 
            this.chkCheckEnabled.Location = new System.Drawing.Point(10, 86);
            this.chkCheckEnabled.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.chkCheckEnabled.Name = "chkCheckEnabled";
            this.chkCheckEnabled.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkCheckEnabled.Properties.Appearance.Options.UseFont = true;
            this.chkCheckEnabled.Properties.Caption = "Check Enabled";
            this.chkCheckEnabled.Size = new System.Drawing.Size(145, 21);
            this.chkCheckEnabled.TabIndex = 25;

            // 
            // chkCashEnabled
            // 
            this.chkCashEnabled.Location = new System.Drawing.Point(10, 16);
            this.chkCashEnabled.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.chkCashEnabled.Name = "chkCashEnabled";
            this.chkCashEnabled.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkCashEnabled.Properties.Appearance.Options.UseFont = true;
            this.chkCashEnabled.Properties.Caption = "Cash Enabled";
            this.chkCashEnabled.Size = new System.Drawing.Size(168, 21);
            this.chkCashEnabled.TabIndex = 21;

            // 
            // chkCreditCardEnabled
            // 
            this.chkCreditCardEnabled.Location = new System.Drawing.Point(10, 51);
            this.chkCreditCardEnabled.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.chkCreditCardEnabled.Name = "chkCreditCardEnabled";
            this.chkCreditCardEnabled.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkCreditCardEnabled.Properties.Appearance.Options.UseFont = true;
            this.chkCreditCardEnabled.Properties.Caption = "Credit Card Enabled";
            this.chkCreditCardEnabled.Size = new System.Drawing.Size(168, 21);
            this.chkCreditCardEnabled.TabIndex = 22;

            // 
            // chkIsGlobalDiscount
            // 
            this.chkIsGlobalDiscount.Location = new System.Drawing.Point(10, 268);
            this.chkIsGlobalDiscount.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.chkIsGlobalDiscount.Name = "chkIsGlobalDiscount";
            this.chkIsGlobalDiscount.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkIsGlobalDiscount.Properties.Appearance.Options.UseFont = true;
            this.chkIsGlobalDiscount.Properties.Caption = "Global Discount %";
            this.chkIsGlobalDiscount.Size = new System.Drawing.Size(145, 21);
            this.chkIsGlobalDiscount.TabIndex = 10;
            this.chkIsGlobalDiscount.CheckedChanged += new System.EventHandler(this.chkIsGlobalDiscount_CheckedChanged);

            // 
            // chkIsWebCustomer
            // 
            this.chkIsWebCustomer.Location = new System.Drawing.Point(10, 191);
            this.chkIsWebCustomer.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.chkIsWebCustomer.Name = "chkIsWebCustomer";
            this.chkIsWebCustomer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkIsWebCustomer.Properties.Appearance.Options.UseFont = true;
            this.chkIsWebCustomer.Properties.Caption = "Is Web Customer";
            this.chkIsWebCustomer.Size = new System.Drawing.Size(176, 21);
            this.chkIsWebCustomer.TabIndex = 14;

            // 
            // tabPageCustomerTransactions
            // 
            this.tabPageCustomerTransactions.Controls.Add(this.tablePanel4);
            this.tabPageCustomerTransactions.Name = "tabPageCustomerTransactions";
            this.tabPageCustomerTransactions.Size = new System.Drawing.Size(1103, 581);
            this.tabPageCustomerTransactions.Text = "Customer Transactions";

            // 
            // tablePanel4
            // 
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel4.Controls.Add(this.gcProductSales);
            this.tablePanel4.Controls.Add(this.stackPanel2);
            this.tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Location = new System.Drawing.Point(0, 0);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 423F)});
            this.tablePanel4.Size = new System.Drawing.Size(1103, 581);
            this.tablePanel4.TabIndex = 0;

            // 
            // stackPanel2
            // 
            this.stackPanel2.AutoSize = true;
            this.tablePanel4.SetColumn(this.stackPanel2, 1);
            this.stackPanel2.Controls.Add(this.custTotalsTransactions);
            this.stackPanel2.Controls.Add(this.dateCustTransastions_Start);
            this.stackPanel2.Controls.Add(this.dateCustTransastions_End);
            this.stackPanel2.Controls.Add(this.chkIncludeHeldAndOpen);
            this.stackPanel2.Controls.Add(this.btnApplyFiltersTransactions);
            this.stackPanel2.Controls.Add(this.btnPreviewReceipt);
            this.stackPanel2.Controls.Add(this.btnEmailReceipt);
            this.stackPanel2.Controls.Add(this.btnPrintHistoryReport);
            this.stackPanel2.Controls.Add(this.btnReorderReceipt);
            this.stackPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel2.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel2.Location = new System.Drawing.Point(1086, 3);
            this.stackPanel2.Name = "stackPanel2";
            this.tablePanel4.SetRow(this.stackPanel2, 0);
            this.stackPanel2.Size = new System.Drawing.Size(14, 575);
            this.stackPanel2.TabIndex = 0;

            // 
            // custTotalsTransactions
            // 
            this.custTotalsTransactions.Location = new System.Drawing.Point(9, 3);
            this.custTotalsTransactions.Name = "custTotalsTransactions";
            this.custTotalsTransactions.Size = new System.Drawing.Size(230, 175);
            this.custTotalsTransactions.TabIndex = 5;

            // 
            // dateCustTransastions_Start
            // 
            this.dateCustTransastions_Start.Caption = "--";
            this.dateCustTransastions_Start.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.dateCustTransastions_Start.IsReadOnly = false;
            this.dateCustTransastions_Start.Location = new System.Drawing.Point(1, 182);
            this.dateCustTransastions_Start.Margin = new System.Windows.Forms.Padding(1);
            this.dateCustTransastions_Start.Name = "dateCustTransastions_Start";
            this.dateCustTransastions_Start.Size = new System.Drawing.Size(247, 61);
            this.dateCustTransastions_Start.TabIndex = 24;

            // 
            // dateCustTransastions_End
            // 
            this.dateCustTransastions_End.Caption = "--";
            this.dateCustTransastions_End.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.dateCustTransastions_End.IsReadOnly = false;
            this.dateCustTransastions_End.Location = new System.Drawing.Point(4, 245);
            this.dateCustTransastions_End.Margin = new System.Windows.Forms.Padding(1);
            this.dateCustTransastions_End.Name = "dateCustTransastions_End";
            this.dateCustTransastions_End.Size = new System.Drawing.Size(240, 61);
            this.dateCustTransastions_End.TabIndex = 23;

            // 
            // chkIncludeHeldAndOpen
            // 
            this.chkIncludeHeldAndOpen.Location = new System.Drawing.Point(25, 308);
            this.chkIncludeHeldAndOpen.Margin = new System.Windows.Forms.Padding(1);
            this.chkIncludeHeldAndOpen.Name = "chkIncludeHeldAndOpen";
            this.chkIncludeHeldAndOpen.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkIncludeHeldAndOpen.Properties.Appearance.Options.UseFont = true;
            this.chkIncludeHeldAndOpen.Properties.Caption = "Include Held and Open";
            this.chkIncludeHeldAndOpen.Size = new System.Drawing.Size(198, 21);
            this.chkIncludeHeldAndOpen.TabIndex = 9;
            this.chkIncludeHeldAndOpen.CheckedChanged += new System.EventHandler(this.chkIncludeHeldAndOpen_CheckedChanged);

            // 
            // btnApplyFiltersTransactions
            // 
            this.btnApplyFiltersTransactions.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnApplyFiltersTransactions.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnApplyFiltersTransactions.Appearance.Options.UseBackColor = true;
            this.btnApplyFiltersTransactions.Appearance.Options.UseFont = true;
            this.btnApplyFiltersTransactions.Location = new System.Drawing.Point(11, 333);
            this.btnApplyFiltersTransactions.Name = "btnApplyFiltersTransactions";
            this.btnApplyFiltersTransactions.Size = new System.Drawing.Size(227, 35);
            this.btnApplyFiltersTransactions.TabIndex = 0;
            this.btnApplyFiltersTransactions.Text = "Apply Filters";
            this.btnApplyFiltersTransactions.Click += new System.EventHandler(this.btnApplyFiltersTransactions_Click);

            // 
            // btnPreviewReceipt
            // 
            this.btnPreviewReceipt.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPreviewReceipt.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnPreviewReceipt.Appearance.Options.UseBackColor = true;
            this.btnPreviewReceipt.Appearance.Options.UseFont = true;
            this.btnPreviewReceipt.Location = new System.Drawing.Point(11, 374);
            this.btnPreviewReceipt.Name = "btnPreviewReceipt";
            this.btnPreviewReceipt.Size = new System.Drawing.Size(227, 35);
            this.btnPreviewReceipt.TabIndex = 2;
            this.btnPreviewReceipt.Text = "Preview Receipt";
            this.btnPreviewReceipt.Click += new System.EventHandler(this.btnPreviewReceipt_Click);

            // 
            // btnEmailReceipt
            // 
            this.btnEmailReceipt.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnEmailReceipt.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnEmailReceipt.Appearance.Options.UseBackColor = true;
            this.btnEmailReceipt.Appearance.Options.UseFont = true;
            this.btnEmailReceipt.Location = new System.Drawing.Point(11, 415);
            this.btnEmailReceipt.Name = "btnEmailReceipt";
            this.btnEmailReceipt.Size = new System.Drawing.Size(227, 35);
            this.btnEmailReceipt.TabIndex = 7;
            this.btnEmailReceipt.Text = "Email Receipt";
            this.btnEmailReceipt.Click += new System.EventHandler(this.btnEmailReceipt_Click);

            // 
            // btnPrintHistoryReport
            // 
            this.btnPrintHistoryReport.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintHistoryReport.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnPrintHistoryReport.Appearance.Options.UseBackColor = true;
            this.btnPrintHistoryReport.Appearance.Options.UseFont = true;
            this.btnPrintHistoryReport.Location = new System.Drawing.Point(11, 456);
            this.btnPrintHistoryReport.Name = "btnPrintHistoryReport";
            this.btnPrintHistoryReport.Size = new System.Drawing.Size(227, 35);
            this.btnPrintHistoryReport.TabIndex = 8;
            this.btnPrintHistoryReport.Text = "Print History Report";
            this.btnPrintHistoryReport.Click += new System.EventHandler(this.btnPrintHistoryReport_Click);

            // 
            // btnReorderReceipt
            // 
            this.btnReorderReceipt.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnReorderReceipt.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnReorderReceipt.Appearance.Options.UseBackColor = true;
            this.btnReorderReceipt.Appearance.Options.UseFont = true;
            this.btnReorderReceipt.Location = new System.Drawing.Point(11, 497);
            this.btnReorderReceipt.Name = "btnReorderReceipt";
            this.btnReorderReceipt.Size = new System.Drawing.Size(227, 35);
            this.btnReorderReceipt.TabIndex = 10;
            this.btnReorderReceipt.Text = "Re-Order";
            this.btnReorderReceipt.Click += new System.EventHandler(this.btnReorderReceipt_Click);

            // 
            // tabPagePurchasedProducts
            // 
            this.tabPagePurchasedProducts.Controls.Add(this.tablePanel5);
            this.tabPagePurchasedProducts.Name = "tabPagePurchasedProducts";
            this.tabPagePurchasedProducts.Size = new System.Drawing.Size(1103, 581);
            this.tabPagePurchasedProducts.Text = "Purchased Products";

            // 
            // tablePanel5
            // 
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45.68F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 250F)});
            this.tablePanel5.Controls.Add(this.stackPanel4);
            this.tablePanel5.Controls.Add(this.gcProducts);
            this.tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Location = new System.Drawing.Point(0, 0);
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tablePanel5.Size = new System.Drawing.Size(1103, 581);
            this.tablePanel5.TabIndex = 0;

            // 
            // stackPanel4
            // 
            this.tablePanel5.SetColumn(this.stackPanel4, 1);
            this.stackPanel4.Controls.Add(this.custTotalsProducts);
            this.stackPanel4.Controls.Add(this.datePurchased_Start);
            this.stackPanel4.Controls.Add(this.datePurchased_End);
            this.stackPanel4.Controls.Add(this.btnAplyFilters);
            this.stackPanel4.Controls.Add(this.btnReprintTrans_Products);
            this.stackPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel4.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel4.Location = new System.Drawing.Point(856, 3);
            this.stackPanel4.Name = "stackPanel4";
            this.tablePanel5.SetRow(this.stackPanel4, 0);
            this.stackPanel4.Size = new System.Drawing.Size(244, 575);
            this.stackPanel4.TabIndex = 1;

            // 
            // custTotalsProducts
            // 
            this.custTotalsProducts.Location = new System.Drawing.Point(12, 3);
            this.custTotalsProducts.Name = "custTotalsProducts";
            this.custTotalsProducts.Size = new System.Drawing.Size(220, 175);
            this.custTotalsProducts.TabIndex = 2;

            // 
            // datePurchased_Start
            // 
            this.datePurchased_Start.Caption = "--";
            this.datePurchased_Start.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.datePurchased_Start.IsReadOnly = false;
            this.datePurchased_Start.Location = new System.Drawing.Point(2, 182);
            this.datePurchased_Start.Margin = new System.Windows.Forms.Padding(1);
            this.datePurchased_Start.Name = "datePurchased_Start";
        }
    }
}
