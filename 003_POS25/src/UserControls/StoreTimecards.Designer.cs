namespace POS2_5.UserControls
{
    partial class StoreTimecards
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            this.colClockOutDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.gcTimecard = new DevExpress.XtraGrid.GridControl();
            this.bsTimecards = new System.Windows.Forms.BindingSource(this.components);
            this.gvTimecards = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClockInDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnAddTimecard = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
            this.btnUpdateTimecard = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnRemoveTimecard = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.btnPrintSelected = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.dateRangeWidget1 = new POS2_5.UserControls.Widgets.DateRangeWidget();
            this.btnApplyFilter = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnMainMenu = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwLoadTimecards = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTimecard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTimecards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimecards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colClockOutDateTime
            // 
            this.colClockOutDateTime.DisplayFormat.FormatString = "G";
            this.colClockOutDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colClockOutDateTime.FieldName = "ClockOutDateTime";
            this.colClockOutDateTime.Name = "colClockOutDateTime";
            this.colClockOutDateTime.OptionsColumn.AllowEdit = false;
            this.colClockOutDateTime.Visible = true;
            this.colClockOutDateTime.VisibleIndex = 3;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50.68F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 9.32F)});
            this.tablePanel1.Controls.Add(this.gcTimecard);
            this.tablePanel1.Controls.Add(this.stackPanel1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(776, 409);
            this.tablePanel1.TabIndex = 0;
            // 
            // gcTimecard
            // 
            this.tablePanel1.SetColumn(this.gcTimecard, 0);
            this.gcTimecard.DataSource = this.bsTimecards;
            this.gcTimecard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTimecard.Location = new System.Drawing.Point(3, 3);
            this.gcTimecard.MainView = this.gvTimecards;
            this.gcTimecard.Name = "gcTimecard";
            this.tablePanel1.SetRow(this.gcTimecard, 0);
            this.gcTimecard.Size = new System.Drawing.Size(536, 403);
            this.gcTimecard.TabIndex = 2;
            this.gcTimecard.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTimecards});
            // 
            // bsTimecards
            // 
            this.bsTimecards.DataSource = typeof(RT_CoreUi.ViewModels.TimecardViewModel);
            // 
            // gvTimecards
            // 
            this.gvTimecards.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUserName,
            this.colInvGroupName,
            this.colClockInDateTime,
            this.colClockOutDateTime});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colClockOutDateTime;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue1.Expression = "IsNullOrEmpty([ClockOutDateTime])";
            gridFormatRule1.Rule = formatConditionRuleValue1;
            this.gvTimecards.FormatRules.Add(gridFormatRule1);
            this.gvTimecards.GridControl = this.gcTimecard;
            this.gvTimecards.Name = "gvTimecards";
            // 
            // colUserName
            // 
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.AllowEdit = false;
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 0;
            // 
            // colInvGroupName
            // 
            this.colInvGroupName.Caption = "Store Name";
            this.colInvGroupName.FieldName = "InvGroupName";
            this.colInvGroupName.Name = "colInvGroupName";
            this.colInvGroupName.OptionsColumn.AllowEdit = false;
            this.colInvGroupName.Visible = true;
            this.colInvGroupName.VisibleIndex = 1;
            // 
            // colClockInDateTime
            // 
            this.colClockInDateTime.DisplayFormat.FormatString = "G";
            this.colClockInDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colClockInDateTime.FieldName = "ClockInDateTime";
            this.colClockInDateTime.Name = "colClockInDateTime";
            this.colClockInDateTime.OptionsColumn.AllowEdit = false;
            this.colClockInDateTime.Visible = true;
            this.colClockInDateTime.VisibleIndex = 2;
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoSize = true;
            this.tablePanel1.SetColumn(this.stackPanel1, 1);
            this.stackPanel1.Controls.Add(this.btnAddTimecard);
            this.stackPanel1.Controls.Add(this.btnUpdateTimecard);
            this.stackPanel1.Controls.Add(this.btnRemoveTimecard);
            this.stackPanel1.Controls.Add(this.btnPrintSelected);
            this.stackPanel1.Controls.Add(this.dateRangeWidget1);
            this.stackPanel1.Controls.Add(this.btnApplyFilter);
            this.stackPanel1.Controls.Add(this.btnMainMenu);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(545, 3);
            this.stackPanel1.Name = "stackPanel1";
            this.tablePanel1.SetRow(this.stackPanel1, 0);
            this.stackPanel1.Size = new System.Drawing.Size(228, 403);
            this.stackPanel1.TabIndex = 1;
            // 
            // btnAddTimecard
            // 
            this.btnAddTimecard.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddTimecard.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddTimecard.Appearance.Options.UseBackColor = true;
            this.btnAddTimecard.Appearance.Options.UseFont = true;
            this.btnAddTimecard.Location = new System.Drawing.Point(12, 3);
            this.btnAddTimecard.Name = "btnAddTimecard";
            this.btnAddTimecard.Size = new System.Drawing.Size(204, 33);
            this.btnAddTimecard.TabIndex = 4;
            this.btnAddTimecard.Text = "Add Timecard";
            this.btnAddTimecard.Click += new System.EventHandler(this.btnAddTimecard_Click);
            // 
            // btnUpdateTimecard
            // 
            this.btnUpdateTimecard.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnUpdateTimecard.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateTimecard.Appearance.Options.UseBackColor = true;
            this.btnUpdateTimecard.Appearance.Options.UseFont = true;
            this.btnUpdateTimecard.Location = new System.Drawing.Point(12, 42);
            this.btnUpdateTimecard.Name = "btnUpdateTimecard";
            this.btnUpdateTimecard.Size = new System.Drawing.Size(204, 33);
            this.btnUpdateTimecard.TabIndex = 3;
            this.btnUpdateTimecard.Text = "Update Timecard";
            this.btnUpdateTimecard.Click += new System.EventHandler(this.btnUpdateTimecard_Click);
            // 
            // btnRemoveTimecard
            // 
            this.btnRemoveTimecard.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnRemoveTimecard.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveTimecard.Appearance.Options.UseBackColor = true;
            this.btnRemoveTimecard.Appearance.Options.UseFont = true;
            this.btnRemoveTimecard.Location = new System.Drawing.Point(12, 81);
            this.btnRemoveTimecard.Name = "btnRemoveTimecard";
            this.btnRemoveTimecard.Size = new System.Drawing.Size(204, 33);
            this.btnRemoveTimecard.TabIndex = 5;
            this.btnRemoveTimecard.Text = "Remove Timecard";
            this.btnRemoveTimecard.Click += new System.EventHandler(this.btnRemoveTimecard_Click);
            // 
            // btnPrintSelected
            // 
            this.btnPrintSelected.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintSelected.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintSelected.Appearance.Options.UseBackColor = true;
            this.btnPrintSelected.Appearance.Options.UseFont = true;
            this.btnPrintSelected.Location = new System.Drawing.Point(12, 120);
            this.btnPrintSelected.Name = "btnPrintSelected";
            this.btnPrintSelected.Size = new System.Drawing.Size(204, 33);
            this.btnPrintSelected.TabIndex = 8;
            this.btnPrintSelected.Text = "Print Selected Timecard";
            this.btnPrintSelected.Click += new System.EventHandler(this.btnPrintSelected_Click);
            // 
            // dateRangeWidget1
            // 
            this.dateRangeWidget1.Location = new System.Drawing.Point(3, 159);
            this.dateRangeWidget1.MaximumSize = new System.Drawing.Size(222, 111);
            this.dateRangeWidget1.MinimumSize = new System.Drawing.Size(222, 111);
            this.dateRangeWidget1.Name = "dateRangeWidget1";
            this.dateRangeWidget1.Size = new System.Drawing.Size(222, 111);
            this.dateRangeWidget1.TabIndex = 0;
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnApplyFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyFilter.Appearance.Options.UseBackColor = true;
            this.btnApplyFilter.Appearance.Options.UseFont = true;
            this.btnApplyFilter.Location = new System.Drawing.Point(12, 276);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(204, 33);
            this.btnApplyFilter.TabIndex = 1;
            this.btnApplyFilter.Text = "Apply Filter";
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnMainMenu.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMainMenu.Appearance.Options.UseBackColor = true;
            this.btnMainMenu.Appearance.Options.UseFont = true;
            this.btnMainMenu.Location = new System.Drawing.Point(12, 315);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(204, 33);
            this.btnMainMenu.TabIndex = 6;
            this.btnMainMenu.Text = "Main Menu";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(10, 354);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(208, 57);
            this.progressPanel1.TabIndex = 7;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // bgwLoadTimecards
            // 
            this.bgwLoadTimecards.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadTimecards_DoWork);
            this.bgwLoadTimecards.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadTimecards_RunWorkerCompleted);
            // 
            // StoreTimecards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "StoreTimecards";
            this.Size = new System.Drawing.Size(776, 409);
            this.Load += new System.EventHandler(this.StoreTimecards_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTimecard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTimecards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimecards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private System.Windows.Forms.BindingSource bsTimecards;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Question btnUpdateTimecard;
        private POS2_5.UserControls.Widgets.DateRangeWidget dateRangeWidget1;
        private RT_CoreUi.Controls.SimpleButton_Primary btnApplyFilter;
        private RT_CoreUi.Controls.SimpleButton_Success btnAddTimecard;
        private RT_CoreUi.Controls.SimpleButton_Danger btnRemoveTimecard;
        private System.ComponentModel.BackgroundWorker bgwLoadTimecards;
        private RT_CoreUi.Controls.SimpleButton_Danger btnMainMenu;
        private DevExpress.XtraGrid.GridControl gcTimecard;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTimecards;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colInvGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colClockInDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colClockOutDateTime;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPrintSelected;
    }
}
