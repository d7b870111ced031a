/*
 * Lets a cashier clock an employee in or out at the current store and shows that employee's open
 * clock-in time and today's total time at this store. On load, the widget either shows the
 * logged-in user in a read-only box or, for users who may act for others, loads the store's
 * employees on a background worker into a lookup. Picking an employee, or calling SetEmployee
 * directly, finds the employee's open timecard, sets which of the two buttons is enabled and fills
 * the labels. The click handlers then read and change the shared _employee and _currentTimecard,
 * save both together, refresh the total and raise a completion event for the host.
 */
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5.Common.Utils;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.UserControls.Widgets
{
    public class ClockInOrOutWidget : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The three events start with an empty handler, so raising them never meets a null
        /// delegate even when the host subscribes to none.
        /// </summary>
        internal event ClockInCompleteEvent ClockInComplete = () => { };
        internal event ClockOutCompleteEvent ClockOutComplete = () => { };
        internal event CloseWidgetEvent CloseWidget = () => { };

        /// <summary>
        /// The employee being clocked; assigned only in SetEmployee and used by both click
        /// handlers, which need it set first.
        /// </summary>
        Employee _employee;
        /// <summary>
        /// Created once in the constructor, refilled by LoadEmployees and handed to bsEmployees
        /// only after the worker completes.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<EmployeeBaseViewModel> _employees;
        /// <summary>
        /// The open timecard found by SetEmployee, or the new one made by a clock-in; clock-out
        /// writes its end time onto this object.
        /// </summary>
        Timecard _currentTimecard;
        private SimpleButton btnClockOut;
        private SimpleButton btnClockIn;
        private LabelControl labelControl1;
        private BindingSource bsEmployees;
        private BackgroundWorker bgwGetEmployees;
        private TablePanel tablePanel2;
        private TextEdit txtUsername;
        private LookUpEdit lookupEmployee;
        private LabelControl lblTodaysTotal;
        private LabelControl lblClockedInAt;
        private LabelControl labelControl2;
        private LabelControl lblClockedInAtValue;
        private LabelControl lblTodaysTotalValue;
        private StackPanel stackPanel1;
        private SimpleButton btnClose;
        private LabelControl lblStoreName;

        #region - -   Dispose   - -

        /// <summary>
        /// Disposing the container releases the components registered with it, including
        /// bsEmployees, before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region - -   Initialize Component   - -

        /// <summary>
        /// Designer layout: the lookup lists the UserName column and returns EmployeeId as its
        /// value, which LookupEmployee_CloseUp parses. bsEmployees is typed to
        /// EmployeeBaseViewModel so the column binds before any data arrives.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClockOut = new DevExpress.XtraEditors.SimpleButton();
            this.btnClockIn = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bgwGetEmployees = new System.ComponentModel.BackgroundWorker();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.txtUsername = new DevExpress.XtraEditors.TextEdit();
            this.lookupEmployee = new DevExpress.XtraEditors.LookUpEdit();
            this.bsEmployees = new System.Windows.Forms.BindingSource(this.components);
            this.lblTodaysTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblClockedInAt = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblClockedInAtValue = new DevExpress.XtraEditors.LabelControl();
            this.lblTodaysTotalValue = new DevExpress.XtraEditors.LabelControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblStoreName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            ((DevExpress.Utils.Layout.XtraLayoutPanelBase)(this.stackPanel1)).SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClockOut
            // 
            this.btnClockOut.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnClockOut.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClockOut.Appearance.Options.UseBackColor = true;
            this.btnClockOut.Appearance.Options.UseFont = true;
            this.btnClockOut.Location = new System.Drawing.Point(14, 195);
            this.btnClockOut.Name = "btnClockOut";
            this.btnClockOut.Size = new System.Drawing.Size(144, 35);
            this.btnClockOut.TabIndex = 2;
            this.btnClockOut.Text = "CLOCK OUT";
            this.btnClockOut.Click += new System.EventHandler(this.btnClockOut_Click);
            // 
            // btnClockIn
            // 
            this.btnClockIn.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnClockIn.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClockIn.Appearance.Options.UseBackColor = true;
            this.btnClockIn.Appearance.Options.UseFont = true;
            this.btnClockIn.Location = new System.Drawing.Point(259, 195);
            this.btnClockIn.Name = "btnClockIn";
            this.btnClockIn.Size = new System.Drawing.Size(144, 35);
            this.btnClockIn.TabIndex = 1;
            this.btnClockIn.Text = "CLOCK IN";
            this.btnClockIn.Click += new System.EventHandler(this.btnClockIn_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(116, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(222, 21);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Clock In / Clock Out";
            // 
            // bgwGetEmployees
            // 
            this.bgwGetEmployees.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetEmployees_DoWork);
            this.bgwGetEmployees.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetEmployees_RunWorkerCompleted);
            // 
            // tablePanel2
            // 
            this.tablePanel2.AutoSize = true;
            this.tablePanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tablePanel2.Location = new System.Drawing.Point(139, 249);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F)});
            this.tablePanel2.Size = new System.Drawing.Size(0, 0);
            this.tablePanel2.TabIndex = 6;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(4, 45);
            this.txtUsername.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsername.Properties.Appearance.Options.UseFont = true;
            this.txtUsername.Size = new System.Drawing.Size(226, 36);
            this.txtUsername.TabIndex = 7;
            // 
            // lookupEmployee
            // 
            this.lookupEmployee.Location = new System.Drawing.Point(4, 3);
            this.lookupEmployee.Name = "lookupEmployee";
            this.lookupEmployee.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lookupEmployee.Properties.Appearance.Options.UseFont = true;
            this.lookupEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupEmployee.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserName", "User Name", 79, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookupEmployee.Properties.DataSource = this.bsEmployees;
            this.lookupEmployee.Properties.DisplayMember = "UserName";
            this.lookupEmployee.Properties.NullText = "";
            this.lookupEmployee.Properties.ValueMember = "EmployeeId";
            this.lookupEmployee.Size = new System.Drawing.Size(226, 36);
            this.lookupEmployee.TabIndex = 6;
            // 
            // bsEmployees
            // 
            this.bsEmployees.DataSource = typeof(EntityServices.ViewModels.EmployeeBaseViewModel);
            // 
            // lblTodaysTotal
            // 
            this.lblTodaysTotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTodaysTotal.Appearance.Options.UseFont = true;
            this.lblTodaysTotal.Location = new System.Drawing.Point(29, 154);
            this.lblTodaysTotal.Name = "lblTodaysTotal";
            this.lblTodaysTotal.Size = new System.Drawing.Size(166, 17);
            this.lblTodaysTotal.TabIndex = 4;
            this.lblTodaysTotal.Text = "Today\'s Total at this store:";
            // 
            // lblClockedInAt
            // 
            this.lblClockedInAt.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClockedInAt.Appearance.Options.UseFont = true;
            this.lblClockedInAt.Location = new System.Drawing.Point(32, 129);
            this.lblClockedInAt.Name = "lblClockedInAt";
            this.lblClockedInAt.Size = new System.Drawing.Size(84, 17);
            this.lblClockedInAt.TabIndex = 1;
            this.lblClockedInAt.Text = "Clocked in at:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.Location = new System.Drawing.Point(45, 90);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(65, 17);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Username:";
            // 
            // lblClockedInAtValue
            // 
            this.lblClockedInAtValue.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClockedInAtValue.Appearance.Options.UseFont = true;
            this.lblClockedInAtValue.Location = new System.Drawing.Point(122, 129);
            this.lblClockedInAtValue.Name = "lblClockedInAtValue";
            this.lblClockedInAtValue.Size = new System.Drawing.Size(25, 17);
            this.lblClockedInAtValue.TabIndex = 7;
            this.lblClockedInAtValue.Text = "N/A";
            // 
            // lblTodaysTotalValue
            // 
            this.lblTodaysTotalValue.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTodaysTotalValue.Appearance.Options.UseFont = true;
            this.lblTodaysTotalValue.Appearance.Options.UseTextOptions = true;
            this.lblTodaysTotalValue.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTodaysTotalValue.Location = new System.Drawing.Point(201, 154);
            this.lblTodaysTotalValue.Name = "lblTodaysTotalValue";
            this.lblTodaysTotalValue.Size = new System.Drawing.Size(19, 17);
            this.lblTodaysTotalValue.TabIndex = 8;
            this.lblTodaysTotalValue.Text = "0m";
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.lookupEmployee);
            this.stackPanel1.Controls.Add(this.txtUsername);
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(116, 78);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(235, 41);
            this.stackPanel1.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new System.Drawing.Point(359, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 35);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStoreName
            // 
            this.lblStoreName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStoreName.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoreName.Appearance.Options.UseFont = true;
            this.lblStoreName.Appearance.Options.UseTextOptions = true;
            this.lblStoreName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStoreName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblStoreName.Location = new System.Drawing.Point(54, 54);
            this.lblStoreName.Name = "lblStoreName";
            this.lblStoreName.Size = new System.Drawing.Size(349, 21);
            this.lblStoreName.TabIndex = 11;
            this.lblStoreName.Text = "--";
            // 
            // ClockInOrOutWidget
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblStoreName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.stackPanel1);
            this.Controls.Add(this.lblTodaysTotalValue);
            this.Controls.Add(this.lblClockedInAtValue);
            this.Controls.Add(this.tablePanel2);
            this.Controls.Add(this.lblTodaysTotal);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnClockOut);
            this.Controls.Add(this.lblClockedInAt);
            this.Controls.Add(this.btnClockIn);
            this.Controls.Add(this.labelControl1);
            this.Name = "ClockInOrOutWidget";
            this.Size = new System.Drawing.Size(428, 255);
            this.Load += new System.EventHandler(this.ClockInOrOutWidget_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            ((DevExpress.Utils.Layout.XtraLayoutPanelBase)(this.stackPanel1)).ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The collection must exist before Load can start the worker, because LoadEmployees clears
        /// it and adds to it.
        /// </summary>
        public ClockInOrOutWidget()
        {
            InitializeComponent();
            _employees = new System.Collections.ObjectModel.ObservableCollection<EmployeeBaseViewModel>();
        }

        /// <summary>
        /// Wired in the Load handler. The edit value is the selected EmployeeId, parsed from its
        /// string form. An empty or non-numeric value fails TryParse, so the current employee stays
        /// unchanged.
        /// </summary>
        private void LookupEmployee_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            long empId;
            if (Int64.TryParse(e.Value?.ToString(), out empId))
            {
                var emp = EntityTools.GetEmployeeById(GlobalPM.Instance.PersistenceManager, empId, GlobalPM.Instance.GetQueryStrategy());
                SetEmployee(emp);
            }
        }

        /// <summary>
        /// Works out the clock state from the database rather than from Employee.IsClockedIn. A
        /// null or null-entity employee is still stored, but the labels and buttons keep their
        /// previous state. Any exception is logged and shown, and the method then returns.
        /// </summary>
        public void SetEmployee(Employee employee)
        {
            try
            {
                _employee = employee;
                if (_employee != null && !_employee.IsNullEntity)
                {
                    txtUsername.Text = _employee.UserName;
                    // The query runs inside a using block, so the service is disposed before the
                    // results are examined.
                    EntityList<Timecard> l = new EntityList<Timecard>();

                    #region -   query for current timecard   -
                    using (TimecardService svc = new TimecardService())
                    {
                        // GET THE EMPLOYEE'S TIMECARDS
                        RdbQuery q = new RdbQuery(typeof(Timecard));
                        q.AddClause(TimecardDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, _employee.EmployeeId);

                        // ONLY THOSE WITHOUT A CLOCKOUT
                        q.AddClause(TimecardDataRow.ClockOutDateTimeEntityColumn, EntityQueryOp.EQ, null);

                        l = svc.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, q, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }
                    #endregion

                    // SET THE CURRENT TIMECARD
                    if (l != null && l.Count() > 0)
                    {
                        // With two open timecards, for example clocked in at 08:00 and at 13:00,
                        // the warning appears and the 13:00 one is taken by the descending sort
                        // below.
                        if (l.Count > 1)
                            XtraMessageBox.Show("There are several Timecards without a clockout timestamp, this needs to be fixed by a manager.", "Timecard issue", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        _currentTimecard = l.OrderByDescending(i => i.ClockInDateTime).FirstOrDefault();

                        #region -   check if timecard is of current store   -

                        // Guards against a null entity or a timecard already closed, even though
                        // the query asked only for open ones.
                        if (_currentTimecard != null && !_currentTimecard.IsNullEntity && _currentTimecard?.ClockOutDateTime == null)
                        {
                            // An open timecard at another store allows clock-out only and shows
                            // that store's name. The early return skips today's total, which is
                            // counted only for this store.
                            if (_currentTimecard.InvGroupId != GlobalPM.Instance.InvGroupId)
                            {
                                XtraMessageBox.Show($"Current Open Timecard is for the {_currentTimecard.InvGroup.DisplayName} Location!\r\nCannot be clocked in at 2 locations at the same time.\r\nClock out before clocking in at this location.", "Cannot be clocked 2x", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                btnClockOut.Enabled = true;
                                btnClockIn.Enabled = false;
                                lblStoreName.Text = _currentTimecard.InvGroup.DisplayName;
                                return;
                            }

                            lblClockedInAtValue.Text = _currentTimecard.ClockInDateTime.ToString("G");
                        }
                        else // CURRENT TIMECARD IS NULL OR ALREADY CLOCKED OUT
                        {
                            lblStoreName.Text = GlobalPM.Instance.InvGroupName;
                            lblClockedInAtValue.Text = string.Empty;
                        }

                        // An open timecard here enables clock-out and disables clock-in. A closed
                        // one reverses that.
                        btnClockOut.Enabled = _currentTimecard == null || _currentTimecard?.ClockOutDateTime == null;
                        btnClockIn.Enabled = _currentTimecard != null && _currentTimecard?.ClockOutDateTime != null;

                        #endregion
                    }
                    else
                    {
                        // With no open timecard, the employee can only clock in.
                        btnClockOut.Enabled = false;
                        btnClockIn.Enabled = true;
                        lblClockedInAtValue.Text = "N/A";
                    }

                    #region   populate today's total   
                    // GET ALL TIMECARDS FOR THIS EMPLOYEE TODAY FOR THIS STORE
                    EntityList<Timecard> timecards = EntityTools.GetEmployeeTimecardsForCurrentStoreToday(GlobalPM.Instance.PersistenceManager, _employee.EmployeeId, GlobalPM.Instance.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    // Adds up every timecard of today at this store, counting a still-open one up
                    // to now. Example: 09:00–12:00 closed (10800 s) plus 13:00 open at 14:30 (5400
                    // s) gives 16200 s, shown as "4 hours 30 minutes 0 seconds".
                    double totalSeconds = 0;
                    foreach (var tc in timecards?.ToList())
                    {
                        // The try block is inside the loop, so a bad timecard is logged and
                        // skipped while the rest are still summed.
                        try
                        {
                            if (tc != null && !tc.IsNullEntity)
                            {
                                DateTime clockOutDt = tc.ClockOutDateTime ?? DateTime.Now;
                                totalSeconds += (clockOutDt - tc.ClockInDateTime).TotalSeconds;
                            }
                        }
                        catch (Exception Ex)
                        {
                            EntityServices.Services.LoggingService.Instance.LogException(Ex, GlobalPM.Instance.ExCoreInfo);
                        }

                    }

                    // The custom format prints the hours, minutes and seconds parts of the
                    // TimeSpan.
                    TimeSpan t = TimeSpan.FromSeconds(totalSeconds);
                    string answer = string.Format("{0:%h} hours {0:%m} minutes {0:%s} seconds",
                            t);

                    lblTodaysTotalValue.Text = answer ?? "";

                    #endregion
                }
            }
            catch (Exception Ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(Ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Uses the _employee set by SetEmployee; with none, the exception is caught, logged and
        /// shown. The flag is set before the save so that the employee and the new timecard are
        /// written in one batch.
        /// </summary>
        private void btnClockIn_Click(object sender, EventArgs e)
        {
            try
            {
                _employee.IsClockedIn = true;
                _currentTimecard = Timecard.Create(GlobalPM.Instance.PersistenceManager, _employee, GlobalPM.Instance.InvGroupId, DateTime.Now, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                if (_currentTimecard != null && !_currentTimecard.IsNullEntity)
                {
                    // Saving both entities together keeps the employee's clocked-in flag and the
                    // timecard row in step.
                    var saveWrapper = GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { _employee, _currentTimecard }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    if (saveWrapper.SaveResult != null && saveWrapper.SaveResult.Ok)
                    {
                        lblClockedInAtValue.Text = _currentTimecard.ClockInDateTime.ToString("G");
                        // Both buttons follow the in-memory flag set above, so after a good save
                        // only clock-out stays enabled.
                        btnClockOut.Enabled = _employee.IsClockedIn;
                        btnClockIn.Enabled = !_employee.IsClockedIn;

                        #region   populate today's total   
                        // GET ALL TIMECARDS FOR THIS EMPLOYEE TODAY FOR THIS STORE
                        EntityList<Timecard> timecards = EntityTools.GetEmployeeTimecardsForCurrentStoreToday(GlobalPM.Instance.PersistenceManager, _employee.EmployeeId, GlobalPM.Instance.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                        // The printout and ClockInComplete run only when today's query returns at
                        // least one timecard. The new timecard, once saved, normally gives one.
                        if (timecards?.Count > 0)
                        {
                            double totalSeconds = 0;
                            foreach (var tc in timecards?.ToList())
                            {
                                DateTime clockOutDt = tc.ClockOutDateTime ?? DateTime.Now;
                                totalSeconds += (clockOutDt - tc.ClockInDateTime).TotalSeconds;
                            }

                            TimeSpan t = TimeSpan.FromSeconds(totalSeconds);
                            string answer = string.Format("{0:%h} hours {0:%m} minutes {0:%s} seconds",
                                    t);

                            lblTodaysTotalValue.Text = answer ?? "";

                            if (GlobalPM.Instance.CompanySettings.EnableTimecardPrintout)
                            {
                                // The chit is printed from the saved timecard's Id, so it must
                                // come after a successful save.
                                ReceiptPrinterTools.PrintTimecardChit(_currentTimecard.Id);
                            }

                            // BACK TO CONFIRMATION PAGE
                            ClockInComplete?.Invoke();
                        }
                        #endregion
                    }
                    else
                    {
                        // A failed save with no exception shows nothing, and the widget stays as
                        // it was.
                        if (saveWrapper?.SaveResult?.Exception != null)
                        {
                            XtraMessageBox.Show(saveWrapper.SaveResult.Exception.Message);
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("There was a problem clocking in. Please try again.");
                }
            }
            catch (Exception Ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(Ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Needs an open _currentTimecard from SetEmployee or a prior clock-in. It closes that
        /// timecard, stores its duration and saves it together with the employee's cleared flag.
        /// </summary>
        private void btnClockOut_Click(object sender, EventArgs e)
        {
            try
            {
                _employee.IsClockedIn = false;
                _currentTimecard.ClockOutDateTime = DateTime.Now;
                _currentTimecard.ModifiedBy = _employee.EmployeeId;
                _currentTimecard.ModifyDate = DateTime.Now;
                // ModifyDate was set just above, so the fallback is not reached. The result is the
                // seconds from clock-in to roughly the clock-out moment; for example, 09:00 to
                // 12:30 stores 12600.
                var totalSeconds = ((_currentTimecard.ModifyDate ?? DateTime.Now) - _currentTimecard.ClockInDateTime).TotalSeconds;
                _currentTimecard.TotalSeconds = totalSeconds;

                var saveWrapper = GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { _employee, _currentTimecard }, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                if (saveWrapper.SaveResult != null && saveWrapper.SaveResult.Ok)
                {
                    lblClockedInAtValue.Text = string.Empty;
                    btnClockOut.Enabled = _employee.IsClockedIn;
                    btnClockIn.Enabled = !_employee.IsClockedIn;

                    #region   populate today's total   
                    // GET ALL TIMECARDS FOR THIS EMPLOYEE TODAY FOR THIS STORE
                    EntityList<Timecard> timecards = EntityTools.GetEmployeeTimecardsForCurrentStoreToday(GlobalPM.Instance.PersistenceManager, _employee.EmployeeId, GlobalPM.Instance.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    if (timecards?.Count > 0)
                    {
                        // The variable is reused for the day's total across all of today's
                        // timecards here. The value already stored on the timecard is kept.
                        totalSeconds = 0;
                        foreach (var tc in timecards?.ToList())
                        {
                            DateTime clockOutDt = tc.ClockOutDateTime ?? DateTime.Now;
                            totalSeconds += (clockOutDt - tc.ClockInDateTime).TotalSeconds;
                        }

                        TimeSpan t = TimeSpan.FromSeconds(totalSeconds);
                        string answer = string.Format("{0:%h} hours {0:%m} minutes {0:%s} seconds",
                                t);
                        lblTodaysTotalValue.Text = answer ?? "";

                        if (GlobalPM.Instance.CompanySettings.EnableTimecardPrintout)
                        {
                            // Prints a chit for the timecard that was just closed, after the save
                            // has succeeded.
                            ReceiptPrinterTools.PrintTimecardChit(_currentTimecard.Id);
                        }

                        // BACK TO CONFIRMATION PAGE
                        ClockOutComplete?.Invoke();
                    }

                    #endregion
                }
                else
                {
                    if (saveWrapper?.SaveResult?.Exception != null)
                    {
                        XtraMessageBox.Show(saveWrapper.SaveResult.Exception.Message);
                    }
                }
            }
            catch (Exception Ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(Ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(Ex.Message);
            }
        }


        /// <summary>
        /// Runs on the worker thread. It only fills _employees; binding waits for the completion
        /// handler.
        /// </summary>
        private void bgwGetEmployees_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadEmployees();
        }

        /// <summary>
        /// Lists employees assigned to the current store from a view and wraps each one in a view
        /// model. Clearing first means a repeat call replaces the list instead of adding
        /// duplicates. Errors are logged and shown, leaving the list empty or partly filled.
        /// </summary>
        public void LoadEmployees()
        {
            try
            {
                // GET ALL EMPLOYEES ASSIGNED TO THIS STORE
                RdbQuery q = new RdbQuery(typeof(viewEmployeeAssignedStore));
                q.AddClause(viewEmployeeAssignedStoreDataRow.EASInvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                EntityList<viewEmployeeAssignedStore> data = GlobalPM.Instance.PersistenceManager.GetEntities<viewEmployeeAssignedStore>(q, GlobalPM.Instance.GetQueryStrategy());

                _employees.Clear();
                foreach (var item in data?.ToList())
                {
                    _employees.Add(new EmployeeBaseViewModel(item));
                }
            }
            catch (Exception Ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(Ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Runs after DoWork finishes and binds the filled collection to the lookup. If an employee
        /// was already set, it is selected so the lookup matches the labels.
        /// </summary>
        private void bgwGetEmployees_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bsEmployees.DataSource = _employees;
            if (_employee != null)
            {
                lookupEmployee.EditValue = _employee.EmployeeId;
            }
        }

        /// <summary>
        /// Shows the current store. The permission decides whether the operator sees only
        /// themselves in a read-only box or can pick any employee of the store, which is the only
        /// case that starts the background load.
        /// </summary>
        private void ClockInOrOutWidget_Load(object sender, EventArgs e)
        {
            lblStoreName.Text = GlobalPM.Instance.InvGroupName;
            lookupEmployee.CloseUp += LookupEmployee_CloseUp;

            if (!GlobalPM.Instance.EmployeeHasPermission("CAN_CLOCK_IN_OR_CLOCK_OUT_OTHERS"))
            {
                lookupEmployee.Visible = false;
                txtUsername.Visible = true;
                txtUsername.ReadOnly = true;
                txtUsername.EditValue = GlobalPM.Instance.Employee.UserName;
            }
            else
            {
                lookupEmployee.Visible = true;
                txtUsername.Visible = false;
                bgwGetEmployees.RunWorkerAsync();
            }
        }

        /// <summary>
        /// A running employee load is asked to stop before the host is told to close the widget.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            bgwGetEmployees_CancelAsync();
            CloseWidget?.Invoke();
        }

        /// <summary>
        /// The IsBusy check means nothing is requested when no load is running. Any exception from
        /// the request is only logged, so closing is not interrupted.
        /// </summary>
        public void bgwGetEmployees_CancelAsync()
        {
            try
            {
                if (bgwGetEmployees.IsBusy)
                {
                    bgwGetEmployees.CancelAsync();
                }
            }
            catch (Exception Ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(Ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }
}
