/*
 * Lays out the item detail labels, the speed menu tab and the work order tabs, binding their grids
 * and wiring their event handlers.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderScreen));

            // Description row
            this.lblDescription.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblDescription.Appearance.Options.UseFont = true;
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription, 0);
            this.lblDescription.Dock = DockStyle.Fill;
            this.lblDescription.Location = new Point(3, 26);
            this.lblDescription.Name = "lblDescription";
            this.tablePanel6.SetRow(this.lblDescription, 1);
            this.lblDescription.Size = new Size(409, 17);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "--";

            // Description2 row
            this.lblDescription2.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblDescription2.Appearance.Options.UseFont = true;
            this.lblDescription2.Appearance.Options.UseTextOptions = true;
            this.lblDescription2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription2, 0);
            this.lblDescription2.Dock = DockStyle.Fill;
            this.lblDescription2.Location = new Point(3, 49);
            this.lblDescription2.Name = "lblDescription2";
            this.tablePanel6.SetRow(this.lblDescription2, 2);
            this.lblDescription2.Size = new Size(409, 17);
            this.lblDescription2.TabIndex = 2;
            this.lblDescription2.Text = "--";

            // Description3 row
            this.lblDescription3.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblDescription3.Appearance.Options.UseFont = true;
            this.lblDescription3.Appearance.Options.UseTextOptions = true;
            this.lblDescription3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription3, 0);
            this.lblDescription3.Dock = DockStyle.Fill;
            this.lblDescription3.Location = new Point(3, 72);
            this.lblDescription3.Name = "lblDescription3";
            this.tablePanel6.SetRow(this.lblDescription3, 3);
            this.lblDescription3.Size = new Size(409, 17);
            this.lblDescription3.TabIndex = 1;
            this.lblDescription3.Text = "--";

            // Description4 row
            this.lblDescription4.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblDescription4.Appearance.Options.UseFont = true;
            this.lblDescription4.Appearance.Options.UseTextOptions = true;
            this.lblDescription4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription4, 0);
            this.lblDescription4.Dock = DockStyle.Fill;
            this.lblDescription4.Location = new Point(3, 95);
            this.lblDescription4.Name = "lblDescription4";
            this.tablePanel6.SetRow(this.lblDescription4, 4);
            this.lblDescription4.Size = new Size(409, 17);
            this.lblDescription4.TabIndex = 3;
            this.lblDescription4.Text = "--";

            // Color row
            this.lblColor.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblColor.Appearance.Options.UseFont = true;
            this.lblColor.Appearance.Options.UseTextOptions = true;
            this.lblColor.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblColor, 0);
            this.lblColor.Dock = DockStyle.Fill;
            this.lblColor.Location = new Point(3, 118);
            this.lblColor.Name = "lblColor";
            this.tablePanel6.SetRow(this.lblColor, 5);
            this.lblColor.Size = new Size(409, 17);
            this.lblColor.TabIndex = 4;
            this.lblColor.Text = "--";

            // Size1 row
            this.lblSize1.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblSize1.Appearance.Options.UseFont = true;
            this.lblSize1.Appearance.Options.UseTextOptions = true;
            this.lblSize1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblSize1, 0);
            this.lblSize1.Dock = DockStyle.Fill;
            this.lblSize1.Location = new Point(3, 141);
            this.lblSize1.Name = "lblSize1";
            this.tablePanel6.SetRow(this.lblSize1, 6);
            this.lblSize1.Size = new Size(409, 17);
            this.lblSize1.TabIndex = 5;
            this.lblSize1.Text = "--";

            // Size2 row
            this.lblSize2.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblSize2.Appearance.Options.UseFont = true;
            this.lblSize2.Appearance.Options.UseTextOptions = true;
            this.lblSize2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblSize2, 0);
            this.lblSize2.Dock = DockStyle.Fill;
            this.lblSize2.Location = new Point(3, 164);
            this.lblSize2.Name = "lblSize2";
            this.tablePanel6.SetRow(this.lblSize2, 7);
            this.lblSize2.Size = new Size(409, 17);
            this.lblSize2.TabIndex = 6;
            this.lblSize2.Text = "--";

            // Department row
            this.lblDepartment.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblDepartment.Appearance.Options.UseFont = true;
            this.lblDepartment.Appearance.Options.UseTextOptions = true;
            this.lblDepartment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDepartment, 0);
            this.lblDepartment.Dock = DockStyle.Fill;
            this.lblDepartment.Location = new Point(3, 187);
            this.lblDepartment.Name = "lblDepartment";
            this.tablePanel6.SetRow(this.lblDepartment, 8);
            this.lblDepartment.Size = new Size(409, 17);
            this.lblDepartment.TabIndex = 7;
            this.lblDepartment.Text = "--";

            // Category row
            this.lblCategory.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblCategory.Appearance.Options.UseFont = true;
            this.lblCategory.Appearance.Options.UseTextOptions = true;
            this.lblCategory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblCategory, 0);
            this.lblCategory.Dock = DockStyle.Fill;
            this.lblCategory.Location = new Point(3, 210);
            this.lblCategory.Name = "lblCategory";
            this.tablePanel6.SetRow(this.lblCategory, 9);
            this.lblCategory.Size = new Size(409, 17);
            this.lblCategory.TabIndex = 8;
            this.lblCategory.Text = "--";

            // SubCategory row
            this.lblSubCategory.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblSubCategory.Appearance.Options.UseFont = true;
            this.lblSubCategory.Appearance.Options.UseTextOptions = true;
            this.lblSubCategory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblSubCategory, 0);
            this.lblSubCategory.Dock = DockStyle.Fill;
            this.lblSubCategory.Location = new Point(3, 233);
            this.lblSubCategory.Name = "lblSubCategory";
            this.tablePanel6.SetRow(this.lblSubCategory, 10);
            this.lblSubCategory.Size = new Size(409, 17);
            this.lblSubCategory.TabIndex = 9;
            this.lblSubCategory.Text = "--";

            // UDF1 row
            this.lblUDF1.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblUDF1.Appearance.Options.UseFont = true;
            this.lblUDF1.Appearance.Options.UseTextOptions = true;
            this.lblUDF1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF1, 0);
            this.lblUDF1.Dock = DockStyle.Fill;
            this.lblUDF1.Location = new Point(3, 256);
            this.lblUDF1.Name = "lblUDF1";
            this.tablePanel6.SetRow(this.lblUDF1, 11);
            this.lblUDF1.Size = new Size(409, 17);
            this.lblUDF1.TabIndex = 11;
            this.lblUDF1.Text = "--";

            // UDF2 row
            this.lblUDF2.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblUDF2.Appearance.Options.UseFont = true;
            this.lblUDF2.Appearance.Options.UseTextOptions = true;
            this.lblUDF2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF2, 0);
            this.lblUDF2.Dock = DockStyle.Fill;
            this.lblUDF2.Location = new Point(3, 279);
            this.lblUDF2.Name = "lblUDF2";
            this.tablePanel6.SetRow(this.lblUDF2, 12);
            this.lblUDF2.Size = new Size(409, 17);
            this.lblUDF2.TabIndex = 12;
            this.lblUDF2.Text = "--";

            // UDF3 row
            this.lblUDF3.Appearance.Options.UseTextOptions = true;
            this.lblUDF3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblUDF3, 0);
            this.lblUDF3.Dock = DockStyle.Fill;
            this.lblUDF3.Location = new Point(3, 302);
            this.lblUDF3.Name = "lblUDF3";
            this.tablePanel6.SetRow(this.lblUDF3, 13);
            this.lblUDF3.Size = new Size(409, 17);
            this.lblUDF3.TabIndex = 13;
            this.lblUDF3.Text = "--";

            // ============================================================
            // tabPageSpeedMenu
            // ============================================================
            this.tabPageSpeedMenu.AllowTouchScroll = true;
            this.tabPageSpeedMenu.AutoScroll = true;
            this.tabPageSpeedMenu.Controls.Add(this.tabcontrolSpeedMenu);
            this.tabPageSpeedMenu.ImageOptions.Image =
                ((System.Drawing.Image)(resources.GetObject(
                    "tabPageSpeedMenu.ImageOptions.Image")));
            this.tabPageSpeedMenu.Name = "tabPageSpeedMenu";
            this.tabPageSpeedMenu.Size = new System.Drawing.Size(415, 634);

            // tabcontrolSpeedMenu
            this.tabcontrolSpeedMenu.Dock =
                System.Windows.Forms.DockStyle.Fill;
            this.tabcontrolSpeedMenu.Location = new System.Drawing.Point(0, 0);
            this.tabcontrolSpeedMenu.Name = "tabcontrolSpeedMenu";
            this.tabcontrolSpeedMenu.Size = new System.Drawing.Size(415, 634);
            this.tabcontrolSpeedMenu.TabIndex = 0;

            // ============================================================
            // tabpageWorkOrders
            // ============================================================
            this.tabpageWorkOrders.Controls.Add(this.tabControlWODetails);
            this.tabpageWorkOrders.Controls.Add(this.gcWorkOrders);
            this.tabpageWorkOrders.ImageOptions.Image =
                ((System.Drawing.Image)(resources.GetObject(
                    "tabpageWorkOrders.ImageOptions.Image")));
            this.tabpageWorkOrders.Name = "tabpageWorkOrders";
            this.tabpageWorkOrders.Size = new System.Drawing.Size(415, 634);
            this.tabpageWorkOrders.Tooltip = "Work Orders";


            // tabControlWODetails
            this.tabControlWODetails.Appearance.Font =
                new Font("Segoe UI", 9.75F);
            this.tabControlWODetails.Appearance.Options.UseFont = true;
            this.tabControlWODetails.AppearancePage.Header.Options.UseFont = true;
            this.tabControlWODetails.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControlWODetails.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabControlWODetails.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControlWODetails.AppearancePage.PageClient.Options.UseFont = true;
            this.tabControlWODetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlWODetails.Location = new System.Drawing.Point(0, 262);
            this.tabControlWODetails.Name = "tabControlWODetails";
            this.tabControlWODetails.SelectedTabPage = this.tabpageWODetails;
            this.tabControlWODetails.Size = new System.Drawing.Size(415, 372);
            this.tabControlWODetails.TabIndex = 2;
            this.tabControlWODetails.TabPages.AddRange(
                new DevExpress.XtraTab.XtraTabPage[]
                {
                    this.tabpageWODetails,
                    this.tabpageWOComments,
                    this.tabpageWOServicedItem,
                    this.tabpageWOImages
                });
            this.tabControlWODetails.SelectedPageChanged +=
                new DevExpress.XtraTab.TabPageChangedEventHandler(
                    this.tabControlWODetails_SelectedPageChanged);

            // ============================================================
            // tabpageWODetails
            // ============================================================
            this.tabpageWODetails.Controls.Add(this.tablePanel1);
            this.tabpageWODetails.Name = "tabpageWODetails";
            this.tabpageWODetails.Size = new System.Drawing.Size(413, 338);
            this.tabpageWODetails.Text = "WO Details";

            // ----------------------------------------------------------
            // tablePanel1 (WO Details TableLayout)
            // ----------------------------------------------------------
            this.tablePanel1.Columns.AddRange(
                new DevExpress.Utils.Layout.TablePanelColumn[]
                {
                    new DevExpress.Utils.Layout.TablePanelColumn(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        50F),
                    new DevExpress.Utils.Layout.TablePanelColumn(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,
                        110F),
                    new DevExpress.Utils.Layout.TablePanelColumn(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,
                        50F)
                });
            this.tablePanel1.Controls.Add(this.memoWoNotes);
            this.tablePanel1.Controls.Add(this.labelControl25);
            this.tablePanel1.Controls.Add(this.btnSendSmsWO);
            this.tablePanel1.Controls.Add(this.btnWoPrintOptions);
            this.tablePanel1.Controls.Add(this.lblWoCustomerEmail);
            this.tablePanel1.Controls.Add(this.labelControl16);
            this.tablePanel1.Controls.Add(this.labelControl13);
            this.tablePanel1.Controls.Add(this.lblWoCustomerPhone);
            this.tablePanel1.Controls.Add(this.lblWoCustomerName);
            this.tablePanel1.Controls.Add(this.labelControl12);
            this.tablePanel1.Controls.Add(this.customerSearchLookup2);
            this.tablePanel1.Controls.Add(this.btnWoComplete);
            this.tablePanel1.Controls.Add(this.labelControl10);
            this.tablePanel1.Controls.Add(this.dateWoDueDate);
            this.tablePanel1.Controls.Add(this.labelControl8);
            this.tablePanel1.Controls.Add(this.lblWoStartDate);
            this.tablePanel1.Controls.Add(this.labelControl7);
            this.tablePanel1.Controls.Add(this.lblWoNumber);
            this.tablePanel1.Controls.Add(this.labelControl6);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(
                new DevExpress.Utils.Layout.TablePanelRow[]
                {
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,
                        42F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        35F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F)
                });
            this.tablePanel1.Size = new System.Drawing.Size(413, 338);
            this.tablePanel1.TabIndex = 1;

            // memoWoNotes
            this.tablePanel1.SetColumn(this.memoWoNotes, 1);
            this.tablePanel1.SetColumnSpan(this.memoWoNotes, 2);
            this.memoWoNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoWoNotes.Location = new System.Drawing.Point(23, 185);
            this.memoWoNotes.Name = "memoWoNotes";
            this.tablePanel1.SetRow(this.memoWoNotes, 8);
            this.tablePanel1.SetRowSpan(this.memoWoNotes, 4);
            this.memoWoNotes.Size = new System.Drawing.Size(387, 150);
            this.memoWoNotes.TabIndex = 23;
            this.memoWoNotes.Leave += new System.EventHandler(
                this.memoWoNotes_Leave);

            // labelControl25
            this.labelControl25.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.labelControl25.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl25, 0);
            this.labelControl25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl25.Location = new System.Drawing.Point(3, 185);
            this.labelControl25.Name = "labelControl25";
            this.tablePanel1.SetRow(this.labelControl25, 8);
            this.labelControl25.Size = new System.Drawing.Size(14, 14);
            this.labelControl25.TabIndex = 22;
            this.labelControl25.Text = "WO Notes:";

            // btnSendSmsWO
            this.btnSendSmsWO.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.btnSendSmsWO.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnSendSmsWO, 1);
            this.btnSendSmsWO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendSmsWO.Location = new System.Drawing.Point(23, 165);
            this.btnSendSmsWO.MinimumSize = new System.Drawing.Size(73, 37);
            this.btnSendSmsWO.Name = "btnSendSmsWO";
            this.tablePanel1.SetRow(this.btnSendSmsWO, 7);
            this.btnSendSmsWO.Size = new System.Drawing.Size(104, 37);
            this.btnSendSmsWO.TabIndex = 21;
            this.btnSendSmsWO.Text = "Send SMS";
            this.btnSendSmsWO.Click += new System.EventHandler(
                this.btnSendSmsWO_Click);

            // btnWoPrintOptions
            this.btnWoPrintOptions.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.btnWoPrintOptions.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnWoPrintOptions, 2);
            this.btnWoPrintOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWoPrintOptions.Location = new System.Drawing.Point(133, 23);
            this.btnWoPrintOptions.MinimumSize = new System.Drawing.Size(73, 37);
            this.btnWoPrintOptions.Name = "btnWoPrintOptions";
            this.tablePanel1.SetRow(this.btnWoPrintOptions, 1);
            this.btnWoPrintOptions.Size = new System.Drawing.Size(277, 37);
            this.btnWoPrintOptions.TabIndex = 20;
            this.btnWoPrintOptions.Text = "Print WO";
            this.btnWoPrintOptions.Click += new System.EventHandler(
                this.btnWoPrintOptions_Click);

            // lblWoCustomerEmail
            this.lblWoCustomerEmail.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblWoCustomerEmail.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblWoCustomerEmail, 1);
            this.tablePanel1.SetColumnSpan(this.lblWoCustomerEmail, 2);
            this.lblWoCustomerEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWoCustomerEmail.Location = new System.Drawing.Point(23, 145);
            this.lblWoCustomerEmail.Name = "lblWoCustomerEmail";
            this.tablePanel1.SetRow(this.lblWoCustomerEmail, 6);
            this.lblWoCustomerEmail.Size = new System.Drawing.Size(387, 14);
            this.lblWoCustomerEmail.TabIndex = 19;
            this.lblWoCustomerEmail.Text = "--";

            // labelControl16
            this.labelControl16.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.labelControl16.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl16, 0);
            this.labelControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl16.Location = new System.Drawing.Point(3, 145);
            this.labelControl16.Name = "labelControl16";
            this.tablePanel1.SetRow(this.labelControl16, 6);
            this.labelControl16.Size = new System.Drawing.Size(14, 14);
            this.labelControl16.TabIndex = 18;
            this.labelControl16.Text = "Email:";

            // labelControl13
            this.labelControl13.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl13, 0);
            this.labelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl13.Location = new System.Drawing.Point(3, 125);
            this.labelControl13.Name = "labelControl13";
            this.tablePanel1.SetRow(this.labelControl13, 5);
            this.labelControl13.Size = new System.Drawing.Size(14, 14);
            this.labelControl13.TabIndex = 17;
            this.labelControl13.Text = "Phone:";

            // lblWoCustomerPhone
            this.lblWoCustomerPhone.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblWoCustomerPhone.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblWoCustomerPhone, 1);
            this.tablePanel1.SetColumnSpan(this.lblWoCustomerPhone, 2);
            this.lblWoCustomerPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWoCustomerPhone.Location = new System.Drawing.Point(23, 125);
            this.lblWoCustomerPhone.Name = "lblWoCustomerPhone";
            this.tablePanel1.SetRow(this.lblWoCustomerPhone, 5);
            this.lblWoCustomerPhone.Size = new System.Drawing.Size(387, 14);
            this.lblWoCustomerPhone.TabIndex = 16;
            this.lblWoCustomerPhone.Text = "--";

            // lblWoCustomerName
            this.lblWoCustomerName.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblWoCustomerName.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblWoCustomerName, 1);
            this.tablePanel1.SetColumnSpan(this.lblWoCustomerName, 2);
            this.lblWoCustomerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWoCustomerName.Location = new System.Drawing.Point(23, 105);
            this.lblWoCustomerName.Name = "lblWoCustomerName";
            this.tablePanel1.SetRow(this.lblWoCustomerName, 4);
            this.lblWoCustomerName.Size = new System.Drawing.Size(387, 14);
            this.lblWoCustomerName.TabIndex = 15;
            this.lblWoCustomerName.Text = "--";

            // labelControl12
            this.labelControl12.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl12, 0);
            this.labelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl12.Location = new System.Drawing.Point(3, 105);
            this.labelControl12.Name = "labelControl12";
            this.tablePanel1.SetRow(this.labelControl12, 4);
            this.labelControl12.Size = new System.Drawing.Size(14, 14);
            this.labelControl12.TabIndex = 14;
            this.labelControl12.Text = "Full Name:";

            // customerSearchLookup2
            this.customerSearchLookup2.AutoSize = true;
            this.tablePanel1.SetColumn(this.customerSearchLookup2, 1);
            this.tablePanel1.SetColumnSpan(this.customerSearchLookup2, 2);
            this.customerSearchLookup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerSearchLookup2.Enabled = false;
            this.customerSearchLookup2.Location = new System.Drawing.Point(23, 63);
            this.customerSearchLookup2.Name = "customerSearchLookup2";
            this.tablePanel1.SetRow(this.customerSearchLookup2, 3);
            this.customerSearchLookup2.Size = new System.Drawing.Size(387, 36);
            this.customerSearchLookup2.TabIndex = 13;

            // btnWoComplete
            this.btnWoComplete.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.btnWoComplete.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnWoComplete, 2);
            this.btnWoComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWoComplete.Location = new System.Drawing.Point(133, 43);
            this.btnWoComplete.MinimumSize = new System.Drawing.Size(73, 37);
            this.btnWoComplete.Name = "btnWoComplete";
            this.tablePanel1.SetRow(this.btnWoComplete, 2);
            this.btnWoComplete.Size = new System.Drawing.Size(277, 37);
            this.btnWoComplete.TabIndex = 12;
            this.btnWoComplete.Text = "Complete";
            this.btnWoComplete.Click += new System.EventHandler(
                this.btnWoComplete_Click);

            // labelControl10
            this.labelControl10.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl10, 0);
            this.labelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl10.Location = new System.Drawing.Point(3, 63);
            this.labelControl10.Name = "labelControl10";
            this.tablePanel1.SetRow(this.labelControl10, 3);
            this.labelControl10.Size = new System.Drawing.Size(14, 36);
            this.labelControl10.TabIndex = 11;
            this.labelControl10.Text = "Customer:";

            // dateWoDueDate
            this.tablePanel1.SetColumn(this.dateWoDueDate, 1);
            this.dateWoDueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateWoDueDate.EditValue = null;
            this.dateWoDueDate.Location = new System.Drawing.Point(23, 43);
            this.dateWoDueDate.Name = "dateWoDueDate";
            this.dateWoDueDate.Properties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(
                        DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                });
            this.dateWoDueDate.Properties.CalendarTimeProperties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(
                        DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                });
            this.tablePanel1.SetRow(this.dateWoDueDate, 2);
            this.dateWoDueDate.Size = new System.Drawing.Size(104, 36);
            this.dateWoDueDate.TabIndex = 10;
            this.dateWoDueDate.EditValueChanged += new System.EventHandler(
                this.dateWoDueDate_EditValueChanged);

            // labelControl8
            this.labelControl8.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl8, 0);
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(3, 43);
            this.labelControl8.Name = "labelControl8";
            this.tablePanel1.SetRow(this.labelControl8, 2);
            this.labelControl8.Size = new System.Drawing.Size(14, 14);
            this.labelControl8.TabIndex = 9;
            this.labelControl8.Text = "Due Date:";

            // lblWoStartDate
            this.lblWoStartDate.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblWoStartDate.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblWoStartDate, 1);
            this.tablePanel1.SetColumnSpan(this.lblWoStartDate, 2);
            this.lblWoStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWoStartDate.Location = new System.Drawing.Point(23, 23);
            this.lblWoStartDate.Name = "lblWoStartDate";
            this.tablePanel1.SetRow(this.lblWoStartDate, 1);
            this.lblWoStartDate.Size = new System.Drawing.Size(387, 14);
            this.lblWoStartDate.TabIndex = 8;
            this.lblWoStartDate.Text = "--";

            // labelControl7
            this.labelControl7.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl7, 0);
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(3, 23);
            this.labelControl7.Name = "labelControl7";
            this.tablePanel1.SetRow(this.labelControl7, 1);
            this.labelControl7.Size = new System.Drawing.Size(14, 14);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "Start Date:";

            // lblWoNumber
            this.lblWoNumber.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.lblWoNumber.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblWoNumber, 1);
            this.tablePanel1.SetColumnSpan(this.lblWoNumber, 2);
            this.lblWoNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWoNumber.Location = new System.Drawing.Point(23, 3);
            this.lblWoNumber.Name = "lblWoNumber";
            this.tablePanel1.SetRow(this.lblWoNumber, 0);
            this.lblWoNumber.Size = new System.Drawing.Size(387, 14);
            this.lblWoNumber.TabIndex = 6;
            this.lblWoNumber.Text = "--";

            // labelControl6
            this.labelControl6.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl6, 0);
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl6.Location = new System.Drawing.Point(3, 3);
            this.labelControl6.Name = "labelControl6";
            this.tablePanel1.SetRow(this.labelControl6, 0);
            this.labelControl6.Size = new System.Drawing.Size(14, 14);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "WO Number:";

            // ============================================================
            // tabpageWOComments
            // ============================================================
            this.tabpageWOComments.Controls.Add(this.gcWOComments);
            this.tabpageWOComments.Controls.Add(this.btnAddWOComment);
            this.tabpageWOComments.Name = "tabpageWOComments";
            this.tabpageWOComments.Size = new System.Drawing.Size(413, 338);
            this.tabpageWOComments.Text = "WO Comments";

            // gcWOComments
            this.gcWOComments.Anchor =
                System.Windows.Forms.AnchorStyles.Top |
                System.Windows.Forms.AnchorStyles.Bottom |
                System.Windows.Forms.AnchorStyles.Left |
                System.Windows.Forms.AnchorStyles.Right;
            this.gcWOComments.DataSource = this.bsWOComments;
            this.gcWOComments.Location = new System.Drawing.Point(3, 3);
            this.gcWOComments.MainView = this.gvWOComments;
            this.gcWOComments.Name = "gcWOComments";
            this.gcWOComments.ShowOnlyPredefinedDetails = true;
            this.gcWOComments.Size = new System.Drawing.Size(406, 287);
            this.gcWOComments.TabIndex = 21;
            this.gcWOComments.ViewCollection.AddRange(
                new DevExpress.XtraGrid.Views.Base.BaseView[]
                {
                    this.gvWOComments
                });

            // bsWOComments
            this.bsWOComments.DataSource =
                typeof(global::EntityServices.ViewModels.CommentViewModel);

            // gvWOComments
            this.gvWOComments.Columns.AddRange(
                new DevExpress.XtraGrid.Columns.GridColumn[]
                {
                    this.colTimeStamp,
                    this.colComment,
                    this.colEmployeeUsername
                });
            this.gvWOComments.GridControl = this.gcWOComments;
            this.gvWOComments.Name = "gvWOComments";
            this.gvWOComments.OptionsView.ShowDetailButtons = false;
            this.gvWOComments.OptionsView.ShowGroupPanel = false;
            this.gvWOComments.DoubleClick += new System.EventHandler(
                this.gvWOComments_DoubleClick);

            // colTimeStamp
            this.colTimeStamp.AppearanceCell.Font = new Font("Segoe UI", 9.75F);
            this.colTimeStamp.AppearanceCell.Options.UseFont = true;
            this.colTimeStamp.AppearanceHeader.Font = new Font("Segoe UI", 9.75F);
            this.colTimeStamp.AppearanceHeader.Options.UseFont = true;
            this.colTimeStamp.FieldName = "TimeStamp";
            this.colTimeStamp.MaxWidth = 100;
            this.colTimeStamp.MinWidth = 75;
            this.colTimeStamp.Name = "colTimeStamp";
            this.colTimeStamp.OptionsColumn.AllowEdit = false;
            this.colTimeStamp.Visible = true;
            this.colTimeStamp.VisibleIndex = 0;

            // colComment
            this.colComment.AppearanceCell.Font = new Font("Segoe UI", 9.75F);
            this.colComment.AppearanceCell.Options.UseFont = true;
            this.colComment.AppearanceHeader.Font = new Font("Segoe UI", 9.75F);
            this.colComment.AppearanceHeader.Options.UseFont = true;
            this.colComment.Caption = "WO Comment";
            this.colComment.FieldName = "Comment";
            this.colComment.Name = "colComment";
            this.colComment.OptionsColumn.AllowEdit = false;
            this.colComment.Visible = true;
            this.colComment.VisibleIndex = 2;

            // colEmployeeUsername
            this.colEmployeeUsername.AppearanceCell.Font = new Font("Segoe UI", 9.75F);
            this.colEmployeeUsername.AppearanceCell.Options.UseFont = true;
            this.colEmployeeUsername.AppearanceHeader.Font = new Font("Segoe UI", 9.75F);
            this.colEmployeeUsername.AppearanceHeader.Options.UseFont = true;
            this.colEmployeeUsername.Caption = "Username";
            this.colEmployeeUsername.FieldName = "EmployeeUsername";
            this.colEmployeeUsername.MaxWidth = 100;
            this.colEmployeeUsername.Name = "colEmployeeUsername";
            this.colEmployeeUsername.OptionsColumn.AllowEdit = false;
            this.colEmployeeUsername.Visible = true;
            this.colEmployeeUsername.VisibleIndex = 1;

            // btnAddWOComment
            this.btnAddWOComment.Anchor =
                System.Windows.Forms.AnchorStyles.Bottom |
                System.Windows.Forms.AnchorStyles.Left;
            this.btnAddWOComment.Appearance.Font = new Font("Segoe UI", 9.75F);
            this.btnAddWOComment.Appearance.Options.UseFont = true;
            this.btnAddWOComment.Location = new System.Drawing.Point(3, 295);
            this.btnAddWOComment.MinimumSize = new System.Drawing.Size(169, 37);
            this.btnAddWOComment.Name = "btnAddWOComment";
            this.btnAddWOComment.Size = new System.Drawing.Size(178, 37);
            this.btnAddWOComment.TabIndex = 22;
            this.btnAddWOComment.Text = "Add WO Comment";
            this.btnAddWOComment.Click += new System.EventHandler(
                this.btnAddWOComment_Click);

            // ============================================================
            // tabpageWOServicedItem
            // ============================================================
            this.tabpageWOServicedItem.Controls.Add(this.tableWoServicedItem);
            this.tabpageWOServicedItem.Name = "tabpageWOServicedItem";
            this.tabpageWOServicedItem.Size = new System.Drawing.Size(413, 338);
            this.tabpageWOServicedItem.Text = "WO Serviced Item";

            // tableWoServicedItem
            this.tableWoServicedItem.Columns.AddRange(
                new DevExpress.Utils.Layout.TablePanelColumn[]
                {
                    new DevExpress.Utils.Layout.TablePanelColumn(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        5F),
                    new DevExpress.Utils.Layout.TablePanelColumn(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        55F)
                });
            this.tableWoServicedItem.Controls.Add(this.gcServicedItemAudit);
            this.tableWoServicedItem.Controls.Add(this.labelControl22);
            this.tableWoServicedItem.Controls.Add(this.btnSelectServicedItem);
            this.tableWoServicedItem.Controls.Add(this.lblServicedItemDesc4);
            this.tableWoServicedItem.Controls.Add(this.lblServicedItemDesc3);
            this.tableWoServicedItem.Controls.Add(this.lblServicedItemDesc2);
            this.tableWoServicedItem.Controls.Add(this.lblServicedItemDesc1);
            this.tableWoServicedItem.Controls.Add(this.lblServicedItemIdNumber);
            this.tableWoServicedItem.Controls.Add(this.lblServicedDescription4);
            this.tableWoServicedItem.Controls.Add(this.lblServicedDescription3);
            this.tableWoServicedItem.Controls.Add(this.lblServicedDescription2);
            this.tableWoServicedItem.Controls.Add(this.lblServicedDescription1);
            this.tableWoServicedItem.Controls.Add(this.labelControl17);
            this.tableWoServicedItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableWoServicedItem.Location = new System.Drawing.Point(0, 0);
            this.tableWoServicedItem.Name = "tableWoServicedItem";
            this.tableWoServicedItem.Rows.AddRange(
                new DevExpress.Utils.Layout.TablePanelRow[]
                {
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F),
                    new DevExpress.Utils.Layout.TablePanelRow(
                        DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize,
                        26F)
                });
            this.tableWoServicedItem.Size = new System.Drawing.Size(413, 338);
            this.tableWoServicedItem.TabIndex = 0;

            // gcServicedItemAudit
            this.tableWoServicedItem.SetColumn(this.gcServicedItemAudit, 1);
            this.gcServicedItemAudit.DataSource = this.bsServicedItemAudit;
            this.gcServicedItemAudit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcServicedItemAudit.Location = new System.Drawing.Point(85, 159);
            this.gcServicedItemAudit.MainView = this.gvServicedItem;
            this.gcServicedItemAudit.Name = "gcServicedItemAudit";
            this.gcServicedItemAudit.RepositoryItems.AddRange(
                new DevExpress.XtraEditors.Repository.RepositoryItem[]
                {
                    this.repositoryItemButtonEdit2
                });
            this.tableWoServicedItem.SetRow(this.gcServicedItemAudit, 6);
            this.tableWoServicedItem.SetRowSpan(this.gcServicedItemAudit, 3);
            this.gcServicedItemAudit.ShowOnlyPredefinedDetails = true;
            this.gcServicedItemAudit.Size = new System.Drawing.Size(325, 176);
            this.gcServicedItemAudit.TabIndex = 12;
            this.gcServicedItemAudit.ViewCollection.AddRange(
                new DevExpress.XtraGrid.Views.Base.BaseView[]
                {
                    this.gvServicedItem
                });

            // bsServicedItemAudit
            this.bsServicedItemAudit.DataSource =
                typeof(global::EntityServices.ViewModels.ServicedItemAuditViewModel);

            // gvServicedItem
            this.gvServicedItem.Columns.AddRange(
                new DevExpress.XtraGrid.Columns.GridColumn[]
                {
                    this.colCreateDate,
                    this.colActionTypeString,
                    this.colWorkOrderNum1,
                    this.colShowDetails
                });
            this.gvServicedItem.GridControl = this.gcServicedItemAudit;
            this.gvServicedItem.Name = "gvServicedItem";
            this.gvServicedItem.OptionsView.ShowDetailButtons = false;
            this.gvServicedItem.OptionsView.ShowGroupPanel = false;

            // colCreateDate
            this.colCreateDate.AppearanceCell.Font = new Font("Segoe UI", 9.75F);
            this.colCreateDate.AppearanceCell.Options.UseFont = true;
            this.colCreateDate.AppearanceHeader.Font = new Font("Segoe UI", 9.75F);
            this.colCreateDate.AppearanceHeader.Options.UseFont = true;
            this.colCreateDate.Caption = "TimeStamp";
            this.colCreateDate.FieldName = "CreateDate";
            this.colCreateDate.Name = "colCreateDate";
            this.colCreateDate.OptionsColumn.AllowEdit = false;
            this.colCreateDate.Visible = true;
            this.colCreateDate.VisibleIndex = 0;

            // colActionTypeString
            this.colActionTypeString.AppearanceCell.Font = new Font("Segoe UI", 9.75F);
            this.colActionTypeString.AppearanceCell.Options.UseFont = true;
            this.colActionTypeString.AppearanceHeader.Font = new Font("Segoe UI", 9.75F);
            this.colActionTypeString.AppearanceHeader.Options.UseFont = true;
            this.colActionTypeString.FieldName = "ActionTypeString";
            this.colActionTypeString.Name = "colActionTypeString";
            this.colActionTypeString.OptionsColumn.AllowEdit = false;
            this.colActionTypeString.Visible = true;
            this.colActionTypeString.VisibleIndex = 1;

            // colWorkOrderNum1
            this.colWorkOrderNum1.AppearanceCell.Font = new Font("Segoe UI", 9.75F);
            this.colWorkOrderNum1.AppearanceCell.Options.UseFont = true;
            this.colWorkOrderNum1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F);
            this.colWorkOrderNum1.AppearanceHeader.Options.UseFont = true;
            this.colWorkOrderNum1.FieldName = "WorkOrderNum";
            this.colWorkOrderNum1.Name = "colWorkOrderNum1";
            this.colWorkOrderNum1.OptionsColumn.AllowEdit = false;
            this.colWorkOrderNum1.Visible = true;
            this.colWorkOrderNum1.VisibleIndex = 2;

            // colShowDetails
            this.colShowDetails.AppearanceCell.Font = new Font("Segoe UI", 9.75F);
            this.colShowDetails.AppearanceCell.Options.UseFont = true;
            this.colShowDetails.AppearanceHeader.Font = new Font("Segoe UI", 9.75F);
            this.colShowDetails.AppearanceHeader.Options.UseFont = true;
            this.colShowDetails.Caption = "Details";
            this.colShowDetails.ColumnEdit = this.repositoryItemButtonEdit2;
            this.colShowDetails.Name = "colShowDetails";
            this.colShowDetails.ShowButtonMode =
                DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colShowDetails.Visible = true;
            this.colShowDetails.VisibleIndex = 3;

            // ============================================================
            // Serviced-item buttonEdit2
            // ============================================================
            this.repositoryItemButtonEdit2.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        }
    }
}
