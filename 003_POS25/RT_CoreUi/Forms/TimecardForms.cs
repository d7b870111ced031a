/*
 * Two dialogs share one timecard editor. The base class lays out the employee list and the
 * clock-in and clock-out pickers, checks the input, and saves. A subclass supplies the Timecard
 * through TimecardFor: AddTimecard creates a new one for the current store, and UpdateTimecard
 * returns the one it was given and preloads its values. Both subclasses must call ShowEmployees
 * before anything selects an employee, because the selection is made from the list's items.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.Forms
{
    /// <summary>
    /// The fields of a timecard: the employee, the clock-in and the clock-out (left empty for a
    /// shift that is still open). The subclass makes or changes the timecard.
    /// </summary>
    public abstract class TimecardFormBase : XtraForm
    {
        private readonly ComboBox _employees = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, 16), Width = 260 };
        private readonly DateTimePicker _clockIn = new DateTimePicker { Location = new Point(130, 52), Width = 260, Format = DateTimePickerFormat.Custom, CustomFormat = "g" };
        /// <summary>
        /// ShowCheckBox lets the user clear the clock-out, and an unchecked picker is saved as a
        /// null clock-out.
        /// </summary>
        private readonly DateTimePicker _clockOut = new DateTimePicker { Location = new Point(130, 88), Width = 260, Format = DateTimePickerFormat.Custom, CustomFormat = "g", ShowCheckBox = true };

        protected TimecardFormBase(string caption, PersistenceManager pm, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            Manager = pm;
            Logger = logger;
            ExCoreInfo = exCoreInfo;
            Ui.Dialog(this, caption, 420, 180);
            Ui.Label(this, "Employee", 16, 20);
            Ui.Label(this, "Clock In", 16, 56);
            Ui.Label(this, "Clock Out", 16, 92);
            Controls.Add(_employees);
            Controls.Add(_clockIn);
            Controls.Add(_clockOut);
            // Unchecked from the start, so a new card is treated as still open until a clock-out
            // is ticked.
            _clockOut.Checked = false;
            AcceptButton = Ui.Button(this, "Save", 194, 130, 100, (s, e) => Save());
            CancelButton = Ui.Button(this, "Cancel", 304, 130, 100, null, DialogResult.Cancel);
        }

        protected PersistenceManager Manager { get; }

        protected ILoggingService Logger { get; }

        protected ExCoreInfo ExCoreInfo { get; }

        public void SetLogo(Icon logo)
        {
            Ui.SetLogo(this, logo);
        }

        /// <summary>
        /// Lists only active employees of the given company, sorted by user name; the combo shows
        /// each item by that name.
        /// </summary>
        protected void ShowEmployees(long companyCode, QueryStrategy queryStrategy)
        {
            foreach (var employee in Manager.GetEntities<Employee>(queryStrategy)
                .Where(e => e.CompanyCode == companyCode && !e.Inactive).OrderBy(e => e.UserName))
            {
                _employees.Items.Add(new ListItem<Employee>(employee, employee.UserName));
            }
        }

        protected void ShowTimecard(Timecard timecard)
        {
            // If no listed employee has the card's EmployeeId, FirstOrDefault gives null and
            // nothing is selected.
            _employees.SelectedItem = _employees.Items.Cast<ListItem<Employee>>().FirstOrDefault(i => i.Value.EmployeeId == timecard.EmployeeId);
            // Locked because an existing card keeps its employee; only its times may change.
            _employees.Enabled = false;
            _clockIn.Value = timecard.ClockInDateTime;
            // The checkbox mirrors whether the card has a clock-out, and the value is set only
            // when one exists, so an open card keeps the picker's default time.
            _clockOut.Checked = timecard.ClockOutDateTime.HasValue;
            if (timecard.ClockOutDateTime.HasValue)
            {
                _clockOut.Value = timecard.ClockOutDateTime.Value;
            }
        }

        /// <summary>Makes or finds the timecard to save for the employee.</summary>
        protected abstract Timecard TimecardFor(Employee employee, DateTime clockIn);

        /// <summary>
        /// Checks run in order: an employee must be chosen, then a clock-out must come after the
        /// clock-in. Only then is the card fetched or created, filled in and saved.
        /// </summary>
        private void Save()
        {
            var employee = (_employees.SelectedItem as ListItem<Employee>)?.Value;
            DateTime? clockOut = _clockOut.Checked ? _clockOut.Value : (DateTime?)null;
            if (employee == null)
            {
                Ui.Warn("Choose an employee.");
                return;
            }

            // Equal times are rejected too, so a saved closed card always has a positive length.
            if (clockOut.HasValue && clockOut.Value <= _clockIn.Value)
            {
                Ui.Warn("The clock-out must come after the clock-in.");
                return;
            }

            try
            {
                var timecard = TimecardFor(employee, _clockIn.Value);
                timecard.ClockInDateTime = _clockIn.Value;
                timecard.ClockOutDateTime = clockOut;
                // The card's hours, as the clock widget keeps them at clock-out; an open card has none yet.
                timecard.TotalSeconds = clockOut.HasValue ? (clockOut.Value - _clockIn.Value).TotalSeconds : 0;
                Manager.SaveChanges(new[] { timecard });
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Undoes the manager's unsaved changes so a failed save does not leave edited
                // values in memory; the dialog stays open.
                Manager.RejectChanges();
                Logger?.LogException(ex, ExCoreInfo);
                Ui.Warn("The timecard could not be saved: " + ex.Message);
            }
        }
    }

    /// <summary>Adds a timecard for an employee of the company, in the current store.</summary>
    public class AddTimecard : TimecardFormBase
    {
        public AddTimecard(PersistenceManager pm, long companyCode, ILoggingService logger, ExCoreInfo exCoreInfo)
            : base("Add Timecard", pm, logger, exCoreInfo)
        {
            ShowEmployees(companyCode, QueryStrategy.Normal);
        }

        protected override Timecard TimecardFor(Employee employee, DateTime clockIn)
        {
            // The store comes from ExCoreInfo.InvGroup, so this dialog needs an ExCoreInfo with an
            // InvGroup set.
            return Timecard.Create(Manager, employee, ExCoreInfo.InvGroup.InvGroupId, clockIn, Logger, ExCoreInfo);
        }
    }

    /// <summary>Changes the clock-in and clock-out of a timecard.</summary>
    public class UpdateTimecard : TimecardFormBase
    {
        private readonly Timecard _timecard;

        public UpdateTimecard(PersistenceManager pm, Timecard timecard, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
            : base("Update Timecard", pm, logger, exCoreInfo)
        {
            _timecard = timecard;
            // The employee list comes from the card's own company, using the caller's query
            // strategy.
            ShowEmployees(timecard.CompanyCode, queryStrategy);
            ShowTimecard(timecard);
        }

        protected override Timecard TimecardFor(Employee employee, DateTime clockIn)
        {
            // Ignores its arguments: the card being edited is always the one given to the
            // constructor.
            return _timecard;
        }
    }
}
