using DevExpress.XtraBars;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using POS2_5.Properties;
using System.Threading;
using System.Security.Policy;
using System.Text;

namespace POS2_5
{
    partial class POSMain
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSMain));
            dockPanel = new System.Windows.Forms.Panel();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barBtnSales = new DevExpress.XtraBars.BarButtonItem();
            btnSalesOrders = new DevExpress.XtraBars.BarCheckItem();
            barButtonWorkOrder = new DevExpress.XtraBars.BarCheckItem();
            btnCustomers = new DevExpress.XtraBars.BarCheckItem();
            btnReports = new DevExpress.XtraBars.BarCheckItem();
            barBtnInventoryManagement = new DevExpress.XtraBars.BarCheckItem();
            barButtonDashboard = new DevExpress.XtraBars.BarCheckItem();
            barBtnTimecards = new DevExpress.XtraBars.BarCheckItem();
            barButtonWebOrders = new DevExpress.XtraBars.BarCheckItem();
            barButtonSettings = new DevExpress.XtraBars.BarCheckItem();
            btnEndOfDay = new DevExpress.XtraBars.BarCheckItem();
            btnLogout = new DevExpress.XtraBars.BarButtonItem();
            btnAbout = new DevExpress.XtraBars.BarButtonItem();
            bar3 = new DevExpress.XtraBars.Bar();
            barWorkstation = new DevExpress.XtraBars.BarStaticItem();
            barUsername = new DevExpress.XtraBars.BarStaticItem();
            barButtonNotifications = new DevExpress.XtraBars.BarButtonItem();
            barRequiredUpdate = new DevExpress.XtraBars.BarStaticItem();
            barTimeoutCountdown = new DevExpress.XtraBars.BarStaticItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            btnSales = new DevExpress.XtraBars.BarButtonItem();
            barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            btnShowNetworkStatus = new DevExpress.XtraBars.BarButtonItem();
            btnAdmin = new DevExpress.XtraBars.BarButtonItem();
            barNotificationDisplay = new DevExpress.XtraBars.BarHeaderItem();
            barUpdateAvailable = new DevExpress.XtraBars.BarButtonItem();
            barNetworkConfiguration = new DevExpress.XtraBars.BarStaticItem();
            bar1 = new DevExpress.XtraBars.Bar();
            timerNotificationQueryInterval = new System.Windows.Forms.Timer(components);
            bgwSpeedMenuImages = new System.ComponentModel.BackgroundWorker();
            bgwNotifications = new System.ComponentModel.BackgroundWorker();
            bgwRunStartupProcess = new System.ComponentModel.BackgroundWorker();
            bgwSetClientData = new System.ComponentModel.BackgroundWorker();
            timerUpdateCheck = new System.Windows.Forms.Timer(components);
            barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            timerPosTimeout = new System.Windows.Forms.Timer(components);
            timerPosCountdown = new System.Windows.Forms.Timer(components);
            alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(components);
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            htmlNormal = new DevExpress.Utils.Html.HtmlTemplate();
            htmlPink = new DevExpress.Utils.Html.HtmlTemplate();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).BeginInit();
            SuspendLayout();
            // 
            // dockPanel
            // 
            dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            dockPanel.Location = new System.Drawing.Point(0, 124);
            dockPanel.Name = "dockPanel";
            dockPanel.Size = new System.Drawing.Size(1511, 829);
            dockPanel.TabIndex = 0;
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2, bar3 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnSales, btnCustomers, btnReports, btnLogout, btnAbout, barUsername, barStaticItem2, btnShowNetworkStatus, barBtnSales, barButtonSettings, btnEndOfDay, barBtnTimecards, btnAdmin, barBtnInventoryManagement, btnSalesOrders, barWorkstation, barButtonNotifications, barNotificationDisplay, barUpdateAvailable, barButtonDashboard, barButtonWebOrders, barButtonWorkOrder, barNetworkConfiguration, barRequiredUpdate, barTimeoutCountdown });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 28;
            barManager1.StatusBar = bar3;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Left | DevExpress.XtraBars.BarCanDockStyle.Top | DevExpress.XtraBars.BarCanDockStyle.Right | DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barBtnSales), new DevExpress.XtraBars.LinkPersistInfo(btnSalesOrders), new DevExpress.XtraBars.LinkPersistInfo(barButtonWorkOrder), new DevExpress.XtraBars.LinkPersistInfo(btnCustomers), new DevExpress.XtraBars.LinkPersistInfo(btnReports), new DevExpress.XtraBars.LinkPersistInfo(barBtnInventoryManagement), new DevExpress.XtraBars.LinkPersistInfo(barButtonDashboard), new DevExpress.XtraBars.LinkPersistInfo(barBtnTimecards), new DevExpress.XtraBars.LinkPersistInfo(barButtonWebOrders), new DevExpress.XtraBars.LinkPersistInfo(barButtonSettings), new DevExpress.XtraBars.LinkPersistInfo(btnEndOfDay), new DevExpress.XtraBars.LinkPersistInfo(btnLogout), new DevExpress.XtraBars.LinkPersistInfo(btnAbout) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            bar2.DockChanged += bar2_DockChanged;
            // 
            // barBtnSales
            // 
            barBtnSales.Caption = "Sales";
            barBtnSales.Id = 8;
            barBtnSales.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barBtnSales.ImageOptions.Image");
            barBtnSales.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barBtnSales.ImageOptions.LargeImage");
            barBtnSales.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barBtnSales.ItemAppearance.Disabled.Options.UseFont = true;
            barBtnSales.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barBtnSales.ItemAppearance.Hovered.Options.UseFont = true;
            barBtnSales.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barBtnSales.ItemAppearance.Normal.Options.UseFont = true;
            barBtnSales.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barBtnSales.ItemAppearance.Pressed.Options.UseFont = true;
            barBtnSales.Name = "barBtnSales";
            barBtnSales.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barBtnSales.ItemClick += barBtnSales_ItemClick;
            // 
            // btnSalesOrders
            // 
            btnSalesOrders.Caption = "Sales Orders";
            btnSalesOrders.Id = 14;
            btnSalesOrders.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSalesOrders.ImageOptions.Image");
            btnSalesOrders.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSalesOrders.ItemAppearance.Disabled.Options.UseFont = true;
            btnSalesOrders.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnSalesOrders.ItemAppearance.Hovered.Options.UseFont = true;
            btnSalesOrders.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnSalesOrders.ItemAppearance.Normal.Options.UseFont = true;
            btnSalesOrders.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnSalesOrders.ItemAppearance.Pressed.Options.UseFont = true;
            btnSalesOrders.Name = "btnSalesOrders";
            btnSalesOrders.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnSalesOrders.ItemClick += btnSalesOrders_ItemClick;
            // 
            // barButtonWorkOrder
            // 
            barButtonWorkOrder.Caption = "Work Orders";
            barButtonWorkOrder.Id = 24;
            barButtonWorkOrder.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonWorkOrder.ImageOptions.Image");
            barButtonWorkOrder.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonWorkOrder.ImageOptions.LargeImage");
            barButtonWorkOrder.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonWorkOrder.ItemAppearance.Disabled.Options.UseFont = true;
            barButtonWorkOrder.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonWorkOrder.ItemAppearance.Hovered.Options.UseFont = true;
            barButtonWorkOrder.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonWorkOrder.ItemAppearance.Normal.Options.UseFont = true;
            barButtonWorkOrder.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonWorkOrder.ItemAppearance.Pressed.Options.UseFont = true;
            barButtonWorkOrder.Name = "barButtonWorkOrder";
            barButtonWorkOrder.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barButtonWorkOrder.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonWorkOrder.CheckedChanged += barButtonWorkOrder_CheckedChanged;
            barButtonWorkOrder.ItemClick += barButtonWorkOrder_ItemClick;
            // 
            // btnCustomers
            // 
            btnCustomers.Caption = "Customers";
            btnCustomers.Id = 1;
            btnCustomers.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnCustomers.ImageOptions.Image");
            btnCustomers.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("btnCustomers.ImageOptions.LargeImage");
            btnCustomers.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnCustomers.ItemAppearance.Disabled.Options.UseFont = true;
            btnCustomers.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnCustomers.ItemAppearance.Hovered.Options.UseFont = true;
            btnCustomers.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnCustomers.ItemAppearance.Normal.Options.UseFont = true;
            btnCustomers.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnCustomers.ItemAppearance.Pressed.Options.UseFont = true;
            btnCustomers.Name = "btnCustomers";
            btnCustomers.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnCustomers.ItemClick += btnCustomers_ItemClick;
            // 
            // btnReports
            // 
            btnReports.Caption = "Reports";
            btnReports.Id = 2;
            btnReports.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnReports.ImageOptions.Image");
            btnReports.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("btnReports.ImageOptions.LargeImage");
            btnReports.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnReports.ItemAppearance.Disabled.Options.UseFont = true;
            btnReports.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnReports.ItemAppearance.Hovered.Options.UseFont = true;
            btnReports.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnReports.ItemAppearance.Normal.Options.UseFont = true;
            btnReports.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnReports.ItemAppearance.Pressed.Options.UseFont = true;
            btnReports.Name = "btnReports";
            btnReports.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnReports.CheckedChanged += btnReports_CheckedChanged;
            btnReports.ItemClick += btnReports_ItemClick;
            // 
            // barBtnInventoryManagement
            // 
            barBtnInventoryManagement.Caption = "Inventory ";
            barBtnInventoryManagement.Id = 13;
            barBtnInventoryManagement.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barBtnInventoryManagement.ImageOptions.Image");
            barBtnInventoryManagement.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barBtnInventoryManagement.ItemAppearance.Disabled.Options.UseFont = true;
            barBtnInventoryManagement.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barBtnInventoryManagement.ItemAppearance.Hovered.Options.UseFont = true;
            barBtnInventoryManagement.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barBtnInventoryManagement.ItemAppearance.Normal.Options.UseFont = true;
            barBtnInventoryManagement.ItemAppearance.Normal.Options.UseTextOptions = true;
            barBtnInventoryManagement.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            barBtnInventoryManagement.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barBtnInventoryManagement.ItemAppearance.Pressed.Options.UseFont = true;
            barBtnInventoryManagement.Name = "barBtnInventoryManagement";
            barBtnInventoryManagement.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barBtnInventoryManagement.CheckedChanged += barBtnInventoryManagement_CheckedChanged;
            barBtnInventoryManagement.ItemClick += barBtnReceiving_ItemClick;
            // 
            // barButtonDashboard
            // 
            barButtonDashboard.Caption = "Dashboard";
            barButtonDashboard.Id = 22;
            barButtonDashboard.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonDashboard.ImageOptions.Image");
            barButtonDashboard.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonDashboard.ItemAppearance.Disabled.Options.UseFont = true;
            barButtonDashboard.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonDashboard.ItemAppearance.Hovered.Options.UseFont = true;
            barButtonDashboard.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonDashboard.ItemAppearance.Normal.Options.UseFont = true;
            barButtonDashboard.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonDashboard.ItemAppearance.Pressed.Options.UseFont = true;
            barButtonDashboard.Name = "barButtonDashboard";
            barButtonDashboard.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barButtonDashboard.ItemClick += barButtonDashboard_ItemClick;
            // 
            // barBtnTimecards
            // 
            barBtnTimecards.Caption = "Timecards";
            barBtnTimecards.Id = 11;
            barBtnTimecards.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barBtnTimecards.ImageOptions.Image");
            barBtnTimecards.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barBtnTimecards.ItemAppearance.Disabled.Options.UseFont = true;
            barBtnTimecards.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barBtnTimecards.ItemAppearance.Hovered.Options.UseFont = true;
            barBtnTimecards.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barBtnTimecards.ItemAppearance.Normal.Options.UseFont = true;
            barBtnTimecards.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barBtnTimecards.ItemAppearance.Pressed.Options.UseFont = true;
            barBtnTimecards.Name = "barBtnTimecards";
            barBtnTimecards.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barBtnTimecards.ItemClick += barBtnTimecards_ItemClick;
            // 
            // barButtonWebOrders
            // 
            barButtonWebOrders.Caption = "Web Orders";
            barButtonWebOrders.Id = 23;
            barButtonWebOrders.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonWebOrders.ImageOptions.Image");
            barButtonWebOrders.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonWebOrders.ItemAppearance.Disabled.Options.UseFont = true;
            barButtonWebOrders.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonWebOrders.ItemAppearance.Hovered.Options.UseFont = true;
            barButtonWebOrders.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonWebOrders.ItemAppearance.Normal.Options.UseFont = true;
            barButtonWebOrders.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonWebOrders.ItemAppearance.Pressed.Options.UseFont = true;
            barButtonWebOrders.Name = "barButtonWebOrders";
            barButtonWebOrders.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barButtonWebOrders.ItemClick += barButtonWebOrders_ItemClick;
            // 
            // barButtonSettings
            // 
            barButtonSettings.Caption = "Settings";
            barButtonSettings.Id = 9;
            barButtonSettings.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonSettings.ImageOptions.Image");
            barButtonSettings.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonSettings.ItemAppearance.Disabled.Options.UseFont = true;
            barButtonSettings.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonSettings.ItemAppearance.Hovered.Options.UseFont = true;
            barButtonSettings.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonSettings.ItemAppearance.Normal.Options.UseFont = true;
            barButtonSettings.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonSettings.ItemAppearance.Pressed.Options.UseFont = true;
            barButtonSettings.Name = "barButtonSettings";
            barButtonSettings.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barButtonSettings.ItemClick += barButtonSettings_ItemClick;
            // 
            // btnEndOfDay
            // 
            btnEndOfDay.Caption = "End Of Day";
            btnEndOfDay.Id = 10;
            btnEndOfDay.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnEndOfDay.ImageOptions.Image");
            btnEndOfDay.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnEndOfDay.ItemAppearance.Disabled.Options.UseFont = true;
            btnEndOfDay.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnEndOfDay.ItemAppearance.Hovered.Options.UseFont = true;
            btnEndOfDay.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnEndOfDay.ItemAppearance.Normal.Options.UseFont = true;
            btnEndOfDay.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnEndOfDay.ItemAppearance.Pressed.Options.UseFont = true;
            btnEndOfDay.Name = "btnEndOfDay";
            btnEndOfDay.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnEndOfDay.ItemClick += btnEndOfDay_ItemClick;
            // 
            // btnLogout
            // 
            btnLogout.Caption = "Logout";
            btnLogout.Id = 3;
            btnLogout.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnLogout.ImageOptions.Image");
            btnLogout.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnLogout.ItemAppearance.Disabled.Options.UseFont = true;
            btnLogout.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnLogout.ItemAppearance.Hovered.Options.UseFont = true;
            btnLogout.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnLogout.ItemAppearance.Normal.Options.UseFont = true;
            btnLogout.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnLogout.ItemAppearance.Pressed.Options.UseFont = true;
            btnLogout.Name = "btnLogout";
            btnLogout.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnLogout.ItemClick += btnLogout_ItemClick;
            // 
            // btnAbout
            // 
            btnAbout.Caption = "About";
            btnAbout.Id = 4;
            btnAbout.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnAbout.ImageOptions.Image");
            btnAbout.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("btnAbout.ImageOptions.LargeImage");
            btnAbout.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnAbout.ItemAppearance.Disabled.Options.UseFont = true;
            btnAbout.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnAbout.ItemAppearance.Hovered.Options.UseFont = true;
            btnAbout.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnAbout.ItemAppearance.Normal.Options.UseFont = true;
            btnAbout.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnAbout.ItemAppearance.Pressed.Options.UseFont = true;
            btnAbout.Name = "btnAbout";
            btnAbout.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnAbout.ItemClick += btnAbout_Click;
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barWorkstation), new DevExpress.XtraBars.LinkPersistInfo(barUsername), new DevExpress.XtraBars.LinkPersistInfo(barButtonNotifications), new DevExpress.XtraBars.LinkPersistInfo(barRequiredUpdate), new DevExpress.XtraBars.LinkPersistInfo(barTimeoutCountdown) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // barWorkstation
            // 
            barWorkstation.Caption = "WS";
            barWorkstation.Id = 17;
            barWorkstation.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barWorkstation.ItemAppearance.Disabled.Options.UseFont = true;
            barWorkstation.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barWorkstation.ItemAppearance.Hovered.Options.UseFont = true;
            barWorkstation.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barWorkstation.ItemAppearance.Normal.Options.UseFont = true;
            barWorkstation.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barWorkstation.ItemAppearance.Pressed.Options.UseFont = true;
            barWorkstation.Name = "barWorkstation";
            // 
            // barUsername
            // 
            barUsername.Caption = "USER";
            barUsername.Id = 5;
            barUsername.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barUsername.ItemAppearance.Disabled.Options.UseFont = true;
            barUsername.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barUsername.ItemAppearance.Hovered.Options.UseFont = true;
            barUsername.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barUsername.ItemAppearance.Normal.Options.UseFont = true;
            barUsername.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barUsername.ItemAppearance.Pressed.Options.UseFont = true;
            barUsername.Name = "barUsername";
            // 
            // barButtonNotifications
            // 
            barButtonNotifications.Caption = "NOTIFICATIONS";
            barButtonNotifications.Id = 18;
            barButtonNotifications.ImageOptions.Image = POS2_5.Properties.Resources.alarm_white;
            barButtonNotifications.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonNotifications.ItemAppearance.Disabled.Options.UseFont = true;
            barButtonNotifications.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonNotifications.ItemAppearance.Hovered.Options.UseFont = true;
            barButtonNotifications.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonNotifications.ItemAppearance.Normal.Options.UseFont = true;
            barButtonNotifications.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barButtonNotifications.ItemAppearance.Pressed.Options.UseFont = true;
            barButtonNotifications.Name = "barButtonNotifications";
            barButtonNotifications.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barButtonNotifications.ItemClick += barButtonNotifications_ItemClick;
            // 
            // barRequiredUpdate
            // 
            barRequiredUpdate.Caption = "REQUIRED UPDATE FOUND";
            barRequiredUpdate.Id = 26;
            barRequiredUpdate.ItemAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            barRequiredUpdate.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barRequiredUpdate.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Black;
            barRequiredUpdate.ItemAppearance.Normal.Options.UseBackColor = true;
            barRequiredUpdate.ItemAppearance.Normal.Options.UseFont = true;
            barRequiredUpdate.ItemAppearance.Normal.Options.UseForeColor = true;
            barRequiredUpdate.Name = "barRequiredUpdate";
            barRequiredUpdate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barTimeoutCountdown
            // 
            barTimeoutCountdown.Caption = "TIMEOUT COUNTDOWN";
            barTimeoutCountdown.Id = 27;
            barTimeoutCountdown.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barTimeoutCountdown.ItemAppearance.Normal.Options.UseFont = true;
            barTimeoutCountdown.Name = "barTimeoutCountdown";
            barTimeoutCountdown.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlTop.Size = new System.Drawing.Size(1511, 124);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 953);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlBottom.Size = new System.Drawing.Size(1511, 36);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 124);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlLeft.Size = new System.Drawing.Size(0, 829);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(1511, 124);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlRight.Size = new System.Drawing.Size(0, 829);
            // 
            // btnSales
            // 
            btnSales.Caption = "Sales";
            btnSales.Id = 0;
            btnSales.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            btnSales.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSales.ImageOptions.SvgImage");
            btnSales.Name = "btnSales";
            btnSales.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barStaticItem2
            // 
            barStaticItem2.Caption = "NETWORK STATUS:";
            barStaticItem2.Id = 6;
            barStaticItem2.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barStaticItem2.ItemAppearance.Disabled.Options.UseFont = true;
            barStaticItem2.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barStaticItem2.ItemAppearance.Hovered.Options.UseFont = true;
            barStaticItem2.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barStaticItem2.ItemAppearance.Normal.Options.UseFont = true;
            barStaticItem2.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barStaticItem2.ItemAppearance.Pressed.Options.UseFont = true;
            barStaticItem2.Name = "barStaticItem2";
            // 
            // btnShowNetworkStatus
            // 
            btnShowNetworkStatus.Caption = "ONLINE";
            btnShowNetworkStatus.Id = 7;
            btnShowNetworkStatus.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnShowNetworkStatus.ItemAppearance.Disabled.Options.UseFont = true;
            btnShowNetworkStatus.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnShowNetworkStatus.ItemAppearance.Hovered.Options.UseFont = true;
            btnShowNetworkStatus.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnShowNetworkStatus.ItemAppearance.Normal.Options.UseFont = true;
            btnShowNetworkStatus.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnShowNetworkStatus.ItemAppearance.Pressed.Options.UseFont = true;
            btnShowNetworkStatus.Name = "btnShowNetworkStatus";
            // 
            // btnAdmin
            // 
            btnAdmin.Caption = "Admin";
            btnAdmin.Id = 12;
            btnAdmin.Name = "btnAdmin";
            btnAdmin.ItemClick += btnAdmin_ItemClick;
            // 
            // barNotificationDisplay
            // 
            barNotificationDisplay.Caption = "Notifications";
            barNotificationDisplay.Id = 19;
            barNotificationDisplay.Name = "barNotificationDisplay";
            // 
            // barUpdateAvailable
            // 
            barUpdateAvailable.Caption = "Update Available";
            barUpdateAvailable.Id = 20;
            barUpdateAvailable.Name = "barUpdateAvailable";
            barUpdateAvailable.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barUpdateAvailable.ItemClick += barUpdateAvailable_ItemClick;
            // 
            // barNetworkConfiguration
            // 
            barNetworkConfiguration.Caption = "LAN";
            barNetworkConfiguration.Id = 25;
            barNetworkConfiguration.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barNetworkConfiguration.ItemAppearance.Disabled.Options.UseFont = true;
            barNetworkConfiguration.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barNetworkConfiguration.ItemAppearance.Hovered.Options.UseFont = true;
            barNetworkConfiguration.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barNetworkConfiguration.ItemAppearance.Normal.Options.UseFont = true;
            barNetworkConfiguration.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barNetworkConfiguration.ItemAppearance.Pressed.Options.UseFont = true;
            barNetworkConfiguration.Name = "barNetworkConfiguration";
            // 
            // bar1
            // 
            bar1.BarName = "Custom 4";
            bar1.DockCol = 0;
            bar1.DockRow = 1;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.Text = "Custom 4";
            // 
            // timerNotificationQueryInterval
            // 
            timerNotificationQueryInterval.Interval = 600000;
            timerNotificationQueryInterval.Tick += timerNotificationQueryInterval_Tick;
            // 
            // bgwSpeedMenuImages
            // 
            bgwSpeedMenuImages.DoWork += bgwSpeedMenuImages_DoWork;
            bgwSpeedMenuImages.RunWorkerCompleted += bgwSpeedMenuImages_RunWorkerCompleted;
            // 
            // bgwNotifications
            // 
            bgwNotifications.DoWork += bgwNotifications_DoWork;
            bgwNotifications.RunWorkerCompleted += bgwNotifications_RunWorkerCompleted;
            // 
            // bgwRunStartupProcess
            // 
            bgwRunStartupProcess.DoWork += bgwRunStartupProcess_DoWork;
            bgwRunStartupProcess.RunWorkerCompleted += bgwRunStartupProcess_RunWorkerCompleted;
            // 
            // bgwSetClientData
            // 
            bgwSetClientData.DoWork += bgwSetClientData_DoWork;
            // 
            // timerUpdateCheck
            // 
            timerUpdateCheck.Interval = 900000;
            timerUpdateCheck.Tick += timerUpdateCheck_Tick;
            // 
            // barStaticItem1
            // 
            barStaticItem1.Caption = "User";
            barStaticItem1.Id = 5;
            barStaticItem1.ItemAppearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barStaticItem1.ItemAppearance.Disabled.Options.UseFont = true;
            barStaticItem1.ItemAppearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barStaticItem1.ItemAppearance.Hovered.Options.UseFont = true;
            barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            barStaticItem1.ItemAppearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            barStaticItem1.ItemAppearance.Pressed.Options.UseFont = true;
            barStaticItem1.Name = "barStaticItem1";
            // 
            // timerPosTimeout
            // 
            timerPosTimeout.Interval = 300000;
            timerPosTimeout.Tick += timerPosTimeout_Tick;
            // 
            // timerPosCountdown
            // 
            timerPosCountdown.Interval = 1000;
            timerPosCountdown.Tick += timerPosCountdown_Tick;
            // 
            // alertControl1
            // 
            alertControl1.AutoFormDelay = 1000;
            alertControl1.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Slow;
            alertControl1.FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.TopLeft;
            alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveVertical;
            alertControl1.HtmlImages = imageCollection1;
            alertControl1.HtmlTemplates.AddRange(new DevExpress.Utils.Html.HtmlTemplate[] { htmlNormal, htmlPink });
            alertControl1.BeforeFormShow += alertControl1_BeforeFormShow;
            alertControl1.HtmlElementMouseClick += alertControl1_HtmlElementMouseClick;
            // 
            // imageCollection1
            // 
            imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            imageCollection1.Images.SetKeyName(0, "delete_16x16.png");
            // 
            // htmlNormal
            // 
            htmlNormal.Name = "htmlNormal";
            htmlNormal.Styles = resources.GetString("htmlNormal.Styles");
            htmlNormal.Template = resources.GetString("htmlNormal.Template");
            // 
            // htmlPink
            // 
            htmlPink.Name = "htmlPink";
            htmlPink.Styles = resources.GetString("htmlPink.Styles");
            htmlPink.Template = resources.GetString("htmlPink.Template");
            // 
            // POSMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1511, 989);
            Controls.Add(dockPanel);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            HelpButton = true;
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("POSMain.IconOptions.Icon");
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "POSMain";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += POSMain_FormClosing;
            Load += POSMain_Load;
            Resize += POSMain_Resize;
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
