/*
 * Builds two-column label-and-editor table panels for the product form's size, color, UDF, cost
 * and price fields.
 */
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace POS2_5.Products
{
    public partial class AddProduct : XtraForm
    {
        private void InitializeComponentPart3()
        {

            this.tblSize2.Controls.Add(this.lblSimpleSize2);
            this.tblSize2.Location = new System.Drawing.Point(285, 127);
            this.tblSize2.Margin = new Padding(1);
            this.tblSize2.Name = "tblSize2";
            this.tblSize2.Rows.AddRange(new TablePanelRow[] {
             new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tblSize2.Size = new System.Drawing.Size(282, 40);
            this.tblSize2.TabIndex = 3;
            this.tblSize2.Tag = "Size2";

            this.tblSize2.SetColumn(this.txtSize2, 1);
            this.txtSize2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSize2.Location = new System.Drawing.Point(91, 1);
            this.txtSize2.Margin = new Padding(1);
            this.txtSize2.Name = "txtSize2";
            this.txtSize2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtSize2.Properties.Appearance.Options.UseFont = true;
            this.tblSize2.SetRow(this.txtSize2, 0);
            this.txtSize2.Size = new System.Drawing.Size(190, 36);
            this.txtSize2.TabIndex = 6;
            

            this.lblSimpleSize2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSimpleSize2.Appearance.Options.UseFont = true;
            this.tblSize2.SetColumn(this.lblSimpleSize2, 0);
            this.lblSimpleSize2.Location = new System.Drawing.Point(1, 6);
            this.lblSimpleSize2.Margin = new Padding(1);
            this.lblSimpleSize2.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblSimpleSize2.Name = "lblSimpleSize2";
            this.tblSize2.SetRow(this.lblSimpleSize2, 0);
            this.lblSimpleSize2.Size = new System.Drawing.Size(88, 26);
            this.lblSimpleSize2.TabIndex = 73;
            this.lblSimpleSize2.Text = "Size 2";
            this.tblColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblColor.Columns.AddRange(new TablePanelColumn[] {
                           new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
                           new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblColor.Controls.Add(this.txtSimpleColor);
            this.tblColor.Controls.Add(this.labelControl6);
            this.tblColor.Location = new System.Drawing.Point(285, 169);
            this.tblColor.Margin = new Padding(1);
            this.tblColor.Name = "tblColor";
            this.tblColor.Rows.AddRange(new TablePanelRow[] {
                            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblColor.Size = new System.Drawing.Size(282, 40);
            this.tblColor.TabIndex = 4;
            this.tblColor.Tag = "Color";

            this.tblColor.SetColumn(this.txtSimpleColor, 1);
            this.txtSimpleColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSimpleColor.Location = new System.Drawing.Point(91, 1);
            this.txtSimpleColor.Margin = new Padding(1);
            this.txtSimpleColor.Name = "txtSimpleColor";
            this.txtSimpleColor.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtSimpleColor.Properties.Appearance.Options.UseFont = true;
            this.tblColor.SetRow(this.txtSimpleColor, 0);
            this.txtSimpleColor.Size = new System.Drawing.Size(190, 36);
            this.txtSimpleColor.TabIndex = 7;

            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.tblColor.SetColumn(this.labelControl6, 0);
            this.labelControl6.Location = new System.Drawing.Point(1, 6);
            this.labelControl6.Margin = new Padding(1);
            this.labelControl6.MinimumSize = new System.Drawing.Size(88, 26);
            this.labelControl6.Name = "labelControl6";
            this.tblColor.SetRow(this.labelControl6, 0);
            this.labelControl6.Size = new System.Drawing.Size(88, 26);
            this.labelControl6.TabIndex = 74;
            this.labelControl6.Text = "Color";

            this.tblUDF1.Columns.AddRange(new TablePanelColumn[] {
             new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
             new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUDF1.Controls.Add(this.txtUDF1);
            this.tblUDF1.Controls.Add(this.lblUDF1);
            this.tblUDF1.Location = new System.Drawing.Point(285, 211);
            this.tblUDF1.Margin = new Padding(1);
            this.tblUDF1.Name = "tblUDF1";
            this.tblUDF1.Rows.AddRange(new TablePanelRow[] {
             new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblUDF1.Size = new System.Drawing.Size(282, 82);
            this.tblUDF1.TabIndex = 10014;
            this.tblUDF1.Tag = "UDF1";

            this.tblUDF1.SetColumn(this.txtUDF1, 1);
            this.txtUDF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUDF1.Location = new System.Drawing.Point(91, 1);
            this.txtUDF1.Margin = new Padding(1);
            this.txtUDF1.Name = "txtUDF1";
            this.txtUDF1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUDF1.Properties.Appearance.Options.UseFont = true;
            this.tblUDF1.SetRow(this.txtUDF1, 0);
            this.txtUDF1.Size = new System.Drawing.Size(190, 80);
            this.txtUDF1.TabIndex = 8;
            this.lblUDF1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUDF1.Appearance.Options.UseFont = true;
            this.lblUDF1.Appearance.Options.UseTextOptions = true;
            this.lblUDF1.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.tblUDF1.SetColumn(this.lblUDF1, 0);
            this.lblUDF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF1.Location = new System.Drawing.Point(1, 1);
            this.lblUDF1.Margin = new Padding(1);
            this.lblUDF1.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblUDF1.Name = "lblUDF1";
            this.tblUDF1.SetRow(this.lblUDF1, 0);
            this.lblUDF1.Size = new System.Drawing.Size(88, 80);
            this.lblUDF1.TabIndex = 0;
            this.lblUDF1.Text = "UDF1";


            this.tblUDF2.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUDF2.Controls.Add(this.txtUDF2);
            this.tblUDF2.Controls.Add(this.lblUDF2);
            this.tblUDF2.Location = new System.Drawing.Point(285, 295);
            this.tblUDF2.Margin = new Padding(1);
            this.tblUDF2.Name = "tblUDF2";
            this.tblUDF2.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblUDF2.Size = new System.Drawing.Size(282, 82);
            this.tblUDF2.TabIndex = 10015;
            this.tblUDF2.Tag = "UDF2";

            this.tblUDF2.SetColumn(this.txtUDF2, 1);
            this.txtUDF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUDF2.Location = new System.Drawing.Point(91, 1);
            this.txtUDF2.Margin = new Padding(1);
            this.txtUDF2.Name = "txtUDF2";
            this.txtUDF2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUDF2.Properties.Appearance.Options.UseFont = true;
            this.tblUDF2.SetRow(this.txtUDF2, 0);
            this.txtUDF2.Size = new System.Drawing.Size(190, 80);
            this.txtUDF2.TabIndex = 9;
            this.lblUDF2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUDF2.Appearance.Options.UseFont = true;
            this.lblUDF2.Appearance.Options.UseTextOptions = true;
            this.lblUDF2.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.tblUDF2.SetColumn(this.lblUDF2, 0);
            this.lblUDF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF2.Location = new System.Drawing.Point(1, 1);
            this.lblUDF2.Margin = new Padding(1);
            this.lblUDF2.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblUDF2.Name = "lblUDF2";
            this.tblUDF2.SetRow(this.lblUDF2, 0);
            this.lblUDF2.Size = new System.Drawing.Size(88, 80);
            this.lblUDF2.TabIndex = 0;
            this.lblUDF2.Text = "UDF2";


            this.tblUDF3.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUDF3.Controls.Add(this.txtUDF3);
            this.tblUDF3.Controls.Add(this.lblUDF3);
            this.tblUDF3.Location = new System.Drawing.Point(285, 379);
            this.tblUDF3.Margin = new Padding(1);
            this.tblUDF3.Name = "tblUDF3";
            this.tblUDF3.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,26F)});
            this.tblUDF3.Size = new System.Drawing.Size(282, 82);
            this.tblUDF3.TabIndex = 10016;
            this.tblUDF3.Tag = "UDF3";

            this.tblUDF3.SetColumn(this.txtUDF3, 1);
            this.txtUDF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUDF3.Location = new System.Drawing.Point(91, 1);
            this.txtUDF3.Margin = new Padding(1);
            this.txtUDF3.Name = "txtUDF3";
            this.txtUDF3.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUDF3.Properties.Appearance.Options.UseFont = true;
            this.tblUDF3.SetRow(this.txtUDF3, 0);
            this.txtUDF3.Size = new System.Drawing.Size(190, 80);
            this.txtUDF3.TabIndex = 10;

            this.lblUDF3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUDF3.Appearance.Options.UseFont = true;
            this.lblUDF3.Appearance.Options.UseTextOptions = true;
            this.lblUDF3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tblUDF3.SetColumn(this.lblUDF3, 0);
            this.lblUDF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF3.Location = new System.Drawing.Point(1, 1);
            this.lblUDF3.Margin = new Padding(1);
            this.lblUDF3.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblUDF3.Name = "lblUDF3";
            this.tblUDF3.SetRow(this.lblUDF3, 0);
            this.lblUDF3.Size = new System.Drawing.Size(88, 80);
            this.lblUDF3.TabIndex = 0;
            this.lblUDF3.Text = "UDF3";

            this.tblUDF4.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUDF4.Controls.Add(this.txtUDF4);
            this.tblUDF4.Controls.Add(this.lblUDF4);
            this.tblUDF4.Location = new System.Drawing.Point(285, 463);
            this.tblUDF4.Margin = new Padding(1);
            this.tblUDF4.Name = "tblUDF4";
            this.tblUDF4.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,26F)});
            this.tblUDF4.Size = new System.Drawing.Size(282, 82);
            this.tblUDF4.TabIndex = 10016;
            this.tblUDF4.Tag = "UDF4";

            this.tblUDF4.SetColumn(this.txtUDF4, 1);
            this.txtUDF4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUDF4.Location = new System.Drawing.Point(91, 1);
            this.txtUDF4.Margin = new Padding(1);
            this.txtUDF4.Name = "txtUDF4";
            this.txtUDF4.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUDF4.Properties.Appearance.Options.UseFont = true;
            this.tblUDF4.SetRow(this.txtUDF4, 0);
            this.txtUDF4.Size = new System.Drawing.Size(190, 80);
            this.txtUDF4.TabIndex = 11;

            this.lblUDF4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUDF4.Appearance.Options.UseFont = true;
            this.lblUDF4.Appearance.Options.UseTextOptions = true;
            this.lblUDF4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tblUDF4.SetColumn(this.lblUDF4, 0);
            this.lblUDF4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF4.Location = new System.Drawing.Point(1, 1);
            this.lblUDF4.Margin = new Padding(1);
            this.lblUDF4.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblUDF4.Name = "lblUDF4";
            this.tblUDF4.SetRow(this.lblUDF4, 0);
            this.lblUDF4.Size = new System.Drawing.Size(88, 80);
            this.lblUDF4.TabIndex = 0;
            this.lblUDF4.Text = "UDF4";


            this.tblUDF5.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUDF5.Controls.Add(this.txtUDF5);
            this.tblUDF5.Controls.Add(this.lblUDF5);
            this.tblUDF5.Location = new System.Drawing.Point(569, 1);
            this.tblUDF5.Margin = new Padding(1);
            this.tblUDF5.Name = "tblUDF5";
            this.tblUDF5.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,26F)});
            this.tblUDF5.Size = new System.Drawing.Size(282, 82);
            this.tblUDF5.TabIndex = 10016; this.tblUDF5.Tag = "UDF5";

            this.tblUDF5.SetColumn(this.txtUDF5, 1);
            this.txtUDF5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUDF5.Location = new System.Drawing.Point(91, 1);
            this.txtUDF5.Margin = new Padding(1);
            this.txtUDF5.Name = "txtUDF5";
            this.txtUDF5.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUDF5.Properties.Appearance.Options.UseFont = true;
            this.tblUDF5.SetRow(this.txtUDF5, 0);
            this.txtUDF5.Size = new System.Drawing.Size(190, 80);
            this.txtUDF5.TabIndex = 12;

            this.lblUDF5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUDF5.Appearance.Options.UseFont = true;
            this.lblUDF5.Appearance.Options.UseTextOptions = true;
            this.lblUDF5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tblUDF5.SetColumn(this.lblUDF5, 0);
            this.lblUDF5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF5.Location = new System.Drawing.Point(1, 1);
            this.lblUDF5.Margin = new Padding(1);
            this.lblUDF5.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblUDF5.Name = "lblUDF5";
            this.tblUDF5.SetRow(this.lblUDF5, 0);
            this.lblUDF5.Size = new System.Drawing.Size(88, 80);
            this.lblUDF5.TabIndex = 0;
            this.lblUDF5.Text = "UDF5";


            this.tblUDF6.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUDF6.Controls.Add(this.txtUDF6);
            this.tblUDF6.Controls.Add(this.lblUDF6);
            this.tblUDF6.Location = new System.Drawing.Point(569, 85);
            this.tblUDF6.Margin = new Padding(1);
            this.tblUDF6.Name = "tblUDF6";
            this.tblUDF6.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,26F)});
            this.tblUDF6.Size = new System.Drawing.Size(282, 82);
            this.tblUDF6.TabIndex = 10016;
            this.tblUDF6.Tag = "UDF6";

            this.tblUDF6.SetColumn(this.txtUDF6, 1);
            this.txtUDF6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUDF6.Location = new System.Drawing.Point(91, 1);
            this.txtUDF6.Margin = new Padding(1);
            this.txtUDF6.Name = "txtUDF6";
            this.txtUDF6.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUDF6.Properties.Appearance.Options.UseFont = true;
            this.tblUDF6.SetRow(this.txtUDF6, 0);
            this.txtUDF6.Size = new System.Drawing.Size(190, 80);
            this.txtUDF6.TabIndex = 13;

            this.lblUDF6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUDF6.Appearance.Options.UseFont = true;
            this.lblUDF6.Appearance.Options.UseTextOptions = true;
            this.lblUDF6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tblUDF6.SetColumn(this.lblUDF6, 0);
            this.lblUDF6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF6.Location = new System.Drawing.Point(1, 1);
            this.lblUDF6.Margin = new Padding(1);
            this.lblUDF6.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblUDF6.Name = "lblUDF6";
            this.tblUDF6.SetRow(this.lblUDF6, 0);
            this.lblUDF6.Size = new System.Drawing.Size(88, 80);
            this.lblUDF6.TabIndex = 0;
            this.lblUDF6.Text = "UDF6";


            this.tblUDF7.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUDF7.Controls.Add(this.txtUDF7);
            this.tblUDF7.Controls.Add(this.lblUDF7);
            this.tblUDF7.Location = new System.Drawing.Point(569, 169);
            this.tblUDF7.Margin = new Padding(1);
            this.tblUDF7.Name = "tblUDF7";
            this.tblUDF7.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,26F)});
            this.tblUDF7.Size = new System.Drawing.Size(282, 82);
            this.tblUDF7.TabIndex = 10017;
            this.tblUDF7.Tag = "UDF7";

            this.tblUDF7.SetColumn(this.txtUDF7, 1);
            this.txtUDF7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUDF7.Location = new System.Drawing.Point(91, 1);
            this.txtUDF7.Margin = new Padding(1);
            this.txtUDF7.Name = "txtUDF7";
            this.txtUDF7.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUDF7.Properties.Appearance.Options.UseFont = true;
            this.tblUDF7.SetRow(this.txtUDF7, 0);
            this.txtUDF7.Size = new System.Drawing.Size(190, 80); this.txtUDF7.TabIndex = 14;

            this.lblUDF7.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUDF7.Appearance.Options.UseFont = true;
            this.lblUDF7.Appearance.Options.UseTextOptions = true;
            this.lblUDF7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tblUDF7.SetColumn(this.lblUDF7, 0);
            this.lblUDF7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF7.Location = new System.Drawing.Point(1, 1);
            this.lblUDF7.Margin = new Padding(1);
            this.lblUDF7.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblUDF7.Name = "lblUDF7";
            this.tblUDF7.SetRow(this.lblUDF7, 0);
            this.lblUDF7.Size = new System.Drawing.Size(88, 80);
            this.lblUDF7.TabIndex = 0;
            this.lblUDF7.Text = "UDF7";

            this.tblUDF8.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblUDF8.Controls.Add(this.txtUDF8);
            this.tblUDF8.Controls.Add(this.lblUDF8);
            this.tblUDF8.Location = new System.Drawing.Point(569, 253);
            this.tblUDF8.Margin = new Padding(1);
            this.tblUDF8.Name = "tblUDF8";
            this.tblUDF8.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,26F)});
            this.tblUDF8.Size = new System.Drawing.Size(282, 82);
            this.tblUDF8.TabIndex = 10018;
            this.tblUDF8.Tag = "UDF8";

            this.tblUDF8.SetColumn(this.txtUDF8, 1);
            this.txtUDF8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUDF8.Location = new System.Drawing.Point(91, 1);
            this.txtUDF8.Margin = new Padding(1);
            this.txtUDF8.Name = "txtUDF8";
            this.txtUDF8.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUDF8.Properties.Appearance.Options.UseFont = true;
            this.tblUDF8.SetRow(this.txtUDF8, 0);
            this.txtUDF8.Size = new System.Drawing.Size(190, 80);
            this.txtUDF8.TabIndex = 15;

            this.lblUDF8.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUDF8.Appearance.Options.UseFont = true;
            this.lblUDF8.Appearance.Options.UseTextOptions = true;
            this.lblUDF8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tblUDF8.SetColumn(this.lblUDF8, 0);
            this.lblUDF8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUDF8.Location = new System.Drawing.Point(1, 1);
            this.lblUDF8.Margin = new Padding(1);
            this.lblUDF8.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblUDF8.Name = "lblUDF8";
            this.tblUDF8.SetRow(this.lblUDF8, 0);
            this.lblUDF8.Size = new System.Drawing.Size(88, 80);
            this.lblUDF8.TabIndex = 0;
            this.lblUDF8.Text = "UDF8";

            this.tblCost.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblCost.Controls.Add(this.lblBaseCost);
            this.tblCost.Controls.Add(this.spinBaseCost);
            this.tblCost.Location = new System.Drawing.Point(569, 337);
            this.tblCost.Margin = new Padding(1);
            this.tblCost.Name = "tblCost";
            this.tblCost.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblCost.Size = new System.Drawing.Size(282, 40);
            this.tblCost.TabIndex = 10013;
            this.tblCost.Tag = "Cost";

            this.lblBaseCost.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblBaseCost.Appearance.Options.UseFont = true;
            this.tblCost.SetColumn(this.lblBaseCost, 0);
            this.lblBaseCost.Location = new System.Drawing.Point(1, 7);
            this.lblBaseCost.Margin = new Padding(1);
            this.lblBaseCost.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblBaseCost.Name = "lblBaseCost";
            this.tblCost.SetRow(this.lblBaseCost, 0);
            this.lblBaseCost.Size = new System.Drawing.Size(88, 26);
            this.lblBaseCost.TabIndex = 94;
            this.lblBaseCost.Text = "Cost";

            this.tblCost.SetColumn(this.spinBaseCost, 1);
            this.spinBaseCost.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBaseCost.Location = new System.Drawing.Point(91, 2);
            this.spinBaseCost.Margin = new Padding(1);
            this.spinBaseCost.Name = "spinBaseCost";
            this.spinBaseCost.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinBaseCost.Properties.Appearance.Options.UseFont = true;
            this.spinBaseCost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinBaseCost.Properties.DisplayFormat.FormatString = "C";
            this.spinBaseCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinBaseCost.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinBaseCost.Size = new System.Drawing.Size(190, 36);
            this.spinBaseCost.TabIndex = 23;

            this.tblIsVarPrice.Columns.AddRange(new TablePanelColumn[] {
                    new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
                    new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblIsVarPrice.Controls.Add(this.chkIsVariablePrice);
            this.tblIsVarPrice.Location = new System.Drawing.Point(569, 379);
            this.tblIsVarPrice.Margin = new Padding(1);
            this.tblIsVarPrice.Name = "tblIsVarPrice";
            this.tblIsVarPrice.Rows.AddRange(new TablePanelRow[] {
             new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tblIsVarPrice.Size = new System.Drawing.Size(282, 40);
            this.tblIsVarPrice.TabIndex = 10103;
            this.tblIsVarPrice.Tag = "VariablePriceItem";

            this.tblIsVarPrice.SetColumn(this.chkIsVariablePrice, 0);
            this.tblIsVarPrice.SetColumnSpan(this.chkIsVariablePrice, 2);
            this.chkIsVariablePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkIsVariablePrice.Location = new System.Drawing.Point(1, 3);
            this.chkIsVariablePrice.Margin = new Padding(1, 3, 1, 3);
            this.chkIsVariablePrice.Name = "chkIsVariablePrice";
            this.chkIsVariablePrice.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkIsVariablePrice.Properties.Appearance.Options.UseFont = true;
            this.chkIsVariablePrice.Properties.Appearance.Options.UseTextOptions = true;
            this.chkIsVariablePrice.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.chkIsVariablePrice.Properties.Caption = "Variable Priced Item";
            this.tblIsVarPrice.SetRow(this.chkIsVariablePrice, 0);
            this.chkIsVariablePrice.Size = new System.Drawing.Size(281, 34);
            this.chkIsVariablePrice.TabIndex = 10035;
            this.chkIsVariablePrice.Tag = "3";
            this.chkIsVariablePrice.CheckedChanged += new System.EventHandler(this.chkIsVariablePrice_CheckedChanged);
            // tblVarMinPrice
            this.tblVarMinPrice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblVarMinPrice.Columns.AddRange(new TablePanelColumn[] {
                                new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
                                new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblVarMinPrice.Controls.Add(this.spinVarMinPrice);
            this.tblVarMinPrice.Controls.Add(this.lblVarPriceMin);
            this.tblVarMinPrice.Location = new System.Drawing.Point(569, 421);
            this.tblVarMinPrice.Margin = new Padding(1);
            this.tblVarMinPrice.Name = "tblVarMinPrice";
            this.tblVarMinPrice.Rows.AddRange(new TablePanelRow[] {
                                new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F)});
            this.tblVarMinPrice.Size = new System.Drawing.Size(281, 40);
            this.tblVarMinPrice.TabIndex = 10036;
            this.tblVarMinPrice.Tag = "MinPrice";

            this.tblVarMinPrice.SetColumn(this.spinVarMinPrice, 1);
            this.spinVarMinPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spinVarMinPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinVarMinPrice.Location = new System.Drawing.Point(91, 1);
            this.spinVarMinPrice.Margin = new Padding(1);
            this.spinVarMinPrice.Name = "spinVarMinPrice";
            this.spinVarMinPrice.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinVarMinPrice.Properties.Appearance.Options.UseFont = true;
            this.spinVarMinPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinVarMinPrice.Properties.MaskSettings.Set("mask", "c");
            this.spinVarMinPrice.Properties.UseMaskAsDisplayFormat = true;
            this.tblVarMinPrice.SetRow(this.spinVarMinPrice, 0);

            this.spinVarMinPrice.Size = new System.Drawing.Size(189, 36);
            this.spinVarMinPrice.TabIndex = 44;

            this.lblVarPriceMin.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblVarPriceMin.Appearance.Options.UseFont = true;
            this.lblVarPriceMin.Appearance.Options.UseTextOptions = true;
            this.lblVarPriceMin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            this.tblVarMinPrice.SetColumn(this.lblVarPriceMin, 0);
            this.lblVarPriceMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVarPriceMin.Location = new System.Drawing.Point(1, 1);
            this.lblVarPriceMin.Margin = new Padding(1);
            this.lblVarPriceMin.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblVarPriceMin.Name = "lblVarPriceMin";
            this.tblVarMinPrice.SetRow(this.lblVarPriceMin, 0);
            this.lblVarPriceMin.Size = new System.Drawing.Size(88, 38);
            this.lblVarPriceMin.TabIndex = 41;
            this.lblVarPriceMin.Text = "Min Price";


            this.tblVarMaxPrice.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
                new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblVarMaxPrice.Controls.Add(this.lblVarPriceMax);
            this.tblVarMaxPrice.Controls.Add(this.spinVarMaxPrice);
            this.tblVarMaxPrice.Location = new System.Drawing.Point(569, 463);
            this.tblVarMaxPrice.Margin = new Padding(1);
            this.tblVarMaxPrice.Name = "tblVarMaxPrice";
            this.tblVarMaxPrice.Rows.AddRange(new TablePanelRow[] {
             new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tblVarMaxPrice.Size = new System.Drawing.Size(282, 40);
            this.tblVarMaxPrice.TabIndex = 10104;
            this.tblVarMaxPrice.Tag = "MaxPrice";

            this.lblVarPriceMax.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblVarPriceMax.Appearance.Options.UseFont = true;
            this.lblVarPriceMax.Appearance.Options.UseTextOptions = true;
            this.lblVarPriceMax.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tblVarMaxPrice.SetColumn(this.lblVarPriceMax, 0);
            this.lblVarPriceMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVarPriceMax.Location = new System.Drawing.Point(1, 1);
            this.lblVarPriceMax.Margin = new Padding(1);
            this.lblVarPriceMax.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblVarPriceMax.Name = "lblVarPriceMax";
            this.tblVarMaxPrice.SetRow(this.lblVarPriceMax, 0);
            this.lblVarPriceMax.Size = new System.Drawing.Size(88, 38);
            this.lblVarPriceMax.TabIndex = 43;
            this.lblVarPriceMax.Text = "Max Price";

            this.tblVarMaxPrice.SetColumn(this.spinVarMaxPrice, 1);
            this.spinVarMaxPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spinVarMaxPrice.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinVarMaxPrice.Location = new System.Drawing.Point(91, 1);
            this.spinVarMaxPrice.Margin = new Padding(1);
            this.spinVarMaxPrice.Name = "spinVarMaxPrice";
            this.spinVarMaxPrice.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinVarMaxPrice.Properties.Appearance.Options.UseFont = true;
            this.spinVarMaxPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinVarMaxPrice.Properties.MaskSettings.Set("mask", "c");
            this.spinVarMaxPrice.Properties.UseMaskAsDisplayFormat = true;
            this.tblVarMaxPrice.SetRow(this.spinVarMaxPrice, 0);
            this.spinVarMaxPrice.Size = new System.Drawing.Size(190, 36);
            this.spinVarMaxPrice.TabIndex = 45;


            this.tblPrice.Columns.AddRange(new TablePanelColumn[] {
             new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
             new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblPrice.Controls.Add(this.lbllPrice);
            this.tblPrice.Controls.Add(this.spinPrice);
            this.tblPrice.Location = new System.Drawing.Point(569, 505);
            this.tblPrice.Margin = new Padding(1);
            this.tblPrice.Name = "tblPrice";
            this.tblPrice.Rows.AddRange(new TablePanelRow[] {
             new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblPrice.Size = new System.Drawing.Size(282, 40);
            this.tblPrice.TabIndex = 14;
            this.tblPrice.Tag = "1";

            this.lbllPrice.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbllPrice.Appearance.Options.UseFont = true;
            this.lbllPrice.Appearance.Options.UseTextOptions = true;
            this.lbllPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tblPrice.SetColumn(this.lbllPrice, 0);
            this.lbllPrice.Location = new System.Drawing.Point(1, 7);
            this.lbllPrice.Margin = new Padding(1);
            this.lbllPrice.MinimumSize = new System.Drawing.Size(88, 26);
            this.lbllPrice.Name = "lbllPrice";
            this.tblPrice.SetRow(this.lbllPrice, 0);
            this.lbllPrice.Size = new System.Drawing.Size(88, 26);
            this.lbllPrice.TabIndex = 101;
            this.lbllPrice.Tag = "Price";
            this.lbllPrice.Text = "Price *";

            this.spinPrice.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
             | System.Windows.Forms.AnchorStyles.Right));
            this.tblPrice.SetColumn(this.spinPrice, 1);
            this.spinPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPrice.Location = new System.Drawing.Point(91, 2);
            this.spinPrice.Margin = new Padding(1);
            this.spinPrice.Name = "spinPrice";
            this.spinPrice.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinPrice.Properties.Appearance.Options.UseFont = true;
            this.spinPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
             new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinPrice.Properties.DisplayFormat.FormatString = "C";
            this.spinPrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinPrice.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;


            this.spinPrice.Size = new System.Drawing.Size(190, 36);
            this.spinPrice.TabIndex = 25;

            // tblMSRP
            this.tblMSRP.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tblMSRP.Controls.Add(this.lblMSRP);
            this.tblMSRP.Controls.Add(this.spinMSRP);
            this.tblMSRP.Location = new System.Drawing.Point(569, 547);
            this.tblMSRP.Margin = new Padding(1);
            this.tblMSRP.Name = "tblMSRP";
            this.tblMSRP.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblMSRP.Size = new System.Drawing.Size(282, 40);
            this.tblMSRP.TabIndex = 102;
            this.tblMSRP.Tag = "2";

            this.lblMSRP.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMSRP.Appearance.Options.UseFont = true;
            this.tblMSRP.SetColumn(this.lblMSRP, 0);
            this.lblMSRP.Location = new System.Drawing.Point(1, 7);
            this.lblMSRP.Margin = new Padding(1);
            this.lblMSRP.MinimumSize = new System.Drawing.Size(88, 26);
            this.lblMSRP.Name = "lblMSRP";
            this.tblMSRP.SetRow(this.lblMSRP, 0);
            this.lblMSRP.Size = new System.Drawing.Size(88, 26);
            this.lblMSRP.TabIndex = 100;
            this.lblMSRP.Tag = "MSRP";
            this.lblMSRP.Text = "MSRP";

            this.tblMSRP.SetColumn(this.spinMSRP, 1);
            this.spinMSRP.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMSRP.Location = new System.Drawing.Point(91, 2);
            this.spinMSRP.Margin = new Padding(1);
            this.spinMSRP.Name = "spinMSRP";

        }
    }
}
