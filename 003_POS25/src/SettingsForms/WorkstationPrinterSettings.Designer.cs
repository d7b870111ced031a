namespace POS2_5.SettingsForms
{
    partial class WorkstationPrinterSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkstationPrinterSettings));
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            gcPrinterLayouts = new DevExpress.XtraGrid.GridControl();
            bsPrinterLayouts = new System.Windows.Forms.BindingSource(components);
            gvPrinterLayouts = new DevExpress.XtraGrid.Views.Grid.GridView();
            colWorkstationName = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrinterLayoutName = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrinterName = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            colIsEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            btnSave = new RT_CoreUi.Controls.SimpleButton_Success(components);
            btnAddLayout = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnClose = new RT_CoreUi.Controls.SimpleButton_Danger(components);
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcPrinterLayouts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsPrinterLayouts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvPrinterLayouts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 150F) });
            tablePanel1.Controls.Add(gcPrinterLayouts);
            tablePanel1.Controls.Add(stackPanel1);
            tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F) });
            tablePanel1.Size = new System.Drawing.Size(799, 485);
            tablePanel1.TabIndex = 0;
            // 
            // gcPrinterLayouts
            // 
            tablePanel1.SetColumn(gcPrinterLayouts, 0);
            gcPrinterLayouts.DataSource = bsPrinterLayouts;
            gcPrinterLayouts.Dock = System.Windows.Forms.DockStyle.Fill;
            gcPrinterLayouts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox1 });
            gcPrinterLayouts.Location = new System.Drawing.Point(3, 29);
            gcPrinterLayouts.MainView = gvPrinterLayouts;
            gcPrinterLayouts.Name = "gcPrinterLayouts";
            tablePanel1.SetRow(gcPrinterLayouts, 1);
            gcPrinterLayouts.ShowOnlyPredefinedDetails = true;
            gcPrinterLayouts.Size = new System.Drawing.Size(643, 453);
            gcPrinterLayouts.TabIndex = 1;
            gcPrinterLayouts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvPrinterLayouts });
            // 
            // bsPrinterLayouts
            // 
            bsPrinterLayouts.DataSource = typeof(EntityServices.ViewModels.WorkstationPrinterLayoutViewModel);
            // 
            // gvPrinterLayouts
            // 
            gvPrinterLayouts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colWorkstationName, colPrinterLayoutName, colPrinterName, colIsEnabled, colSelected });
            gvPrinterLayouts.GridControl = gcPrinterLayouts;
            gvPrinterLayouts.Name = "gvPrinterLayouts";
            gvPrinterLayouts.OptionsCustomization.AllowGroup = false;
            gvPrinterLayouts.OptionsView.ShowGroupPanel = false;
            // 
            // colWorkstationName
            // 
            colWorkstationName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colWorkstationName.AppearanceCell.Options.UseFont = true;
            colWorkstationName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colWorkstationName.AppearanceHeader.Options.UseFont = true;
            colWorkstationName.FieldName = "WorkstationName";
            colWorkstationName.Name = "colWorkstationName";
            colWorkstationName.OptionsColumn.AllowEdit = false;
            colWorkstationName.Visible = true;
            colWorkstationName.VisibleIndex = 0;
            colWorkstationName.Width = 123;
            // 
            // colPrinterLayoutName
            // 
            colPrinterLayoutName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPrinterLayoutName.AppearanceCell.Options.UseFont = true;
            colPrinterLayoutName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPrinterLayoutName.AppearanceHeader.Options.UseFont = true;
            colPrinterLayoutName.FieldName = "PrinterLayoutName";
            colPrinterLayoutName.Name = "colPrinterLayoutName";
            colPrinterLayoutName.OptionsColumn.AllowEdit = false;
            colPrinterLayoutName.Visible = true;
            colPrinterLayoutName.VisibleIndex = 1;
            colPrinterLayoutName.Width = 123;
            // 
            // colPrinterName
            // 
            colPrinterName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPrinterName.AppearanceCell.Options.UseFont = true;
            colPrinterName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPrinterName.AppearanceHeader.Options.UseFont = true;
            colPrinterName.ColumnEdit = repositoryItemComboBox1;
            colPrinterName.FieldName = "PrinterName";
            colPrinterName.Name = "colPrinterName";
            colPrinterName.Visible = true;
            colPrinterName.VisibleIndex = 2;
            colPrinterName.Width = 123;
            // 
            // repositoryItemComboBox1
            // 
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // colIsEnabled
            // 
            colIsEnabled.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colIsEnabled.AppearanceCell.Options.UseFont = true;
            colIsEnabled.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colIsEnabled.AppearanceHeader.Options.UseFont = true;
            colIsEnabled.FieldName = "IsEnabled";
            colIsEnabled.MaxWidth = 90;
            colIsEnabled.MinWidth = 80;
            colIsEnabled.Name = "colIsEnabled";
            colIsEnabled.Visible = true;
            colIsEnabled.VisibleIndex = 3;
            colIsEnabled.Width = 80;
            // 
            // colSelected
            // 
            colSelected.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSelected.AppearanceCell.Options.UseFont = true;
            colSelected.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSelected.AppearanceHeader.Options.UseFont = true;
            colSelected.FieldName = "Selected";
            colSelected.MaxWidth = 90;
            colSelected.MinWidth = 80;
            colSelected.Name = "colSelected";
            colSelected.Visible = true;
            colSelected.VisibleIndex = 4;
            colSelected.Width = 80;
            // 
            // stackPanel1
            // 
            tablePanel1.SetColumn(stackPanel1, 1);
            stackPanel1.Controls.Add(btnSave);
            stackPanel1.Controls.Add(btnAddLayout);
            stackPanel1.Controls.Add(btnClose);
            stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new System.Drawing.Point(652, 3);
            stackPanel1.Name = "stackPanel1";
            tablePanel1.SetRow(stackPanel1, 0);
            tablePanel1.SetRowSpan(stackPanel1, 2);
            stackPanel1.Size = new System.Drawing.Size(144, 479);
            stackPanel1.TabIndex = 0;
            // 
            // btnSave
            // 
            btnSave.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnSave.Appearance.Options.UseBackColor = true;
            btnSave.Appearance.Options.UseFont = true;
            btnSave.Location = new System.Drawing.Point(7, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(130, 33);
            btnSave.TabIndex = 2;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // btnAddLayout
            // 
            btnAddLayout.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnAddLayout.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnAddLayout.Appearance.Options.UseBackColor = true;
            btnAddLayout.Appearance.Options.UseFont = true;
            btnAddLayout.Location = new System.Drawing.Point(7, 42);
            btnAddLayout.Name = "btnAddLayout";
            btnAddLayout.Size = new System.Drawing.Size(130, 33);
            btnAddLayout.TabIndex = 1;
            btnAddLayout.Text = "Add Layout";
            btnAddLayout.Click += btnAddLayout_Click;
            // 
            // btnClose
            // 
            btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnClose.Appearance.Options.UseBackColor = true;
            btnClose.Appearance.Options.UseFont = true;
            btnClose.Location = new System.Drawing.Point(7, 81);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(130, 33);
            btnClose.TabIndex = 0;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            // 
            // WorkstationPrinterSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(799, 485);
            Controls.Add(tablePanel1);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("WorkstationPrinterSettings.IconOptions.Icon");
            Name = "WorkstationPrinterSettings";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "WorkstationPrinterSettings";
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcPrinterLayouts).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsPrinterLayouts).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvPrinterLayouts).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Danger btnClose;
        private System.Windows.Forms.BindingSource bsPrinterLayouts;
        private DevExpress.XtraGrid.GridControl gcPrinterLayouts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrinterLayouts;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkstationName;
        private DevExpress.XtraGrid.Columns.GridColumn colPrinterLayoutName;
        private DevExpress.XtraGrid.Columns.GridColumn colPrinterName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private RT_CoreUi.Controls.SimpleButton_Question btnAddLayout;
        private RT_CoreUi.Controls.SimpleButton_Success btnSave;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
    }
}
