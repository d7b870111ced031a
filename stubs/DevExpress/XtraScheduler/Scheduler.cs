// Stands in for the DevExpress WinForms suite (scheduler view types of DevExpress.XtraScheduler).
namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType { Day, Week, Month, Timeline, WorkWeek, FullWeek, Gantt, Agenda, Year }
}
