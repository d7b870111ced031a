/*
 * Lays out the form's option checkboxes, image and stock panels and action buttons, wires their
 * handlers, then ends pending control initialization and layout.
 */
using DevExpress.XtraEditors;
using System;

namespace POS2_5.Products
{
	public partial class AddProduct : XtraForm
    {
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProduct));
			this.tblUseSupplemental.Tag = "SupplementalTax";
			this.tblUseSupplemental.SetColumn(this.chkUseSupplementalTax, 0);
			this.chkUseSupplementalTax.Location = new System.Drawing.Point(2, 9);
			this.chkUseSupplementalTax.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkUseSupplementalTax.Name = "chkUseSupplementalTax";
			this.chkUseSupplementalTax.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkUseSupplementalTax.Properties.Appearance.Options.UseFont = true;
			this.chkUseSupplementalTax.Properties.Caption = "Supplemental Tax";
			this.tblUseSupplemental.SetRow(this.chkUseSupplementalTax, 0);
			this.chkUseSupplementalTax.Size = new System.Drawing.Size(279, 21);
			this.chkUseSupplementalTax.TabIndex = 10092;
			this.chkUseSupplementalTax.ToolTip = "This should only be checked for products that need the Supplemental Tax Rate appl" +
    "ied.";
			// 
			// tblAltTax
			// 
			this.tblAltTax.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
			this.tblAltTax.Controls.Add(this.chkAlternateTaxRate);
			this.tblAltTax.Location = new System.Drawing.Point(1137, 253);
			this.tblAltTax.Margin = new System.Windows.Forms.Padding(1);
			this.tblAltTax.Name = "tblAltTax";
			this.tblAltTax.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblAltTax.Size = new System.Drawing.Size(282, 40);
			this.tblAltTax.TabIndex = 10099;
			this.tblAltTax.Tag = "UseAltTax";
			// 
			// chkAlternateTaxRate
			// 
			this.tblAltTax.SetColumn(this.chkAlternateTaxRate, 0);
			this.chkAlternateTaxRate.Location = new System.Drawing.Point(2, 9);
			this.chkAlternateTaxRate.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkAlternateTaxRate.Name = "chkAlternateTaxRate";
			this.chkAlternateTaxRate.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkAlternateTaxRate.Properties.Appearance.Options.UseFont = true;
			this.chkAlternateTaxRate.Properties.Appearance.Options.UseTextOptions = true;
			this.chkAlternateTaxRate.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.chkAlternateTaxRate.Properties.Caption = "Use Alternate Tax Rate";
			this.tblAltTax.SetRow(this.chkAlternateTaxRate, 0);
			this.chkAlternateTaxRate.Size = new System.Drawing.Size(279, 21);
			this.chkAlternateTaxRate.TabIndex = 10095;
			// 
			// tblPriceLevels
			// 
			this.tblPriceLevels.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
			this.tblPriceLevels.Controls.Add(this.chkPriceLevels);
			this.tblPriceLevels.Location = new System.Drawing.Point(1137, 295);
			this.tblPriceLevels.Margin = new System.Windows.Forms.Padding(1);
			this.tblPriceLevels.Name = "tblPriceLevels";
			this.tblPriceLevels.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblPriceLevels.Size = new System.Drawing.Size(282, 40);
			this.tblPriceLevels.TabIndex = 10101;
			this.tblPriceLevels.Tag = "PriceLevels";
			// 
			// chkPriceLevels
			// 
			this.tblPriceLevels.SetColumn(this.chkPriceLevels, 0);
			this.chkPriceLevels.Location = new System.Drawing.Point(2, 9);
			this.chkPriceLevels.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkPriceLevels.Name = "chkPriceLevels";
			this.chkPriceLevels.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkPriceLevels.Properties.Appearance.Options.UseFont = true;
			this.chkPriceLevels.Properties.Caption = "Price Levels";
			this.tblPriceLevels.SetRow(this.chkPriceLevels, 0);
			this.chkPriceLevels.Size = new System.Drawing.Size(279, 21);
			this.chkPriceLevels.TabIndex = 10087;
			this.chkPriceLevels.Tag = "2";
			this.chkPriceLevels.ToolTip = "This should only be checked for products that allow Price Levels.";
			// 
			// tblCommissionable
			// 
			this.tblCommissionable.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
			this.tblCommissionable.Controls.Add(this.chkCommission);
			this.tblCommissionable.Location = new System.Drawing.Point(1137, 337);
			this.tblCommissionable.Margin = new System.Windows.Forms.Padding(1);
			this.tblCommissionable.Name = "tblCommissionable";
			this.tblCommissionable.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblCommissionable.Size = new System.Drawing.Size(282, 40);
			this.tblCommissionable.TabIndex = 10100;
			this.tblCommissionable.Tag = "Commissionable";
			// 
			// chkCommission
			// 
			this.tblCommissionable.SetColumn(this.chkCommission, 0);
			this.chkCommission.Location = new System.Drawing.Point(1, 9);
			this.chkCommission.Margin = new System.Windows.Forms.Padding(1, 3, 1, 4);
			this.chkCommission.Name = "chkCommission";
			this.chkCommission.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkCommission.Properties.Appearance.Options.UseFont = true;
			this.chkCommission.Properties.Caption = "Commissionable";
			this.tblCommissionable.SetRow(this.chkCommission, 0);
			this.chkCommission.Size = new System.Drawing.Size(280, 21);
			this.chkCommission.TabIndex = 10091;
			this.chkCommission.Tag = "2";
			this.chkCommission.ToolTip = "This should only be checked for products that are Commissionable";
			this.chkCommission.CheckedChanged += new System.EventHandler(this.chkCommission_CheckedChanged);
			// 
			// tblEnableSN
			// 
			this.tblEnableSN.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6.9F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 98.1F)});
			this.tblEnableSN.Controls.Add(this.chkPromptSNAtTender);
			this.tblEnableSN.Controls.Add(this.chkPromptSNAtAdd);
			this.tblEnableSN.Controls.Add(this.chkEnableSN);
			this.tblEnableSN.Location = new System.Drawing.Point(1137, 379);
			this.tblEnableSN.Margin = new System.Windows.Forms.Padding(1);
			this.tblEnableSN.Name = "tblEnableSN";
			this.tblEnableSN.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblEnableSN.Size = new System.Drawing.Size(282, 82);
			this.tblEnableSN.TabIndex = 10099;
			this.tblEnableSN.Tag = "EnableSN";
			// 
			// chkPromptSNAtTender
			// 
			this.tblEnableSN.SetColumn(this.chkPromptSNAtTender, 1);
			this.chkPromptSNAtTender.Location = new System.Drawing.Point(21, 56);
			this.chkPromptSNAtTender.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkPromptSNAtTender.Name = "chkPromptSNAtTender";
			this.chkPromptSNAtTender.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkPromptSNAtTender.Properties.Appearance.Options.UseFont = true;
			this.chkPromptSNAtTender.Properties.Caption = "Prompt at Tender";
			this.tblEnableSN.SetRow(this.chkPromptSNAtTender, 2);
			this.chkPromptSNAtTender.Size = new System.Drawing.Size(260, 21);
			this.chkPromptSNAtTender.TabIndex = 10092;
			this.chkPromptSNAtTender.TabStop = false;
			this.chkPromptSNAtTender.Tag = "3";
			this.chkPromptSNAtTender.ToolTip = "Enable SN tracking, prompts but will allow bypass";
			// 
			// chkPromptSNAtAdd
			// 
			this.tblEnableSN.SetColumn(this.chkPromptSNAtAdd, 1);
			this.chkPromptSNAtAdd.Location = new System.Drawing.Point(21, 29);
			this.chkPromptSNAtAdd.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkPromptSNAtAdd.Name = "chkPromptSNAtAdd";
			this.chkPromptSNAtAdd.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkPromptSNAtAdd.Properties.Appearance.Options.UseFont = true;
			this.chkPromptSNAtAdd.Properties.Caption = "Prompt at Add";
			this.tblEnableSN.SetRow(this.chkPromptSNAtAdd, 1);
			this.chkPromptSNAtAdd.Size = new System.Drawing.Size(260, 21);
			this.chkPromptSNAtAdd.TabIndex = 10091;
			this.chkPromptSNAtAdd.TabStop = false;
			this.chkPromptSNAtAdd.Tag = "3";
			this.chkPromptSNAtAdd.ToolTip = "Enable SN tracking, prompts but will allow bypass";
			// 
			// chkEnableSN
			// 
			this.tblEnableSN.SetColumn(this.chkEnableSN, 0);
			this.tblEnableSN.SetColumnSpan(this.chkEnableSN, 2);
			this.chkEnableSN.Location = new System.Drawing.Point(2, 3);
			this.chkEnableSN.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkEnableSN.Name = "chkEnableSN";
			this.chkEnableSN.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkEnableSN.Properties.Appearance.Options.UseFont = true;
			this.chkEnableSN.Properties.Caption = "Enable Serial Number";
			this.tblEnableSN.SetRow(this.chkEnableSN, 0);
			this.chkEnableSN.Size = new System.Drawing.Size(279, 21);
			this.chkEnableSN.TabIndex = 10090;
			this.chkEnableSN.Tag = "3";
			this.chkEnableSN.ToolTip = "Enable SN tracking, prompts but will allow bypass";
			this.chkEnableSN.CheckedChanged += new System.EventHandler(this.chkEnableSN_CheckedChanged);
			// 
			// tblEnforeSN
			// 
			this.tblEnforeSN.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
			this.tblEnforeSN.Controls.Add(this.chkEnforceSn);
			this.tblEnforeSN.Location = new System.Drawing.Point(1137, 463);
			this.tblEnforeSN.Margin = new System.Windows.Forms.Padding(1);
			this.tblEnforeSN.Name = "tblEnforeSN";
			this.tblEnforeSN.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblEnforeSN.Size = new System.Drawing.Size(282, 40);
			this.tblEnforeSN.TabIndex = 10099;
			this.tblEnforeSN.Tag = "EnforceSN";
			// 
			// chkEnforceSn
			// 
			this.tblEnforeSN.SetColumn(this.chkEnforceSn, 0);
			this.chkEnforceSn.Location = new System.Drawing.Point(2, 9);
			this.chkEnforceSn.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkEnforceSn.Name = "chkEnforceSn";
			this.chkEnforceSn.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkEnforceSn.Properties.Appearance.Options.UseFont = true;
			this.chkEnforceSn.Properties.Caption = "Enforce Serial Number";
			this.tblEnforeSN.SetRow(this.chkEnforceSn, 0);
			this.chkEnforceSn.Size = new System.Drawing.Size(279, 21);
			this.chkEnforceSn.TabIndex = 10088;
			this.chkEnforceSn.Tag = "3";
			this.chkEnforceSn.ToolTip = "Check to Enforce that SN\'s are captured or the item wont be added,";
			// 
			// tblWebItem
			// 
			this.tblWebItem.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
			this.tblWebItem.Controls.Add(this.chkIsWebItem);
			this.tblWebItem.Location = new System.Drawing.Point(1137, 505);
			this.tblWebItem.Margin = new System.Windows.Forms.Padding(1);
			this.tblWebItem.Name = "tblWebItem";
			this.tblWebItem.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblWebItem.Size = new System.Drawing.Size(282, 40);
			this.tblWebItem.TabIndex = 10099;
			this.tblWebItem.Tag = "WebItem";
			// 
			// chkIsWebItem
			// 
			this.tblWebItem.SetColumn(this.chkIsWebItem, 0);
			this.chkIsWebItem.Location = new System.Drawing.Point(2, 9);
			this.chkIsWebItem.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkIsWebItem.Name = "chkIsWebItem";
			this.chkIsWebItem.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkIsWebItem.Properties.Appearance.Options.UseFont = true;
			this.chkIsWebItem.Properties.Caption = "Web Item";
			this.tblWebItem.SetRow(this.chkIsWebItem, 0);
			this.chkIsWebItem.Size = new System.Drawing.Size(279, 21);
			this.chkIsWebItem.TabIndex = 10089;
			this.chkIsWebItem.Tag = "2";
			// 
			// tblReturnable
			// 
			this.tblReturnable.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
			this.tblReturnable.Controls.Add(this.chkReturnable);
			this.tblReturnable.Location = new System.Drawing.Point(1137, 547);
			this.tblReturnable.Margin = new System.Windows.Forms.Padding(1);
			this.tblReturnable.Name = "tblReturnable";
			this.tblReturnable.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblReturnable.Size = new System.Drawing.Size(282, 40);
			this.tblReturnable.TabIndex = 10077;
			this.tblReturnable.Tag = "Returnable";
			// 
			// chkReturnable
			// 
			this.tblReturnable.SetColumn(this.chkReturnable, 0);
			this.chkReturnable.EditValue = true;
			this.chkReturnable.Location = new System.Drawing.Point(2, 9);
			this.chkReturnable.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkReturnable.Name = "chkReturnable";
			this.chkReturnable.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkReturnable.Properties.Appearance.Options.UseFont = true;
			this.chkReturnable.Properties.Caption = "Returnable";
			this.tblReturnable.SetRow(this.chkReturnable, 0);
			this.chkReturnable.Size = new System.Drawing.Size(279, 21);
			this.chkReturnable.TabIndex = 10073;
			this.chkReturnable.Tag = "2";
			this.chkReturnable.ToolTip = "This should only be checked for products that are Returnable";
			this.chkReturnable.CheckedChanged += new System.EventHandler(this.chkReturnable_CheckedChanged);
			// 
			// tblReturnRequiresManager
			// 
			this.tblReturnRequiresManager.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
			this.tblReturnRequiresManager.Controls.Add(this.chkReturnRequiresManager);
			this.tblReturnRequiresManager.Location = new System.Drawing.Point(1421, 1);
			this.tblReturnRequiresManager.Margin = new System.Windows.Forms.Padding(1);
			this.tblReturnRequiresManager.Name = "tblReturnRequiresManager";
			this.tblReturnRequiresManager.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblReturnRequiresManager.Size = new System.Drawing.Size(282, 40);
			this.tblReturnRequiresManager.TabIndex = 10108;
			this.tblReturnRequiresManager.Tag = "ReturnRequiresManager";
			// 
			// chkReturnRequiresManager
			// 
			this.tblReturnRequiresManager.SetColumn(this.chkReturnRequiresManager, 0);
			this.chkReturnRequiresManager.Location = new System.Drawing.Point(2, 9);
			this.chkReturnRequiresManager.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkReturnRequiresManager.Name = "chkReturnRequiresManager";
			this.chkReturnRequiresManager.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkReturnRequiresManager.Properties.Appearance.Options.UseFont = true;
			this.chkReturnRequiresManager.Properties.Caption = "ReturnRequiresManger";
			this.tblReturnRequiresManager.SetRow(this.chkReturnRequiresManager, 0);
			this.chkReturnRequiresManager.Size = new System.Drawing.Size(279, 21);
			this.chkReturnRequiresManager.TabIndex = 10074;
			this.chkReturnRequiresManager.Tag = "2";
			this.chkReturnRequiresManager.ToolTip = "When checked a manager will need to approve the return \r\nof this item.";
			// 
			// tblApplyRestockingFee
			// 
			this.tblApplyRestockingFee.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
			this.tblApplyRestockingFee.Controls.Add(this.chkApplyRestockingFee);
			this.tblApplyRestockingFee.Location = new System.Drawing.Point(1421, 43);
			this.tblApplyRestockingFee.Margin = new System.Windows.Forms.Padding(1);
			this.tblApplyRestockingFee.Name = "tblApplyRestockingFee";
			this.tblApplyRestockingFee.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblApplyRestockingFee.Size = new System.Drawing.Size(282, 40);
			this.tblApplyRestockingFee.TabIndex = 10102;
			this.tblApplyRestockingFee.Tag = "ApplyRestockingFee";
			// 
			// chkApplyRestockingFee
			// 
			this.tblApplyRestockingFee.SetColumn(this.chkApplyRestockingFee, 0);
			this.chkApplyRestockingFee.Location = new System.Drawing.Point(2, 9);
			this.chkApplyRestockingFee.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkApplyRestockingFee.Name = "chkApplyRestockingFee";
			this.chkApplyRestockingFee.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkApplyRestockingFee.Properties.Appearance.Options.UseFont = true;
			this.chkApplyRestockingFee.Properties.Caption = "Apply Restocking Fee";
			this.tblApplyRestockingFee.SetRow(this.chkApplyRestockingFee, 0);
			this.chkApplyRestockingFee.Size = new System.Drawing.Size(279, 21);
			this.chkApplyRestockingFee.TabIndex = 10073;
			this.chkApplyRestockingFee.Tag = "2";
			this.chkApplyRestockingFee.ToolTip = "This should only be checked for products that are Returnable";
			// 
			// tblDiscountable
			// 
			this.tblDiscountable.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
			this.tblDiscountable.Controls.Add(this.chkDiscountable);
			this.tblDiscountable.Location = new System.Drawing.Point(1421, 85);
			this.tblDiscountable.Margin = new System.Windows.Forms.Padding(1);
			this.tblDiscountable.Name = "tblDiscountable";
			this.tblDiscountable.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblDiscountable.Size = new System.Drawing.Size(282, 40);
			this.tblDiscountable.TabIndex = 10077;
			this.tblDiscountable.Tag = "Discountable";
			// 
			// chkDiscountable
			// 
			this.tblDiscountable.SetColumn(this.chkDiscountable, 0);
			this.chkDiscountable.EditValue = true;
			this.chkDiscountable.Location = new System.Drawing.Point(2, 9);
			this.chkDiscountable.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
			this.chkDiscountable.Name = "chkDiscountable";
			this.chkDiscountable.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.chkDiscountable.Properties.Appearance.Options.UseFont = true;
			this.chkDiscountable.Properties.Caption = "Discountable";
			this.tblDiscountable.SetRow(this.chkDiscountable, 0);
			this.chkDiscountable.Size = new System.Drawing.Size(279, 21);
			this.chkDiscountable.TabIndex = 10074;
			this.chkDiscountable.Tag = "2";
			this.chkDiscountable.ToolTip = "This should only be checked for products that are Discountable";
			// 
			// tblProductImage
			// 
			this.tblProductImage.AutoSize = true;
			this.tblProductImage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.tblProductImage.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 27.68F)});
			this.tblProductImage.Controls.Add(this.txtCaption);
			this.tblProductImage.Controls.Add(this.labelControl14);
			this.tblProductImage.Controls.Add(this.btnScreenCapture);
			this.tblProductImage.Controls.Add(this.picProductImage);
			this.tblProductImage.Controls.Add(this.btnBrowseImages);
			this.tblProductImage.Location = new System.Drawing.Point(1423, 129);
			this.tblProductImage.Name = "tblProductImage";
			this.tblProductImage.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 43F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 82F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
			this.tblProductImage.Size = new System.Drawing.Size(370, 316);
			this.tblProductImage.TabIndex = 10110;
			// 
			// txtCaption
			// 
			this.tblProductImage.SetColumn(this.txtCaption, 0);
			this.txtCaption.Location = new System.Drawing.Point(3, 274);
			this.txtCaption.Name = "txtCaption";
			this.tblProductImage.SetRow(this.txtCaption, 4);
			this.txtCaption.Size = new System.Drawing.Size(364, 36);
			this.txtCaption.TabIndex = 10113;
			// 
			// labelControl14
			// 
			this.labelControl14.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelControl14.Appearance.Options.UseFont = true;
			this.tblProductImage.SetColumn(this.labelControl14, 0);
			this.labelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl14.Location = new System.Drawing.Point(3, 248);
			this.labelControl14.Name = "labelControl14";
			this.tblProductImage.SetRow(this.labelControl14, 3);
			this.labelControl14.Size = new System.Drawing.Size(364, 17);
			this.labelControl14.TabIndex = 10112;
			this.labelControl14.Text = "Caption";
			// 
			// btnScreenCapture
			// 
			this.btnScreenCapture.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnScreenCapture.Appearance.Options.UseFont = true;
			this.tblProductImage.SetColumn(this.btnScreenCapture, 0);
			this.btnScreenCapture.Location = new System.Drawing.Point(3, 29);
			this.btnScreenCapture.Name = "btnScreenCapture";
			this.tblProductImage.SetRow(this.btnScreenCapture, 1);
			this.btnScreenCapture.Size = new System.Drawing.Size(364, 20);
			this.btnScreenCapture.TabIndex = 10111;
			this.btnScreenCapture.Text = "Screen Capture Image";
			this.btnScreenCapture.Click += new System.EventHandler(this.btnScreenCapture_Click);
			// 
			// picProductImage
			// 
			this.tblProductImage.SetColumn(this.picProductImage, 0);
			this.picProductImage.Location = new System.Drawing.Point(3, 55);
			this.picProductImage.Name = "picProductImage";
			this.tblProductImage.SetRow(this.picProductImage, 2);
			this.picProductImage.Size = new System.Drawing.Size(364, 187);
			this.picProductImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picProductImage.TabIndex = 10110;
			this.picProductImage.TabStop = false;
			// 
			// btnBrowseImages
			// 
			this.btnBrowseImages.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnBrowseImages.Appearance.Options.UseFont = true;
			this.tblProductImage.SetColumn(this.btnBrowseImages, 0);
			this.btnBrowseImages.Location = new System.Drawing.Point(3, 3);
			this.btnBrowseImages.Name = "btnBrowseImages";
			this.tblProductImage.SetRow(this.btnBrowseImages, 0);
			this.btnBrowseImages.Size = new System.Drawing.Size(364, 20);
			this.btnBrowseImages.TabIndex = 10109;
			this.btnBrowseImages.Text = "Browse Images";
			this.btnBrowseImages.Click += new System.EventHandler(this.btnBrowseImages_Click);
			// 
			// tblStock
			// 
			this.tblStock.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
			this.tblStock.Controls.Add(this.labelControl12);
			this.tblStock.Controls.Add(this.labelControl9);
			this.tblStock.Controls.Add(this.spinStoreQty);
			this.tblStock.Location = new System.Drawing.Point(1421, 449);
			this.tblStock.Margin = new System.Windows.Forms.Padding(1);
			this.tblStock.Name = "tblStock";
			this.tblStock.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
			this.tblStock.Size = new System.Drawing.Size(282, 81);
			this.tblStock.TabIndex = 10031;
			this.tblStock.Tag = "Add Quantity";
			// 
			// labelControl12
			// 
			this.labelControl12.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl12.Appearance.Options.UseFont = true;
			this.labelControl12.Appearance.Options.UseTextOptions = true;
			this.labelControl12.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.tblStock.SetColumn(this.labelControl12, 0);
			this.tblStock.SetColumnSpan(this.labelControl12, 2);
			this.labelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl12.Location = new System.Drawing.Point(1, 39);
			this.labelControl12.Margin = new System.Windows.Forms.Padding(1);
			this.labelControl12.MinimumSize = new System.Drawing.Size(88, 26);
			this.labelControl12.Name = "labelControl12";
			this.tblStock.SetRow(this.labelControl12, 1);
			this.labelControl12.Size = new System.Drawing.Size(280, 41);
			this.labelControl12.TabIndex = 103;
			this.labelControl12.Tag = "3";
			this.labelControl12.Text = "Values Entered Here will be added to this location\'s inventory.";
			// 
			// labelControl9
			// 
			this.labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelControl9.Appearance.Options.UseFont = true;
			this.tblStock.SetColumn(this.labelControl9, 0);
			this.labelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl9.Location = new System.Drawing.Point(1, 1);
			this.labelControl9.Margin = new System.Windows.Forms.Padding(1);
			this.labelControl9.MinimumSize = new System.Drawing.Size(88, 26);
			this.labelControl9.Name = "labelControl9";
			this.tblStock.SetRow(this.labelControl9, 0);
			this.labelControl9.Size = new System.Drawing.Size(88, 36);
			this.labelControl9.TabIndex = 102;
			this.labelControl9.Tag = "3";
			this.labelControl9.Text = "Add Quantity";
			// 
			// spinStoreQty
			// 
			this.tblStock.SetColumn(this.spinStoreQty, 1);
			this.spinStoreQty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spinStoreQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinStoreQty.Location = new System.Drawing.Point(91, 1);
			this.spinStoreQty.Margin = new System.Windows.Forms.Padding(1);
			this.spinStoreQty.Name = "spinStoreQty";
			this.spinStoreQty.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.spinStoreQty.Properties.Appearance.Options.UseFont = true;
			this.spinStoreQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.spinStoreQty.Properties.DisplayFormat.FormatString = "C";
			this.spinStoreQty.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spinStoreQty.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.spinStoreQty.Properties.MaskSettings.Set("mask", "f");
			this.spinStoreQty.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.spinStoreQty.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			this.spinStoreQty.Properties.UseMaskAsDisplayFormat = true;
			this.tblStock.SetRow(this.spinStoreQty, 0);
			this.spinStoreQty.Size = new System.Drawing.Size(190, 36);
			this.spinStoreQty.TabIndex = 27;
			// 
			// progressPanel1
			// 
			this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.progressPanel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.Appearance.Options.UseFont = true;
			this.progressPanel1.Location = new System.Drawing.Point(1423, 534);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new System.Drawing.Size(280, 40);
			this.progressPanel1.TabIndex = 10028;
			this.progressPanel1.Tag = "progressPanel";
			this.progressPanel1.Text = "progressPanel1";
			// 
			// tabConfiguration
			// 
			this.tabConfiguration.Controls.Add(this.propertyProductCreation);
			this.tabConfiguration.Name = "tabConfiguration";
			this.tabConfiguration.Size = new System.Drawing.Size(1326, 609);
			this.tabConfiguration.Text = "Configuration";
			this.tabConfiguration.Paint += new System.Windows.Forms.PaintEventHandler(this.tabAdvanced_Paint);
			// 
			// propertyProductCreation
			// 
			this.propertyProductCreation.Cursor = System.Windows.Forms.Cursors.Default;
			this.propertyProductCreation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyProductCreation.Location = new System.Drawing.Point(0, 0);
			this.propertyProductCreation.Name = "propertyProductCreation";
			this.propertyProductCreation.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
			this.propertyProductCreation.Size = new System.Drawing.Size(1326, 609);
			this.propertyProductCreation.TabIndex = 0;
			// 
			// bgwLoadData
			// 
			this.bgwLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadData_DoWork);
			this.bgwLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadData_RunWorkerCompleted);
			// 
			// bsNewProducts
			// 
			this.bsNewProducts.DataSource = typeof(EntityServices.ViewModels.ProductBaseViewModel);
			// 
			// bsImages
			// 
			this.bsImages.DataSource = typeof(EntityServices.ViewModels.ProductImageViewModel);
			// 
			// stackPanel1
			// 
			this.stackPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.stackPanel1.Controls.Add(this.btnUpdate);
			this.stackPanel1.Controls.Add(this.btnCreate);
			this.stackPanel1.Controls.Add(this.btnCancel);
			this.stackPanel1.Controls.Add(this.txtFilterFields);
			this.stackPanel1.Controls.Add(this.labelControl13);
			this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
			this.stackPanel1.Location = new System.Drawing.Point(3, 646);
			this.stackPanel1.Name = "stackPanel1";
			this.stackPanel1.Size = new System.Drawing.Size(1324, 50);
			this.stackPanel1.TabIndex = 1;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
			this.btnUpdate.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnUpdate.Appearance.Options.UseBackColor = true;
			this.btnUpdate.Appearance.Options.UseFont = true;
			this.btnUpdate.Location = new System.Drawing.Point(1198, 7);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(123, 36);
			this.btnUpdate.TabIndex = 2;
			this.btnUpdate.Text = "Update";
			this.btnUpdate.Click += new System.EventHandler(this.Update_Click);
			// 
			// btnCreate
			// 
			this.btnCreate.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
			this.btnCreate.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnCreate.Appearance.Options.UseBackColor = true;
			this.btnCreate.Appearance.Options.UseFont = true;
			this.btnCreate.Location = new System.Drawing.Point(1069, 7);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(123, 36);
			this.btnCreate.TabIndex = 0;
			this.btnCreate.Text = "Create";
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
			this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnCancel.Appearance.Options.UseBackColor = true;
			this.btnCancel.Appearance.Options.UseFont = true;
			this.btnCancel.Location = new System.Drawing.Point(940, 7);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(123, 36);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtFilterFields
			// 
			this.txtFilterFields.Location = new System.Drawing.Point(562, 7);
			this.txtFilterFields.Name = "txtFilterFields";
			this.txtFilterFields.Size = new System.Drawing.Size(372, 36);
			this.txtFilterFields.TabIndex = 3;
			this.txtFilterFields.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtFilterFields_EditValueChanging);
			// 
			// labelControl13
			// 
			this.labelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelControl13.Appearance.Options.UseFont = true;
			this.labelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl13.Location = new System.Drawing.Point(451, 12);
			this.labelControl13.Margin = new System.Windows.Forms.Padding(1);
			this.labelControl13.MinimumSize = new System.Drawing.Size(88, 26);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size(107, 26);
			this.labelControl13.TabIndex = 69;
			this.labelControl13.Text = "Search Properties";
			// 
			// skuCheckTimer
			// 
			this.skuCheckTimer.Interval = 300;
			this.skuCheckTimer.Tick += new System.EventHandler(this.skuCheckTimer_Tick);
			// 
			// SkuExtCheckTimer
			// 
			this.SkuExtCheckTimer.Interval = 300;
			this.SkuExtCheckTimer.Tick += new System.EventHandler(this.SkuExtCheckTimer_Tick);
			// 
			// AddProduct
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1329, 697);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.stackPanel1);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AddProduct.IconOptions.Icon")));
			this.Name = "AddProduct";
			this.Text = "AddProduct";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddProduct_FormClosing);
			this.Load += new System.EventHandler(this.AddProduct_Load);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabBasic.ResumeLayout(false);
			this.flowLayoutProperties.ResumeLayout(false);
			this.flowLayoutProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tblSKU)).EndInit();
			this.tblSKU.ResumeLayout(false);
			this.tblSKU.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).EndInit();
			this.stackPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picCheck_Sku)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picError_Sku)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSku.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblSkuExtended)).EndInit();
			this.tblSkuExtended.ResumeLayout(false);
			this.tblSkuExtended.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel3)).EndInit();
			this.stackPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picCheck_Ext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picError_Ext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSkuExt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblDescription)).EndInit();
			this.tblDescription.ResumeLayout(false);
			this.tblDescription.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblDescription2)).EndInit();
			this.tblDescription2.ResumeLayout(false);
			this.tblDescription2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblDescription3)).EndInit();
			this.tblDescription3.ResumeLayout(false);
			this.tblDescription3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblDescription4)).EndInit();
			this.tblDescription4.ResumeLayout(false);
			this.tblDescription4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblDepartment)).EndInit();
			this.tblDepartment.ResumeLayout(false);
			this.tblDepartment.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookupDepartments.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDepartments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblCategory)).EndInit();
			this.tblCategory.ResumeLayout(false);
			this.tblCategory.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookupCategory.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblSubCategory)).EndInit();
			this.tblSubCategory.ResumeLayout(false);
			this.tblSubCategory.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookupSubCategory.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSubcategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblBrand)).EndInit();
			this.tblBrand.ResumeLayout(false);
			this.tblBrand.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookupBrand.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsBrands)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblVendor)).EndInit();
			this.tblVendor.ResumeLayout(false);
			this.tblVendor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookupVendor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsVendors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblVendorItemNum)).EndInit();
			this.tblVendorItemNum.ResumeLayout(false);
		}
    }
}
