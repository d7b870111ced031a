using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    /// <summary>Reads, deletes and connection checks on a PersistenceManager.</summary>
    public static class PmUtilities
    {
        public static EntityList<T> GetEntities<T>(PersistenceManager pm, IEntityQuery query, QueryStrategy strategy) where T : Entity
        {
            return pm.GetEntities<T>(query, strategy ?? QueryStrategy.Normal);
        }

        /// <summary>All pages of a paged query, from its current page on.</summary>
        public static EntityList<T> GetEntities<T>(PersistenceManager pm, PagedRdbQuery query, QueryStrategy strategy) where T : Entity
        {
            var all = new EntityList<T>();
            while (true)
            {
                all.AddRange(pm.GetEntities<T>(query, strategy ?? QueryStrategy.Normal));
                if (query.IsLastPage)
                    return all;
                query.NextPage();
            }
        }

        public static T GetEntity<T>(PersistenceManager pm, IEntityQuery query, QueryStrategy strategy) where T : Entity
        {
            return pm.GetEntity<T>(query, strategy ?? QueryStrategy.Normal);
        }

        /// <summary>True when the manager is connected; a manager that is not is asked to connect once.</summary>
        public static bool IsConnected(PersistenceManager pm, ILoggingService logger, string loggingLevel)
        {
            if (pm == null)
                return false;
            if (pm.IsConnected)
                return true;
            try
            {
                logger?.LogTrace("PmUtilities", "Persistence Manager not connected, connecting.", loggingLevel);
                pm.Connect();
            }
            catch (PersistenceServerException ex)
            {
                logger?.LogException(ex, loggingLevel);
            }
            return pm.IsConnected;
        }

        /// <summary>The longest string the column holds, or unlimitedLength when the column has no limit.</summary>
        public static int GetStringFieldLength(EntityColumn column, int unlimitedLength = 0)
        {
            return column != null && column.MaxLength > 0 ? column.MaxLength : unlimitedLength;
        }

        /// <summary>Marks an entity deleted in its manager (an unsaved one leaves the cache) and logs what was deleted.</summary>
        public static void DeleteEntity(Entity entity, string description, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            if (entity == null || entity.IsNullEntity)
                return;
            try
            {
                var key = entity.PrimaryKey?.ToString();
                entity.Delete();
                logger?.LogTrace("PmUtilities", $"Deleted {key} {description}", exCoreInfo?.LoggingLevel);
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
            }
        }
    }

    /// <summary>Puts a manager's cache right after a save that failed.</summary>
    public static class PmCleanUpTools
    {
        /// <summary>After a failed save: the rows the server already holds under a key the save tried to insert are fetched again.</summary>
        public static void RunCleanup(PersistenceManager pm, Exception ex, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            if (ex is PersistenceManagerSaveException saveEx)
                FixDuplicatePKErrors(pm, saveEx, logger, exCoreInfo);
        }

        /// <summary>
        /// When the server reports a duplicate-key insert, the rows with those keys are fetched with TargetChanges, so the cache
        /// holds the server rows and the next save does not insert them a second time.
        /// </summary>
        public static void FixDuplicatePKErrors(PersistenceManager pm, PersistenceManagerSaveException ex, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                if (pm == null || ex == null || !ex.Message.Contains("Cannot insert duplicate key"))
                    return;
                var keys = ex.SaveResult?.EntitiesWithErrors?.Where(e => e != null).Select(e => e.PrimaryKey).Distinct().ToArray() ?? new PrimaryKey[0];
                if (keys.Length == 0)
                    return;
                logger?.LogTrace("PmCleanUpTools", $"Refetching {keys.Length} duplicate keys", exCoreInfo?.LoggingLevel);
                pm.GetEntities(keys, new QueryStrategy(FetchStrategy.DataSourceOnly, MergeStrategy.TargetChanges));
            }
            catch (Exception cleanupEx)
            {
                logger?.LogException(cleanupEx, exCoreInfo);
            }
        }
    }
}
