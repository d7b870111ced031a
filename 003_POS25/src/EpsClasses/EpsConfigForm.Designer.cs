using System.Collections.Generic;
using IdeaBlade.Persistence;
using POS2_5.ViewModels;
using RT2_5.Models;

namespace POS2_5.EpsClasses
{
	partial class EpsConfigForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && ( components != null ))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			var formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			var gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
			var formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			var gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
			var formatConditionRuleValue3 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			var resources = new System.ComponentModel.ComponentResourceManager( typeof( EpsConfigForm ) );
			colEnableCredit = new DevExpress.XtraGrid.Columns.GridColumn();
			colEnablePrePaid = new DevExpress.XtraGrid.Columns.GridColumn();
			colEnableLoyalty = new DevExpress.XtraGrid.Columns.GridColumn();
			bsDataCapSettings = new System.Windows.Forms.BindingSource( components );
			gcEpcConfig = new DevExpress.XtraGrid.GridControl();
			gvEpsConfig = new DevExpress.XtraGrid.Views.Grid.GridView();
			colMerchantId = new DevExpress.XtraGrid.Columns.GridColumn();
			colProvider = new DevExpress.XtraGrid.Columns.GridColumn();
			tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
			btnClose = new DevExpress.XtraEditors.SimpleButton();
			stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
			btnAdd = new DevExpress.XtraEditors.SimpleButton();
			btnEdit = new DevExpress.XtraEditors.SimpleButton();
			btnDelete = new DevExpress.XtraEditors.SimpleButton();
			( (System.ComponentModel.ISupportInitialize)bsDataCapSettings ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)gcEpcConfig ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)gvEpsConfig ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)tablePanel1 ).BeginInit();
			tablePanel1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)stackPanel1 ).BeginInit();
			stackPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// colEnableCredit
			// 
			colEnableCredit.AppearanceCell.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colEnableCredit.AppearanceCell.Options.UseFont = true;
			colEnableCredit.AppearanceHeader.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colEnableCredit.AppearanceHeader.Options.UseFont = true;
			colEnableCredit.FieldName = "EnableCredit";
			colEnableCredit.Name = "colEnableCredit";
			colEnableCredit.OptionsColumn.AllowEdit = false;
			colEnableCredit.Visible = true;
			colEnableCredit.VisibleIndex = 2;
			// 
			// colEnablePrePaid
			// 
			colEnablePrePaid.AppearanceCell.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colEnablePrePaid.AppearanceCell.Options.UseFont = true;
			colEnablePrePaid.AppearanceHeader.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colEnablePrePaid.AppearanceHeader.Options.UseFont = true;
			colEnablePrePaid.FieldName = "EnablePrePaid";
			colEnablePrePaid.Name = "colEnablePrePaid";
			colEnablePrePaid.OptionsColumn.AllowEdit = false;
			colEnablePrePaid.Visible = true;
			colEnablePrePaid.VisibleIndex = 3;
			// 
			// colEnableLoyalty
			// 
			colEnableLoyalty.AppearanceCell.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colEnableLoyalty.AppearanceCell.Options.UseFont = true;
			colEnableLoyalty.AppearanceHeader.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colEnableLoyalty.AppearanceHeader.Options.UseFont = true;
			colEnableLoyalty.FieldName = "EnableLoyalty";
			colEnableLoyalty.Name = "colEnableLoyalty";
			colEnableLoyalty.OptionsColumn.AllowEdit = false;
			colEnableLoyalty.Visible = true;
			colEnableLoyalty.VisibleIndex = 4;
			// 
			// bsDataCapSettings
			// 
			bsDataCapSettings.DataSource = typeof( ViewModels.DataCapSettingsViewModel );
			// 
			// gcEpcConfig
			// 
			tablePanel1.SetColumn(gcEpcConfig, 0);
			gcEpcConfig.DataSource = bsDataCapSettings;
			gcEpcConfig.Dock = System.Windows.Forms.DockStyle.Fill;
			gcEpcConfig.Location = new System.Drawing.Point( 3, 3 );
			gcEpcConfig.MainView = gvEpsConfig;
			gcEpcConfig.Name = "gcEpcConfig";
			tablePanel1.SetRow(gcEpcConfig, 0);
			gcEpcConfig.ShowOnlyPredefinedDetails = true;
			gcEpcConfig.Size = new System.Drawing.Size( 572, 339 );
			gcEpcConfig.TabIndex = 0;
			gcEpcConfig.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] { gvEpsConfig } );
			// 
			// gvEpsConfig
			// 
			gvEpsConfig.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] { colEnableCredit, colEnablePrePaid, colEnableLoyalty, colMerchantId, colProvider } );
			gridFormatRule1.Column = colEnableCredit;
			gridFormatRule1.Name = "Format0";
			formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.Green;
			formatConditionRuleValue1.Appearance.Options.HighPriority = true;
			formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue1.Value1 = true;
			gridFormatRule1.Rule = formatConditionRuleValue1;
			gridFormatRule2.Column = colEnablePrePaid;
			gridFormatRule2.Name = "Format1";
			formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.Green;
			formatConditionRuleValue2.Appearance.Options.HighPriority = true;
			formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue2.Value1 = true;
			gridFormatRule2.Rule = formatConditionRuleValue2;
			gridFormatRule3.Column = colEnableLoyalty;
			gridFormatRule3.Name = "Format2";
			formatConditionRuleValue3.Appearance.BackColor = System.Drawing.Color.Green;
			formatConditionRuleValue3.Appearance.Options.HighPriority = true;
			formatConditionRuleValue3.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue3.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue3.Value1 = true;
			gridFormatRule3.Rule = formatConditionRuleValue3;
			gvEpsConfig.FormatRules.Add( gridFormatRule1 );
			gvEpsConfig.FormatRules.Add( gridFormatRule2 );
			gvEpsConfig.FormatRules.Add( gridFormatRule3 );
			gvEpsConfig.GridControl = gcEpcConfig;
			gvEpsConfig.Name = "gvEpsConfig";
			gvEpsConfig.OptionsCustomization.AllowGroup = false;
			gvEpsConfig.OptionsView.ShowGroupPanel = false;
			// 
			// colMerchantId
			// 
			colMerchantId.AppearanceCell.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colMerchantId.AppearanceCell.Options.UseFont = true;
			colMerchantId.AppearanceHeader.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colMerchantId.AppearanceHeader.Options.UseFont = true;
			colMerchantId.FieldName = "MerchantId";
			colMerchantId.Name = "colMerchantId";
			colMerchantId.OptionsColumn.AllowEdit = false;
			colMerchantId.Visible = true;
			colMerchantId.VisibleIndex = 1;
			// 
			// colProvider
			// 
			colProvider.AppearanceCell.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colProvider.AppearanceCell.Options.UseFont = true;
			colProvider.AppearanceHeader.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			colProvider.AppearanceHeader.Options.UseFont = true;
			colProvider.FieldName = "Provider";
			colProvider.MinWidth = 23;
			colProvider.Name = "colProvider";
			colProvider.OptionsColumn.AllowEdit = false;
			colProvider.Visible = true;
			colProvider.VisibleIndex = 0;
			colProvider.Width = 87;
			// 
			// tablePanel1
			// 
			tablePanel1.Columns.AddRange( new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(
				DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F), new DevExpress.Utils.Layout.TablePanelColumn(
				DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F) } );
			tablePanel1.Controls.Add( stackPanel1 );
			tablePanel1.Controls.Add( gcEpcConfig );
			tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			tablePanel1.Location = new System.Drawing.Point( 0, 0 );
			tablePanel1.Name = "tablePanel1";
			tablePanel1.Rows.AddRange( new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(
				DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F) } );
			tablePanel1.Size = new System.Drawing.Size( 696, 345 );
			tablePanel1.TabIndex = 1;
			// 
			// btnClose
			// 
			btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
			btnClose.Appearance.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			btnClose.Appearance.Options.UseBackColor = true;
			btnClose.Appearance.Options.UseFont = true;
			btnClose.Location = new System.Drawing.Point( 3, 126 );
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size( 106, 35 );
			btnClose.TabIndex = 1;
			btnClose.Text = "Close";
			btnClose.Click += btnClose_Click;
			// 
			// stackPanel1
			// 
			stackPanel1.AutoSize = true;
			tablePanel1.SetColumn(stackPanel1, 1);
			stackPanel1.Controls.Add( btnAdd );
			stackPanel1.Controls.Add( btnEdit );
			stackPanel1.Controls.Add( btnDelete );
			stackPanel1.Controls.Add( btnClose );
			stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
			stackPanel1.Location = new System.Drawing.Point( 581, 3 );
			stackPanel1.Name = "stackPanel1";
			tablePanel1.SetRow(stackPanel1, 0);
			stackPanel1.Size = new System.Drawing.Size( 112, 339 );
			stackPanel1.TabIndex = 3;
			// 
			// btnAdd
			// 
			btnAdd.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
			btnAdd.Appearance.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			btnAdd.Appearance.Options.UseBackColor = true;
			btnAdd.Appearance.Options.UseFont = true;
			btnAdd.Location = new System.Drawing.Point( 3, 3 );
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new System.Drawing.Size( 106, 35 );
			btnAdd.TabIndex = 5;
			btnAdd.Text = "Add";
			btnAdd.Click += btnAdd_Click;
			// 
			// btnEdit
			// 
			btnEdit.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
			btnEdit.Appearance.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			btnEdit.Appearance.Options.UseBackColor = true;
			btnEdit.Appearance.Options.UseFont = true;
			btnEdit.Location = new System.Drawing.Point( 3, 44 );
			btnEdit.Name = "btnEdit";
			btnEdit.Size = new System.Drawing.Size( 106, 35 );
			btnEdit.TabIndex = 4;
			btnEdit.Text = "Edit";
			btnEdit.Click += btnEdit_Click;
			// 
			// btnDelete
			// 
			btnDelete.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
			btnDelete.Appearance.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold );
			btnDelete.Appearance.Options.UseBackColor = true;
			btnDelete.Appearance.Options.UseFont = true;
			btnDelete.Location = new System.Drawing.Point( 3, 85 );
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new System.Drawing.Size( 106, 35 );
			btnDelete.TabIndex = 6;
			btnDelete.Text = "Delete";
			btnDelete.Click += btnDelete_Click;
			// 
			// EpsConfigForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF( 7F, 17F );
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size( 696, 345 );
			Controls.Add( tablePanel1 );
			IconOptions.Icon = (System.Drawing.Icon)resources.GetObject( "EpsConfigForm.IconOptions.Icon" );
			Name = "EpsConfigForm";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Configure EPS Settings";
			FormClosing += EpsConfigForm_FormClosing;
			Load += EpsConfigForm_Load;
			( (System.ComponentModel.ISupportInitialize)bsDataCapSettings ).EndInit();
			( (System.ComponentModel.ISupportInitialize)gcEpcConfig ).EndInit();
			( (System.ComponentModel.ISupportInitialize)gvEpsConfig ).EndInit();
			( (System.ComponentModel.ISupportInitialize)tablePanel1 ).EndInit();
			tablePanel1.ResumeLayout( false );
			tablePanel1.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)stackPanel1 ).EndInit();
			stackPanel1.ResumeLayout( false );
			ResumeLayout( false );
		}

		#endregion

		private DevExpress.XtraGrid.GridControl gcEpcConfig;
		private DevExpress.XtraGrid.Views.Grid.GridView gvEpsConfig;
		private DevExpress.XtraGrid.Columns.GridColumn colEnableCredit;
		private DevExpress.XtraGrid.Columns.GridColumn colEnablePrePaid;
		private DevExpress.XtraGrid.Columns.GridColumn colEnableLoyalty;
		private DevExpress.XtraGrid.Columns.GridColumn colMerchantId;
		private DevExpress.Utils.Layout.TablePanel tablePanel1;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraEditors.SimpleButton btnEdit;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.Utils.Layout.StackPanel stackPanel1;
		private DevExpress.XtraGrid.Columns.GridColumn colProvider;
		private System.Windows.Forms.BindingSource bsDataCapSettings;
		private EntityList<DataCapSettings> _dataCapSettings = new EntityList<DataCapSettings>();
		private List<DataCapSettingsViewModel> _settingsViewModels = new List<DataCapSettingsViewModel>();
	}
}
