/*
 * A DevExpress user control that loads orders in the background and lists them in a grid, with
 * shipping and billing addresses shown as detail levels under each order. The constructor builds
 * the layout, creates the view model, shows the progress panel and starts the background worker.
 * The worker fills the view model's order list off the UI thread. The completion handler then
 * binds that list to the grid, or reports the error. Focusing a row stores the matching order as
 * the view model's selected order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Linq;
using System.Linq.Expressions;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.Runtime;
using System.Deployment.Application;
using POS2_5.Enums;
using RT2_5.Models;
using POS2_5.ViewModels;

namespace POS2_5.WebOrderForms.OctopusOrders
{
    public class OctopusOrdersControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The empty delegate means the event can be raised without a null check, even when nothing
        /// has subscribed.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = delegate { };
        private OctopusOrdersControlViewModel _vm;

        public OctopusOrdersControl()
        {
            InitializeComponent();
            // The view model must exist before the worker starts, because DoWork reads _vm on
            // another thread.
            _vm = new OctopusOrdersControlViewModel();

            // The panel is built hidden, so it shows only while the load runs; both branches of
            // the completion handler hide it.
            progressPanel1.Show();
            bgwGetData.RunWorkerAsync();
            
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch controls; an exception thrown here
        /// arrives as e.Error in the completion handler.
        /// </summary>
        private void bgwGetData_DoWork(object sender, DoWorkEventArgs e)
        {
            _vm.GetAllOctopusOrders();
        }

        private void bgwGetData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread. On failure the binding source is left alone, so the grid
            // stays empty after the message.
            if (e.Error != null)
            {
                progressPanel1.Hide();
                XtraMessageBox.Show("Orders could not be loaded: " + e.Error.Message, "Octopus Orders", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bsOrders.DataSource = _vm.Orders;
            gvOrders.RefreshData();
            progressPanel1.Hide();
        }

        private void gvOrders_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle > -1)
            {
                // A row handle is a visual position, not a list index, so it is mapped back first.
                // For example, if sorting puts list item 5 at the top, handle 0 maps to index 5.
                // Negative handles, such as no focused row, are skipped.
                _vm.SelectedOrder = _vm.Orders[gvOrders.GetDataSourceRowIndex(e.FocusedRowHandle)];
            }
        }

        private void btnViewOrder_Click(object sender, EventArgs e)
        {
            if (_vm.SelectedOrder != null)
            {
            }
        }

        /// <summary>
        /// Owns bsOrders, which is created with this container, so disposing the container also
        /// releases the binding source.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a new Font on every call, so each caller gets its own instance.
        /// </summary>
        private static Font BoldFont()
        {
            return new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// Makes the column visible and read-only at the given position. fieldName must match a
        /// property name on the bound row type, or the column stays blank.
        /// </summary>
        private static void SetupAddressColumn(DevExpress.XtraGrid.Columns.GridColumn column, string fieldName, string name, int visibleIndex)
        {
            column.FieldName = fieldName;
            column.Name = name;
            column.OptionsColumn.AllowEdit = false;
            column.Visible = true;
            column.VisibleIndex = visibleIndex;
        }

        /// <summary>
        /// Uses the same setup as address columns, with bold text added to both the cells and the
        /// header.
        /// </summary>
        private static void SetupOrderColumn(DevExpress.XtraGrid.Columns.GridColumn column, string fieldName, string name, int visibleIndex)
        {
            column.AppearanceCell.Font = BoldFont();
            column.AppearanceCell.Options.UseFont = true;
            column.AppearanceHeader.Font = BoldFont();
            column.AppearanceHeader.Options.UseFont = true;
            SetupAddressColumn(column, fieldName, name, visibleIndex);
        }

        /// <summary>
        /// The detail levels appear only if their RelationName values match the ShippingAddress and
        /// BillingAddress properties on each order. The BeginInit/EndInit pairs hold back layout
        /// until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode shippingLevel = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode billingLevel = new DevExpress.XtraGrid.GridLevelNode();
            gvShipping = new DevExpress.XtraGrid.Views.Grid.GridView();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            colState = new DevExpress.XtraGrid.Columns.GridColumn();
            colZip = new DevExpress.XtraGrid.Columns.GridColumn();
            colCountry = new DevExpress.XtraGrid.Columns.GridColumn();
            colPhone1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gcOrders = new DevExpress.XtraGrid.GridControl();
            bsOrders = new System.Windows.Forms.BindingSource(components);
            gvBilling = new DevExpress.XtraGrid.Views.Grid.GridView();
            colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddress11 = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddress21 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colState1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colZip1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCountry1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colPhone2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gvOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCancelledAt = new DevExpress.XtraGrid.Columns.GridColumn();
            colCancelReason = new DevExpress.XtraGrid.Columns.GridColumn();
            colClosedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            colConfirmed = new DevExpress.XtraGrid.Columns.GridColumn();
            colContactEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            colCreatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            colProcessedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            colProcessingMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            colFinancialStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colFulfillmentStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            colUpdatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            btnViewOrder = new DevExpress.XtraEditors.SimpleButton();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            bgwGetData = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(gvShipping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvBilling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tablePanel1)).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(stackPanel1)).BeginInit();
            stackPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // gvShipping
            // 
            gvShipping.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colName, colAddress1, colAddress2, colCity, colState, colZip, colCountry, colPhone1});
            gvShipping.GridControl = gcOrders;
            gvShipping.Name = "gvShipping";
            SetupAddressColumn(colName, "Name", "colName", 0);
            SetupAddressColumn(colAddress1, "Address1", "colAddress1", 1);
            SetupAddressColumn(colAddress2, "Address2", "colAddress2", 2);
            SetupAddressColumn(colCity, "City", "colCity", 3);
            SetupAddressColumn(colState, "State", "colState", 4);
            SetupAddressColumn(colZip, "Zip", "colZip", 5);
            SetupAddressColumn(colCountry, "Country", "colCountry", 6);
            SetupAddressColumn(colPhone1, "Phone", "colPhone1", 7);
            // 
            // gcOrders
            // 
            tablePanel1.SetColumn(gcOrders, 0);
            gcOrders.DataSource = bsOrders;
            gcOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            shippingLevel.LevelTemplate = gvShipping;
            shippingLevel.RelationName = "ShippingAddress";
            billingLevel.LevelTemplate = gvBilling;
            billingLevel.RelationName = "BillingAddress";
            gcOrders.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
                shippingLevel, billingLevel});
            gcOrders.Location = new System.Drawing.Point(3, 3);
            gcOrders.MainView = gvOrders;
            gcOrders.Name = "gcOrders";
            tablePanel1.SetRow(gcOrders, 0);
            gcOrders.Size = new System.Drawing.Size(1316, 623);
            gcOrders.TabIndex = 0;
            gcOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gvBilling, gvOrders, gvShipping});
            // 
            // bsOrders
            // 
            bsOrders.DataSource = typeof(RT_CoreUi.ViewModels.OctopusOrderViewModel);
            // 
            // gvBilling
            // 
            gvBilling.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colName1, colAddress11, colAddress21, colCity1, colState1, colZip1, colCountry1, colPhone2});
            gvBilling.GridControl = gcOrders;
            gvBilling.Name = "gvBilling";
            SetupAddressColumn(colName1, "Name", "colName1", 0);
            SetupAddressColumn(colAddress11, "Address1", "colAddress11", 1);
            SetupAddressColumn(colAddress21, "Address2", "colAddress21", 2);
            SetupAddressColumn(colCity1, "City", "colCity1", 3);
            SetupAddressColumn(colState1, "State", "colState1", 4);
            SetupAddressColumn(colZip1, "Zip", "colZip1", 5);
            SetupAddressColumn(colCountry1, "Country", "colCountry1", 6);
            SetupAddressColumn(colPhone2, "Phone", "colPhone2", 7);
            // 
            // gvOrders
            // 
            gvOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colCancelledAt, colCancelReason, colClosedAt, colConfirmed, colContactEmail,
                colCreatedAt, colOrderNumber, colPhone, colProcessedAt, colProcessingMethod,
                colEmail, colFinancialStatus, colFulfillmentStatus, colTotalWeight, colUpdatedAt});
            gvOrders.GridControl = gcOrders;
            gvOrders.Name = "gvOrders";
            gvOrders.OptionsCustomization.AllowGroup = false;
            gvOrders.OptionsView.ShowGroupPanel = false;
            gvOrders.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvOrders_FocusedRowChanged);
            SetupOrderColumn(colCancelledAt, "CancelledAt", "colCancelledAt", 0);
            SetupOrderColumn(colCancelReason, "CancelReason", "colCancelReason", 1);
            SetupOrderColumn(colClosedAt, "ClosedAt", "colClosedAt", 2);
            SetupOrderColumn(colConfirmed, "Confirmed", "colConfirmed", 3);
            SetupOrderColumn(colContactEmail, "ContactEmail", "colContactEmail", 4);
            SetupOrderColumn(colCreatedAt, "CreatedAt", "colCreatedAt", 5);
            SetupOrderColumn(colOrderNumber, "OrderNumber", "colOrderNumber", 6);
            SetupOrderColumn(colPhone, "Phone", "colPhone", 7);
            SetupOrderColumn(colProcessedAt, "ProcessedAt", "colProcessedAt", 8);
            SetupOrderColumn(colProcessingMethod, "ProcessingMethod", "colProcessingMethod", 9);
            SetupOrderColumn(colEmail, "Email", "colEmail", 10);
            SetupOrderColumn(colFinancialStatus, "FinancialStatus", "colFinancialStatus", 11);
            SetupOrderColumn(colFulfillmentStatus, "FulfillmentStatus", "colFulfillmentStatus", 12);
            SetupOrderColumn(colTotalWeight, "TotalWeight", "colTotalWeight", 13);
            SetupOrderColumn(colUpdatedAt, "UpdatedAt", "colUpdatedAt", 14);
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
                new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 47.54F),
                new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 12.46F)});
            tablePanel1.Controls.Add(stackPanel1);
            tablePanel1.Controls.Add(gcOrders);
            tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
                new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            tablePanel1.Size = new System.Drawing.Size(1511, 629);
            tablePanel1.TabIndex = 0;
            // 
            // stackPanel1
            // 
            stackPanel1.AutoSize = true;
            tablePanel1.SetColumn(stackPanel1, 1);
            stackPanel1.Controls.Add(btnViewOrder);
            stackPanel1.Controls.Add(progressPanel1);
            stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new System.Drawing.Point(1325, 3);
            stackPanel1.Name = "stackPanel1";
            tablePanel1.SetRow(stackPanel1, 0);
            stackPanel1.Size = new System.Drawing.Size(183, 623);
            stackPanel1.TabIndex = 1;
            // 
            // btnViewOrder
            // 
            btnViewOrder.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnViewOrder.Appearance.Font = BoldFont();
            btnViewOrder.Appearance.Options.UseBackColor = true;
            btnViewOrder.Appearance.Options.UseFont = true;
            btnViewOrder.Location = new System.Drawing.Point(3, 3);
            btnViewOrder.Name = "btnViewOrder";
            btnViewOrder.Size = new System.Drawing.Size(177, 35);
            btnViewOrder.TabIndex = 1;
            btnViewOrder.Text = "View Order";
            btnViewOrder.Click += new System.EventHandler(btnViewOrder_Click);
            // 
            // progressPanel1
            // 
            progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.Location = new System.Drawing.Point(6, 44);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.Size = new System.Drawing.Size(170, 51);
            progressPanel1.TabIndex = 2;
            progressPanel1.Text = "progressPanel1";
            progressPanel1.Visible = false;
            // 
            // bgwGetData
            // 
            bgwGetData.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwGetData_DoWork);
            bgwGetData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwGetData_RunWorkerCompleted);
            // 
            // OctopusOrdersControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tablePanel1);
            Name = "OctopusOrdersControl";
            Size = new System.Drawing.Size(1511, 629);
            ((System.ComponentModel.ISupportInitialize)(gvShipping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bsOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvBilling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tablePanel1)).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(stackPanel1)).EndInit();
            stackPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton btnViewOrder;
        private DevExpress.XtraGrid.GridControl gcOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrders;
        private System.Windows.Forms.BindingSource bsOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvShipping;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colCity;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private DevExpress.XtraGrid.Columns.GridColumn colZip;
        private DevExpress.XtraGrid.Columns.GridColumn colCountry;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBilling;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress11;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress21;
        private DevExpress.XtraGrid.Columns.GridColumn colCity1;
        private DevExpress.XtraGrid.Columns.GridColumn colState1;
        private DevExpress.XtraGrid.Columns.GridColumn colZip1;
        private DevExpress.XtraGrid.Columns.GridColumn colCountry1;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone2;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelledAt;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelReason;
        private DevExpress.XtraGrid.Columns.GridColumn colClosedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colConfirmed;
        private DevExpress.XtraGrid.Columns.GridColumn colContactEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colProcessedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colProcessingMethod;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colFinancialStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colFulfillmentStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedAt;
        /// <summary>
        /// Started once, from the constructor. Calling RunWorkerAsync again while it is busy throws
        /// InvalidOperationException.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwGetData;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    }
}
