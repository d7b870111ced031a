/*
 * Flattens a Timecard entity into read-only values for a grid row. The employee's user name is
 * looked up from its entity cache, and the inventory group's display name is read when a group is
 * present. The entity itself is kept as well, so the caller can reach the row's Timecard.
 */
using System;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace RT_CoreUi.ViewModels
{
    /// <summary>A timecard row: who, where, when in and when out.</summary>
    public class TimecardViewModel
    {
        public TimecardViewModel(Timecard timecard)
        {
            Timecard = timecard;
            TimecardId = timecard.Id;
            EmployeeId = timecard.EmployeeId;
            // The query runs with QueryStrategy.CacheOnly, so it never goes to the database. If
            // the employee is not already cached, or the timecard has no PersistenceManager,
            // UserName is null.
            UserName = ((Entity)timecard).PersistenceManager?.GetEntities<Employee>(QueryStrategy.CacheOnly).FirstOrDefault(e => e.EmployeeId == timecard.EmployeeId)?.UserName;
            // This is null when the timecard has no InvGroup.
            InvGroupName = timecard.InvGroup?.DisplayName;
            ClockInDateTime = timecard.ClockInDateTime;
            // This is nullable, so a timecard with no clock-out time gives null here.
            ClockOutDateTime = timecard.ClockOutDateTime;
        }

        public Timecard Timecard { get; }

        public long TimecardId { get; }

        public long EmployeeId { get; }

        public string UserName { get; }

        public string InvGroupName { get; }

        public DateTime ClockInDateTime { get; }

        public DateTime? ClockOutDateTime { get; }
    }
}
