namespace POS2_5
{
    partial class POSMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label_Background;
            System.Windows.Forms.Panel panel3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSMain));
            DevExpress.XtraBars.Alerter.AlertButton alertButton1 = new DevExpress.XtraBars.Alerter.AlertButton();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barUsername = new DevExpress.XtraBars.BarStaticItem();
            this.barWorkstation = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonControlPofileAvatar = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonNotifications = new DevExpress.XtraBars.BarButtonItem();
            this.timerNotifications = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this._navFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.navigationPage1 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.ucLogin1 = new POS2_5.Login.UCLogin();
            this.navigationPage3 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.navigationPage2 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.navigationPage4 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.navigationPage6 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.navigationPage7 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.assemblyLoader_Main = new IdeaBlade.EntityServices.AssemblyLoader();
            this._persistenceManager = new IdeaBlade.Persistence.PersistenceManager();
            this.bgwRunStartupProcess = new System.ComponentModel.BackgroundWorker();
            this.timerNotificationHide = new System.Windows.Forms.Timer(this.components);
            this.timerScreenChangeTimeout = new System.Windows.Forms.Timer(this.components);
            this.timerNotificationQueryInterval = new System.Windows.Forms.Timer(this.components);
            this.bgwNotifications = new System.ComponentModel.BackgroundWorker();
            this.timerUpdateCheck = new System.Windows.Forms.Timer(this.components);
            this.bgwSpeedMenuImages = new System.ComponentModel.BackgroundWorker();
            this.navImages = new System.Windows.Forms.ImageList(this.components);
            this.bgwSearchTransactions = new System.ComponentModel.BackgroundWorker();
            this.bgwSearchEstimates = new System.ComponentModel.BackgroundWorker();
            this.ucReportingBaseV21 = new POS2_5.Reporting.UCReportingBaseV2();
            label_Background = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlPofileAvatar)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._navFrame)).BeginInit();
            this._navFrame.SuspendLayout();
            this.navigationPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Background
            // 
            label_Background.AutoSize = true;
            label_Background.BackColor = System.Drawing.Color.Transparent;
            label_Background.Dock = System.Windows.Forms.DockStyle.Fill;
            label_Background.ForeColor = System.Drawing.Color.Black;
            label_Background.Location = new System.Drawing.Point(0, 0);
            label_Background.Name = "label_Background";
            label_Background.Size = new System.Drawing.Size(0, 13);
            label_Background.TabIndex = 1;
            // 
            // panel3
            // 
            panel3.Dock = System.Windows.Forms.DockStyle.Left;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(100, 923);
            panel3.TabIndex = 0;
            // 
            // alertControl1
            // 
            this.alertControl1.AutoHeight = true;
            this.alertControl1.Buttons.AddRange(new DevExpress.XtraBars.Alerter.AlertButton[] {
            alertButton1});
            this.alertControl1.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Fastest;
            this.alertControl1.FormLocation = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.alertControl1.FormMaxCount = 3;
            this.alertControl1.FormMaxOpacity = 0.85D;
            this.alertControl1.HtmlImages.ImageList = this.navImages;
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUsername, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barWorkstation, true)});
            this.bar2.OptionsBar.DrawBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Status Bar";
            this.bar2.Visible = false;
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barUsername
            // 
            this.barUsername.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barUsername, "barUsername");
            this.barUsername.Id = 6;
            this.barUsername.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barUsername.Name = "barUsername";
            // 
            // barWorkstation
            // 
            this.barWorkstation.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barWorkstation, "barWorkstation");
            this.barWorkstation.Id = 7;
            this.barWorkstation.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barWorkstation.Name = "barWorkstation";
            this.barWorkstation.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonControlPofileAvatar
            // 
            this.ribbonControlPofileAvatar.ApplicationButtonText = null;
            resources.ApplyResources(this.ribbonControlPofileAvatar, "ribbonControlPofileAvatar");
            this.ribbonControlPofileAvatar.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(46, 45, 46, 44);
            this.ribbonControlPofileAvatar.ExpandCollapseItem.Id = 0;
            this.ribbonControlPofileAvatar.ExpandCollapseItem.ItemAppearance.Pressed.Options.UseFont = true;
            this.ribbonControlPofileAvatar.Images = this.navImages;
            this.ribbonControlPofileAvatar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.ribbonControlPofileAvatar.ExpandCollapseItem,
            this.barButtonNotifications,
            this.barUsername,
            this.barWorkstation});
            this.ribbonControlPofileAvatar.MaxItemId = 15;
            this.ribbonControlPofileAvatar.Name = "ribbonControlPofileAvatar";
            this.ribbonControlPofileAvatar.OptionsMenuMode = DevExpress.XtraBars.Ribbon.OptionsMenuMode.FullCaptionVisible;
            this.ribbonControlPofileAvatar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            ((DevExpress.XtraBars.Ribbon.RibbonPage)(resources.GetObject("ribbonControlPofileAvatar.Pages")))});
            this.ribbonControlPofileAvatar.QuickToolbarItemLinks.Add(this.barButtonNotifications);
            this.ribbonControlPofileAvatar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.OfficeUniversal;
            this.ribbonControlPofileAvatar.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControlPofileAvatar.ShowToolbarCustomizeItem = false;
            this.ribbonControlPofileAvatar.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonNotifications
            // 
            this.barButtonNotifications.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonNotifications.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            this.barButtonNotifications.Caption = "NOTIFICATIONS";
            this.barButtonNotifications.Glyph = global::POS2_5.Properties.Resources.Notification_bell2;
            this.barButtonNotifications.Id = 5;
            this.barButtonNotifications.Name = "barButtonNotifications";
            // 
            // timerNotifications
            // 
            this.timerNotifications.Interval = 3000;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.assemblyLoader_Main);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.ribbonControlPofileAvatar);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(217)))), ((int)(((byte)(219)))));
            this.panel4.Controls.Add(this._navFrame);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // _navFrame
            // 
            resources.ApplyResources(this._navFrame, "_navFrame");
            this._navFrame.Name = "_navFrame";
            this._navFrame.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.navigationPage1,
            this.navigationPage3,
            this.navigationPage2,
            this.navigationPage4,
            this.navigationPage6,
            this.navigationPage7});
            this._navFrame.SelectedPage = this.navigationPage1;
            this._navFrame.SelectedPageKeyThatWasNotFound += new System.EventHandler<DevExpress.XtraBars.Navigation.NavigationFrame.SelectedPageKeyThatWasNotFoundEventArgs>(this.navigationFrame1_SelectedPageKeyThatWasNotFound);
            this._navFrame.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.navigationFrame1_SelectedPageChanged);
            // 
            // navigationPage1
            // 
            this.navigationPage1.Caption = "Home";
            this.navigationPage1.Controls.Add(this.ucLogin1);
            this.navigationPage1.Controls.Add(label_Background);
            this.navigationPage1.Controls.Add(panel3);
            resources.ApplyResources(this.navigationPage1, "navigationPage1");
            this.navigationPage1.Name = "navigationPage1";
            // 
            // ucLogin1
            // 
            resources.ApplyResources(this.ucLogin1, "ucLogin1");
            this.ucLogin1.BackColor = System.Drawing.Color.Transparent;
            this.ucLogin1.Name = "ucLogin1";
            // 
            // navigationPage3
            // 
            this.navigationPage3.Caption = "Sales";
            resources.ApplyResources(this.navigationPage3, "navigationPage3");
            this.navigationPage3.Name = "navigationPage3";
            // 
            // navigationPage2
            // 
            this.navigationPage2.Caption = "Manager";
            resources.ApplyResources(this.navigationPage2, "navigationPage2");
            this.navigationPage2.Name = "navigationPage2";
            // 
            // navigationPage4
            // 
            this.navigationPage4.Caption = "Reports";
            resources.ApplyResources(this.navigationPage4, "navigationPage4");
            this.navigationPage4.Name = "navigationPage4";
            // 
            // navigationPage6
            // 
            this.navigationPage6.Caption = "Receiving";
            resources.ApplyResources(this.navigationPage6, "navigationPage6");
            this.navigationPage6.Name = "navigationPage6";
            // 
            // navigationPage7
            // 
            this.navigationPage7.Caption = "Sales Order";
            resources.ApplyResources(this.navigationPage7, "navigationPage7");
            this.navigationPage7.Name = "navigationPage7";
            // 
            // _persistenceManager
            // 
            this._persistenceManager.Options = null;
            this._persistenceManager.PersistenceOrder = null;
            // 
            // bgwRunStartupProcess
            // 
            this.bgwRunStartupProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRunStartupProcess_DoWork);
            // 
            // timerNotificationHide
            // 
            this.timerNotificationHide.Interval = 5000;
            this.timerNotificationHide.Tick += new System.EventHandler(this.timerNotificationHide_Tick);
            // 
            // timerScreenChangeTimeout
            // 
            this.timerScreenChangeTimeout.Interval = 600000;
            this.timerScreenChangeTimeout.Tick += new System.EventHandler(this.timerScreenChangeTimeout_Tick);
            // 
            // timerNotificationQueryInterval
            // 
            this.timerNotificationQueryInterval.Interval = 10000;
            this.timerNotificationQueryInterval.Tick += new System.EventHandler(this.timerNotificationQueryInterval_Tick);
            // 
            // bgwNotifications
            // 
            this.bgwNotifications.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwNotifications_DoWork);
            // 
            // timerUpdateCheck
            // 
            this.timerUpdateCheck.Interval = 3600000;
            this.timerUpdateCheck.Tick += new System.EventHandler(this.timerUpdateCheck_Tick);
            // 
            // bgwSpeedMenuImages
            // 
            this.bgwSpeedMenuImages.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSpeedMenuImages_DoWork);
            this.bgwSpeedMenuImages.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSpeedMenuImages_RunWorkerCompleted);
            // 
            // navImages
            // 
            this.navImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("navImages.ImageStream")));
            this.navImages.TransparentColor = System.Drawing.Color.Transparent;
            this.navImages.Images.SetKeyName(0, "always_tax_icon.png");
            this.navImages.Images.SetKeyName(1, "profile-logout-grey.png");
            this.navImages.Images.SetKeyName(2, "profile_icon.png");
            // 
            // bgwSearchTransactions
            // 
            this.bgwSearchTransactions.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSearchTransactions_DoWork);
            this.bgwSearchTransactions.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSearchTransactions_RunWorkerCompleted);
            // 
            // bgwSearchEstimates
            // 
            this.bgwSearchEstimates.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSearchEstimates_DoWork);
            this.bgwSearchEstimates.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSearchEstimates_RunWorkerCompleted);
            // 
            // ucReportingBaseV21
            // 
            resources.ApplyResources(this.ucReportingBaseV21, "ucReportingBaseV21");
            this.ucReportingBaseV21.Name = "ucReportingBaseV21";
            // 
            // POSMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.ribbonControlPofileAvatar.Manager.Bars.Add(this.bar2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::POS2_5.Properties.Resources.AdminMan_Logo;
            this.Name = "POSMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.POSMain_FormClosing);
            this.Load += new System.EventHandler(this.POSMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlPofileAvatar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._navFrame)).EndInit();
            this._navFrame.ResumeLayout(false);
            this.navigationPage1.ResumeLayout(false);
            this.navigationPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IdeaBlade.EntityServices.AssemblyLoader assemblyLoader_Main;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage2;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage3;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage1;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage4;
        private System.Windows.Forms.Panel panel1;
        private IdeaBlade.Persistence.PersistenceManager _persistenceManager;
        private System.ComponentModel.BackgroundWorker bgwRunStartupProcess;
        private System.Windows.Forms.Timer timerNotifications;
        private System.Windows.Forms.Timer timerNotificationHide;
        private System.Windows.Forms.Timer timerScreenChangeTimeout;
        private System.Windows.Forms.Timer timerNotificationQueryInterval;
        private System.ComponentModel.BackgroundWorker bgwNotifications;
        private System.Windows.Forms.Timer timerUpdateCheck;
        private System.ComponentModel.BackgroundWorker bgwSpeedMenuImages;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage6;
        private DevExpress.XtraBars.Navigation.NavigationFrame _navFrame;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlPofileAvatar;
        private DevExpress.XtraBars.BarButtonItem barButtonNotifications;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage7;
        private System.Windows.Forms.ImageList navImages;
        private System.ComponentModel.BackgroundWorker bgwSearchTransactions;
        private System.ComponentModel.BackgroundWorker bgwSearchEstimates;
        private POS2_5.Reporting.UCReportingBaseV2 ucReportingBaseV21;
        private POS2_5.Login.UCLogin ucLogin1;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barUsername;
        private DevExpress.XtraBars.BarStaticItem barWorkstation;
    }
}
