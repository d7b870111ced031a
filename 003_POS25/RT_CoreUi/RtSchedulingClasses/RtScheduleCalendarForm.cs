/*
 * A store's schedule: a grid of the work orders due within a range of days built from the date
 * picked in the month calendar and the chosen view type. The setters (store, employee, view,
 * bookable work orders, selected work order) only store values, and the first list is built on
 * Shown, so setters called between construction and showing take effect. Booking sets the chosen
 * work order's DueDate to the picked day plus the hour from the spinner, saves it, and refreshes
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.RtSchedulingClasses
{
    /// <summary>
    /// The work-order schedule of a store: the work orders due in the shown days, by the hour
    /// they are due. A work order of the list given may be booked for a day and an hour within
    /// the working hours, which sets its due date and saves it.
    /// </summary>
    public class RtScheduleCalendarForm : XtraForm
    {
        private readonly PersistenceManager _pm;
        private readonly ILoggingService _logger;
        private readonly ExCoreInfo _exCoreInfo;
        private readonly MonthCalendar _calendar = new MonthCalendar { Location = new Point(16, 16), MaxSelectionCount = 1 };
        private readonly DataGridView _grid;
        private readonly ComboBox _workOrders = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private readonly NumericUpDown _hour = new NumericUpDown { Width = 60 };
        /// <summary>
        /// Zero in _invGroupId or _employeeId turns that filter off in ShowSchedule.
        /// </summary>
        private long _companyCode;
        private long _invGroupId;
        private long _employeeId;
        private SchedulerViewType _viewType = SchedulerViewType.FullWeek;

        public RtScheduleCalendarForm(PersistenceManager pm, long companyCode, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            _pm = pm;
            _companyCode = companyCode;
            _logger = logger;
            _exCoreInfo = exCoreInfo;
            Ui.Dialog(this, "Schedule", 860, 520);
            FormBorderStyle = FormBorderStyle.Sizable;
            var left = new Panel { Dock = DockStyle.Left, Width = 260 };
            Controls.Add(left);
            left.Controls.Add(_calendar);
            Ui.Label(left, "Book work order", 16, 200);
            _workOrders.Location = new Point(16, 224);
            left.Controls.Add(_workOrders);
            Ui.Label(left, "At hour", 16, 262);
            _hour.Location = new Point(90, 258);
            left.Controls.Add(_hour);
            Ui.Button(left, "Book", 16, 330, 100, (s, e) => Book());
            Ui.Button(left, "Close", 124, 330, 100, null, DialogResult.OK);
            _grid = Ui.Grid(this, "Day|Day|ddd d MMM", "Due|Due|t", "WorkOrderNum|Work Order", "Status|Status", "Notes|Notes");
            _grid.BringToFront();
            // Picking another date rebuilds the list at once.
            _calendar.DateChanged += (s, e) => ShowSchedule();
            SetWorkingHours(9, 21, true);
            Shown += (s, e) => ShowSchedule();
        }

        public void SetLogo(Icon logo)
        {
            Ui.SetLogo(this, logo);
        }

        /// <summary>Bookings are offered between these hours; showAll keeps bookings outside them in the list.</summary>
        public void SetWorkingHours(int startHour, int endHour, bool showAll)
        {
            // Both ends are clamped to 0–23 and the end is never below the start: (9, 21) gives
            // 9–21, and (22, 5) gives 22–22. The spinner then starts at the first hour.
            _hour.Minimum = Math.Max(0, Math.Min(startHour, 23));
            _hour.Maximum = Math.Max(_hour.Minimum, Math.Min(endHour, 23));
            _hour.Value = _hour.Minimum;
        }

        public void SetInvGroupId(long invGroupId)
        {
            _invGroupId = invGroupId;
        }

        /// <summary>Shows only the work orders the employee works on; 0 shows all.</summary>
        public void SetEmployeeId(long employeeId)
        {
            _employeeId = employeeId;
        }

        public void SetViewType(SchedulerViewType viewType)
        {
            _viewType = viewType;
        }

        /// <summary>The work orders that may be booked: id and number.</summary>
        public void SetWorkOrderInfo(List<GeneralLookupViewModel> workOrders)
        {
            // Replaces the whole list, so a work order selected earlier has to be selected again
            // through SetWorkOrderId.
            _workOrders.Items.Clear();
            foreach (var wo in workOrders)
            {
                _workOrders.Items.Add(new ListItem(wo.Id, wo.Display));
            }
        }

        public void SetWorkOrderId(long workOrderId)
        {
            // When the id is not in the list, the selection is cleared.
            _workOrders.SelectedItem = _workOrders.Items.Cast<ListItem>().FirstOrDefault(i => i.Id == workOrderId);
        }

        private void ShowSchedule()
        {
            var first = _calendar.SelectionStart.Date;
            // Day shows 1 day, WorkWeek 5, Month 31, and any other view 7.
            var days = _viewType == SchedulerViewType.Day ? 1 : _viewType == SchedulerViewType.WorkWeek ? 5 : _viewType == SchedulerViewType.Month ? 31 : 7;
            if (_viewType != SchedulerViewType.Day)
            {
                // Goes back to the Sunday of the picked week, or for WorkWeek to the Monday after
                // it: a Wednesday (DayOfWeek 3) gives Wednesday − 3 days, a Sunday, or − 2 days, a
                // Monday. A picked Sunday in WorkWeek moves forward to the next Monday.
                first = first.AddDays(-(int)first.DayOfWeek + (_viewType == SchedulerViewType.WorkWeek ? 1 : 0));
            }
            // The end is exclusive: with a full week, a due time on the following Sunday at 00:00
            // is left out.
            var last = first.AddDays(days);
            _grid.DataSource = _pm.GetEntities<WorkOrder>(QueryStrategy.DataSourceThenCache)
                .Where(w => w.CompanyCode == _companyCode && (_invGroupId == 0 || w.InvGroupId == _invGroupId) && !w.IsVoided)
                .Where(w => w.DueDate.HasValue && w.DueDate.Value >= first && w.DueDate.Value < last)
                .Where(w => _employeeId == 0 || w.CreatedBy == _employeeId || w.WorkOrderTechnicians.Any(t => t.EmployeeId == _employeeId))
                .OrderBy(w => w.DueDate)
                .Select(w => new
                {
                    Day = w.DueDate.Value,
                    Due = w.DueDate.Value,
                    w.WorkOrderNum,
                    Status = w.WorkOrderStatus,
                    w.Notes
                })
                .ToList();
        }

        private void Book()
        {
            if (!(_workOrders.SelectedItem is ListItem item))
            {
                Ui.Warn("Choose the work order to book.");
                return;
            }

            // Looks the work order up again by id; if none is found, the booking is dropped
            // without a message.
            var workOrder = _pm.GetEntities<WorkOrder>(QueryStrategy.DataSourceThenCache).FirstOrDefault(w => w.Id == item.Id);
            if (workOrder == null)
            {
                return;
            }

            try
            {
                // The picked date at midnight plus the spinner's hour, so hour 14 books 14:00;
                // minutes are always zero.
                workOrder.DueDate = _calendar.SelectionStart.Date.AddHours((double)_hour.Value);
                _pm.SaveChanges(new[] { workOrder });
            }
            catch (Exception ex)
            {
                _pm.RejectChanges();
                _logger?.LogException(ex, _exCoreInfo);
                Ui.Warn("The booking could not be saved: " + ex.Message);
            }
            ShowSchedule();
        }

        /// <summary>
        /// A combo item that keeps the work order id and shows its caption through ToString.
        /// </summary>
        private class ListItem
        {
            internal ListItem(long id, string caption)
            {
                Id = id;
                Caption = caption;
            }

            internal long Id { get; }

            private string Caption { get; }

            public override string ToString()
            {
                return Caption;
            }
        }
    }
}
