/*
 * Backs a screen that writes a notification. It loads the current company's stores, workstations
 * and employees into lookup lists, narrows the workstation and employee lists to a chosen store,
 * and saves one Notification built from the bound NotificationVM. GetWorkstations and GetEmployees
 * must run before FilterWorkstations and FilterEmployees, because filtering reads the entity lists
 * those calls fill. Until then those lists are null. Each Get method logs and swallows its own
 * errors, so the matching lookup list can end up partial or empty. CreateNotification reports the
 * save outcome only as a bool.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EntityServices.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;
using POS2_5.Common;
using EntityServices.Services;

namespace POS2_5.ViewModels
{
    public class CreateNotificationViewModel : BaseViewModel
    {
        // Private members
        private NotificationViewModel _notificationVM;
        /// <summary>
        /// The logger and logging level passed in are handed to every service query and save here,
        /// so they all log with the caller's settings.
        /// </summary>
        private ILoggingService _logger;
        private string _loggingLevel;
        private ObservableCollection<GeneralLookupViewModel> _invGroups;
        private ObservableCollection<GeneralLookupViewModel> _employees;
        private ObservableCollection<GeneralLookupViewModel> _workstations;
        private ObservableCollection<PriorityViewModel> _priorities;

        // Constructor
        public CreateNotificationViewModel(ILoggingService logger,
                                            string loggingLevel)
        {
            _logger = logger;
            _loggingLevel = loggingLevel;

            NotificationVM = new NotificationViewModel();
            InvGroups = new ObservableCollection<GeneralLookupViewModel>();
            Workstations = new ObservableCollection<GeneralLookupViewModel>();
            Employees = new ObservableCollection<GeneralLookupViewModel>();
            Priorities = new ObservableCollection<PriorityViewModel>();

            // Priorities is a fixed list of six entries, 0 through 5, filled once here; no method
            // in this class adds to it or removes from it.
            Priorities.Add(new PriorityViewModel(0));
            Priorities.Add(new PriorityViewModel(1));
            Priorities.Add(new PriorityViewModel(2));
            Priorities.Add(new PriorityViewModel(3));
            Priorities.Add(new PriorityViewModel(4));
            Priorities.Add(new PriorityViewModel(5));
        }

        // Public properties
        public NotificationViewModel NotificationVM
        {
            get { return _notificationVM; }
            set
            {
                _notificationVM = value;
                NotifyPropertyChanged("NotificationVM");
            }
        }
        /// <summary>
        /// These hold the raw entities from the last matching Get call and stay null until it runs.
        /// FilterWorkstations and FilterEmployees read them, and the lookup collections are built
        /// from them.
        /// </summary>
        public EntityList<InvGroup> InvGroupEntities { get; private set; }
        public EntityList<Workstation> WorkstationEntities { get; private set; }
        public EntityList<Employee> EmployeeEntities { get; private set; }

        // Public methods

        public void GetStores()
        {
            // The list is replaced before the try, so a failed query leaves InvGroupEntities empty
            // rather than holding the previous result.
            InvGroupEntities = new EntityList<InvGroup>();
            try
            {
                InvGroups.Clear();
                using (InvGroupService invGroupService = new InvGroupService())
                {
                    RdbQuery invGroupQuery = new RdbQuery(typeof(InvGroup));
                    // Only stores whose company code matches the signed-in company are loaded.
                    invGroupQuery.AddClause(InvGroup.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    InvGroupEntities.AddRange(invGroupService.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, invGroupQuery, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel));
                }
                foreach (InvGroup invGroup in InvGroupEntities?.ToList())
                {
                    InvGroups.Add(new GeneralLookupViewModel(invGroup.InvGroupId, invGroup.DisplayName));
                }

            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller gets no signal beyond a
                // short or empty InvGroups.
                _logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }
        public void GetWorkstations()
        {
            WorkstationEntities = new EntityList<Workstation>();
            try
            {
                Workstations.Clear();
                // The current workstation is added first, and the query below excludes its id, so
                // it appears once, at the top. Example: if the current id is 7, the list is 7
                // followed by every other workstation in the company.
                WorkstationEntities.Add(GlobalPM.Instance.Workstation);
                using (WorkstationService workstationService = new WorkstationService())
                {
                    RdbQuery workstationQuery = new RdbQuery(typeof(Workstation));
                    workstationQuery.AddClause(Workstation.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    workstationQuery.AddClause(Workstation.WorkstationIdEntityColumn, EntityQueryOp.NE, GlobalPM.Instance.Workstation.WorkstationId);
                    WorkstationEntities.AddRange(workstationService.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, workstationQuery, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel));
                }
                foreach (Workstation workstation in WorkstationEntities?.ToList())
                {
                    Workstations.Add(new GeneralLookupViewModel(workstation.WorkstationId, workstation.WorkstationName));
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// A store id of 0 means no store is chosen, so the method returns and leaves Employees as
        /// it was. Otherwise it rebuilds Employees with only the loaded employees who have an
        /// EmployeeAssignStores row for that store. GetEmployees must have run first: with
        /// EmployeeEntities null, the foreach receives null and throws, and nothing here catches
        /// it.
        /// </summary>
        internal void FilterEmployees(long receivingInvGroupId)
        {
            if (receivingInvGroupId == 0L) return;
            Employees.Clear();
            foreach (Employee employee in EmployeeEntities?.ToList())
            {
                EmployeeAssignStore employeeAssignStore = employee.EmployeeAssignStores.FirstOrDefault(i => i.InvGroupId.Equals(receivingInvGroupId));
                // A missing match (null) and a returned null entity are both treated as "not
                // assigned to this store".
                if (employeeAssignStore != null && !employeeAssignStore.IsNullEntity)
                {
                    //User belongs to that store so add it to the list of users.
                    Employees.Add(new GeneralLookupViewModel(employee.EmployeeId, employee.UserName));
                }
            }

        }

        /// <summary>
        /// Builds a notification stamped with the current employee, workstation and store, then
        /// copies the targeting flags and content from NotificationVM. If type is Transfer, id goes
        /// into TransferId; if it is Receiving, id goes into ReceivingId; for null or any other
        /// type neither is set. Returns true only when the save result exists and is Ok. An
        /// exception is logged and returns false.
        /// </summary>
        internal bool CreateNotification(System.Type type = null, long? id = null)
        {
            try
            {
                Notification notification = Notification.Create(GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.Employee.EmployeeId, GlobalPM.Instance.Workstation.WorkstationId, GlobalPM.Instance.InvGroupId,
                    _logger, _loggingLevel);
                notification.ForSpecificStore = NotificationVM.ForSpecificStore;
                notification.ForSpecificWorkstation = NotificationVM.ForSpecificWorkstation;
                notification.ForSpecificUser = NotificationVM.ForSpecificUser;
                if (type != null && type.Equals(typeof(Transfer)))
                {
                    notification.TransferId = id;
                }

                if (type != null && type.Equals(typeof(RT2_5.Models.Receiving)))
                {
                    notification.ReceivingId = id;
                }

                // Each receiving id is copied only when its flag is set. For example, with
                // ForSpecificUser false, a ReceivingUserId picked on the screen is not saved.
                if (notification.ForSpecificUser)
                {
                    notification.ReceivingUserId = NotificationVM.ReceivingUserId;
                }
                if (notification.ForSpecificWorkstation)
                {
                    notification.ReceivingWorkstationId = NotificationVM.ReceivingWorkstationId;
                }
                if (notification.ForSpecificStore)
                {
                    notification.ReceivingInvGroupId = NotificationVM.ReceivingInvGroupId;
                }
                notification.NotificationTitle = NotificationVM.NotificationTitle;
                notification.NotificationBody = NotificationVM.NotificationBody;
                notification.Priority = NotificationVM.Priority;
                // A new notification always starts unread and not marked for deletion.
                notification.HasBeenRead = false;
                notification.MarkedForDeletion = false;

                // SaveEntitesSafely takes a list, so the single notification is wrapped in a
                // one-item list.
                EntityList<Entity> entities = new EntityList<Entity>();
                entities.Add(notification);
                SaveResultWrapper resultWrapper = GlobalPM.Instance.SaveEntitesSafely(entities, _logger, _loggingLevel);
                if (resultWrapper.SaveResult != null && resultWrapper.SaveResult.Ok)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return false;
            }
        }

        /// <summary>
        /// Uses the same zero-id guard as FilterEmployees. It rebuilds Workstations from the loaded
        /// workstations whose InvGroupId matches, and this includes the current workstation if it
        /// belongs to that store. GetWorkstations must have run first, otherwise the null list
        /// makes the foreach throw.
        /// </summary>
        internal void FilterWorkstations(long receivingInvGroupId)
        {
            if (receivingInvGroupId == 0L) return;
            Workstations.Clear();
            foreach (Workstation workstation in WorkstationEntities?.Where(i => i.InvGroupId.Equals(receivingInvGroupId))?.ToList())
            {
                Workstations.Add(new GeneralLookupViewModel(workstation.WorkstationId, workstation.WorkstationName));
            }
        }

        /// <summary>
        /// Loads every employee of the company with no store filter; FilterEmployees narrows the
        /// list later.
        /// </summary>
        public void GetEmployees()
        {
            EmployeeEntities = new EntityList<Employee>();
            try
            {
                Employees.Clear();
                using (EmployeeService employeeService = new EmployeeService())
                {
                    RdbQuery employeeQuery = new RdbQuery(typeof(Employee));
                    employeeQuery.AddClause(Employee.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    EmployeeEntities.AddRange(employeeService.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, employeeQuery, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel));

                }
                foreach (Employee employee in EmployeeEntities?.ToList())
                {
                    Employees.Add(new GeneralLookupViewModel(employee.EmployeeId, employee.UserName));
                }

            }
            catch (Exception ex)
            {
                _logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Replacing the collection raises a change notification. The Get and Filter methods
        /// instead clear and refill the existing instance.
        /// </summary>
        public ObservableCollection<GeneralLookupViewModel> InvGroups
        {
            get
            {
                return _invGroups;
            }
            set
            {
                _invGroups = value;
                NotifyPropertyChanged("InvGroups");
            }
        }

        public ObservableCollection<GeneralLookupViewModel> Workstations
        {
            get
            {
                return _workstations;
            }
            set
            {
                _workstations = value;
                NotifyPropertyChanged("Workstations");
            }
        }

        public ObservableCollection<GeneralLookupViewModel> Employees
        {
            get
            {
                return _employees;
            }
            set
            {
                _employees = value;
                NotifyPropertyChanged("Employees");
            }
        }

        public ObservableCollection<PriorityViewModel> Priorities
        {
            get
            {
                return _priorities;
            }
            set
            {
                _priorities = value;
                NotifyPropertyChanged("Priorities");
            }
        }
    }
}
