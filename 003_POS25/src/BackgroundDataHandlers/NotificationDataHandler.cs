/*
 * Counts new notifications for the logged-in employee, inventory group and workstation, and stores
 * the count in the static DataItem. Unless a user is logged in and notifications are enabled,
 * GetData only resets the count. It returns early when the persistence manager reports no
 * connection. Otherwise it runs a pass-through SQL batch that executes a stored procedure through
 * a cached dynamic entity type and reads an integer from the returned rows. QueryInProgress is
 * cleared on every exit path.
 */
using System;
using System.Linq;

using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;

namespace POS2_5.BackgroundDataHandlers
{
    public class NotificationDataHandler
    {
        public static int DataItem;
        public static bool QueryInProgress;
        private static Type _getNotificationDynamicType;

        public static void GetData()
        {
            // Resetting first makes a skipped, disconnected or failed check report zero.
            DataItem = 0;

            try
            {
                if (GlobalPM.Instance.IsLoggedIn && GlobalPM.Instance.EnableNotifications)
                {
                    if (!PmUtilities.IsConnected(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.LoggingLevel))
                    {
                        LoggingService.Instance.LogInfo("Persistence Manager is not connected!", GlobalPM.Instance.LoggingLevel);
                        // Clears QueryInProgress before returning early.
                        QueryInProgress = false;
                        return;
                    }

                    int newNotfications = 0;

                    procCheckNewNotificationsSearchDTO dto = new procCheckNewNotificationsSearchDTO()
                    {
                        UserId = GlobalPM.Instance.Employee.EmployeeId,
                        InvGroupId = GlobalPM.Instance.InvGroupId,
                        WorkstationId = GlobalPM.Instance.Workstation.WorkstationId
                    };

                    // With ids 5, 2 and 9, the batch ends with "@userId = 5, @invGroupId = 2,
                    // @wkstId = 9".
                    string strRetval = 
                         "DECLARE\t@return_value int " +
                         "EXEC\t@return_value = [dbo].[procCheckNewNotifications] " +
                         string.Format("@userId = {0}, @invGroupId = {1}, @wkstId = {2}", dto.UserId, dto.InvGroupId, dto.WorkstationId);

                    // The dynamic type is created on the first call and kept in a static field, so
                    // every later call reuses it.
                    if (_getNotificationDynamicType == null)
                    {
                        _getNotificationDynamicType = EntityTools.CreateType(typeof(int), "procCheckNewNotificationsPassThru", LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }

                    IEntityQuery getNotificationQry = new PassthruRdbQuery(_getNotificationDynamicType, strRetval);

                    var data = GlobalPM.Instance.PersistenceManager.GetEntities<DynamicEntity>(getNotificationQry);

                    if(data != null && data.Count > 0)
                    {
                        // Each row whose first item is non-null overwrites the count with the
                        // integer at index 1, so the last such row wins. Rows with a null or empty
                        // item array leave the count unchanged.
                        foreach(var item in data)
                        {
                            var firstItem = item.ItemArray?.Any() == true ? 
                                            item.ItemArray.FirstOrDefault() :
                                            null;

                            if(firstItem != null)
                            {
                                var itemArrayTool = new EntityServices.Utilities.ItemArrayUtilities(item.ItemArray);
                                newNotfications = itemArrayTool.GetInt(1);
                            }
                        }
                    }

                    DataItem = newNotfications;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            QueryInProgress = false;
        }
    }
}
