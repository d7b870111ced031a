using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Bson;
using POS2_5.ViewModels;
using DevExpress.XtraEditors.Controls;
using EntityServices.ViewModels;
using RT2_5.Models;
using System;
using System.Windows.Forms;
using RT_CoreUi.ViewModels;

namespace POS2_5.Sales
{
    partial class SalesOrderScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderScreen));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Details", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject11, serializableAppearanceObject12, serializableAppearanceObject13, serializableAppearanceObject14, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit2.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit2_ButtonClick);
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelControl22.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.labelControl22, 0);
            this.labelControl22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl22.Location = new System.Drawing.Point(3, 159);
            this.labelControl22.Name = "labelControl22";
            this.tableWoServicedItem.SetRow(this.labelControl22, 6);
            this.labelControl22.Size = new System.Drawing.Size(76, 17);
            this.labelControl22.TabIndex = 11;
            this.labelControl22.Text = "History";
            // 
            // btnSelectServicedItem
            // 
            this.btnSelectServicedItem.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSelectServicedItem.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.btnSelectServicedItem, 1);
            this.btnSelectServicedItem.Location = new System.Drawing.Point(85, 3);
            this.btnSelectServicedItem.MinimumSize = new System.Drawing.Size(150, 35);
            this.btnSelectServicedItem.Name = "btnSelectServicedItem";
            this.tableWoServicedItem.SetRow(this.btnSelectServicedItem, 0);
            this.btnSelectServicedItem.Size = new System.Drawing.Size(166, 35);
            this.btnSelectServicedItem.TabIndex = 10;
            this.btnSelectServicedItem.Text = "Select Serviced Item";
            this.btnSelectServicedItem.Click += new System.EventHandler(this.btnSelectServicedItem_Click);
            // 
            // lblServicedItemDesc4
            // 
            this.lblServicedItemDesc4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicedItemDesc4.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.lblServicedItemDesc4, 1);
            this.lblServicedItemDesc4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicedItemDesc4.Location = new System.Drawing.Point(85, 136);
            this.lblServicedItemDesc4.Name = "lblServicedItemDesc4";
            this.tableWoServicedItem.SetRow(this.lblServicedItemDesc4, 5);
            this.lblServicedItemDesc4.Size = new System.Drawing.Size(325, 17);
            this.lblServicedItemDesc4.TabIndex = 9;
            this.lblServicedItemDesc4.Text = "--";
            // 
            // lblServicedItemDesc3
            // 
            this.lblServicedItemDesc3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicedItemDesc3.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.lblServicedItemDesc3, 1);
            this.lblServicedItemDesc3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicedItemDesc3.Location = new System.Drawing.Point(85, 113);
            this.lblServicedItemDesc3.Name = "lblServicedItemDesc3";
            this.tableWoServicedItem.SetRow(this.lblServicedItemDesc3, 4);
            this.lblServicedItemDesc3.Size = new System.Drawing.Size(325, 17);
            this.lblServicedItemDesc3.TabIndex = 8;
            this.lblServicedItemDesc3.Text = "--";
            // 
            // lblServicedItemDesc2
            // 
            this.lblServicedItemDesc2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicedItemDesc2.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.lblServicedItemDesc2, 1);
            this.lblServicedItemDesc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicedItemDesc2.Location = new System.Drawing.Point(85, 90);
            this.lblServicedItemDesc2.Name = "lblServicedItemDesc2";
            this.tableWoServicedItem.SetRow(this.lblServicedItemDesc2, 3);
            this.lblServicedItemDesc2.Size = new System.Drawing.Size(325, 17);
            this.lblServicedItemDesc2.TabIndex = 7;
            this.lblServicedItemDesc2.Text = "--";
            // 
            // lblServicedItemDesc1
            // 
            this.lblServicedItemDesc1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicedItemDesc1.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.lblServicedItemDesc1, 1);
            this.lblServicedItemDesc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicedItemDesc1.Location = new System.Drawing.Point(85, 67);
            this.lblServicedItemDesc1.Name = "lblServicedItemDesc1";
            this.tableWoServicedItem.SetRow(this.lblServicedItemDesc1, 2);
            this.lblServicedItemDesc1.Size = new System.Drawing.Size(325, 17);
            this.lblServicedItemDesc1.TabIndex = 6;
            this.lblServicedItemDesc1.Text = "--";
            // 
            // lblServicedItemIdNumber
            // 
            this.lblServicedItemIdNumber.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicedItemIdNumber.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.lblServicedItemIdNumber, 1);
            this.lblServicedItemIdNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicedItemIdNumber.Location = new System.Drawing.Point(85, 44);
            this.lblServicedItemIdNumber.Name = "lblServicedItemIdNumber";
            this.tableWoServicedItem.SetRow(this.lblServicedItemIdNumber, 1);
            this.lblServicedItemIdNumber.Size = new System.Drawing.Size(325, 17);
            this.lblServicedItemIdNumber.TabIndex = 5;
            this.lblServicedItemIdNumber.Text = "--";
            // 
            // lblServicedDescription4
            // 
            this.lblServicedDescription4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicedDescription4.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.lblServicedDescription4, 0);
            this.lblServicedDescription4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicedDescription4.Location = new System.Drawing.Point(3, 136);
            this.lblServicedDescription4.Name = "lblServicedDescription4";
            this.tableWoServicedItem.SetRow(this.lblServicedDescription4, 5);
            this.lblServicedDescription4.Size = new System.Drawing.Size(76, 17);
            this.lblServicedDescription4.TabIndex = 4;
            this.lblServicedDescription4.Text = "Description4:";
            // 
            // lblServicedDescription3
            // 
            this.lblServicedDescription3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicedDescription3.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.lblServicedDescription3, 0);
            this.lblServicedDescription3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicedDescription3.Location = new System.Drawing.Point(3, 113);
            this.lblServicedDescription3.Name = "lblServicedDescription3";
            this.tableWoServicedItem.SetRow(this.lblServicedDescription3, 4);
            this.lblServicedDescription3.Size = new System.Drawing.Size(76, 17);
            this.lblServicedDescription3.TabIndex = 3;
            this.lblServicedDescription3.Text = "Description3:";
            // 
            // lblServicedDescription2
            // 
            this.lblServicedDescription2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicedDescription2.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.lblServicedDescription2, 0);
            this.lblServicedDescription2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicedDescription2.Location = new System.Drawing.Point(3, 90);
            this.lblServicedDescription2.Name = "lblServicedDescription2";
            this.tableWoServicedItem.SetRow(this.lblServicedDescription2, 3);
            this.lblServicedDescription2.Size = new System.Drawing.Size(76, 17);
            this.lblServicedDescription2.TabIndex = 2;
            this.lblServicedDescription2.Text = "Description2:";
            // 
            // lblServicedDescription1
            // 
            this.lblServicedDescription1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicedDescription1.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.lblServicedDescription1, 0);
            this.lblServicedDescription1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicedDescription1.Location = new System.Drawing.Point(3, 67);
            this.lblServicedDescription1.Name = "lblServicedDescription1";
            this.tableWoServicedItem.SetRow(this.lblServicedDescription1, 2);
            this.lblServicedDescription1.Size = new System.Drawing.Size(76, 17);
            this.lblServicedDescription1.TabIndex = 1;
            this.lblServicedDescription1.Text = "Description1:";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelControl17.Appearance.Options.UseFont = true;
            this.tableWoServicedItem.SetColumn(this.labelControl17, 0);
            this.labelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl17.Location = new System.Drawing.Point(3, 44);
            this.labelControl17.Name = "labelControl17";
            this.tableWoServicedItem.SetRow(this.labelControl17, 1);
            this.labelControl17.Size = new System.Drawing.Size(76, 17);
            this.labelControl17.TabIndex = 0;
            this.labelControl17.Text = "Id Number:";
            // 
            // tabpageWOImages
            // 
            this.tabpageWOImages.Controls.Add(this.gcImages);
            this.tabpageWOImages.Controls.Add(this.labelControl24);
            this.tabpageWOImages.Controls.Add(this.hyperlinkAddImage);
            this.tabpageWOImages.Name = "tabpageWOImages";
            this.tabpageWOImages.Size = new System.Drawing.Size(413, 338);
            this.tabpageWOImages.Text = "WO Images";
            // 
            // gcImages
            // 
            this.gcImages.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.gcImages.ContextMenuStrip = this.contextWoImages;
            this.gcImages.DataSource = this.bsWorkOrderImages;
            this.gcImages.Location = new System.Drawing.Point(2, 22);
            this.gcImages.MainView = this.gvImages;
            this.gcImages.Name = "gcImages";
            this.gcImages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageNotes});
            this.gcImages.Size = new System.Drawing.Size(406, 312);
            this.gcImages.TabIndex = 9;
            this.gcImages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvImages});
            // 
            // contextWoImages
            // 
            this.contextWoImages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteWoImageToolStripMenuItem});
            this.contextWoImages.Name = "contextWoImages";
            this.contextWoImages.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteWoImageToolStripMenuItem
            // 
            this.deleteWoImageToolStripMenuItem.Name = "deleteWoImageToolStripMenuItem";
            this.deleteWoImageToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteWoImageToolStripMenuItem.Text = "Delete";
            this.deleteWoImageToolStripMenuItem.Click += new System.EventHandler(this.deleteWoImageToolStripMenuItem_Click);
            // 
            // bsWorkOrderImages
            // 
            this.bsWorkOrderImages.DataSource = typeof(EntityServices.ViewModels.WorkOrderImageViewModel);
            // 
            // gvImages
            // 
            this.gvImages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNotes1,
            this.colImage,
            this.colSelectedImage});
            this.gvImages.GridControl = this.gcImages;
            this.gvImages.Name = "gvImages";
            this.gvImages.OptionsCustomization.AllowGroup = false;
            this.gvImages.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.gvImages.OptionsView.ShowGroupPanel = false;
            this.gvImages.RowHeight = 80;
            this.gvImages.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvImages_ShowingEditor);
            this.gvImages.DoubleClick += new System.EventHandler(this.gvImages_DoubleClick);
            // 
            // colNotes1
            // 
            this.colNotes1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colNotes1.AppearanceCell.Options.UseFont = true;
            this.colNotes1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colNotes1.AppearanceHeader.Options.UseFont = true;
            this.colNotes1.ColumnEdit = this.repositoryItemImageNotes;
            this.colNotes1.FieldName = "Notes";
            this.colNotes1.Name = "colNotes1";
            this.colNotes1.OptionsColumn.AllowEdit = false;
            this.colNotes1.Visible = true;
            this.colNotes1.VisibleIndex = 1;
            this.colNotes1.Width = 125;
            // 
            // repositoryItemImageNotes
            // 
            this.repositoryItemImageNotes.AutoHeight = false;
            this.repositoryItemImageNotes.Name = "repositoryItemImageNotes";
            this.repositoryItemImageNotes.EditValueChanged += new System.EventHandler(this.repositoryItemImageNotes_EditValueChanged);
            // 
            // colImage
            // 
            this.colImage.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colImage.AppearanceCell.Options.UseFont = true;
            this.colImage.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colImage.AppearanceHeader.Options.UseFont = true;
            this.colImage.FieldName = "Image";
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.AllowEdit = false;
            this.colImage.Visible = true;
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 97;
            // 
            // colSelectedImage
            // 
            this.colSelectedImage.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colSelectedImage.AppearanceCell.Options.UseFont = true;
            this.colSelectedImage.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colSelectedImage.AppearanceHeader.Options.UseFont = true;
            this.colSelectedImage.FieldName = "Selected";
            this.colSelectedImage.Name = "colSelectedImage";
            this.colSelectedImage.Visible = true;
            this.colSelectedImage.VisibleIndex = 2;
            this.colSelectedImage.Width = 69;
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelControl24.Appearance.Options.UseFont = true;
            this.labelControl24.Location = new System.Drawing.Point(76, 3);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(250, 17);
            this.labelControl24.TabIndex = 8;
            this.labelControl24.Text = " (Double click  or  F12 to show highlighted)";
            // 
            // hyperlinkAddImage
            // 
            this.hyperlinkAddImage.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.hyperlinkAddImage.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.hyperlinkAddImage.Appearance.Options.UseFont = true;
            this.hyperlinkAddImage.Appearance.Options.UseForeColor = true;
            this.hyperlinkAddImage.Location = new System.Drawing.Point(3, 3);
            this.hyperlinkAddImage.Name = "hyperlinkAddImage";
            this.hyperlinkAddImage.Size = new System.Drawing.Size(64, 17);
            this.hyperlinkAddImage.TabIndex = 7;
            this.hyperlinkAddImage.Text = "Add Image";
            this.hyperlinkAddImage.Click += new System.EventHandler(this.hyperlinkAddImage_Click);
            // 
            // gcWorkOrders
            // 
            this.gcWorkOrders.DataSource = this.bsWorkOrders;
            this.gcWorkOrders.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcWorkOrders.Location = new System.Drawing.Point(0, 0);
            this.gcWorkOrders.MainView = this.gvWorkOrders;
            this.gcWorkOrders.Name = "gcWorkOrders";
            this.gcWorkOrders.ShowOnlyPredefinedDetails = true;
            this.gcWorkOrders.Size = new System.Drawing.Size(415, 262);
            this.gcWorkOrders.TabIndex = 0;
            this.gcWorkOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWorkOrders});
            // 
            // bsWorkOrders
            // 
            this.bsWorkOrders.DataSource = typeof(POS2_5.ViewModels.WorkOrderViewModel);
            // 
            // gvWorkOrders
            // 
            this.gvWorkOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWorkOrderNum,
            this.colWorkOrderStatus1,
            this.colSelected1});
            this.gvWorkOrders.GridControl = this.gcWorkOrders;
            this.gvWorkOrders.Name = "gvWorkOrders";
            this.gvWorkOrders.OptionsView.ShowGroupPanel = false;
            this.gvWorkOrders.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvWorkOrders_FocusedRowChanged);
            this.gvWorkOrders.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvWorkOrders_CellValueChanged);
            // 
            // colWorkOrderNum
            // 
            this.colWorkOrderNum.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colWorkOrderNum.AppearanceCell.Options.UseFont = true;
            this.colWorkOrderNum.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colWorkOrderNum.AppearanceHeader.Options.UseFont = true;
            this.colWorkOrderNum.Caption = "WO Num";
            this.colWorkOrderNum.FieldName = "WorkOrderNum";
            this.colWorkOrderNum.Name = "colWorkOrderNum";
            this.colWorkOrderNum.OptionsColumn.AllowEdit = false;
            this.colWorkOrderNum.Visible = true;
            this.colWorkOrderNum.VisibleIndex = 0;
            this.colWorkOrderNum.Width = 119;
            // 
            // colWorkOrderStatus1
            // 
            this.colWorkOrderStatus1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colWorkOrderStatus1.AppearanceCell.Options.UseFont = true;
            this.colWorkOrderStatus1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colWorkOrderStatus1.AppearanceHeader.Options.UseFont = true;
            this.colWorkOrderStatus1.Caption = "Status";
            this.colWorkOrderStatus1.FieldName = "WorkOrderStatus";
            this.colWorkOrderStatus1.MaxWidth = 150;
            this.colWorkOrderStatus1.Name = "colWorkOrderStatus1";
            this.colWorkOrderStatus1.OptionsColumn.AllowEdit = false;
            this.colWorkOrderStatus1.Visible = true;
            this.colWorkOrderStatus1.VisibleIndex = 1;
            this.colWorkOrderStatus1.Width = 142;
            // 
            // colSelected1
            // 
            this.colSelected1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colSelected1.AppearanceCell.Options.UseFont = true;
            this.colSelected1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.colSelected1.AppearanceHeader.Options.UseFont = true;
            this.colSelected1.Caption = "Add New Items To";
            this.colSelected1.FieldName = "Selected";
            this.colSelected1.MaxWidth = 122;
            this.colSelected1.MinWidth = 23;
            this.colSelected1.Name = "colSelected1";
            this.colSelected1.Visible = true;
            this.colSelected1.VisibleIndex = 2;
            this.colSelected1.Width = 122;
            // 
            // tabPageFieldList
            // 
            this.tabPageFieldList.Controls.Add(this.groupFieldList);
            this.tabPageFieldList.ImageOptions.Image = global::POS2_5.Properties.Resources.gearwheels;
            this.tabPageFieldList.Name = "tabPageFieldList";
            this.tabPageFieldList.PageVisible = false;
            this.tabPageFieldList.Size = new System.Drawing.Size(415, 634);
            // 
            // groupFieldList
            // 
            this.groupFieldList.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("[Close]", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, true, true, null, -1)});
            this.groupFieldList.DefaultCaption = "Field List";
            this.groupFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupFieldList.Location = new System.Drawing.Point(0, 0);
            this.groupFieldList.Name = "groupFieldList";
            this.groupFieldList.ShowChildLevelNames = false;
            this.groupFieldList.Size = new System.Drawing.Size(415, 634);
            this.groupFieldList.TabIndex = 0;
            this.groupFieldList.Visible = false;
            this.groupFieldList.GroupClosed += new RT_CoreUi.RT_CoreEvents.GroupCloseEvent(this.GroupFieldList_GroupClosed);
            // 
            // tabpageProducts
            // 
            this.tabpageProducts.Name = "tabpageProducts";
            this.tabpageProducts.Size = new System.Drawing.Size(951, 683);
            this.tabpageProducts.Text = "Products";
            // 
            // tabPageStoreInventory
            // 
            this.tabPageStoreInventory.Name = "tabPageStoreInventory";
            this.tabPageStoreInventory.Size = new System.Drawing.Size(951, 683);
            this.tabPageStoreInventory.Text = "Store Inventory";
            // 
            // tabpageEmployees
            // 
            this.tabpageEmployees.Controls.Add(this.tablePanel9);
            this.tabpageEmployees.Name = "tabpageEmployees";
            this.tabpageEmployees.Size = new System.Drawing.Size(951, 683);
            this.tabpageEmployees.Text = "Employees";
            // 
            // tablePanel9
            // 
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 46.22F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 180F)});
            this.tablePanel9.Controls.Add(this.stackPanelRight);
            this.tablePanel9.Controls.Add(this.gcEmployees);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Location = new System.Drawing.Point(0, 0);
            this.tablePanel9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel9.Size = new System.Drawing.Size(951, 683);
            this.tablePanel9.TabIndex = 2;
            // 
            // stackPanelRight
            // 
            this.stackPanelRight.AutoSize = true;
            this.stackPanelRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel9.SetColumn(this.stackPanelRight, 1);
            this.stackPanelRight.Controls.Add(this.btnAddEmployee);
            this.stackPanelRight.Controls.Add(this.btnEditEmployee);
            this.stackPanelRight.Controls.Add(this.btnViewScheduleEmployee);
            this.stackPanelRight.Controls.Add(this.chkIncludeInactive);
            this.stackPanelRight.Controls.Add(this.progressPanel1);
            this.stackPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanelRight.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanelRight.Location = new System.Drawing.Point(731, 4);
            this.stackPanelRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.stackPanelRight.Name = "stackPanelRight";
            this.tablePanel9.SetRow(this.stackPanelRight, 0);
            this.stackPanelRight.Size = new System.Drawing.Size(217, 675);
            this.stackPanelRight.TabIndex = 1;
            // 
            // btnAddEmployee
            // 
            this.btnAddEmployee.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddEmployee.Appearance.Options.UseBackColor = true;
            this.btnAddEmployee.Location = new System.Drawing.Point(3, 4);
            this.btnAddEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddEmployee.Name = "btnAddEmployee";
            this.btnAddEmployee.Size = new System.Drawing.Size(211, 27);
            this.btnAddEmployee.TabIndex = 2;
            this.btnAddEmployee.Text = "Add Employee";
            this.btnAddEmployee.Visible = false;
            // 
            // btnEditEmployee
            // 
            this.btnEditEmployee.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnEditEmployee.Appearance.Options.UseBackColor = true;
            this.btnEditEmployee.Location = new System.Drawing.Point(3, 39);
            this.btnEditEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEditEmployee.Name = "btnEditEmployee";
            this.btnEditEmployee.Size = new System.Drawing.Size(211, 27);
            this.btnEditEmployee.TabIndex = 1;
            this.btnEditEmployee.Text = "Edit Employee";
            this.btnEditEmployee.Visible = false;
            // 
            // btnViewScheduleEmployee
            // 
            this.btnViewScheduleEmployee.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnViewScheduleEmployee.Appearance.Options.UseBackColor = true;
            this.btnViewScheduleEmployee.Location = new System.Drawing.Point(3, 74);
            this.btnViewScheduleEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnViewScheduleEmployee.Name = "btnViewScheduleEmployee";
            this.btnViewScheduleEmployee.Size = new System.Drawing.Size(211, 27);
            this.btnViewScheduleEmployee.TabIndex = 7;
            this.btnViewScheduleEmployee.Text = "View Schedule For Employee";
            // 
            // chkIncludeInactive
            // 
            this.chkIncludeInactive.Location = new System.Drawing.Point(39, 109);
            this.chkIncludeInactive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkIncludeInactive.Name = "chkIncludeInactive";
            this.chkIncludeInactive.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkIncludeInactive.Properties.Appearance.Options.UseFont = true;
            this.chkIncludeInactive.Properties.Caption = "Include Inactive";
            this.chkIncludeInactive.Size = new System.Drawing.Size(138, 19);
            this.chkIncludeInactive.TabIndex = 5;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "Please wait";
            this.progressPanel1.Description = "Fetching Employee Data";
            this.progressPanel1.Location = new System.Drawing.Point(14, 136);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(188, 76);
            this.progressPanel1.TabIndex = 4;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // gcEmployees
            // 
            this.tablePanel9.SetColumn(this.gcEmployees, 0);
            this.gcEmployees.DataSource = this.bsEmployees;
            this.gcEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEmployees.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcEmployees.Location = new System.Drawing.Point(3, 4);
            this.gcEmployees.MainView = this.gvEmployees;
            this.gcEmployees.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcEmployees.Name = "gcEmployees";
            this.tablePanel9.SetRow(this.gcEmployees, 0);
            this.gcEmployees.Size = new System.Drawing.Size(722, 675);
            this.gcEmployees.TabIndex = 0;
            this.gcEmployees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEmployees});
            // 
            // bsEmployees
            // 
            this.bsEmployees.DataSource = typeof(RT_CoreUi.ViewModels.EmployeeViewModel);
            // 
            // gvEmployees
            // 
            this.gvEmployees.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmployeeId,
            this.colFirstName,
            this.colLastName,
            this.colMobilePhone,
            this.colAddress1,
            this.colAddress2,
            this.colCity,
            this.colState,
            this.colZip,
            this.colIsSysAdmin,
            this.colIsFlatCommission,
            this.colIsClockedIn,
            this.colInvGroupId,
            this.colInactive,
            this.colHomePhone,
            this.colScanCardData,
            this.colUserName,
            this.colUsesCommissionLevels,
            this.colIsLocked,
            this.colCurrentWorkstationId,
            this.colCountry});
            this.gvEmployees.DetailHeight = 458;
            this.gvEmployees.GridControl = this.gcEmployees;
            this.gvEmployees.Name = "gvEmployees";
            this.gvEmployees.OptionsView.ShowAutoFilterRow = true;
            this.gvEmployees.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLastName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colEmployeeId
            // 
            this.colEmployeeId.FieldName = "EmployeeId";
            this.colEmployeeId.MinWidth = 23;
            this.colEmployeeId.Name = "colEmployeeId";
            this.colEmployeeId.OptionsColumn.AllowEdit = false;
            this.colEmployeeId.OptionsColumn.ReadOnly = true;
            this.colEmployeeId.Width = 87;
            // 
            // colFirstName
            // 
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.MinWidth = 23;
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.OptionsColumn.AllowEdit = false;
            this.colFirstName.OptionsColumn.ReadOnly = true;
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 0;
            this.colFirstName.Width = 87;
            // 
            // colLastName
            // 
            this.colLastName.FieldName = "LastName";
            this.colLastName.MinWidth = 23;
            this.colLastName.Name = "colLastName";
            this.colLastName.OptionsColumn.AllowEdit = false;
            this.colLastName.OptionsColumn.ReadOnly = true;
            this.colLastName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 1;
            this.colLastName.Width = 87;
            // 
            // colMobilePhone
            // 
            this.colMobilePhone.FieldName = "MobilePhone";
            this.colMobilePhone.MinWidth = 23;
            this.colMobilePhone.Name = "colMobilePhone";
            this.colMobilePhone.OptionsColumn.AllowEdit = false;
            this.colMobilePhone.OptionsColumn.ReadOnly = true;
            this.colMobilePhone.Visible = true;
            this.colMobilePhone.VisibleIndex = 2;
            this.colMobilePhone.Width = 87;
            // 
            // colAddress1
            // 
            this.colAddress1.FieldName = "Address1";
            this.colAddress1.MinWidth = 23;
            this.colAddress1.Name = "colAddress1";
            this.colAddress1.OptionsColumn.AllowEdit = false;
            this.colAddress1.OptionsColumn.ReadOnly = true;
            this.colAddress1.Visible = true;
            this.colAddress1.VisibleIndex = 3;
            this.colAddress1.Width = 87;
            // 
            // colAddress2
            // 
            this.colAddress2.FieldName = "Address2";
            this.colAddress2.MinWidth = 23;
            this.colAddress2.Name = "colAddress2";
            this.colAddress2.OptionsColumn.AllowEdit = false;
            this.colAddress2.OptionsColumn.ReadOnly = true;
            this.colAddress2.Width = 87;
            // 
            // colCity
            // 
            this.colCity.FieldName = "City";
            this.colCity.MinWidth = 23;
            this.colCity.Name = "colCity";
            this.colCity.OptionsColumn.AllowEdit = false;
            this.colCity.OptionsColumn.ReadOnly = true;
            this.colCity.Visible = true;
            this.colCity.VisibleIndex = 4;
            this.colCity.Width = 87;
            // 
            // colState
            // 
            this.colState.FieldName = "State";
            this.colState.MinWidth = 23;
            this.colState.Name = "colState";
            this.colState.OptionsColumn.AllowEdit = false;
            this.colState.OptionsColumn.ReadOnly = true;
            this.colState.Visible = true;
            this.colState.VisibleIndex = 5;
            this.colState.Width = 87;
            // 
            // colZip
            // 
            this.colZip.FieldName = "Zip";
            this.colZip.MinWidth = 23;
            this.colZip.Name = "colZip";
            this.colZip.OptionsColumn.AllowEdit = false;
            this.colZip.OptionsColumn.ReadOnly = true;
            this.colZip.Visible = true;
            this.colZip.VisibleIndex = 6;
            this.colZip.Width = 87;
            // 
            // colIsSysAdmin
            // 
            this.colIsSysAdmin.FieldName = "IsSysAdmin";
            this.colIsSysAdmin.MinWidth = 23;
            this.colIsSysAdmin.Name = "colIsSysAdmin";
            this.colIsSysAdmin.OptionsColumn.AllowEdit = false;
            this.colIsSysAdmin.OptionsColumn.ReadOnly = true;
            this.colIsSysAdmin.Width = 87;
            // 
            // colIsFlatCommission
            // 
            this.colIsFlatCommission.FieldName = "IsFlatCommission";
            this.colIsFlatCommission.MinWidth = 23;
            this.colIsFlatCommission.Name = "colIsFlatCommission";
            this.colIsFlatCommission.OptionsColumn.AllowEdit = false;
            this.colIsFlatCommission.OptionsColumn.ReadOnly = true;
            this.colIsFlatCommission.Width = 87;
            // 
            // colIsClockedIn
            // 
            this.colIsClockedIn.FieldName = "IsClockedIn";
            this.colIsClockedIn.MinWidth = 23;
            this.colIsClockedIn.Name = "colIsClockedIn";
            this.colIsClockedIn.OptionsColumn.AllowEdit = false;
            this.colIsClockedIn.OptionsColumn.ReadOnly = true;
            this.colIsClockedIn.Visible = true;
            this.colIsClockedIn.VisibleIndex = 7;
            this.colIsClockedIn.Width = 87;
            // 
            // colInvGroupId
            // 
            this.colInvGroupId.FieldName = "InvGroupId";
            this.colInvGroupId.MinWidth = 23;
            this.colInvGroupId.Name = "colInvGroupId";
            this.colInvGroupId.OptionsColumn.AllowEdit = false;
            this.colInvGroupId.OptionsColumn.ReadOnly = true;
            this.colInvGroupId.Width = 87;
            // 
            // colInactive
            // 
            this.colInactive.FieldName = "Inactive";
            this.colInactive.MinWidth = 23;
            this.colInactive.Name = "colInactive";
            this.colInactive.OptionsColumn.AllowEdit = false;
            this.colInactive.OptionsColumn.ReadOnly = true;
            this.colInactive.Width = 87;
            // 
            // colHomePhone
            // 
            this.colHomePhone.FieldName = "HomePhone";
            this.colHomePhone.MinWidth = 23;
            this.colHomePhone.Name = "colHomePhone";
            this.colHomePhone.OptionsColumn.AllowEdit = false;
            this.colHomePhone.OptionsColumn.ReadOnly = true;
            this.colHomePhone.Visible = true;
            this.colHomePhone.VisibleIndex = 8;
            this.colHomePhone.Width = 87;
            // 
            // colScanCardData
            // 
            this.colScanCardData.FieldName = "ScanCardData";
            this.colScanCardData.MinWidth = 23;
            this.colScanCardData.Name = "colScanCardData";
            this.colScanCardData.OptionsColumn.AllowEdit = false;
            this.colScanCardData.OptionsColumn.ReadOnly = true;
            this.colScanCardData.Width = 87;
            // 
            // colUserName
            // 
            this.colUserName.FieldName = "UserName";
            this.colUserName.MinWidth = 23;
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.AllowEdit = false;
            this.colUserName.OptionsColumn.ReadOnly = true;
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 9;
            this.colUserName.Width = 87;
            // 
            // colUsesCommissionLevels
            // 
            this.colUsesCommissionLevels.FieldName = "UsesCommissionLevels";
            this.colUsesCommissionLevels.MinWidth = 23;
            this.colUsesCommissionLevels.Name = "colUsesCommissionLevels";
            this.colUsesCommissionLevels.OptionsColumn.AllowEdit = false;
            this.colUsesCommissionLevels.OptionsColumn.ReadOnly = true;
            this.colUsesCommissionLevels.Width = 87;
            // 
            // colIsLocked
            // 
            this.colIsLocked.FieldName = "IsLocked";
            this.colIsLocked.MinWidth = 23;
            this.colIsLocked.Name = "colIsLocked";
            this.colIsLocked.OptionsColumn.AllowEdit = false;
            this.colIsLocked.OptionsColumn.ReadOnly = true;
            this.colIsLocked.Width = 87;
            // 
            // colCurrentWorkstationId
            // 
            this.colCurrentWorkstationId.FieldName = "CurrentWorkstationId";
            this.colCurrentWorkstationId.MinWidth = 23;
            this.colCurrentWorkstationId.Name = "colCurrentWorkstationId";
            this.colCurrentWorkstationId.OptionsColumn.AllowEdit = false;
            this.colCurrentWorkstationId.OptionsColumn.ReadOnly = true;
            this.colCurrentWorkstationId.Width = 87;
            // 
            // colCountry
            // 
            this.colCountry.FieldName = "Country";
            this.colCountry.MinWidth = 23;
            this.colCountry.Name = "colCountry";
            this.colCountry.OptionsColumn.AllowEdit = false;
            this.colCountry.OptionsColumn.ReadOnly = true;
            this.colCountry.Visible = true;
            this.colCountry.VisibleIndex = 10;
            this.colCountry.Width = 87;
            // 
            // tabPageManageCustomers
            // 
            this.tabPageManageCustomers.Name = "tabPageManageCustomers";
            this.tabPageManageCustomers.Size = new System.Drawing.Size(951, 683);
            this.tabPageManageCustomers.Text = "xtraTabPage1";
            // 
            // tabPageSalesHistory
            // 
            this.tabPageSalesHistory.Name = "tabPageSalesHistory";
            this.tabPageSalesHistory.Size = new System.Drawing.Size(951, 683);
            this.tabPageSalesHistory.Text = "xtraTabPage1";
            // 
            // tabPageDashboard
            // 
            this.tabPageDashboard.Name = "tabPageDashboard";
            this.tabPageDashboard.Size = new System.Drawing.Size(951, 683);
            this.tabPageDashboard.Text = "xtraTabPage1";
            // 
            // tabPageReports
            // 
            this.tabPageReports.Name = "tabPageReports";
            this.tabPageReports.Size = new System.Drawing.Size(951, 683);
            this.tabPageReports.Text = "xtraTabPage1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(951, 683);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // tableCashier
            // 
            this.tableScreenContents.SetColumn(this.tableCashier, 1);
            this.tableCashier.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tableCashier.Controls.Add(this.btnEmailReceipt);
            this.tableCashier.Controls.Add(this.btnManagerOptions);
            this.tableCashier.Controls.Add(this.btnSwitchSales);
            this.tableCashier.Controls.Add(this.btnOpenDrawer);
            this.tableCashier.Controls.Add(this.btnLogout);
            this.tableCashier.Controls.Add(this.btnMainMenu);
            this.tableCashier.Controls.Add(this.lblTodaysHours);
            this.tableCashier.Controls.Add(this.lblYouAre);
            this.tableCashier.Controls.Add(this.btnClockInOut);
            this.tableCashier.Controls.Add(this.btnPrintCurrent);
            this.tableCashier.Controls.Add(this.btnSwitchUser);
            this.tableCashier.Controls.Add(this.lblSecurityGroup);
            this.tableCashier.Controls.Add(this.lblCashierName);
            this.tableCashier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCashier.Location = new System.Drawing.Point(962, 3);
            this.tableCashier.Name = "tableCashier";
            this.tableScreenContents.SetRow(this.tableCashier, 0);
            this.tableCashier.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tableCashier.Size = new System.Drawing.Size(253, 685);
            this.tableCashier.TabIndex = 0;
            // 
            // btnEmailReceipt
            // 
            this.btnEmailReceipt.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnEmailReceipt.Appearance.Options.UseFont = true;
            this.tableCashier.SetColumn(this.btnEmailReceipt, 0);
            this.btnEmailReceipt.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailReceipt.ImageOptions.Image")));
            this.btnEmailReceipt.Location = new System.Drawing.Point(3, 353);
            this.btnEmailReceipt.Name = "btnEmailReceipt";
            this.tableCashier.SetRow(this.btnEmailReceipt, 10);
            this.btnEmailReceipt.Size = new System.Drawing.Size(247, 37);
            this.btnEmailReceipt.TabIndex = 30;
            this.btnEmailReceipt.Text = "Email Current Sales Order";
            this.btnEmailReceipt.Click += new System.EventHandler(this.btnEmailReceipt_Click);
            // 
            // btnManagerOptions
            // 
            this.btnManagerOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnManagerOptions.Appearance.Options.UseFont = true;
            this.tableCashier.SetColumn(this.btnManagerOptions, 0);
            this.btnManagerOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnManagerOptions.Location = new System.Drawing.Point(3, 439);
            this.btnManagerOptions.Name = "btnManagerOptions";
            this.tableCashier.SetRow(this.btnManagerOptions, 12);
            this.btnManagerOptions.Size = new System.Drawing.Size(247, 37);
            this.btnManagerOptions.TabIndex = 29;
            this.btnManagerOptions.TabStop = false;
            this.btnManagerOptions.Text = "Manager Options";
            this.btnManagerOptions.Click += new System.EventHandler(this.btnManagerOptions_Click);
            // 
            // btnSwitchSales
            // 
            this.btnSwitchSales.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSwitchSales.Appearance.Options.UseFont = true;
            this.tableCashier.SetColumn(this.btnSwitchSales, 0);
            this.btnSwitchSales.Location = new System.Drawing.Point(3, 181);
            this.btnSwitchSales.Name = "btnSwitchSales";
            this.tableCashier.SetRow(this.btnSwitchSales, 6);
            this.btnSwitchSales.Size = new System.Drawing.Size(247, 37);
            this.btnSwitchSales.TabIndex = 28;
            this.btnSwitchSales.TabStop = false;
            this.btnSwitchSales.Text = "Switch To Sales";
            this.btnSwitchSales.Click += new System.EventHandler(this.btnSwitchSales_Click);
            // 
            // btnOpenDrawer
            // 
            this.btnOpenDrawer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnOpenDrawer.Appearance.Options.UseFont = true;
            this.tableCashier.SetColumn(this.btnOpenDrawer, 0);
            this.btnOpenDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenDrawer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenDrawer.ImageOptions.Image")));
            this.btnOpenDrawer.Location = new System.Drawing.Point(3, 396);
            this.btnOpenDrawer.Name = "btnOpenDrawer";
            this.tableCashier.SetRow(this.btnOpenDrawer, 11);
            this.btnOpenDrawer.Size = new System.Drawing.Size(247, 37);
            this.btnOpenDrawer.TabIndex = 27;
            this.btnOpenDrawer.TabStop = false;
            this.btnOpenDrawer.Text = "Open Drawer";
            this.btnOpenDrawer.Click += new System.EventHandler(this.btnOpenDrawer_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnLogout.Appearance.Options.UseFont = true;
            this.tableCashier.SetColumn(this.btnLogout, 0);
            this.btnLogout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLogout.ImageOptions.Image")));
            this.btnLogout.Location = new System.Drawing.Point(3, 267);
            this.btnLogout.Name = "btnLogout";
            this.tableCashier.SetRow(this.btnLogout, 8);
            this.btnLogout.Size = new System.Drawing.Size(247, 37);
            this.btnLogout.TabIndex = 26;
            this.btnLogout.TabStop = false;
            this.btnLogout.Text = "Log Out";
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnMainMenu.Appearance.Options.UseFont = true;
            this.tableCashier.SetColumn(this.btnMainMenu, 0);
            this.btnMainMenu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMainMenu.ImageOptions.Image")));
            this.btnMainMenu.Location = new System.Drawing.Point(3, 224);
            this.btnMainMenu.Name = "btnMainMenu";
        }

        #endregion
    }
}
