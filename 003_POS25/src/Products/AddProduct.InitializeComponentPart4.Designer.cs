using DevExpress.Drawing;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using System.Windows.Forms;


namespace POS2_5.Products
{
	public partial class AddProduct : DevExpress.XtraEditors.XtraForm
	{

		void InitializeComponentPart4()
		{
            //
            // spinMSRP
            //
            this.spinMSRP.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinMSRP.Properties.Appearance.Options.UseFont = true;
            this.spinMSRP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.spinMSRP.Properties.DisplayFormat.FormatString = "C";
            this.spinMSRP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinMSRP.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinMSRP.Size = new System.Drawing.Size(190, 36);
            this.spinMSRP.TabIndex = 26;
            // 
            // tblMinAdvertisedPrice
            //
            this.tblMinAdvertisedPrice.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblMinAdvertisedPrice.Controls.Add(this.lblMinAdvertisedPrice);
            this.tblMinAdvertisedPrice.Controls.Add(this.spinMinAdvertisedPrice);
            this.tblMinAdvertisedPrice.Location = new System.Drawing.Point(853, 1);
            this.tblMinAdvertisedPrice.Margin = new System.Windows.Forms.Padding(1);
            this.tblMinAdvertisedPrice.Name = "tblMinAdvertisedPrice";
            this.tblMinAdvertisedPrice.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblMinAdvertisedPrice.Size = new System.Drawing.Size(282, 40);
            this.tblMinAdvertisedPrice.TabIndex = 103;
            // 
            // lblMinAdvertisedPrice
            //
            this.lblMinAdvertisedPrice.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMinAdvertisedPrice.Appearance.Options.UseFont = true;
            this.tblMinAdvertisedPrice.SetColumn(this.lblMinAdvertisedPrice, 0);
            this.lblMinAdvertisedPrice.Location = new System.Drawing.Point(1, 7);
            this.lblMinAdvertisedPrice.Margin = new System.Windows.Forms.Padding(1);
            this.lblMinAdvertisedPrice.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblMinAdvertisedPrice.Name = "lblMinAdvertisedPrice";
            this.tblMinAdvertisedPrice.SetRow(this.lblMinAdvertisedPrice, 0);
            this.lblMinAdvertisedPrice.Size = new System.Drawing.Size(88, 26);
            this.lblMinAdvertisedPrice.TabIndex = 102;
            this.lblMinAdvertisedPrice.Tag = "MAP";
            this.lblMinAdvertisedPrice.Text = "MAP";
            // 
            // spinMinAdvertisedPrice
            //
            this.tblMinAdvertisedPrice.SetColumn(this.spinMinAdvertisedPrice, 1);
            this.spinMinAdvertisedPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinAdvertisedPrice.Location = new System.Drawing.Point(91, 2);
            this.spinMinAdvertisedPrice.Margin = new System.Windows.Forms.Padding(1);
            this.spinMinAdvertisedPrice.Name = "spinMinAdvertisedPrice";
            this.spinMinAdvertisedPrice.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinMinAdvertisedPrice.Properties.Appearance.Options.UseFont = true;
            this.spinMinAdvertisedPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.spinMinAdvertisedPrice.Properties.DisplayFormat.FormatString = "C";
            this.spinMinAdvertisedPrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinMinAdvertisedPrice.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.tblMinAdvertisedPrice.SetRow(this.spinMinAdvertisedPrice, 0);
            this.spinMinAdvertisedPrice.Size = new System.Drawing.Size(190, 36);
            this.spinMinAdvertisedPrice.TabIndex = 27;
            // 
            // tblTrackInv
            //
            this.tblTrackInv.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblTrackInv.Controls.Add(this.chkTrackInventory);
            this.tblTrackInv.Location = new System.Drawing.Point(853, 43);
            this.tblTrackInv.Margin = new System.Windows.Forms.Padding(1);
            this.tblTrackInv.Name = "tblTrackInv";
            this.tblTrackInv.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblTrackInv.Size = new System.Drawing.Size(282, 40);
            this.tblTrackInv.TabIndex = 10105;
            this.tblTrackInv.Tag = "TrackInventory";
            // 
            // chkTrackInventory
            // 
            this.tblTrackInv.SetColumn(this.chkTrackInventory, 0);
            this.chkTrackInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkTrackInventory.EditValue = true;
            this.chkTrackInventory.Location = new System.Drawing.Point(1, 3);
            this.chkTrackInventory.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkTrackInventory.Name = "chkTrackInventory";
            this.chkTrackInventory.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkTrackInventory.Properties.Appearance.Options.UseFont = true;
            this.chkTrackInventory.Properties.Caption = "Track Inventory";
            this.chkTrackInventory.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.tblTrackInv.SetRow(this.chkTrackInventory, 0);
            this.chkTrackInventory.Size = new System.Drawing.Size(280, 34);
            this.chkTrackInventory.TabIndex = 10040;
            this.chkTrackInventory.Tag = "1";
            this.chkTrackInventory.ToolTip = "This should only be checked for products that should be tracked in Inventory";
            this.chkTrackInventory.CheckedChanged += new System.EventHandler(this.chkTrackInventory_CheckedChanged);
            // 
            // tblMinQty
            //
            this.tblMinQty.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tblMinQty.Controls.Add(this.lblMinQty);
            this.tblMinQty.Controls.Add(this.spinMin);
            this.tblMinQty.Location = new System.Drawing.Point(853, 85);
            this.tblMinQty.Margin = new System.Windows.Forms.Padding(1);
            this.tblMinQty.Name = "tblMinQty";
            this.tblMinQty.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblMinQty.Size = new System.Drawing.Size(282, 40);
            this.tblMinQty.TabIndex = 10106;
            this.tblMinQty.Tag = "MinQty";
            // 
            // lblMinQty
            //
            this.lblMinQty.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMinQty.Appearance.Options.UseFont = true;
            this.lblMinQty.Appearance.Options.UseTextOptions = true;
            this.lblMinQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tblMinQty.SetColumn(this.lblMinQty, 0);
            this.lblMinQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinQty.Location = new System.Drawing.Point(1, 1);
            this.lblMinQty.Margin = new System.Windows.Forms.Padding(1);
            this.lblMinQty.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblMinQty.Name = "lblMinQty";
            this.tblMinQty.SetRow(this.lblMinQty, 0);
            this.lblMinQty.Size = new System.Drawing.Size(88, 38);
            this.lblMinQty.TabIndex = 69;
            this.lblMinQty.Text = "Min Qty";
            // 
            // spinMin
            //
            this.tblMinQty.SetColumn(this.spinMin, 1);
            this.spinMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMin.Location = new System.Drawing.Point(91, 2);
            this.spinMin.Margin = new System.Windows.Forms.Padding(1);
            this.spinMin.Name = "spinMin";
            this.spinMin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinMin.Properties.Appearance.Options.UseFont = true;
            this.spinMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.tblMinQty.SetRow(this.spinMin, 0);
            this.spinMin.Size = new System.Drawing.Size(190, 36);
            this.spinMin.TabIndex = 67;
            // 
            // tblMaxQty
            //
            this.tblMaxQty.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 16.68F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 38.32F)});
            this.tblMaxQty.Controls.Add(this.spinMax);
            this.tblMaxQty.Controls.Add(this.lblMaxQty);
            this.tblMaxQty.Location = new System.Drawing.Point(853, 127);
            this.tblMaxQty.Margin = new System.Windows.Forms.Padding(1);
            this.tblMaxQty.Name = "tblMaxQty";
            this.tblMaxQty.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F)});
            this.tblMaxQty.Size = new System.Drawing.Size(282, 40);
            this.tblMaxQty.TabIndex = 10032;
            this.tblMaxQty.Tag = "MaxQty";
            // 
            // spinMax
            // 
            this.tblMaxQty.SetColumn(this.spinMax, 1);
            this.spinMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spinMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMax.Location = new System.Drawing.Point(91, 1);
            this.spinMax.Margin = new System.Windows.Forms.Padding(1);
            this.spinMax.Name = "spinMax";
            this.spinMax.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinMax.Properties.Appearance.Options.UseFont = true;
            this.spinMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.tblMaxQty.SetRow(this.spinMax, 0);
            this.spinMax.Size = new System.Drawing.Size(190, 36);
            this.spinMax.TabIndex = 68;
            // 
            // lblMaxQty
            // 
            this.lblMaxQty.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMaxQty.Appearance.Options.UseFont = true;
            this.lblMaxQty.Appearance.Options.UseTextOptions = true;
            this.lblMaxQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tblMaxQty.SetColumn(this.lblMaxQty, 0);
            this.lblMaxQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxQty.Location = new System.Drawing.Point(1, 1);
            this.lblMaxQty.Margin = new System.Windows.Forms.Padding(1);
            this.lblMaxQty.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblMaxQty.Name = "lblMaxQty";
            this.tblMaxQty.SetRow(this.lblMaxQty, 0);
            this.lblMaxQty.Size = new System.Drawing.Size(88, 38);
            this.lblMaxQty.TabIndex = 70;
            this.lblMaxQty.Text = "Max Qty";
            // 
            // tblUOM
            // 
            this.tblUOM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblUOM.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUOM.Controls.Add(this.chkIsUOM);
            this.tblUOM.Location = new System.Drawing.Point(853, 169);
            this.tblUOM.Margin = new System.Windows.Forms.Padding(1);
            this.tblUOM.Name = "tblUOM";
            this.tblUOM.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F)});
            this.tblUOM.Size = new System.Drawing.Size(282, 40);
            this.tblUOM.TabIndex = 10066;
            this.tblUOM.Tag = "EnableUOM";
            // 
            // chkIsUOM
            // 
            this.tblUOM.SetColumn(this.chkIsUOM, 0);
            this.tblUOM.SetColumnSpan(this.chkIsUOM, 2);
            this.chkIsUOM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkIsUOM.Location = new System.Drawing.Point(1, 3);
            this.chkIsUOM.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkIsUOM.Name = "chkIsUOM";
            this.chkIsUOM.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkIsUOM.Properties.Appearance.Options.UseFont = true;
            this.chkIsUOM.Properties.Caption = "Enable Unit of Measure";
            this.tblUOM.SetRow(this.chkIsUOM, 0);
            this.chkIsUOM.Size = new System.Drawing.Size(280, 34);
            this.chkIsUOM.TabIndex = 10065;
            this.chkIsUOM.Tag = "3";
            this.chkIsUOM.ToolTip = "This should only be checked for products with a decimal quantity";
            this.chkIsUOM.CheckedChanged += new System.EventHandler(this.chkIsUOM_CheckedChanged);
            // 
            // tblUnitLable
            //
            this.tblUnitLable.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUnitLable.Controls.Add(this.txtWeightUnit);
            this.tblUnitLable.Controls.Add(this.lblBaseUnit);
            this.tblUnitLable.Location = new System.Drawing.Point(853, 211);
            this.tblUnitLable.Margin = new System.Windows.Forms.Padding(1);
            this.tblUnitLable.Name = "tblUnitLable";
            this.tblUnitLable.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblUnitLable.Size = new System.Drawing.Size(282, 40);
            this.tblUnitLable.TabIndex = 10107;
            this.tblUnitLable.Tag = "UnitLable";
            // 
            // txtWeightUnit
            //
            this.tblUnitLable.SetColumn(this.txtWeightUnit, 1);
            this.txtWeightUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeightUnit.Location = new System.Drawing.Point(91, 1);
            this.txtWeightUnit.Margin = new System.Windows.Forms.Padding(1);
            this.txtWeightUnit.Name = "txtWeightUnit";
            this.txtWeightUnit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtWeightUnit.Properties.Appearance.Options.UseFont = true;
            this.tblUnitLable.SetRow(this.txtWeightUnit, 0);
            this.txtWeightUnit.Size = new System.Drawing.Size(190, 36);
            this.txtWeightUnit.TabIndex = 71;
            // 
            // lblBaseUnit
            //
            this.lblBaseUnit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblBaseUnit.Appearance.Options.UseFont = true;
            this.tblUnitLable.SetColumn(this.lblBaseUnit, 0);
            this.lblBaseUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBaseUnit.Location = new System.Drawing.Point(1, 1);
            this.lblBaseUnit.Margin = new System.Windows.Forms.Padding(1);
            this.lblBaseUnit.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblBaseUnit.Name = "lblBaseUnit";
            this.tblUnitLable.SetRow(this.lblBaseUnit, 0);
            this.lblBaseUnit.Size = new System.Drawing.Size(88, 38);
            this.lblBaseUnit.TabIndex = 0;
            this.lblBaseUnit.Tag = "0";
            this.lblBaseUnit.Text = "Unit Label";
            // 
            // tblDimensions
            //
            this.tblDimensions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblDimensions.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblDimensions.Controls.Add(this.txtDimesions);
            this.tblDimensions.Controls.Add(this.labelControl18);
            this.tblDimensions.Location = new System.Drawing.Point(853, 253);
            this.tblDimensions.Margin = new System.Windows.Forms.Padding(1);
            this.tblDimensions.Name = "tblDimensions";
            this.tblDimensions.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblDimensions.Size = new System.Drawing.Size(282, 40);
            this.tblDimensions.TabIndex = 10083;
            this.tblDimensions.Tag = "Dimensions";
            // 
            // txtDimesions
            // 
            this.tblDimensions.SetColumn(this.txtDimesions, 1);
            this.txtDimesions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDimesions.Location = new System.Drawing.Point(91, 1);
            this.txtDimesions.Margin = new System.Windows.Forms.Padding(1);
            this.txtDimesions.Name = "txtDimesions";
            this.txtDimesions.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtDimesions.Properties.Appearance.Options.UseFont = true;
            this.tblDimensions.SetRow(this.txtDimesions, 0);
            this.txtDimesions.Size = new System.Drawing.Size(190, 36);
            this.txtDimesions.TabIndex = 67;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl18.Appearance.Options.UseFont = true;
            this.tblDimensions.SetColumn(this.labelControl18, 0);
            this.labelControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl18.Location = new System.Drawing.Point(1, 1);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl18.MinimumSize = new System.Drawing.Size(88, 26);
            this.labelControl18.Name = "labelControl18";
            this.tblDimensions.SetRow(this.labelControl18, 0);
            this.labelControl18.Size = new System.Drawing.Size(88, 38);
            this.labelControl18.TabIndex = 68;
            this.labelControl18.Text = "Dimensions";
            // 
            // tblSoldAs
            // 
            this.tblSoldAs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSoldAs.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblSoldAs.Controls.Add(this.txtSoldAs);
            this.tblSoldAs.Controls.Add(this.labelControl1);
            this.tblSoldAs.Location = new System.Drawing.Point(853, 295);
            this.tblSoldAs.Margin = new System.Windows.Forms.Padding(1);
            this.tblSoldAs.Name = "tblSoldAs";
            this.tblSoldAs.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblSoldAs.Size = new System.Drawing.Size(282, 40);
            this.tblSoldAs.TabIndex = 10082;
            this.tblSoldAs.Tag = "SoldAs";
            // 
            // txtSoldAs
            //
            this.tblSoldAs.SetColumn(this.txtSoldAs, 1);
            this.txtSoldAs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldAs.Location = new System.Drawing.Point(91, 1);
            this.txtSoldAs.Margin = new System.Windows.Forms.Padding(1);
            this.txtSoldAs.Name = "txtSoldAs";
            this.txtSoldAs.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtSoldAs.Properties.Appearance.Options.UseFont = true;
            this.tblSoldAs.SetRow(this.txtSoldAs, 0);
            this.txtSoldAs.Size = new System.Drawing.Size(190, 36);
            this.txtSoldAs.TabIndex = 100;
            // 
            // labelControl1
            //
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tblSoldAs.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(1, 1);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl1.MinimumSize = new System.Drawing.Size(88, 26);
            this.labelControl1.Name = "labelControl1";
            this.tblSoldAs.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(88, 38);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Sold As";
            // 
            // tblSpiffAmt
            //
            this.tblSpiffAmt.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblSpiffAmt.Controls.Add(this.spinSpiff);
            this.tblSpiffAmt.Controls.Add(this.labelControl2);
            this.tblSpiffAmt.Location = new System.Drawing.Point(853, 337);
            this.tblSpiffAmt.Margin = new System.Windows.Forms.Padding(1);
            this.tblSpiffAmt.Name = "tblSpiffAmt";
            this.tblSpiffAmt.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tblSpiffAmt.Size = new System.Drawing.Size(281, 40);
            this.tblSpiffAmt.TabIndex = 10086;
            this.tblSpiffAmt.Tag = "SpiffAmt";
            // 
            // spinSpiff
            // 
            this.tblSpiffAmt.SetColumn(this.spinSpiff, 1);
            this.spinSpiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spinSpiff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinSpiff.Location = new System.Drawing.Point(91, 1);
            this.spinSpiff.Margin = new System.Windows.Forms.Padding(1);
            this.spinSpiff.Name = "spinSpiff";
            this.spinSpiff.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinSpiff.Properties.Appearance.Options.UseFont = true;
            this.spinSpiff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.spinSpiff.Properties.MaskSettings.Set("mask", "c");
            this.spinSpiff.Properties.UseMaskAsDisplayFormat = true;
            this.tblSpiffAmt.SetRow(this.spinSpiff, 0);
            this.spinSpiff.Size = new System.Drawing.Size(189, 36);
            this.spinSpiff.TabIndex = 102;
            // 
            // labelControl2
            //
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.tblSpiffAmt.SetColumn(this.labelControl2, 0);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(1, 1);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl2.MinimumSize = new System.Drawing.Size(88, 26);
            this.labelControl2.Name = "labelControl2";
            this.tblSpiffAmt.SetRow(this.labelControl2, 0);
            this.labelControl2.Size = new System.Drawing.Size(88, 38);
            this.labelControl2.TabIndex = 101;
            this.labelControl2.Text = "Spiff Amt.";
            // 
            // tblWholesalePrice
            //
            this.tblWholesalePrice.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblWholesalePrice.Controls.Add(this.labelControl11);
            this.tblWholesalePrice.Controls.Add(this.spinWholeSalePrice);
            this.tblWholesalePrice.Location = new System.Drawing.Point(853, 379);
            this.tblWholesalePrice.Margin = new System.Windows.Forms.Padding(1);
            this.tblWholesalePrice.Name = "tblWholesalePrice";
            this.tblWholesalePrice.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblWholesalePrice.Size = new System.Drawing.Size(282, 40);
            this.tblWholesalePrice.TabIndex = 10097;
            this.tblWholesalePrice.Tag = "WholesalePrice";
            // 
            // labelControl11
            //
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.tblWholesalePrice.SetColumn(this.labelControl11, 0);
            this.labelControl11.Location = new System.Drawing.Point(1, 7);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl11.MinimumSize = new System.Drawing.Size(88, 26);
            this.labelControl11.Name = "labelControl11";
            this.tblWholesalePrice.SetRow(this.labelControl11, 0);
            this.labelControl11.Size = new System.Drawing.Size(88, 26);
            this.labelControl11.TabIndex = 103;
            this.labelControl11.Text = "Wholesale";
            // 
            // spinWholeSalePrice
            //
            this.spinWholeSalePrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tblWholesalePrice.SetColumn(this.spinWholeSalePrice, 1);
            this.spinWholeSalePrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinWholeSalePrice.Location = new System.Drawing.Point(91, 2);
            this.spinWholeSalePrice.Margin = new System.Windows.Forms.Padding(1);
            this.spinWholeSalePrice.Name = "spinWholeSalePrice";
            this.spinWholeSalePrice.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinWholeSalePrice.Properties.Appearance.Options.UseFont = true;
            this.spinWholeSalePrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.spinWholeSalePrice.Properties.DisplayFormat.FormatString = "C";
            this.spinWholeSalePrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinWholeSalePrice.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.tblWholesalePrice.SetRow(this.spinWholeSalePrice, 0);
            this.spinWholeSalePrice.Size = new System.Drawing.Size(190, 36);
            this.spinWholeSalePrice.TabIndex = 24;
            // 
            // tblPromoTag
            //
            this.tblPromoTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPromoTag.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblPromoTag.Controls.Add(this.labelControl8);
            this.tblPromoTag.Controls.Add(this.txtPromoTag);
            this.tblPromoTag.Location = new System.Drawing.Point(853, 421);
            this.tblPromoTag.Margin = new System.Windows.Forms.Padding(1);
            this.tblPromoTag.Name = "tblPromoTag";
            this.tblPromoTag.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblPromoTag.Size = new System.Drawing.Size(282, 40);
            this.tblPromoTag.TabIndex = 10096;
            this.tblPromoTag.Tag = "PromoTag";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.tblPromoTag.SetColumn(this.labelControl8, 0);
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(1, 1);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl8.MinimumSize = new System.Drawing.Size(88, 26);
            this.labelControl8.Name = "labelControl8";
            this.tblPromoTag.SetRow(this.labelControl8, 0);
            this.labelControl8.Size = new System.Drawing.Size(88, 38);
            this.labelControl8.TabIndex = 68;
            this.labelControl8.Text = "Promo Tag";
            // 
            // txtPromoTag
            //
            this.tblPromoTag.SetColumn(this.txtPromoTag, 1);
            this.txtPromoTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPromoTag.Location = new System.Drawing.Point(91, 1);
            this.txtPromoTag.Margin = new System.Windows.Forms.Padding(1);
            this.txtPromoTag.Name = "txtPromoTag";
            this.txtPromoTag.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtPromoTag.Properties.Appearance.Options.UseFont = true;
            this.tblPromoTag.SetRow(this.txtPromoTag, 0);
            this.txtPromoTag.Size = new System.Drawing.Size(190, 36);
            this.txtPromoTag.TabIndex = 22;
            // 
            // tblInternalNotes
            //
            this.tblInternalNotes.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblInternalNotes.Controls.Add(this.memoInternalNotes);
            this.tblInternalNotes.Controls.Add(this.labelControl4);
            this.tblInternalNotes.Location = new System.Drawing.Point(853, 463);
            this.tblInternalNotes.Margin = new System.Windows.Forms.Padding(1);
            this.tblInternalNotes.Name = "tblInternalNotes";
            this.tblInternalNotes.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblInternalNotes.Size = new System.Drawing.Size(282, 82);
            this.tblInternalNotes.TabIndex = 10029;
            this.tblInternalNotes.Tag = "InternalNotes";
            // 
            // memoInternalNotes
            //
            this.tblInternalNotes.SetColumn(this.memoInternalNotes, 1);
            this.memoInternalNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoInternalNotes.Location = new System.Drawing.Point(93, 3);
            this.memoInternalNotes.Name = "memoInternalNotes";
            this.memoInternalNotes.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.memoInternalNotes.Properties.Appearance.Options.UseFont = true;
            this.tblInternalNotes.SetRow(this.memoInternalNotes, 0);
            this.memoInternalNotes.Size = new System.Drawing.Size(186, 76);
            this.memoInternalNotes.TabIndex = 28;
            // 
            // labelControl4
            //
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tblInternalNotes.SetColumn(this.labelControl4, 0);
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(1, 1);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl4.MinimumSize = new System.Drawing.Size(88, 26);
            this.labelControl4.Name = "labelControl4";
            this.tblInternalNotes.SetRow(this.labelControl4, 0);
            this.labelControl4.Size = new System.Drawing.Size(88, 80);
            this.labelControl4.TabIndex = 95;
            this.labelControl4.Text = "Internal Notes";
            // 
            // tblNotes
            //
            this.tblNotes.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblNotes.Controls.Add(this.memoNotes);
            this.tblNotes.Controls.Add(this.labelControl7);
            this.tblNotes.Location = new System.Drawing.Point(1137, 1);
            this.tblNotes.Margin = new System.Windows.Forms.Padding(1);
            this.tblNotes.Name = "tblNotes";
            this.tblNotes.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblNotes.Size = new System.Drawing.Size(282, 82);
            this.tblNotes.TabIndex = 10030;
            this.tblNotes.Tag = "Notes";
            // 
            // memoNotes
            //
            this.tblNotes.SetColumn(this.memoNotes, 1);
            this.memoNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoNotes.Location = new System.Drawing.Point(93, 3);
            this.memoNotes.Name = "memoNotes";
            this.memoNotes.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.memoNotes.Properties.Appearance.Options.UseFont = true;
            this.tblNotes.SetRow(this.memoNotes, 0);
            this.memoNotes.Size = new System.Drawing.Size(186, 76);
            this.memoNotes.TabIndex = 29;
            // 
            // labelControl7
            //
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tblNotes.SetColumn(this.labelControl7, 0);
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(1, 1);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl7.MinimumSize = new System.Drawing.Size(88, 26);
            this.labelControl7.Name = "labelControl7";
            this.tblNotes.SetRow(this.labelControl7, 0);
            this.labelControl7.Size = new System.Drawing.Size(88, 80);
            this.labelControl7.TabIndex = 95;
            this.labelControl7.Tag = "Notes";
            this.labelControl7.Text = "Notes";
            // 
            // tblTaxable
            // 
            this.tblTaxable.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblTaxable.Controls.Add(this.chkTaxable);
            this.tblTaxable.Location = new System.Drawing.Point(1137, 85);
            this.tblTaxable.Margin = new System.Windows.Forms.Padding(1);
            this.tblTaxable.Name = "tblTaxable";
            this.tblTaxable.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblTaxable.Size = new System.Drawing.Size(282, 40);
            this.tblTaxable.TabIndex = 10076;
            this.tblTaxable.Tag = "Taxable";
            // 
            // chkTaxable
            // 
            this.tblTaxable.SetColumn(this.chkTaxable, 0);
            this.chkTaxable.EditValue = true;
            this.chkTaxable.Location = new System.Drawing.Point(2, 9);
            this.chkTaxable.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
            this.chkTaxable.Name = "chkTaxable";
            this.chkTaxable.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkTaxable.Properties.Appearance.Options.UseFont = true;
            this.chkTaxable.Properties.Caption = "Taxable";
            this.tblTaxable.SetRow(this.chkTaxable, 0);
            this.chkTaxable.Size = new System.Drawing.Size(279, 21);
            this.chkTaxable.TabIndex = 10075;
            this.chkTaxable.Tag = "2";
            this.chkTaxable.ToolTip = "This should only be checked for products that are Taxable";
            // 
            // tblTobacco
            // 
            this.tblTobacco.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblTobacco.Controls.Add(this.chkTobacco);
            this.tblTobacco.Location = new System.Drawing.Point(1137, 127);
            this.tblTobacco.Margin = new System.Windows.Forms.Padding(1);
            this.tblTobacco.Name = "tblTobacco";
            this.tblTobacco.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblTobacco.Size = new System.Drawing.Size(282, 40);
            this.tblTobacco.TabIndex = 10098;
            this.tblTobacco.Tag = "Tobacco";
            // 
            // chkTobacco
            // 
            this.tblTobacco.SetColumn(this.chkTobacco, 0);
            this.chkTobacco.Location = new System.Drawing.Point(2, 9);
            this.chkTobacco.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
            this.chkTobacco.Name = "chkTobacco";
            this.chkTobacco.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkTobacco.Properties.Appearance.Options.UseFont = true;
            this.chkTobacco.Properties.Caption = "Tobacco";
            this.tblTobacco.SetRow(this.chkTobacco, 0);
            this.chkTobacco.Size = new System.Drawing.Size(279, 21);
            this.chkTobacco.TabIndex = 10094;
            this.chkTobacco.ToolTip = "This should only be checked for products that need the Tobacco Tax Rate applied.";
            // 
            // tblFood
            // 
            this.tblFood.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblFood.Controls.Add(this.chkFood);
            this.tblFood.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFood.Location = new System.Drawing.Point(1137, 169);
            this.tblFood.Margin = new System.Windows.Forms.Padding(1);
            this.tblFood.Name = "tblFood";
            this.tblFood.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblFood.Size = new System.Drawing.Size(282, 40);
            this.tblFood.TabIndex = 10099;
            this.tblFood.Tag = "Food";
            // 
            // chkFood
            // 
            this.tblFood.SetColumn(this.chkFood, 0);
            this.chkFood.Location = new System.Drawing.Point(2, 9);
            this.chkFood.Margin = new System.Windows.Forms.Padding(2, 3, 1, 4);
            this.chkFood.Name = "chkFood";
            this.chkFood.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkFood.Properties.Appearance.Options.UseFont = true;
            this.chkFood.Properties.Caption = "Food";
            this.tblFood.SetRow(this.chkFood, 0);
            this.chkFood.Size = new System.Drawing.Size(279, 21);
            this.chkFood.TabIndex = 10093;
            this.chkFood.ToolTip = "This should only be checked for products that need the Food Tax Rate applied.";
            // 
            // tblUseSupplemental
            // 
            this.tblUseSupplemental.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblUseSupplemental.Controls.Add(this.chkUseSupplementalTax);
            this.tblUseSupplemental.Location = new System.Drawing.Point(1137, 211);
            this.tblUseSupplemental.Margin = new System.Windows.Forms.Padding(1);
            this.tblUseSupplemental.Name = "tblUseSupplemental";
            this.tblUseSupplemental.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblUseSupplemental.Size = new System.Drawing.Size(282, 40);
            this.tblUseSupplemental.TabIndex = 10099;
        }
    }
}
