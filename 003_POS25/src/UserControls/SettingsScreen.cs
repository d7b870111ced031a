/*
 * A tile-based settings screen in which each tile's ItemClick handler opens a modal dialog and
 * disposes it once the dialog closes. Several handlers catch exceptions, log them through
 * LoggingService with GlobalPM's ExCoreInfo and show the message. The Workstation Settings and
 * Work Order Statuses tiles first check an employee permission through GlobalPM. The SendMessage
 * event carries screen-change and alert requests out to the host, including requests relayed from
 * the developer toolkit through MessagePump. InitializeComponent must run before anything touches
 * a tile field, because it is what creates the tiles.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.Enums;
using POS2_5.SettingsForms;
using POS2_5.EpsClasses;
using POS2_5.DevTools;
using RT_CoreUi.Forms;
using System.Drawing;
using RT_CoreUi.Forms.WorkOrders;
using EntityServices.Services;
using EntityServices.Utilities;

namespace POS2_5.UserControls
{
    public class SettingsScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by the constructor and used only as the icon argument to ManageWorkOrderStatuses.
        /// </summary>
        private System.Drawing.Icon _icon;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileControl;
        private DevExpress.XtraEditors.TileItem tileItemLookAndFeel;
        private DevExpress.XtraEditors.TileItem tileDataCapSettings;
        private DevExpress.XtraEditors.TileItem tileDebugLogViewer;
        private DevExpress.XtraEditors.TileItem tileWorkstationSettings;
        private DevExpress.XtraEditors.TileItem tileWorkstationPrinterLayouts;
        private DevExpress.XtraEditors.TileItem tileDebugSettings;
        private DevExpress.XtraEditors.TileItem tileDevelopersOnly;
        private TileItem tileWorkOrderStatuses;

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern IntPtr SetActiveWindow(IntPtr handle);

		/// <summary>
		/// Every case, default included, only breaks, so each key goes on to the base handling and
		/// this override changes no key behavior.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1:
					break;
                case Keys.F2:
					break;
                case Keys.F3:
					break;
                case Keys.F4:
					break;
                case Keys.Subtract: //Numpad Subtract
					break;
                case Keys.Add: //numpad add
					break;
                case Keys.Delete:
                    break;
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        internal event MainMessagePumpEvent SendMessage = delegate
        {
            // do nothing, this event handler is just to guarantee that there is an empty listener
        };
        int _controlCount = 0;

        private System.ComponentModel.IContainer components = null;

        public SettingsScreen(Icon icon)
        {
            // Must come first, because tileWorkOrderStatuses is null until the designer code
            // creates it.
            InitializeComponent();
            _icon = icon;
			// Read once at construction, so the tile does not change if
			// CompanyInfo.EnableWorkOrder changes later; only a new SettingsScreen picks that up.
			tileWorkOrderStatuses.Visible = GlobalPM.Instance.CompanyInfo.EnableWorkOrder;
        }

        private void tileItemLookAndFeel_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                // The using block disposes the dialog after ShowDialog returns, because WinForms
                // does not dispose a modal form when it closes.
                using (LookAndFeelSettings lookAndFeel = new LookAndFeelSettings())
                {
                    lookAndFeel.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // The exception stops here after logging and a message box, so it never reaches
                // the tile control.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void tileDataCapSettings_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                using (EpsConfigForm form = new EpsConfigForm())
                {
                    form.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                // This handler only logs, so a failure here shows the user no message.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void tileDebugLogViewer_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                // The log file path comes from application settings, and the logo is set before
                // ShowDialog so it is in place when the viewer appears.
                using (DebugLogViewer debugLogViewer = new DebugLogViewer(Properties.Settings.Default.LogFilePath))
                {
                    debugLogViewer.SetLogo(Properties.Resources.Logo_Tray);
                    debugLogViewer.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void tileWorkstationSettings_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                // Without this permission the dialog never opens and only the message below is
                // shown.
                if (GlobalPM.Instance.EmployeeHasPermission("CAN_EDIT_WORKSTATION_SETTINGS"))

                {
                    using (WorkstationSettings workstationSettings = new WorkstationSettings(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.InvGroup, GlobalPM.Instance.Workstation, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo))
                    {
                        DialogResult result = workstationSettings.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The alert is raised only when the dialog returns OK.
                            SendMessage?.Invoke(POS_ScreenChangeEnums.ShowAlert, new DevExpress.XtraBars.Alerter.AlertInfo("Workstation Settings", "Changes Saved"));
                        }
                        // The reload runs whatever the dialog result, Cancel included, so printer
                        // layouts and receipt print data are refreshed from the workstation's
                        // current state after every visit.
                        GlobalPM.Instance.LoadWorkstationPrinterLayouts();
                        ReceiptPrintUtil.Instance.LoadRequiredData(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyInfo, GlobalPM.Instance.CompanySettings, GlobalPM.Instance.InvGroup, GlobalPM.Instance.Workstation, GlobalPM.Instance.CompanyLabel, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    }
                }

                else
                {
                    XtraMessageBox.Show("This user does not have permission for this feature.");
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }


        private void tileWorkstationPrinterLayouts_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                using (WorkstationPrinterSettings printerSettings = new WorkstationPrinterSettings())
                {
                    printerSettings.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void tileDebugSettings_ItemClick(object sender, TileItemEventArgs e)
        {
            // There is no try/catch here, so an exception from this form propagates out of the
            // click handler.
            using (DebugSettingsForm debugSettings = new DebugSettingsForm())
            {
                debugSettings.ShowDialog();
            }
        }

        private void tileDevelopersOnly_ItemClick(object sender, TileItemEventArgs e)
        {
            using (ToolkitForm toolkit = new ToolkitForm())
            {
                // Messages the toolkit raises are forwarded through MessagePump to this screen's
                // own SendMessage listeners.
                toolkit.SendMessage += this.MessagePump;
                toolkit.ShowDialog();
            }
        }

        /// <summary>
        /// Passes the screen value and payload through unchanged; the payload is null when the
        /// sender omits it.
        /// </summary>
        private void MessagePump(POS_ScreenChangeEnums nextScreen, object payload = null)
        {
            SendMessage?.Invoke(nextScreen, payload);
        }

        private void tileControl1_Click(object sender, EventArgs e)
        {
            
        }

        private void tileWorkOrderStatuses_ItemClick(object sender, TileItemEventArgs e)
        {
			// Uses a different permission key from the workstation settings, and there is no
			// try/catch around the dialog.
			if (GlobalPM.Instance.EmployeeHasPermission("CAN_EDIT_WORK_ORDER_STATUSES"))
			{
				using (ManageWorkOrderStatuses manageWorkOrdStatus = new ManageWorkOrderStatuses(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), _icon))
				{
					manageWorkOrdStatus.ShowDialog();
				}
			}
			else
			{
				XtraMessageBox.Show("Currently Logged in user does not have permission to modify Work Order Statuses", "Missing Permissions", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and the container
        /// exists, then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tiles appear in the order they are added to the group. Their Ids are not sequential, and
        /// MaxId 12 is above every assigned Id. The tileItemElement numbers do not match the order
        /// of the tiles: element 8 belongs to the printer layouts tile.
        /// </summary>
        private void InitializeComponent()
        {
			DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
			this.tileControl1 = new DevExpress.XtraEditors.TileControl();
			this.tileControl = new DevExpress.XtraEditors.TileGroup();
			this.tileItemLookAndFeel = new DevExpress.XtraEditors.TileItem();
			this.tileDataCapSettings = new DevExpress.XtraEditors.TileItem();
			this.tileDebugLogViewer = new DevExpress.XtraEditors.TileItem();
			this.tileWorkstationSettings = new DevExpress.XtraEditors.TileItem();
			this.tileWorkstationPrinterLayouts = new DevExpress.XtraEditors.TileItem();
			this.tileDebugSettings = new DevExpress.XtraEditors.TileItem();
			this.tileDevelopersOnly = new DevExpress.XtraEditors.TileItem();
			this.tileWorkOrderStatuses = new DevExpress.XtraEditors.TileItem();
			this.SuspendLayout();
			// 
			// tileControl1
			// 
			this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tileControl1.Groups.Add(this.tileControl);
			this.tileControl1.Location = new System.Drawing.Point(0, 0);
			this.tileControl1.MaxId = 12;
			this.tileControl1.Name = "tileControl1";
			this.tileControl1.Padding = new System.Windows.Forms.Padding(17, 18, 17, 18);
			this.tileControl1.Size = new System.Drawing.Size(970, 552);
			this.tileControl1.TabIndex = 0;
			this.tileControl1.Text = "tileControl1";
			this.tileControl1.Click += new System.EventHandler(this.tileControl1_Click);
			// 
			// tileControl
			// 
			this.tileControl.Items.Add(this.tileItemLookAndFeel);
			this.tileControl.Items.Add(this.tileDataCapSettings);
			this.tileControl.Items.Add(this.tileDebugLogViewer);
			this.tileControl.Items.Add(this.tileWorkstationSettings);
			this.tileControl.Items.Add(this.tileWorkstationPrinterLayouts);
			this.tileControl.Items.Add(this.tileDebugSettings);
			this.tileControl.Items.Add(this.tileDevelopersOnly);
			this.tileControl.Items.Add(this.tileWorkOrderStatuses);
			this.tileControl.Name = "tileControl";
			// 
			// tileItemLookAndFeel
			// 
			tileItemElement1.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement1.Appearance.Disabled.Options.UseFont = true;
			tileItemElement1.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement1.Appearance.Hovered.Options.UseFont = true;
			tileItemElement1.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement1.Appearance.Normal.Options.UseFont = true;
			tileItemElement1.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement1.Appearance.Pressed.Options.UseFont = true;
			tileItemElement1.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement1.Appearance.Selected.Options.UseFont = true;
			tileItemElement1.Text = "Application Look and Feel";
			this.tileItemLookAndFeel.Elements.Add(tileItemElement1);
			this.tileItemLookAndFeel.Id = 0;
			this.tileItemLookAndFeel.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
			this.tileItemLookAndFeel.Name = "tileItemLookAndFeel";
			this.tileItemLookAndFeel.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemLookAndFeel_ItemClick);
			// 
			// tileDataCapSettings
			// 
			tileItemElement2.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement2.Appearance.Disabled.Options.UseFont = true;
			tileItemElement2.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement2.Appearance.Hovered.Options.UseFont = true;
			tileItemElement2.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement2.Appearance.Normal.Options.UseFont = true;
			tileItemElement2.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement2.Appearance.Pressed.Options.UseFont = true;
			tileItemElement2.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement2.Appearance.Selected.Options.UseFont = true;
			tileItemElement2.Text = "Manage EPS Settings";
			this.tileDataCapSettings.Elements.Add(tileItemElement2);
			this.tileDataCapSettings.Id = 1;
			this.tileDataCapSettings.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
			this.tileDataCapSettings.Name = "tileDataCapSettings";
			this.tileDataCapSettings.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileDataCapSettings_ItemClick);
			// 
			// tileDebugLogViewer
			// 
			tileItemElement3.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement3.Appearance.Disabled.Options.UseFont = true;
			tileItemElement3.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement3.Appearance.Hovered.Options.UseFont = true;
			tileItemElement3.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement3.Appearance.Normal.Options.UseFont = true;
			tileItemElement3.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement3.Appearance.Pressed.Options.UseFont = true;
			tileItemElement3.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement3.Appearance.Selected.Options.UseFont = true;
			tileItemElement3.Text = "Debug Log Viewer";
			this.tileDebugLogViewer.Elements.Add(tileItemElement3);
			this.tileDebugLogViewer.Id = 3;
			this.tileDebugLogViewer.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
			this.tileDebugLogViewer.Name = "tileDebugLogViewer";
			this.tileDebugLogViewer.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileDebugLogViewer_ItemClick);
			// 
			// tileWorkstationSettings
			// 
			tileItemElement4.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement4.Appearance.Disabled.Options.UseFont = true;
			tileItemElement4.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement4.Appearance.Hovered.Options.UseFont = true;
			tileItemElement4.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement4.Appearance.Normal.Options.UseFont = true;
			tileItemElement4.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement4.Appearance.Pressed.Options.UseFont = true;
			tileItemElement4.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement4.Appearance.Selected.Options.UseFont = true;
			tileItemElement4.Text = "Workstation Settings";
			this.tileWorkstationSettings.Elements.Add(tileItemElement4);
			this.tileWorkstationSettings.Id = 4;
			this.tileWorkstationSettings.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
			this.tileWorkstationSettings.Name = "tileWorkstationSettings";
			this.tileWorkstationSettings.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileWorkstationSettings_ItemClick);
			// 
			// tileWorkstationPrinterLayouts
			// 
			tileItemElement8.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement8.Appearance.Disabled.Options.UseFont = true;
			tileItemElement8.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement8.Appearance.Hovered.Options.UseFont = true;
			tileItemElement8.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement8.Appearance.Normal.Options.UseFont = true;
			tileItemElement8.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement8.Appearance.Pressed.Options.UseFont = true;
			tileItemElement8.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement8.Appearance.Selected.Options.UseFont = true;
			tileItemElement8.Text = "Workstation Printer Layouts";
			this.tileWorkstationPrinterLayouts.Elements.Add(tileItemElement8);
			this.tileWorkstationPrinterLayouts.Id = 11;
			this.tileWorkstationPrinterLayouts.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
			this.tileWorkstationPrinterLayouts.Name = "tileWorkstationPrinterLayouts";
			this.tileWorkstationPrinterLayouts.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileWorkstationPrinterLayouts_ItemClick);
			// 
			// tileDebugSettings
			// 
			tileItemElement5.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement5.Appearance.Disabled.Options.UseFont = true;
			tileItemElement5.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement5.Appearance.Hovered.Options.UseFont = true;
			tileItemElement5.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement5.Appearance.Normal.Options.UseFont = true;
			tileItemElement5.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement5.Appearance.Pressed.Options.UseFont = true;
			tileItemElement5.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement5.Appearance.Selected.Options.UseFont = true;
			tileItemElement5.Text = "Debug Settings";
			this.tileDebugSettings.Elements.Add(tileItemElement5);
			this.tileDebugSettings.Id = 7;
			this.tileDebugSettings.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
			this.tileDebugSettings.Name = "tileDebugSettings";
			this.tileDebugSettings.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileDebugSettings_ItemClick);
			// 
			// tileDevelopersOnly
			// 
			tileItemElement6.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement6.Appearance.Disabled.Options.UseFont = true;
			tileItemElement6.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement6.Appearance.Hovered.Options.UseFont = true;
			tileItemElement6.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement6.Appearance.Normal.Options.UseFont = true;
			tileItemElement6.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement6.Appearance.Pressed.Options.UseFont = true;
			tileItemElement6.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement6.Appearance.Selected.Options.UseFont = true;
			tileItemElement6.Text = "Developers Only";
			this.tileDevelopersOnly.Elements.Add(tileItemElement6);
			this.tileDevelopersOnly.Id = 8;
			this.tileDevelopersOnly.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
			this.tileDevelopersOnly.Name = "tileDevelopersOnly";
			this.tileDevelopersOnly.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileDevelopersOnly_ItemClick);
			// 
			// tileWorkOrderStatuses
			// 
			tileItemElement7.Appearance.Disabled.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement7.Appearance.Disabled.Options.UseFont = true;
			tileItemElement7.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement7.Appearance.Hovered.Options.UseFont = true;
			tileItemElement7.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement7.Appearance.Normal.Options.UseFont = true;
			tileItemElement7.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement7.Appearance.Pressed.Options.UseFont = true;
			tileItemElement7.Appearance.Selected.Font = new System.Drawing.Font("Segoe UI", 14F);
			tileItemElement7.Appearance.Selected.Options.UseFont = true;
			tileItemElement7.Text = "Work Order Statuses";
			this.tileWorkOrderStatuses.Elements.Add(tileItemElement7);
			this.tileWorkOrderStatuses.Id = 10;
			this.tileWorkOrderStatuses.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
			this.tileWorkOrderStatuses.Name = "tileWorkOrderStatuses";
			this.tileWorkOrderStatuses.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileWorkOrderStatuses_ItemClick);
			// 
			// SettingsScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tileControl1);
			this.Name = "SettingsScreen";
			this.Size = new System.Drawing.Size(970, 552);
			this.ResumeLayout(false);

        }


        #endregion
    }
}
