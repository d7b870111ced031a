/*
 * A WinForms control that turns a scanned or typed barcode into a product id and raises SendScan
 * with that id and a quantity of one. Pressing Return in the barcode box runs the Add Item
 * button's click handler. The handler cleans the barcode and searches store barcodes for the
 * current inventory group. If nothing matches, it can retry once without the last character, after
 * the user confirms the match, and then falls back to matching the product's extended SKU within
 * the company. Every attempt ends with the box cleared and refocused, and errors are logged and
 * shown in a message box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Enums;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.UserControls.Widgets
{
    public class BarcodeScan : DevExpress.XtraEditors.XtraUserControl
    {
        #region Designer Fields
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnAddItem;
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProcessing;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Contructor/Destructor

        #region Contructor
        public BarcodeScan()
        {
            InitializeComponent();
        }
        #endregion
        private void BarcodeQtyScan_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called from the click handler's finally block, so every attempt leaves an empty, focused
        /// box ready for the next scan.
        /// </summary>
        private void DefaultFields()
        {
            txtBarcode.Text = "";
            txtBarcode.Focus();
        }

        /// <summary>
        /// The button and the text box are toggled together, so a disabled control also stops
        /// Return from reaching the click handler.
        /// </summary>
        public void SetEnabled(bool state)
        {
            btnAddItem.Enabled = state;
            txtBarcode.Enabled = state;
        }

        public void SetButtonText(string text)
        {
            btnAddItem.Text = text;
        }
        #endregion

        #region Form Events
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // Refresh paints the label straight away, because the lookups below run on the UI
            // thread and would otherwise block the repaint until they finish.
            lblProcessing.Show();
            lblProcessing.Refresh();
            try
            {
                string cleanBarCode = txtBarcode.Text;

                // Zero means no product was found yet. Only a positive id is sent at the end.
                long productId = 0;
                // Empty input skips every lookup and sends nothing, but the finally block still
                // resets the box.
                if (cleanBarCode != "")
                {
                    cleanBarCode = StringTools.CleanBarcode(cleanBarCode); //Wash the scanned barcode
                    using (var service = new procStoreBarcodeSearchService())
                    {
                        var searchDto = new procStoreBarcodeSearchSearchDTO()
                        {
                            InvGroupId = GlobalPM.Instance.InvGroupId,
                            Barcode = cleanBarCode
                        };

                        var fetchList = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchDto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                        // Lets the trimmed-barcode retry run at most once, so the loop below makes
                        // no more than two passes.
                        bool checkDigitRun = true;

                        // On a pass with results, the first row's product id is taken. With no
                        // results and retry enabled, the barcode is searched again with its last
                        // character dropped, and continue re-enters the loop so the trimmed
                        // results take the first branch. Every other path breaks out.
                        while (true)
                        {
                            if (fetchList?.Count > 0)
                            {
                                var scannedItem0 = fetchList.FirstOrDefault();
                                if (scannedItem0 is not null && !scannedItem0.IsNullEntity)
                                {
                                    productId = scannedItem0.ProductId;
                                }
                            }
                            else if (GlobalPM.Instance.CompanySettings.BarcodeCheckDigitRetry && checkDigitRun)
                            {
                                checkDigitRun = false;
                                // For example, an unmatched cleaned barcode "0123456789012" is
                                // searched again as "012345678901".
                                var thinBarcode = cleanBarCode.Substring(0, cleanBarCode.Length - 1);
                                searchDto = new procStoreBarcodeSearchSearchDTO()
                                {
                                    InvGroupId = GlobalPM.Instance.InvGroupId,
                                    Barcode = thinBarcode
                                };

                                fetchList = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchDto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                                if (fetchList is not null && fetchList.Count() > 0)
                                {
                                    var thinItem = fetchList.FirstOrDefault();
                                    string title = "Barcode Scan Issue";
                                    string msg = "There was a small issue with the scanned barcode." + Environment.NewLine
                                        + "Is this the item you scanned?" + Environment.NewLine + "Barcode: " + thinItem?.Barcode;

                                    // Answering No, or finding no trimmed match, breaks with
                                    // productId still zero, so the SKU fallback below runs with
                                    // the full cleaned barcode.
                                    if (DevExpress.XtraEditors.XtraMessageBox.Show(msg, title, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        continue;
                                    }
                                }
                            }
                            break;
                        }
                    }
                    // Fallback lookup that matches the cleaned barcode exactly against the
                    // product's extended SKU, limited to the current company, and takes the first
                    // product returned.
                    if (productId == 0)
                    {
                        using (var service = new ProductService())
                        {
                            var queryX = new RdbQuery(typeof(Product));
                            queryX.AddClause(ProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                            queryX.AddClause(ProductDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, cleanBarCode);

                            var products = service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, queryX, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                            if (products.Count > 0)
                            {
                                productId = products[0].Id;
                            }
                        }
                    }

                    // Each successful scan adds a quantity of exactly one.
                    if (productId > 0)
                        SendScan(productId, decimal.One);
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                DefaultFields();
            }
            // The label is hidden only after the finally block has reset the text box.
            lblProcessing.Hide();
            lblProcessing.Refresh();
        }
        /// <summary>
        /// Keys.Return converts to the carriage-return character, which is what KeyPress reports
        /// for the Enter key.
        /// </summary>
        private char _keyReturn = Convert.ToChar(Keys.Return);
        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == _keyReturn)
            {
                btnAddItem.PerformClick();
            }
        }

        private void txtQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == _keyReturn)
            {
                btnAddItem.PerformClick();
            }
        }
        #endregion

        #region Control Methods

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// The table has three columns. The barcode box spans columns 1 and 2 of row 0, while the
        /// hidden processing label and the button share row 1.
        /// </summary>
        private void InitializeComponent()
        {
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            btnAddItem = new DevExpress.XtraEditors.SimpleButton();
            txtBarcode = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            lblProcessing = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtBarcode.Properties).BeginInit();
            SuspendLayout();
            //
            // groupControl1
            //
            groupControl1.AppearanceCaption.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.AutoSize = true;
            groupControl1.Controls.Add(tablePanel1);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Location = new Point(0, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(205, 105);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Scan Barcode";
            //
            // tablePanel1
            //
            tablePanel1.AutoSize = true;
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
                new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
                new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 28.68F),
                new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 87.48F)});
            tablePanel1.Controls.Add(lblProcessing);
            tablePanel1.Controls.Add(btnAddItem);
            tablePanel1.Controls.Add(txtBarcode);
            tablePanel1.Controls.Add(labelControl1);
            tablePanel1.Dock = DockStyle.Fill;
            tablePanel1.Location = new Point(2, 24);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
                new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
                new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
                new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F)});
            tablePanel1.Size = new Size(201, 79);
            tablePanel1.TabIndex = 0;
            //
            // btnAddItem
            //
            btnAddItem.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnAddItem.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAddItem.Appearance.Options.UseBackColor = true;
            btnAddItem.Appearance.Options.UseFont = true;
            tablePanel1.SetColumn(btnAddItem, 2);
            btnAddItem.Dock = DockStyle.Fill;
            btnAddItem.Location = new Point(94, 45);
            btnAddItem.Name = "btnAddItem";
            tablePanel1.SetRow(btnAddItem, 1);
            btnAddItem.Size = new Size(104, 25);
            btnAddItem.TabIndex = 5;
            btnAddItem.Text = "Add Item";
            btnAddItem.Click += new EventHandler(btnAddItem_Click);
            //
            // txtBarcode
            //
            tablePanel1.SetColumn(txtBarcode, 1);
            tablePanel1.SetColumnSpan(txtBarcode, 2);
            txtBarcode.Dock = DockStyle.Fill;
            txtBarcode.Location = new Point(58, 3);
            txtBarcode.Name = "txtBarcode";
            txtBarcode.Properties.Appearance.BackColor = Color.Black;
            txtBarcode.Properties.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtBarcode.Properties.Appearance.ForeColor = Color.White;
            txtBarcode.Properties.Appearance.Options.UseBackColor = true;
            txtBarcode.Properties.Appearance.Options.UseFont = true;
            txtBarcode.Properties.Appearance.Options.UseForeColor = true;
            txtBarcode.Properties.Appearance.Options.UseTextOptions = true;
            txtBarcode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel1.SetRow(txtBarcode, 0);
            txtBarcode.Size = new Size(140, 36);
            txtBarcode.TabIndex = 2;
            txtBarcode.KeyPress += new KeyPressEventHandler(txtBarcode_KeyPress);
            //
            // labelControl1
            //
            labelControl1.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl1.Appearance.Options.UseFont = true;
            tablePanel1.SetColumn(labelControl1, 0);
            labelControl1.Dock = DockStyle.Fill;
            labelControl1.Location = new Point(3, 3);
            labelControl1.Name = "labelControl1";
            tablePanel1.SetRow(labelControl1, 0);
            labelControl1.Size = new Size(49, 36);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Barcode";
            //
            // lblProcessing
            //
            tablePanel1.SetColumn(lblProcessing, 0);
            tablePanel1.SetColumnSpan(lblProcessing, 2);
            lblProcessing.Dock = DockStyle.Fill;
            lblProcessing.Location = new Point(3, 45);
            lblProcessing.Name = "lblProcessing";
            tablePanel1.SetRow(lblProcessing, 1);
            lblProcessing.Size = new Size(85, 25);
            lblProcessing.TabIndex = 6;
            lblProcessing.Text = "Processing...";
            lblProcessing.Visible = false;
            //
            // BarcodeScan
            //
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupControl1);
            Name = "BarcodeScan";
            Size = new Size(205, 105);
            Load += new EventHandler(BarcodeQtyScan_Load);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtBarcode.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion

        #region Events

        /// <summary>
        /// Delegate for receiving a message form the Sales Screen
        /// </summary>
        internal event MainMessagePumpEvent SendMessage = delegate { };
        /// <summary>
        /// It starts as an empty delegate, so raising it with no subscriber does not throw.
        /// </summary>
        public event BarcodeQtyScanMessagePumpEvent SendScan = delegate { };
        #endregion
    }
}
