/*
 * Keeps one process-wide instance, reached through Instance, that holds the signed-in employee,
 * workstation, store, company settings and persistence manager, plus caches such as printer
 * layouts, barcodes, employees, tender types and department names. Start-up code must set the
 * manager and these entities before the save helpers, loaders and permission checks run, because
 * many members read them without null checks. Saves pass through a static mutex, reconnect when
 * needed, drop repeated primary keys and retry on two connection messages. Background loaders
 * query on a BackgroundWorker and publish from the completed handler; other members check for
 * ClickOnce updates, hold offline transactions and build ExCoreInfo snapshots for logging.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Deployment.Application;
using System.Device.Location;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Linq.Expressions;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Extensions.EntityRelations;
using RT2_5.Models.Interfaces;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Utilities;
using RT_CoreUi.Forms;
using RT_CoreUi.Models;
using POS2_5.Properties;
using POS2_5.ViewModels;
using Timer = System.Timers.Timer;
using Unmapped = RT2_5.Models.Unmapped;
using Amazon.S3;
using POS2_5.Common;

namespace POS2_5
{
    /// <summary>
    /// This class contains Global Program info and methods relating to the running of this program
    /// </summary>
    public sealed class GlobalPM
    {
        const string PM_RDBKey = "default";
        /// <summary>
        /// Program name that every ExCoreInfo snapshot carries as ProgramName.
        /// </summary>
        private const string APP = "POS 2.5";
        private const string HYPHENALPHA = "-ALPHA";
        private const string SpaceAlpha = " ALPHA";
        private const string HYPHENBETA = "-BETA";
        private const string SPACEBETA = " BETA";
        /// <summary>
        /// Lazy with its default thread-safety mode runs the private constructor once, on the first
        /// read of Instance, even when several threads read it at the same moment.
        /// </summary>
        static readonly Lazy<GlobalPM> lazy = new Lazy<GlobalPM>(() => new GlobalPM());
        /// <summary>
        /// Serialises the save helpers below. It is an unnamed mutex, so it guards only within this
        /// process. A thread that already owns it can take it again, which the retry inside
        /// SaveEntities_NoRejectChanges relies on. Each WaitOne must be matched by one ReleaseMutex
        /// on the same thread.
        /// </summary>
        static Mutex saveLock = new Mutex();
        /// <summary>
        /// Guards adds to OfflineTransactions only; code that reads that list does not take it.
        /// </summary>
        static Mutex addOfflineLock = new Mutex();
        public static GlobalPM Instance { get { return lazy.Value; } }
        /// <summary>
        /// Set in the constructor, which runs on the first access to Instance, so it records first
        /// use of the singleton rather than process start.
        /// </summary>
        public DateTime StartUpTime { get; }
        public string CurrencySymbol { get; }
        public CompanyLabel CompanyLabel { get; set; }
        public bool HasOpenedStoreProductList = false;
        public LastQueryDurations LastQueryDurations { get; set; } = new LastQueryDurations();

        /// <summary>
        /// Runs once through the Lazy above. Offline paths are fixed from the current directory at
        /// that moment, as &lt;current directory&gt;\OfflineRepo\Transactions, so a later change of
        /// current directory does not move them. The product version is read here once and then
        /// reused by every ExCoreInfo snapshot.
        /// </summary>
        private GlobalPM()
        {
            StartUpTime = DateTime.Now;
            // Taken from the culture that is current at construction; later culture changes do not
            // update it.
            CurrencySymbol = NumberFormatInfo.CurrentInfo.CurrencySymbol;
            ProductImages = new Dictionary<string, ProductImageTempViewModel>();
            OfflineTransactions = new List<OfflineTransaction>();
            TransactionTypes = new EntityList<TransactionType>();
            CustomerListFullRefresh = false;
            _offlineArchiveDirectory = Path.Combine(Environment.CurrentDirectory, "OfflineRepo");
            _offlineTransactionDirectory = Path.Combine(_offlineArchiveDirectory, "Transactions");
            _productVersion = GetProductVersion();
            EmployeePermissions = new List<string>();
            MaxReturnValue = -1;
            NetworkState = "ONLINE";
            // The public instance properties of CartItemViewModel are read by reflection once and
            // kept, so callers can reuse the list instead of reflecting on every use.
            CartItemViewModelProperties = typeof(CartItemViewModel).GetProperties(BindingFlags.Instance | BindingFlags.Public)?.ToList();
        }

        /// <summary>
        /// Only the exact text ONLINE counts as a working network. OFFLINE, null and any other
        /// value all give false.
        /// </summary>
        public bool NetworkIsOk()
        {
            switch (Instance.NetworkState)
            {
                case "ONLINE":
                    return true;
                case "OFFLINE":
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The save methods dereference this directly, so it must be assigned before any save,
        /// query or loader runs.
        /// </summary>
        public PersistenceManager PersistenceManager { get; set; }
        /// <summary>
        /// Every query made through GetQueryStrategy and the GetEntities or GetEntity overloads
        /// without a strategy uses this one fixed strategy: data source first, then the cache.
        /// </summary>
        public QueryStrategy ActiveQueryStrategy
        {
            get
            {
                return QueryStrategy.DataSourceThenCache;
            }
        }
        public Employee Employee { get; internal set; }
        public Employee CurrentCashier { get; internal set; }
        public RT_License License { get; set; }
        public Workstation Workstation { get; internal set; }
        /// <summary>
        /// Falls back to TRACE when no workstation is loaded or its level is blank, so logging
        /// calls made before the workstation loads still get a level.
        /// </summary>
        public string LoggingLevel { get { return string.IsNullOrWhiteSpace(Instance.Workstation?.LoggingLevel) ? "TRACE" : Instance.Workstation.LoggingLevel; } }
        public CompanyInfo CompanyInfo { get; internal set; }
        public WebStoreProvider WebStoreProvider { get; internal set; }
        /// <summary>
        /// Zero stands for no web store provider.
        /// </summary>
        public long WebStoreProviderId { get { return WebStoreProvider?.Id ?? 0; } }
        /// <summary>
        /// The three provider checks compare the provider name exactly and case-sensitively. A
        /// missing provider or a missing name gives false.
        /// </summary>
        public bool IsApi2Cart { get { return WebStoreProvider?.Name?.Equals("Api2Cart") ?? false; } }
        public bool IsApi2Cart_v1_1 { get { return WebStoreProvider?.Name?.Equals("Api2Cart v1.1") ?? false; } }
        public bool IsShopify { get { return WebStoreProvider?.Name?.Equals("Shopify") ?? false; } }
        /// <summary>
        /// Reads CompanyInfo without a null check, so the company must be loaded first. The feature
        /// counts as on only when the flag is set and the percentage is above zero; a flag of true
        /// with 0 percent gives false.
        /// </summary>
        public bool CashAdvantageEnabled { get { return Instance.CompanyInfo.CashAdvantageEnabled && Instance.CompanyInfo.CashAdvantagePerc > 0; } }
        public CompanySettings CompanySettings { get; internal set; }
        public InvGroup InvGroup { get; internal set; }
        public TaxRate CurrentLocationTaxRate { get; set; }
        public List<OfflineTransaction> OfflineTransactions { get; set; }
        public EntityList<TransactionType> TransactionTypes { get; set; }
        public WorkstationPrinterLayout SalesReceiptLayout { get; set; }
        public WorkstationPrinterLayout SalesOrderReceiptLayout { get; set; }
        public WorkstationPrinterLayout EstimateLayout { get; set; }
        public EntityList<DocTrailerTemplate> DocTrailers { get; set; }
        public List<TenderTypeViewModel> CustomTenders { get; set; }
        public List<InvGroupCategoryTaxRuleViewModel> InvGroupCategories { get; set; }
        public bool IsLoggedIn { get; internal set; }
        public bool AllowWOM { get; internal set; }
        public bool IsLAN { get; set; }
        /// <summary>
        /// These shortcuts return 0 or an empty string while the underlying entity is not loaded,
        /// so they can be read before login without throwing.
        /// </summary>
        public long CompanyCode { get { return CompanyInfo?.CompanyCode ?? 0 ; } }
        public string CompanyName { get { return CompanyInfo?.CompanyName ?? string.Empty; } }
        public long InvGroupId { get { return InvGroup?.InvGroupId ?? 0 ; } }
        public string InvGroupName { get { return InvGroup?.DisplayName ?? string.Empty; } }
        public string WorkstationName { get { return Workstation?.WorkstationName ?? string.Empty; } }
        public string Username { get { return Employee?.UserName ?? string.Empty; } }
        public decimal SalesOrderMinDepositPerc
        {
            get => _salesOrderMinDepositPerc;
            set => _salesOrderMinDepositPerc = value;
        }
        public bool FilterCustomersByStore { get { return CompanyInfo?.FilterCustomersByStore ?? false; } }
        public string UserLayoutsDirectory { get; internal set; }
        public int UpdatePercentageComplete { get; set; }
        public long UpdateBytesTotal { get; set; }
        public long UpdateBytesComplete { get; set; }
        /// <summary>
        /// Both versions are set just before UpdateAsync starts in CheckForUpdates, so they
        /// describe the download that is in progress.
        /// </summary>
        public Version Update_CurrentVersion { get; set; }
        public Version Update_UpdatedVersion { get; set; }
        public Dictionary<string, ProductImageTempViewModel> ProductImages { get; set; }
        public bool CustomerListFullRefresh { get; set; }
        public List<string> EmployeePermissions { get; set; }
        public decimal MaxReturnValue { get; set; }
        /// <summary>
        /// Saves every pending change in the manager while holding saveLock. When the manager is
        /// disconnected it tries to connect, only logs a failed connect, and attempts the save
        /// anyway. A PersistenceManagerSaveException is traced with the persistence order, marks a
        /// lost connection when no network is available, runs the manager cleanup and is logged
        /// with email. The wrapper then comes back with SaveResult unset. This overload does not
        /// retry.
        /// </summary>
        public POS2_5.Common.SaveResultWrapper SaveEntities_NoRejectChanges(ILoggingService logger, string loggingLevel)
        {
            saveLock.WaitOne();
            SaveResultWrapper wrapper = new SaveResultWrapper();
            if (!Instance.PersistenceManager.IsConnected)
            {
                logger.LogTrace("Message", "Persistence Manager not Connected, Establishing Connection.", Instance.LoggingLevel);
                try
                {
                    Instance.PersistenceManager.Connect();
                }
                catch (PersistenceServerException ex)
                {
                    logger.LogException(ex, Instance.ExCoreInfo, true);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, Instance.ExCoreInfo, false);
                }
            }
            try
            {
                LoggingService.Instance.LogTrace("GlobalPM", "Starting Save", Instance.ExCoreInfo.LoggingLevel);
                // With no arguments the manager saves all of its pending changes, not a chosen
                // list.
                wrapper.SaveResult = Instance.PersistenceManager.SaveChanges();
            }
            catch (PersistenceManagerSaveException ex)
            {
                string msg = "PrimaryKeys in SaveList:";
                var keys = Instance.PersistenceManager.DefaultSaveOptions.PersistenceOrder;
                msg += Environment.NewLine + "Persistence Order:";
                foreach (var key in keys)
                {
                    msg += $"{Environment.NewLine}Type: {key}";
                }
                logger.LogTrace("Message", msg, loggingLevel);
                // GetIsNetworkAvailable only reports whether any network interface is up, and it
                // is the only test used to flag the connection as lost.
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    wrapper.ConnectionLostDurringSave = true;
                }
                PmCleanUpTools.RunCleanup(Instance.PersistenceManager, ex, LoggingService.Instance, Instance.ExCoreInfo);
                logger.LogException(ex, ExCoreInfo, true);
            }
            finally
            {
                // Released in finally, so an exception of another type still frees the lock before
                // it passes to the caller.
                saveLock.ReleaseMutex();
            }
            return wrapper;
        }

        #region Printing

        /// <summary>
        /// Gives the PrinterLayout of the workstation layout chosen for this transaction type, or
        /// null when no enabled layout for it is cached.
        /// </summary>
        internal PrinterLayout GetPrinterLayoutByTransactionType(long transactionTypeId)
        {
            return Instance.GetWorkstationPrinterLayoutByTransactionType(transactionTypeId)?.PrinterLayout;
        }

        /// <summary>
        /// Picks the workstation's layout id by transaction type: 1, 2 and 6 use the sales receipt
        /// layout, 3 the sales order layout, and 7 the estimate layout. Any other type, or a null
        /// id on the workstation, leaves the id at 0. For example, type 3 with
        /// SalesOrderReceiptLayoutId 12 returns the cached layout keyed 12, or null when
        /// LoadWorkstationPrinterLayouts did not cache 12. Workstation must be loaded.
        /// </summary>
        internal WorkstationPrinterLayout GetWorkstationPrinterLayoutByTransactionType(long transactionTypeId)
        {
            var printerLayoutId = 0L;
            if (transactionTypeId.Equals(1L) || //SalesReceipt
                transactionTypeId.Equals(2L) || //Return
                transactionTypeId.Equals(6L)) //SalesQuote
            {
                printerLayoutId = Instance.Workstation.SalesReceiptLayoutId ?? 0;
            }
            else if (transactionTypeId.Equals(3L)) //SalesOrder
            {
                printerLayoutId = Instance.Workstation.SalesOrderReceiptLayoutId ?? 0;
            }
            else if (transactionTypeId.Equals(7L)) //Estimate
            {
                printerLayoutId = Instance.Workstation.EstimateLayoutId ?? 0;
            }
            // TryGetValue leaves value null on a miss, so callers must be ready for null.
            Instance.WorkstationLayouts.TryGetValue(printerLayoutId, out WorkstationPrinterLayout value);
            return value;
        }

        #endregion

        #region Persistence Manager Save Changes
        /// <summary>
        /// Saves only the given entities while holding saveLock, with at most attemptCount retries.
        /// Null or empty input returns an empty wrapper once the connect attempt is done. Entities
        /// that share a primary key are cut down to the first one met, so a list holding the same
        /// key twice saves it once.
        /// </summary>
        public POS2_5.Common.SaveResultWrapper SaveEntities_NoRejectChanges(EntityList<Entity> entities, ILoggingService logger, string loggingLevel, int attemptCount = 3)
        {
            // Taken before the connect attempt, so connecting also runs under the lock.
            saveLock.WaitOne();
            SaveResultWrapper wrapper = new SaveResultWrapper();
            if (!Instance.PersistenceManager.IsConnected)
            {
                try
                {
                    Instance.PersistenceManager.Connect();
                }
                catch (PersistenceServerException ex)
                {
                    logger.LogException(ex, Instance.ExCoreInfo, true);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, Instance.ExCoreInfo, false);
                }
            }
            // The lock is released by hand here because these early returns sit outside the try
            // whose finally releases it.
            if (entities == null)
            {
                saveLock.ReleaseMutex();
                return wrapper;
            }
            if (entities.Count == 0)
            {
                saveLock.ReleaseMutex();
                return wrapper;
            }
            try
            {
                // GroupBy keeps the first entity met for each primary key. For example, keys A, B,
                // A give the first A and B, in that order.
                var listOfEntities = entities.GroupBy(g => g.PrimaryKey).Select(s => s.FirstOrDefault()).ToList();
                var list = new EntityList<Entity>();
                list.AddRange(listOfEntities);
                LoggingService.Instance.LogTrace("GlobalPM", "Starting Save", Instance.ExCoreInfo.LoggingLevel);
                wrapper.SaveResult = Instance.PersistenceManager.SaveChanges(list);
            }
            catch (PersistenceManagerSaveException ex)
            {
                var msg = "PrimaryKeys in SaveList:";
                // The trace walks the input list as passed, duplicates included, so it shows what
                // the caller handed in rather than the reduced list that was saved.
                foreach (var entity in entities)
                {
                    msg += $"{Environment.NewLine}{entity.PrimaryKey}, RowState: {entity.RowState}"; 
                    // This is an exact type match, so a subclass of TransactionDetail does not get
                    // its transaction id appended.
                    if (entity.GetType() == typeof(TransactionDetail))
                    {
                        var td = entity as TransactionDetail;
                        msg += $", TransactionId: {td.TransactionId}";
                    }
                }
                var keys = Instance.PersistenceManager.DefaultSaveOptions.PersistenceOrder;
                msg += Environment.NewLine + "Persistence Order:";
                foreach (var key in keys)
                {
                    msg += $"{Environment.NewLine}Type: {key}";
                }
                logger.LogTrace("Message", msg, Instance.LoggingLevel);
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    wrapper.ConnectionLostDurringSave = true;
                }
                PmCleanUpTools.RunCleanup(Instance.PersistenceManager, ex, LoggingService.Instance, Instance.ExCoreInfo);
                logger.LogException(ex, ExCoreInfo, true);
                // A retry runs only for the two connection messages that IsConnectionException
                // recognises, and at most attemptCount more times. With the default of 3 that is
                // one try plus three retries. The retry's wrapper replaces this one, so the
                // caller gets back the wrapper from the last attempt.
                if (IsConnectionException(ex) && attemptCount > 0)
                {
                    // The nested call takes saveLock again on the same thread. A Mutex allows
                    // that, and the nested call releases only its own hold, leaving this level's
                    // hold to the finally below.
                    wrapper = SaveEntities_NoRejectChanges(entities, logger, loggingLevel, attemptCount - 1);
                }
            }
            finally
            {
                saveLock.ReleaseMutex();
            }
            return wrapper;
        }

        /// <summary>
        /// Filters the input more than SaveEntities_NoRejectChanges does, catches every exception,
        /// and never retries. When the save fails with a duplicate-key message, the entities that
        /// the save result lists as failed are fetched again by primary key with a TargetChanges
        /// merge. The returned wrapper has SaveResult set only when the save succeeded.
        /// </summary>
        public POS2_5.Common.SaveResultWrapper SaveEntitesSafely(EntityList<Entity> entities, ILoggingService logger, string loggingLevel)
        {
            saveLock.WaitOne();
            SaveResultWrapper wrapper = new SaveResultWrapper();
            if (!Instance.PersistenceManager.IsConnected)
            {
                try
                {
                    Instance.PersistenceManager.Connect();
                }
                catch (PersistenceServerException ex)
                {
                    logger.LogException(ex, Instance.ExCoreInfo, true);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, Instance.ExCoreInfo, false);
                }
            }
            if (entities == null)
            {
                saveLock.ReleaseMutex();
                return wrapper;
            }
            if (entities.Count == 0)
            {
                saveLock.ReleaseMutex();
                return wrapper;
            }
            try
            {
                // The filters run in order: detached entities out, then null entities, then one
                // entity per primary key. For example, an added, a detached and a null entity
                // leave only the added one.
                var listOfEntities = entities.Where(w => w.RowState != DataRowState.Detached).ToList();
                var nonNullEntities = listOfEntities.Where(w => !w.IsNullEntity).ToList();
                var listOfEntities2 = nonNullEntities.GroupBy(g => g.PrimaryKey).Select(s => s.FirstOrDefault()).ToList();
                var list = new EntityList<Entity>();
                list.AddRange(listOfEntities2);
                wrapper.SaveResult = Instance.PersistenceManager.SaveChanges(list);
            }
            catch (PersistenceManagerSaveException ex)
            {
                var msg = "PrimaryKeys in SaveList:";
                foreach (var entity in entities)
                {
                    msg += $"{Environment.NewLine}{entity.PrimaryKey}, RowState: {entity.RowState}";
                    if (entity.GetType() == typeof(TransactionDetail))
                    {
                        var td = entity as TransactionDetail;
                        msg += $", TransactionId: {td.TransactionId}";
                    }
                }
                logger.LogTrace("Message", msg, Instance.LoggingLevel);
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    wrapper.ConnectionLostDurringSave = true;
                }
                // Logged with email before the duplicate-key check; any save failure with another
                // message ends here.
                logger.LogException(ex, ExCoreInfo, true);
                // This is a substring match on the message text, not a check of an error code.
                if (ex.Message.Contains("Cannot insert duplicate key in object"))
                {
                    logger.LogTrace("Message", "Trying to Refetch Potential Duplicate Entities", Instance.LoggingLevel);
                    var duplicates = ex.SaveResult?.EntitiesWithErrors?.ToList() ?? new List<Entity>();
                    if (duplicates.Count > 0)
                    {
                        var keys = duplicates.Select(s => s.PrimaryKey).ToList();
                        if (keys.Count > 0)
                        {
                            // The fetch keeps the active fetch strategy but merges with
                            // TargetChanges; the returned list itself is not kept.
                            PersistenceManager.GetEntities(keys.ToArray(), new QueryStrategy(ActiveQueryStrategy.FetchStrategy, MergeStrategy.TargetChanges));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other exception is logged with email and swallowed, so the caller only
                // receives a wrapper without a SaveResult.
                logger.LogException(ex, ExCoreInfo, true);
            }
            // Reached after either catch block finishes, which is why the lock is released here
            // and not in a finally.
            saveLock.ReleaseMutex();
            return wrapper;
        }

        /// <summary>
        /// Always returns the fixed ActiveQueryStrategy.
        /// </summary>
        internal QueryStrategy GetQueryStrategy()
        {
            return Instance.ActiveQueryStrategy;
        }

        public bool ConnectedToPM()
        {
            return PmUtilities.IsConnected(Instance.PersistenceManager, LoggingService.Instance, Instance.LoggingLevel);
        }
        #endregion
        /// <summary>
        /// Builds a .NET currency format string from the company's cost decimal places, defaulting
        /// to 2 when CompanyInfo or the setting is missing. For example, 4 places gives C4, which
        /// formats 1.5 as a currency amount with four decimals.
        /// </summary>
        public string CostFormatString { get { return string.Format("C{0}", Instance.CompanyInfo?.CostDecimalPlaces ?? 2); } }

        /// <summary>
        /// Returns true at once when the employee already holds the permission. Otherwise it opens
        /// the modal override prompt for that permission, which blocks until closed, and returns
        /// true only when the dialog ends with OK and reports an approver id above zero. Cancel,
        /// any other result, or an approver id of 0 give false.
        /// </summary>
        public bool EmployeeHasPermissionWithOverride(string permission)
        {
            var result = true;
            if (EmployeeHasPermission(permission))
            {
                result = true;
            }
            else
            {
                // launch override
                using (var form = new SecurityOverridePrompt(Instance.PersistenceManager, Instance.CompanyCode, Instance.InvGroupId, permission, false, LoggingService.Instance, Instance.LoggingLevel))
                {
                    var dr = form.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        var approvedById = form.ApprovedById;
                        result = approvedById > 0;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The argument is trimmed, then compared case-sensitively with the stored display names. A
        /// null permission throws on Trim. Only the cached list is checked, so
        /// RetrieveEmployeePermissions must have run.
        /// </summary>
        public bool EmployeeHasPermission(string permission)
        {
            return EmployeePermissions.Contains(permission.Trim());
        }

        /// <summary>
        /// Replaces the whole permission list with the display names returned for the current
        /// employee, so Employee must be set first. Later permission changes on the server are seen
        /// only after another call.
        /// </summary>
        public void RetrieveEmployeePermissions()
        {
            var result = EntityTools.GetEmployeePerms(Instance.PersistenceManager, Instance.GetQueryStrategy(), Instance.Employee.EmployeeId);
            EmployeePermissions = result.Select(s => s.Display).ToList();
        }

        /// <summary>
        /// Reads quantity rows from the cache only, with no server call, and removes them from the
        /// manager. Failures are logged without email.
        /// </summary>
        public void RemoveQuantitiesFromCache()
        {
            try
            {
                var cached = PersistenceManager.GetEntities<InvStoreQty>(QueryStrategy.CacheOnly);
                PersistenceManager.RemoveEntities(cached);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }

        #region Entity Relations

        /// <summary>
        /// Only logs the order; it leaves the manager's order untouched.
        /// </summary>
        public void LogCurrentPersistenceOrder(ILoggingService logger, string loggingLevel)
        {
            try
            {
                //Entity Relations Settings
                var persistOrder = Instance.PersistenceManager.DefaultSaveOptions.PersistenceOrder;
                var msg = "Current Persistence Order:";
                foreach (var item in persistOrder)
                {
                    msg += $"{Environment.NewLine}Type: {item}";
                }
                logger.LogTrace("Message", msg, loggingLevel);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Besides logging, this resets the manager's persistence order to the library default and
        /// replaces any order SetPersistenceOrder set; the next SaveChanges(int) sets the sorted
        /// order again.
        /// </summary>
        public void LogDefaultPersistenceOrder(ILoggingService logger, string loggingLevel)
        {
            try
            {
                //Entity Relations Settings
                var persistOrder = Instance.PersistenceManager.DefaultSaveOptions.GetDefaultPersistenceOrder(Instance.PersistenceManager);
                Instance.PersistenceManager.DefaultSaveOptions.PersistenceOrder = persistOrder;
                var msg = "Default Persistence Order:";
                foreach (var item in persistOrder)
                {
                    msg += $"{Environment.NewLine}Type: {item}";
                }
                logger.LogTrace("Message", msg, loggingLevel);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Replaces the manager's persistence order with the entity types sorted by their
        /// relations. When the sort fails inside GetEntityRelationsTopoSort, that method returns an
        /// empty list, and that empty list is still assigned here.
        /// </summary>
        public void SetPersistenceOrder(ILoggingService logger)
        {
            try
            {
                var sortedTypes = GetEntityRelationsTopoSort(logger);
                PersistenceManager.DefaultSaveOptions.PersistenceOrder = sortedTypes;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Computes the same sort as SetPersistenceOrder but only logs the result, leaving the
        /// manager's order as it is.
        /// </summary>
        public void LogEntityRelationsTopoSort(ILoggingService logger)
        {
            try
            {
                var sortedTypes = GetEntityRelationsTopoSort(logger);
                //Entity Relations Settings
                var msg = "Sorted Persistence Order:";
                foreach (var item in sortedTypes)
                {
                    msg += $"{Environment.NewLine}Type: {item}";
                }
                logger.LogTrace("Message", msg, ExCoreInfo.LoggingLevel);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Reads the relation set from EntityRelation and orders the types with
        /// EntityRelationsTopoSort. Any exception is logged without email and the empty list is
        /// returned.
        /// </summary>
        public List<Type> GetEntityRelationsTopoSort(ILoggingService logger)
        {
            var sortedTypes = new List<Type>();
            try
            {
                var collection = EntityRelation.GetEntityRelations();
                sortedTypes = EntityRelationsTopoSort.Sort(collection).ToList();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, ExCoreInfo, false);
            }
            return sortedTypes;
        }

        #endregion

        #region Check for Update

        /// <summary>
        /// ClickOnce update check that can also start the download. It returns UpToDate when
        /// updates are not allowed, when the program is not network deployed, when no update
        /// exists, and on every caught error. Otherwise it returns UpdateAvailable, or
        /// UpdateRequired when the deployment marks the update as required. With downloadUpdate
        /// set, the download continues in the background after the return; progress fills the
        /// Update* properties and completion sets IsUpdateComplete.
        /// </summary>
        public CheckUpdateResultEnum CheckForUpdates(bool allowUpdate, string companyName, string workstationName,
            string userName, bool downloadUpdate, ILoggingService logger, string loggingLevel)
        {
            logger.LogInfo("Starting Check For Updates", loggingLevel);
            if (allowUpdate)
            {
                logger.LogInfo("Checking For Updates", loggingLevel);

                UpdateCheckInfo info = null;
                // IsNetworkDeployed is false when the program runs outside ClickOnce, and such
                // runs report UpToDate without any check.
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                    try
                    {
                        // Registers a persisted, unrestricted trust entry for the updated
                        // application identity in the user's application trusts before the check
                        // is made.
                        var applicationIdentity = new ApplicationIdentity(ad.UpdatedApplicationFullName);
                        var varPermissionSet = new PermissionSet(PermissionState.Unrestricted);
                        var applicationTrust = new ApplicationTrust(applicationIdentity) { DefaultGrantSet = new PolicyStatement(varPermissionSet), IsApplicationTrustedToRun = true, Persist = true };
                        ApplicationSecurityManager.UserApplicationTrusts.Add(applicationTrust);

                        // CheckForDetailedUpdate is synchronous, so this call blocks until the
                        // deployment server answers or an exception is thrown.
                        info = ad.CheckForDetailedUpdate();

                        if (info.UpdateAvailable)
                        {
                            var msg = "Update Found. The update will be installed the next time the program is launched." +
                                string.Format("{0}Current Version: {1}", Environment.NewLine, ad.CurrentVersion) +
                                string.Format("{0}Update Version: {1}", Environment.NewLine, info.AvailableVersion);
                            var result = CheckUpdateResultEnum.UpdateAvailable;
                            // A required update raises the result to UpdateRequired and adds the
                            // flag to the log message.
                            if (info.IsUpdateRequired)
                            {
                                msg += string.Format("{0}IsUpdateRequired: {1}", Environment.NewLine, info.IsUpdateRequired);
                                result = CheckUpdateResultEnum.UpdateRequired;
                            }
                            logger.LogInfo(msg, loggingLevel);
                            if (downloadUpdate)
                            {
                                try
                                {
                                    logger.LogInfo("Beginning Update", loggingLevel);
                                    // The handlers are attached before UpdateAsync starts, so the
                                    // first progress report reaches them.
                                    ad.UpdateProgressChanged += ad_UpdateProgressChanged;
                                    ad.UpdateCompleted += ad_UpdateCompleted;
                                    Update_CurrentVersion = ad.CurrentVersion;
                                    Update_UpdatedVersion = info.AvailableVersion;
                                    // UpdateAsync returns at once; the download goes on after this
                                    // method has returned.
                                    ad.UpdateAsync();
                                    return result;

                                }
                                catch (DeploymentDownloadException dde)
                                {
                                    // Cancels the async update before logging the failure; the
                                    // result worked out above is still returned.
                                    ad.UpdateAsyncCancel();
                                    var display = @"Cannot install the latest version of the application. 

Please check your network connection, or try again later. Error: " + dde.Message;
                                    logger.LogInfo("ProgramUpdate - " + display, loggingLevel);
                                    return result;
                                }
                                catch (TrustNotGrantedException tnge)
                                {
                                    ad.UpdateAsyncCancel();
                                    var display = "User does not have permission to install this update. Error: " + tnge.Message;
                                    logger.LogInfo("ProgramUpdate - " + display, loggingLevel);
                                    return result;
                                }
                            }
                            else
                            {
                                return result;
                            }
                        }
                        else
                        {
                            logger.LogInfo("No Update Found.", loggingLevel);
                            return CheckUpdateResultEnum.UpToDate;
                        }
                    }
                    catch (DeploymentDownloadException dde)
                    {
                        var display = @"The new version of the application cannot be downloaded at this time. 

Please check your network connection, or try again later. Error: " + dde.Message;
                        logger.LogException(dde, loggingLevel, companyName, workstationName, userName);
                        return CheckUpdateResultEnum.UpToDate;
                    }
                    catch (InvalidDeploymentException ide)
                    {
                        var display = "Cannot check for a new version of the application. The ClickOnce deployment is corrupt. Please redeploy the application and try again. Error: " + ide.Message;
                        logger.LogException(ide, loggingLevel, companyName, workstationName, userName);
                        return CheckUpdateResultEnum.UpToDate;
                    }
                    catch (InvalidOperationException ioe)
                    {
                        var display = "This application cannot be updated. It is likely not a ClickOnce application. Error: " + ioe.Message;
                        logger.LogException(ioe, loggingLevel, companyName, workstationName, userName);
                        return CheckUpdateResultEnum.UpToDate;
                    }
                    catch (Exception ex)
                    {
                        var display = "This application cannot be updated. Unexpected error found. Error Type: " + ex.GetType() + ". Error Message: " + ex.Message;
                        logger.LogException(ex, loggingLevel, companyName, workstationName, userName);
                        return CheckUpdateResultEnum.UpToDate;
                    }
                }
                else
                {
                    //Not network deployed - do nothing
                    return CheckUpdateResultEnum.UpToDate;
                }
            }
            else
            {
                logger.LogInfo("Company is not eligable for updates.", loggingLevel);
                return CheckUpdateResultEnum.UpToDate;
            }
        }

        public CheckUpdateResultEnum CheckForUpdateOnly(bool allowUpdate, string companyName, string workstationName,
            string userName, bool downloadUpdate, ILoggingService logger, string loggingLevel)
        {
            logger.LogInfo("Starting Check For Updates Only", loggingLevel);
            // DateTime.Now.Hour is local time from 0 to 23, so calls from midnight until 04:59
            // skip the check and report UpToDate.
            if (allowUpdate && DateTime.Now.Hour >= 5)
            {
                var cu = new CustomUpdateCheckInfo();
                logger.LogInfo("Checking For Updates", loggingLevel);
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    // CurrentVersion is the version now running, and UpdateLocation is the address
                    // of the deployment manifest.
                    var publishedVersion = ApplicationDeployment.CurrentDeployment.CurrentVersion;
                    var updateLocation = ApplicationDeployment.CurrentDeployment.UpdateLocation;
                    if (updateLocation != null)
                    {
                        // Loading the document below makes a synchronous request to the update
                        // location.
                        using (var xmlReader = new XmlTextReader(updateLocation.AbsoluteUri))
                        {
                            // With DTD processing prohibited, a manifest that carries a DTD makes
                            // Load throw, and nothing in this method catches it.
                            xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                            var xDoc = XDocument.Load(xmlReader);
                            // Matching on LocalName ignores namespace prefixes, so the first
                            // assemblyIdentity element is found whatever XML namespace the
                            // manifest uses.
                            var latestVersion = xDoc.Descendants().FirstOrDefault(n => n.Name.LocalName == "assemblyIdentity")?.Attribute("version")?.Value ?? string.Empty;
                            cu.NewestVersion = latestVersion;
                            // A null running version is compared as an empty string.
                            cu.IsUpdateAvailable = (publishedVersion?.ToString() ?? string.Empty) != latestVersion;
                        }
                    }
                }

                if (cu.IsUpdateAvailable)
                {
                    return CheckUpdateResultEnum.UpdateAvailable;
                }
                else
                {
                    return CheckUpdateResultEnum.UpToDate;
                }
            }
            else
            {
                logger.LogInfo("Company is not eligable for updates.", loggingLevel);
                return CheckUpdateResultEnum.UpToDate;
            }
        }

        /// <summary>
        /// Runs on each progress report of UpdateAsync and copies the percentage and byte counts
        /// into the public Update* properties.
        /// </summary>
        void ad_UpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            UpdatePercentageComplete = e.ProgressPercentage;
            UpdateBytesTotal = e.BytesTotal;
            UpdateBytesComplete = e.BytesCompleted;
        }
        public bool InOfflineMode { get; set; }

        /// <summary>
        /// IsUpdateComplete is set whether the download succeeded, failed or was cancelled, because
        /// the event args are not inspected.
        /// </summary>
        void ad_UpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            IsUpdateComplete = true;
        }
        public bool IsUpdateComplete = false;

        #endregion

        /// <summary>
        /// Builds a new snapshot on every read, so it reflects the employee, workstation and
        /// settings held at the moment of the call. A method that reads it several times builds
        /// several objects.
        /// </summary>
        public ExCoreInfo ExCoreInfo
        {
            get
            {
                var result = new ExCoreInfo
                {
                    Company = Instance.CompanyInfo,
                    CompanySettings = Instance.CompanySettings,
                    InvGroup = Instance.InvGroup,
                    Workstation = Instance.Workstation,
                    Employee = Instance.Employee,
                    ClickUpApiKey = Settings.Default.ClickUpApiKey,
                    ClickUpListHO_Ex_List_Id = Settings.Default.ClickUpListPOS_Ex_List_Id,
                    ProgramName = APP,
                    LoggingLevel = Instance.LoggingLevel,
                    CostFormatString = Instance.CostFormatString,
                    ProductVersion = _productVersion
                };
                return result;
            }
        }
        /// <summary>
        /// Called once from the constructor, and the result is kept in _productVersion. A
        /// network-deployed copy reports its deployment version, with the alpha marker added before
        /// the beta marker when the location holds both. A local run reports the product version of
        /// the assembly's file. On any exception the error is logged and whatever text was built so
        /// far is returned.
        /// </summary>
        private string GetProductVersion()
        {
            var version = string.Empty;
            try
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    var ad = ApplicationDeployment.CurrentDeployment;
                    version = ad.CurrentVersion.ToString();
                    // OriginalString keeps the location as written, and Contains is
                    // case-sensitive, so a lower-case -beta does not add the suffix.
                    var updateLocation = ad.UpdateLocation.OriginalString;
                    if (updateLocation.Contains(HYPHENALPHA)) version += SpaceAlpha;
                    if (updateLocation.Contains(HYPHENBETA)) version += SPACEBETA;
                }
                else
                {
                    var assemblyInfo = Assembly.GetExecutingAssembly();
                    var fileInfo = FileVersionInfo.GetVersionInfo(assemblyInfo.Location);
                    version = fileInfo.ProductVersion;
                }
            }
            catch (Exception ex)
            {
                // Empty context strings are passed because this runs during construction, before
                // company, workstation and employee are set.
                LoggingService.Instance.LogException(ex, string.Empty, string.Empty, string.Empty, string.Empty, false);
            }
            return version;
        }

        #region Vars

        private string _offlineArchiveDirectory = null;
        private string _offlineTransactionDirectory = null;
        private string _productVersion = null;
        /// <summary>
        /// Time of the last email for each exception message; created on first use by
        /// PersistenceManager_PersistenceServerError.
        /// </summary>
        private Dictionary<string, DateTime> _exceptionDictionary;
        private decimal _salesOrderMinDepositPerc = 0;

        #region BarcodeSearch

        /// <summary>
        /// Barcode to search row, filled by the background barcode load. When a barcode repeats,
        /// the first row seen is kept.
        /// </summary>
        public Dictionary<string, viewInvGroupBarcodeSearch> BarcodesScanned { get; set; } = new Dictionary<string, viewInvGroupBarcodeSearch>();
        public Dictionary<string, procStoreBarcodeSearch> BarcodesScanned2 { get; set; } = new Dictionary<string, procStoreBarcodeSearch>();
        /// <summary>
        /// Holds the background query result until the completed handler moves it into
        /// BarcodesScanned and clears it.
        /// </summary>
        private EntityList<viewInvGroupBarcodeSearch> _barcodeTemp = new EntityList<viewInvGroupBarcodeSearch>();
        private BackgroundWorker _bgwBarcodeDictionary;
        private Stopwatch _barcodeTimer = new Stopwatch();

        #endregion

        #region RecallTransaction

        /// <summary>
        /// Collects recall timing lines. RecallTransactionLog_Add appends only once this string is
        /// non-blank, and RecallTransactionLog_Write clears it.
        /// </summary>
        public string RecallTransactionLogString = string.Empty;

        public Stopwatch RecallTransactionTimer = new Stopwatch();

        #endregion

        #region Workstation Printer Layouts
        /// <summary>
        /// Keyed by PrinterLayoutId; LoadWorkstationPrinterLayouts replaces the whole dictionary.
        /// </summary>
        public Dictionary<long, WorkstationPrinterLayout> WorkstationLayouts = new Dictionary<long, WorkstationPrinterLayout>();
        #endregion

        #region Customer List
        private List<viewCustomerPrimaryDetail> _customerTempList = new List<viewCustomerPrimaryDetail>();
        private Stopwatch _customerLoadTimer = new Stopwatch();

        #endregion

        #region Employee List
        public ObservableCollection<EmployeeBaseViewModel> Employees { get; set; } = new ObservableCollection<EmployeeBaseViewModel>();
        #endregion

        #region Smart Hub
        public Dictionary<int, PriceLevelFormula> DefaultPriceLevels { get; set; } = new Dictionary<int, PriceLevelFormula>();
        #endregion

        #region CabDepartment
        /// <summary>
        /// LoadDepartmentNames replaces this with the server's result.
        /// </summary>
        public Dictionary<string, long> DepartmentNames = new Dictionary<string, long>();
        #endregion

        #region Transactions
        /// <summary>
        /// Cache for GetTenderType; each type is queried once, on its first request.
        /// </summary>
        Dictionary<string, TenderType> TenderTypes = new Dictionary<string, TenderType>();
        #endregion

        #region Background Workers
        private BackgroundWorker _bgwShippingMethod_Pickup;
        private BackgroundWorker _bgwResellableTypeId;
        private BackgroundWorker _bgwCustomerInfoConfiguration;
        private BackgroundWorker _bgwCustomerList;
        #endregion

        private static Guid _inventoryGuid = Guid.NewGuid();
        /// <summary>
        /// Counter behind TrackingId.
        /// </summary>
        private int _trackingId = 0;
        private AWSS3 _awss3;

        #endregion

        /// <summary>
        /// Reads InvGroup without a null check, so the store must be loaded first.
        /// </summary>
        public bool ReceiptPrintCustomerAddress { get { return InvGroup.PrintCustAddressOnReceipt; } }
        public string NetworkState { get; internal set; }
        public ProductStatus DefaultProductStatus { get; internal set; }
        public Product DefaultFlashItem { get; internal set; }

        /// <summary>
        /// Reads each file in the offline transaction folder as JSON and adds each transaction
        /// whose TransactionNumber is not already held. A file that fails to read or parse is
        /// logged and skipped, and a file that parses to null is ignored. The files are left in
        /// place, so a later call reads them again and relies on the number check to avoid double
        /// adds.
        /// </summary>
        internal void RetrieveTransactionArchival()
        {
            // GetFiles sits outside the per-file try, so a missing folder throws to the caller.
            var files = Directory.GetFiles(_offlineTransactionDirectory);
            if (files.Count() == 0) return;
            var oftList = new List<OfflineTransaction>();
            foreach (var file in files?.ToList())
            {
                try
                {
                    string json = File.ReadAllText(file);
                    var oft = JsonConvert.DeserializeObject<OfflineTransaction>(json);
                    if (oft != null)
                    {
                        oftList.Add(oft);
                        // This duplicate check reads the list outside addOfflineLock.
                        var rezCheck = Instance.OfflineTransactions.FirstOrDefault(i => i.TransactionNumber == oft.TransactionNumber);
                        if (rezCheck == null)
                        {
                            Instance.AddOfflineTransaction(oft);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
                }
            }
        }

        /// <summary>
        /// Takes addOfflineLock so adds from different threads do not run into each other on the
        /// list.
        /// </summary>
        public void AddOfflineTransaction(OfflineTransaction oft)
        {
            addOfflineLock.WaitOne();
            OfflineTransactions.Add(oft);
            addOfflineLock.ReleaseMutex();
        }

        #region Save Changes
        /// <summary>
        /// The options name how the caller wants the save done; every pending change is saved
        /// through the same path as SaveChanges(int).
        /// </summary>
        internal SaveResult SaveChanges(IdeaBlade.Persistence.SaveOptions saveOptions)
        {
            return SaveChanges();
        }

        /// <summary>
        /// The strategy names what the caller has changed; every pending change is saved through
        /// the same path as SaveChanges(int).
        /// </summary>
        internal SaveResult SaveChanges(SaveStrategy saveStrategy)
        {
            return SaveChanges();
        }

        /// <summary>
        /// The status names what the caller saves for (a hold, which the caller then carries out);
        /// every pending change is saved through the same path as SaveChanges(int).
        /// </summary>
        internal SaveResult SaveChanges(TransactionRecordStatus recordStatus)
        {
            return SaveChanges();
        }

        /// <summary>
        /// Saves every pending change in the manager, with at most attemptCount retries. Before
        /// saving it sets the persistence order, rejects changes on modified view entities, removes
        /// deleted view entities from the manager, and removes repeated primary keys among added
        /// and modified entities. A PersistenceManagerSaveException yields the SaveResult the
        /// exception carries, after cleanup and a possible retry. Other exceptions pass to the
        /// caller.
        /// </summary>
        internal SaveResult SaveChanges(int attemptCount = 3)
        {
            SaveResult result = null;
            var timer = Stopwatch.StartNew();
            var log = "Entering GlobalPM.Instance.SaveChanges()";
            try
            {
                // When ConnectedToPM reports no connection, one reconnect is tried. A failed
                // reconnect is logged and returns null at once without saving.
                if (!Instance.ConnectedToPM())
                {
                    log += $"{Environment.NewLine}Server not connected.";
                    //PONo: 8589
                    try
                    {
                        log += $"{Environment.NewLine}Attempting to reconnect.";
                        Instance.PersistenceManager.Connect();
                    }
                    catch(Exception ex)
                    {
                        LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
                        return null;
                    }
                }
                log += LogLineUtil.Timing($"{Environment.NewLine}Check Is Connected", ref timer);
                // Recomputed on every save, which also replaces any order set through
                // LogDefaultPersistenceOrder.
                SetPersistenceOrder(LoggingService.Instance);
                log += LogLineUtil.Timing($"{Environment.NewLine}Set Persistence Order", ref timer);
                // remove view VMs from save
                var modified = Instance.PersistenceManager.GetEntities(DataRowState.Modified)?.Where(w => w.GetType().ToString().StartsWith("RT2_5.Models.view"))?.ToList();
                if (modified != null && modified.Count() > 0)
                {
                    // Reject view VMs as DatabaseGeneratedOption = Computed and columns cause error when trying to save
                    foreach (var biView in modified)
                    {
                        biView.RejectChanges();
                    }
                }
                log += LogLineUtil.Timing($"{Environment.NewLine}Handle Modified View Entities", ref timer);
                // Deleted view entities are removed from the manager rather than rejected, so
                // their deletion never reaches the data source.
                var deleted = Instance.PersistenceManager.GetEntities(DataRowState.Deleted)?.Where(w => w.GetType().ToString().StartsWith("RT2_5.Models.view"))?.ToList();
                if (deleted != null && deleted.Count() > 0)
                {
                    Instance.PersistenceManager.RemoveEntities(deleted);
                }
                log += LogLineUtil.Timing($"{Environment.NewLine}Handle Deleted View Entities", ref timer);
                // handle saving entitites
                var entities = Instance.PersistenceManager.GetEntities(DataRowState.Added).ToList();
                entities.AddRange(Instance.PersistenceManager.GetEntities(DataRowState.Modified));
                log += LogLineUtil.Timing($"{Environment.NewLine}Pull All Added And Modified Entities", ref timer);
                var matchGroups = entities.GroupBy(g => g.PrimaryKey);
                var duplicateGroups = matchGroups.Where(w => w.Count() > 1);
                var recordsToRemove = new List<Entity>();
                // Every group loses all but its first entity, and a group of one loses nothing.
                // For example, keys 5, 7, 5 remove the second entity with key 5 from the manager
                // before the save.
                foreach (var group in matchGroups)
                {
                    var sublist = group.ToList();
                    sublist.RemoveAt(0);
                    recordsToRemove.AddRange(sublist);
                }
                if (recordsToRemove.Count > 0)
                {
                    Instance.PersistenceManager.RemoveEntities(recordsToRemove);
                }
                log += LogLineUtil.Timing($"{Environment.NewLine}Filter Duplicates", ref timer);
                LoggingService.Instance.LogTrace("GlobalPM", "Starting Save", Instance.ExCoreInfo.LoggingLevel);
                // The parameterless save takes everything still pending in the manager, so
                // deletions of non-view entities are saved too, though they were not part of the
                // duplicate filter.
                result = Instance.PersistenceManager.SaveChanges();
                // The save operation, and any exception the result holds, are logged at info level
                // together with the step timings, even when the save succeeded.
                log += $"{Environment.NewLine}SaveResult.SaveOperation: {result?.SaveOperation}";
                if (result?.Exception != null)
                {
                    log += $"{Environment.NewLine}Exception: {result.Exception}";
                }
                //PONo: 8585
                log += LogLineUtil.Timing($"{Environment.NewLine}Save Entities", ref timer, false);
                LoggingService.Instance.LogInfo(log, Instance.ExCoreInfo.LoggingLevel);
                return result;
            }
            catch (PersistenceManagerSaveException ex)
            {
                // The exception's SaveResult is kept so the caller still sees the failure details
                // when no retry runs.
                result = ex.SaveResult;
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
                PmCleanUpTools.RunCleanup(Instance.PersistenceManager, ex, LoggingService.Instance, Instance.ExCoreInfo);
                if (IsConnectionException(ex) && attemptCount > 0)
                {
                    // This retry follows the same connection-message rule and attempt limit as the
                    // save overloads above. Its return value replaces the result, so the caller
                    // receives the SaveResult of the last attempt.
                    result = SaveChanges(attemptCount - 1);
                }
            }
            timer.Stop();
            return result;
        }
        /// <summary>
        /// Decides by the message text alone; the exception type is not checked. A message with
        /// neither phrase gives false, so no retry happens.
        /// </summary>
        bool IsConnectionException(Exception ex)
        {
            var message = ex.Message;
            if (message.Contains("There was no endpoint listening at"))
            {
                return true;
            }
            else if (message.Contains("The request was aborted"))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region PersistenceManager Events
        /// <summary>
        /// Logs every persistence server error but sends email for a given message at most once per
        /// five minutes. For example, a message first seen at minute 0 is emailed then; repeats at
        /// minutes 3 and 5 are only logged; a repeat at minute 6 is emailed and resets the stored
        /// time to minute 6.
        /// </summary>
        internal void PersistenceManager_PersistenceServerError(object sender, PersistenceServerErrorEventArgs e)
        {
            bool sendEmail = false;
            if (_exceptionDictionary == null)
            {
                _exceptionDictionary = new Dictionary<string, DateTime>();
            }
            // Only trigger email once every 5 minutes. Can't spam ourselves
            var msg = e.Exception?.Message;
            var now = DateTime.Now;
            // Messages are keyed as whole strings, so two errors that differ only in detail text
            // are throttled apart.
            if (!_exceptionDictionary.ContainsKey(msg))
            {
                _exceptionDictionary.Add(msg, now);
                sendEmail = true;
            }
            else
            {
                var ld = _exceptionDictionary[msg];
                var minutes = now.Subtract(ld).TotalMinutes;
                if (minutes > 5)
                {
                    _exceptionDictionary[msg] = now;
                    sendEmail = true;
                }
            }
            LoggingService.Instance.LogException(e.Exception, ExCoreInfo, sendEmail);
        }

        /// <summary>
        /// Opens a checkpoint in the manager that RollbackCheckpoint can undo.
        /// </summary>
        public void BeginCheckpoint()
        {
            Instance.PersistenceManager.BeginCheckpoint();
        }
        /// <summary>
        /// Rolls back only while a checkpoint is open, so a call without BeginCheckpoint does
        /// nothing. Failures are logged, not thrown.
        /// </summary>
        public void RollbackCheckpoint()
        {
            try
            {
                if (Instance.PersistenceManager.IsCheckpointing)
                {
                    Instance.PersistenceManager.RollbackCheckpoint();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }

        #endregion

        #region Begin RDB Queries Later

        /// <summary>
        /// Starts the background barcode load unless one is running; the worker field is non-null
        /// only while a load is in progress, so a call during a load is ignored. The barcode
        /// stopwatch starts here and is read in the completed handler.
        /// </summary>
        public void LoadBarcodeSearchDictionary()
        {
            try
            {
                if (_bgwBarcodeDictionary == null)
                {
                    _barcodeTimer.Start();
                    _bgwBarcodeDictionary = new BackgroundWorker();
                    _bgwBarcodeDictionary.DoWork += _bgwBarcodeDictionary_DoWork;
                    _bgwBarcodeDictionary.RunWorkerCompleted += _bgwBarcodeDictionary_RunWorkerCompleted;
                    _bgwBarcodeDictionary.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and writes only _barcodeTemp. A failure is logged and
        /// leaves _barcodeTemp as it was, which the completed handler then treats as the result.
        /// </summary>
        void _bgwBarcodeDictionary_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (var _invService = new viewInvGroupBarcodeSearchService())
                {
                    var bcSearchDTO = new viewInvGroupBarcodeSearchDTO(Instance.InvGroupId, "");
                    bcSearchDTO.ExcludeInactive = true;
                    _barcodeTemp = _invService.SearchBy(Instance.PersistenceManager, bcSearchDTO, LoggingService.Instance, Instance.GetQueryStrategy(), Instance.LoggingLevel);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that called RunWorkerAsync when that thread
        /// has a Windows Forms synchronisation context, so the dictionary is filled there. Barcodes
        /// already present keep their rows. Unhooking, disposing and nulling the worker lets a
        /// later LoadBarcodeSearchDictionary start a fresh load.
        /// </summary>
        void _bgwBarcodeDictionary_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                var temp = _barcodeTemp.ToList();
                foreach (var item in temp)
                {
                    // A barcode repeated in the result keeps its first row; without this check Add
                    // would throw on the repeat.
                    if (!BarcodesScanned.ContainsKey(item.Barcode))
                    {
                        BarcodesScanned.Add(item.Barcode, item);
                    }
                }
                _barcodeTemp.Clear();
                _bgwBarcodeDictionary.RunWorkerCompleted -= _bgwBarcodeDictionary_RunWorkerCompleted;
                _bgwBarcodeDictionary.DoWork -= _bgwBarcodeDictionary_DoWork;
                _bgwBarcodeDictionary.Dispose();
                _bgwBarcodeDictionary = null;

                // LogLineUtil.Timing adds the barcode stopwatch's elapsed time to the count line.
                var msg = LogLineUtil.Timing($"BGW Loaded Barcode Count: {BarcodesScanned?.Count ?? 0},", ref _barcodeTimer, false);
                LoggingService.Instance.LogTrace("Preload BarcodeSearch", msg, Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }

        #endregion

        #region Stock Check

        #endregion

        #region Recall Transaction

        /// <summary>
        /// Appends only when the log already holds text, so a caller must seed
        /// RecallTransactionLogString first. For example, while the string is empty, an add of "x"
        /// does nothing.
        /// </summary>
        public void RecallTransactionLog_Add(string input)
        {
            if (!string.IsNullOrWhiteSpace(RecallTransactionLogString))
            {
                RecallTransactionLogString += Environment.NewLine + input;
            }
        }

        /// <summary>
        /// Adds the recall timer's timing, logs the whole text, then empties it, which also stops
        /// further adds until the string is seeded again.
        /// </summary>
        public void RecallTransactionLog_Write()
        {
            if (!string.IsNullOrWhiteSpace(RecallTransactionLogString))
            {
                var finalString = RecallTransactionLogString + Environment.NewLine + LogLineUtil.Timing("Till SalesScreen Initialize Done", ref RecallTransactionTimer, false);
                LoggingService.Instance.LogTrace("Recall Receipt", finalString, Instance.LoggingLevel);
                RecallTransactionLogString = string.Empty;
            }
        }

        #endregion

        #region Printer Layouts
        /// <summary>
        /// Loads this workstation's printer layouts, keeps only enabled ones and indexes them by
        /// PrinterLayoutId, keeping the first row when two share an id. Workstation must be set. On
        /// failure the previous dictionary stays in place and the exception message joins the
        /// timing log.
        /// </summary>
        public void LoadWorkstationPrinterLayouts()
        {
            var timer = Stopwatch.StartNew();
            var msg = $"LoadWorkstationPrinterLayouts Results:";
            try
            {
                using (var bglService = new WorkstationPrinterLayoutService())
                {
                    var bglDTO = new WorkstationPrinterLayoutSearchDTO();
                    bglDTO.WorkstationId = Instance.Workstation.WorkstationId;
                    var workstationLayouts = bglService.SearchBy(Instance.PersistenceManager, bglDTO, LoggingService.Instance, Instance.GetQueryStrategy(), Instance.LoggingLevel);
                    // GroupBy hands ToDictionary one entry per id, so repeated ids cannot make it
                    // throw.
                    Instance.WorkstationLayouts = workstationLayouts
                                                    .Where(w => w.IsEnabled)
                                                    .GroupBy(g => g.PrinterLayoutId)
                                                    .ToDictionary(
                                                        x => x.Key,
                                                        y => y.FirstOrDefault()
                                                     );
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
                msg += $"{Environment.NewLine}Exception: {ex.Message}";
            }
            msg += $"{Environment.NewLine}Count Loaded: {Instance.WorkstationLayouts?.Count ?? 0}";
            msg += LogLineUtil.Timing($"{Environment.NewLine}FullProcess", ref timer, false);
            LoggingService.Instance.LogTrace("Printer Layouts", msg, Instance.LoggingLevel);
        }

        /// <summary>
        /// Returns a list holding zero or one layout for the id, read from the cache only.
        /// </summary>
        public EntityList<WorkstationPrinterLayout> GetWorkstationPrinterLayouts(long printerLayoutId)
        {
            var result = new EntityList<WorkstationPrinterLayout>();
            try
            {
                if (WorkstationLayouts.TryGetValue(printerLayoutId, out WorkstationPrinterLayout value))
                {
                    result.Add(value);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
            return result;
        }

        /// <summary>
        /// Filters the cached layouts by the printer type of their PrinterLayout. Any exception,
        /// such as one from a layout without its PrinterLayout, is logged and an empty list is
        /// returned.
        /// </summary>
        public EntityList<WorkstationPrinterLayout> GetByPrinterTypeId(long printerTypeId)
        {
            var result = new EntityList<RT2_5.Models.WorkstationPrinterLayout>();
            try
            {
                List<WorkstationPrinterLayout> tempList = WorkstationLayouts.Values.ToList().Where(w => w.PrinterLayout.PrinterTypeId == printerTypeId).ToList();
                result.ReplaceRange(tempList);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
            return result;
        }

        #endregion

        #region Shipping Method Pickup

        public ShippingMethod ShippingMethod_Pickup { get; set; }
        private ShippingMethod _pickupMethod { get; set; }
        public void LoadShippingMethod_Pickup()
        {
            try
            {
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Looks for the first enabled shipping method named Pickup for the company and keeps it in
        /// the private field.
        /// </summary>
        void _bgwShippingMethod_Pickup_DoWork(object sender, DoWorkEventArgs e)
        {
            using (var bglService = new ShippingMethodService())
            {
                var bglDTO = new ShippingMethodSearchDTO();
                bglDTO.CompanyCode = Instance.CompanyCode;
                bglDTO.IsEnabled = true;
                bglDTO.DisplayName = "Pickup";
                var results = bglService.SearchBy(Instance.PersistenceManager, bglDTO, LoggingService.Instance, Instance.GetQueryStrategy(), Instance.LoggingLevel);
                // Stays null when nothing matches or the service returns null.
                _pickupMethod = results?.FirstOrDefault();
            }
        }

        /// <summary>
        /// Publishes the method found and then tears the worker down, the same way as the other
        /// completed handlers.
        /// </summary>
        void _bgwShippingMethod_Pickup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ShippingMethod_Pickup = _pickupMethod;
            _bgwShippingMethod_Pickup.RunWorkerCompleted -= _bgwShippingMethod_Pickup_RunWorkerCompleted;
            _bgwShippingMethod_Pickup.DoWork -= _bgwShippingMethod_Pickup_DoWork;
            _bgwShippingMethod_Pickup.Dispose();
            _bgwShippingMethod_Pickup = null;
        }
        #endregion

        #region Resellable Id

        /// <summary>
        /// Stays 0 until the background load finishes, and stays 0 after it when no return type
        /// named Resellable exists.
        /// </summary>
        public long ResellableTypeId { get; set; }
        private long _resellableTypeId { get; set; }
        /// <summary>
        /// Uses the same single-worker pattern as the barcode load: a call while a load is running
        /// is ignored.
        /// </summary>
        public void LoadResellableTypeId()
        {
            try
            {
                if (_bgwResellableTypeId == null)
                {
                    _bgwResellableTypeId = new BackgroundWorker();
                    _bgwResellableTypeId.DoWork += _bgwResellableTypeId_DoWork;
                    _bgwResellableTypeId.RunWorkerCompleted += _bgwResellableTypeId_RunWorkerCompleted;
                    _bgwResellableTypeId.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Exceptions are not caught here. BackgroundWorker hands them to the completed event's
        /// Error, which the handler does not read, so a failure publishes the field's previous
        /// value, 0 on the first load.
        /// </summary>
        void _bgwResellableTypeId_DoWork(object sender, DoWorkEventArgs e)
        {

            using (var bglService = new ReturnTypeService())
            {
                var query = new RdbQuery(typeof(ReturnType));
                query.AddClause(ReturnTypeDataRow.NameEntityColumn, EntityQueryOp.EQ, "Resellable");
                var result = bglService.ToEntityList(Instance.PersistenceManager, LoggingService.Instance, query, Instance.GetQueryStrategy(), Instance.LoggingLevel);
                // 0 when nothing matches or the result is null.
                _resellableTypeId = result?.FirstOrDefault()?.Id ?? 0;
            }
        }

        void _bgwResellableTypeId_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Copies the result on the completing thread, then releases the worker so
            // LoadResellableTypeId can run again.
            ResellableTypeId = _resellableTypeId;
            _bgwResellableTypeId.RunWorkerCompleted -= _bgwResellableTypeId_RunWorkerCompleted;
            _bgwResellableTypeId.DoWork -= _bgwResellableTypeId_DoWork;
            _bgwResellableTypeId.Dispose();
            _bgwResellableTypeId = null;
        }

        #endregion

        #region CustomerInfoConfiguration

        /// <summary>
        /// Null until the background load completes.
        /// </summary>
        public CustomerInfoConfiguration CustomerInfoConfiguration { get; set; }
        private CustomerInfoConfiguration _customerInfoConfiguration { get; set; }
        public void LoadCustomerInfoConfiguration()
        {
            try
            {
                if (_bgwCustomerInfoConfiguration == null)
                {
                    _bgwCustomerInfoConfiguration = new BackgroundWorker();
                    _bgwCustomerInfoConfiguration.DoWork += _bgwCustomerInfoConfiguration_DoWork;
                    _bgwCustomerInfoConfiguration.RunWorkerCompleted += _bgwCustomerInfoConfiguration_RunWorkerCompleted;
                    _bgwCustomerInfoConfiguration.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Exceptions are not caught here either; after a failure the completed handler publishes
        /// whatever _customerInfoConfiguration held before.
        /// </summary>
        void _bgwCustomerInfoConfiguration_DoWork(object sender, DoWorkEventArgs e)
        {
            _customerInfoConfiguration = EntityTools.GetCustomerInfoConfiguration(Instance.PersistenceManager, Instance.GetQueryStrategy(), Instance.CompanyCode, LoggingService.Instance, Instance.ExCoreInfo);
        }

        void _bgwCustomerInfoConfiguration_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CustomerInfoConfiguration = _customerInfoConfiguration;
            _bgwCustomerInfoConfiguration.RunWorkerCompleted -= _bgwCustomerInfoConfiguration_RunWorkerCompleted;
            _bgwCustomerInfoConfiguration.DoWork -= _bgwCustomerInfoConfiguration_DoWork;
            _bgwCustomerInfoConfiguration.Dispose();
            _bgwCustomerInfoConfiguration = null;
        }

        #endregion

        #region EmployeeList

        /// <summary>
        /// Appends a view model to Employees for each employee assigned to the current store; the
        /// collection is not cleared first. The signed-in employee is then added when missing from
        /// that list. The timings of each step and of the whole run are logged as one trace.
        /// </summary>
        public void LoadEmployeeList()
        {
            var timerTotal = DateTime.Now;
            var timer = DateTime.Now;
            var msg = "GetEmployees Timing:";
            var exInfo = Instance.ExCoreInfo;
            try
            {
                var result = GetEmployeesAssignedToStore();
                // A null result from GetEmployeesAssignedToStore makes Count throw here. The catch
                // below logs it, and the timing trace is still written.
                msg += $"{Environment.NewLine}Retrieve Employees, Count: {result.Count()}, Total Milliseconds: {DateTime.Now.Subtract(timer).TotalMilliseconds}";
                timer = DateTime.Now;
                for (var i = 0; i < result.Count(); i++)
                {
                    Employees.Add(new EmployeeBaseViewModel(result[i]));
                }
                msg += $"{Environment.NewLine}Build VMs Total Milliseconds: {DateTime.Now.Subtract(timer).TotalMilliseconds}";
                timer = DateTime.Now;
                //PO 12383 Ensure that the current store showing up in the employee assigned stores list
                const string permissionToBypass = "BYPASS_ASSIGNED_STORES";
                // Requires Instance.Employee to be set.
                var employeeViewModel = Employees.FirstOrDefault(i => i.EmployeeId.Equals(Instance.Employee.EmployeeId));
                if (employeeViewModel == null)
                {
                    // A missing current employee is added only when they hold
                    // BYPASS_ASSIGNED_STORES; without it they stay out of the list.
                    if (Instance.EmployeeHasPermission(permissionToBypass))
                    {
                        Employees.Add(new EmployeeBaseViewModel(Instance.Employee));
                    }
                }
                //End PO 12383
                msg += $"{Environment.NewLine}Ensure Current Employee Shows Total Milliseconds: {DateTime.Now.Subtract(timer).TotalMilliseconds}";
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exInfo, false);
            }
            msg += $"{Environment.NewLine}Process Total Milliseconds: {DateTime.Now.Subtract(timerTotal).TotalMilliseconds}";
            LoggingService.Instance.LogTrace("GlobalPM", msg, Instance.LoggingLevel);
        }

        /// <summary>
        /// Queries the employees linked to the current store that have a modify date. On failure it
        /// logs and returns null.
        /// </summary>
        private EntityList<viewEmployeeAssignedStore> GetEmployeesAssignedToStore()
        {
            try
            {
                var query = new RdbQuery(typeof(viewEmployeeAssignedStore));
                query.AddClause(viewEmployeeAssignedStoreDataRow.EASInvGroupIdEntityColumn, EntityQueryOp.EQ, Instance.InvGroupId);
                query.AddClause(viewEmployeeAssignedStoreDataRow.EmployeeModifyDateEntityColumn, EntityQueryOp.NE, null);
                var result = GetEntities<viewEmployeeAssignedStore>(query);
                return result;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
            return null;
        }
        #endregion

        #region Smart Hub

        /// <summary>
        /// Runs only when price levels are enabled, which defaults to true when CompanySettings is
        /// missing. The dictionary is keyed by price level, so a repeated level makes ToDictionary
        /// throw, and nothing here catches it.
        /// </summary>
        public void LoadDefaultPriceLevels()
        {
            if (Instance.EnablePriceLevels)
            {
                var plfs = EntityTools.GetDefaultPriceLevelFormula(Instance.PersistenceManager, Instance.CompanyCode, Instance.GetQueryStrategy(), LoggingService.Instance, Instance.ExCoreInfo);
                Instance.DefaultPriceLevels = plfs.ToDictionary(x => x.PriceLevel, y => y);
            }
        }

        /// <summary>
        /// Calls the server method for department names at most twice. A second try happens only
        /// when the first throws and result.Log holds the reflective-initialize message; failures
        /// starts at 1 and drops to 0 on that retry. Any other failure is logged and leaves
        /// DepartmentNames as it was.
        /// </summary>
        public void LoadDepartmentNames()
        {
            var failures = 1;
            do
            {
                var result = new DepartmentNamesResult();
                try
                {
                    result = (DepartmentNamesResult)Instance.PersistenceManager.InvokeServerMethod(DepartmentRpc.GetNames);
                    Instance.DepartmentNames = result.Names;
                    break;
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
                    // Log is read from the result variable, which still holds the fresh instance
                    // created above when the server call itself threw.
                    if (result != null && result.Log == "Unable to invoke EntityRelations.Initialize reflectively" && failures > 0)
                    {
                        failures--;
                        continue;
                    }
                    break;
                }

            } while (true);
        }

        /// <summary>
        /// Returns the cached tender type and queries only on the first request for a type.
        /// Whatever that query returns, null included, is cached. A null type throws in
        /// TryGetValue.
        /// </summary>
        public TenderType GetTenderType(string type)
        {
            if (TenderTypes.TryGetValue(type, out TenderType returnTender))
            {
                return returnTender;
            }
            var tenderType = EntityTools.GetTenderType(Instance.PersistenceManager, Instance.GetQueryStrategy(), type);
            TenderTypes.Add(type, tenderType);
            return tenderType;
        }

        #endregion

        #region Category Tax Exemptions

        /// <summary>
        /// Rebuilds InvGroupCategories from the tax exemption view for the current store and logs
        /// each step's timing. The list is replaced with an empty one first, so after a failure
        /// callers see an empty or partial list rather than the old one.
        /// </summary>
        public void GetInvGroupCategoryTaxRules()
        {
            try
            {
                var msg = "Retrieve InvGroupCategoryTaxRules Timing";
                var timer = DateTime.Now;
                Instance.InvGroupCategories = new List<InvGroupCategoryTaxRuleViewModel>();
                msg += $"{Environment.NewLine}Clear VM List Total Milliseconds:{DateTime.Now.Subtract(timer).TotalMilliseconds}";
                timer = DateTime.Now;
                var strategy = Instance.GetQueryStrategy();
                msg += $"{Environment.NewLine}Get QueryStrategy Total Milliseconds:{DateTime.Now.Subtract(timer).TotalMilliseconds}";
                timer = DateTime.Now;
                var query = new RdbQuery(typeof(viewInvGroupCategoryTaxExemptions));
                query.AddClause(viewInvGroupCategoryTaxExemptionsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, Instance.InvGroupId);
                msg += $"{Environment.NewLine}Build Query Total Milliseconds:{DateTime.Now.Subtract(timer).TotalMilliseconds}";
                timer = DateTime.Now;
                // Uses the strategy read above, which is the same fixed strategy the default
                // overload would use.
                var invGroupCategories = Instance.GetEntities<viewInvGroupCategoryTaxExemptions>(query, strategy);
                msg += $"{Environment.NewLine}Retrieve InvGroupCategoryTaxRules Total Milliseconds:{DateTime.Now.Subtract(timer).TotalMilliseconds}";
                timer = DateTime.Now;
                var companyCode = Instance.CompanyCode;
                msg += $"{Environment.NewLine}Retrieve CompanyCode Total Milliseconds:{DateTime.Now.Subtract(timer).TotalMilliseconds}";
                timer = DateTime.Now;
                LoggingService.Instance.LogInfo(msg, Instance.LoggingLevel);
                timer = DateTime.Now;
                for (var i = 0; i < invGroupCategories.Count(); i++)
                {
                    Instance.InvGroupCategories.Add(new InvGroupCategoryTaxRuleViewModel(companyCode, invGroupCategories[i]));
                }
                LoggingService.Instance.LogInfo($"Elapsed MilliSeconds in GetInvGroupCategoryTaxRules :{DateTime.Now.Subtract(timer).TotalMilliseconds}", Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }

        #endregion

        #region TransactionStatuses

        #endregion

        #region CompanySettings Handlers

        #region Page Size

        /// <summary>
        /// Each page size uses the company setting when it is above 1, and 5000 otherwise; a null
        /// setting compares as false. For example, 250 gives 250, while 0, 1 or null give 5000.
        /// </summary>
        public int PageSizePOSProductLookup { get { return Instance.CompanySettings?.PageSizePOSProductLookup > 1 ? Instance.CompanySettings.PageSizePOSProductLookup.Value : 5000; } }
        public int PageSizePOSProductList { get { return Instance.CompanySettings?.PageSizePOSProductList > 1 ? Instance.CompanySettings.PageSizePOSProductList.Value : 5000; } }
        public int PageSizePOSCustomerList { get { return Instance.CompanySettings?.PageSizePOSCustomerList > 1 ? Instance.CompanySettings.PageSizePOSCustomerList.Value : 5000; } }
        public int PageSizePOSProductCatalog { get { return Instance.CompanySettings?.PageSizePOSProductCatalog > 1 ? Instance.CompanySettings.PageSizePOSProductCatalog.Value : 5000; } }

        #endregion

        #region Feature Flags

        /// <summary>
        /// A missing CompanySettings or an unset flag falls back to each flag's default: every flag
        /// is on except spiffs.
        /// </summary>
        public bool EnableCommissions { get { return Instance.CompanySettings?.EnableCommissions ?? true; } }
        public bool EnableSpiffs { get { return Instance.CompanySettings?.EnableSpiffs?? false; } }
        public bool EnablePromotions { get { return Instance.CompanySettings?.EnablePromotions ?? true; } }
        public bool EnableStorePrice { get { return Instance.CompanySettings?.EnableStorePrice ?? true; } }
        public bool EnablePriceLevels { get { return Instance.CompanySettings?.EnablePriceLevels ?? true;} }
        public bool EnableNotifications { get { return Instance.CompanySettings?.EnableNotifications ?? true;} }
        public bool EnableTaxCatgExemptions { get { return Instance.CompanySettings?.EnableTaxCatgExemptions ?? true; } }
        public bool EnableSoShipping { get { return Instance.CompanySettings?.EnableSoShipping ?? true; } }
        #endregion

        #endregion

        #region Tracking ID

        /// <summary>
        /// Each read adds one before returning, so the first read gives 1 and the next gives 2. Any
        /// read, including one made only for logging, uses up a number.
        /// </summary>
        public int TrackingId
        {
            get
            {
                _trackingId += 1;
                return _trackingId;
            }
        }

        #endregion

        #region Huge Tables Page Size

        /// <summary>
        /// Off when CompanySettings or the setting is missing.
        /// </summary>
        public bool CustomerListUsePaging
        {
            get
            {
                return CompanySettings?.UseCustomerListPaged?? false;
            }
        }

        public bool ProductListUsePaging
        {
            get
            {
                return CompanySettings?.UseProductCatalogPaged ?? false;
            }
        }

        #endregion

        #region PO 13321 - PO 13373

        public List<PropertyInfo> CartItemViewModelProperties { get; set; }

        /// <summary>
        /// Reads CompanyInfo without a null check. When inventory natural sort is off, both SKU
        /// properties give false. When it is on and neither SKU flag is set, both give true;
        /// otherwise each gives its own flag. For example, InvUseNaturalSort true,
        /// UseNaturalSortForSku false and UseNaturalSortForSkuExt true give false here and true for
        /// the extension property.
        /// </summary>
        public bool UseNaturalSortForSku
        {
            get
            {
                if (Instance.CompanyInfo.InvUseNaturalSort)
                {
                    // PONo: 8801
                    if (!Instance.CompanyInfo.UseNaturalSortForSku && !Instance.CompanyInfo.UseNaturalSortForSkuExt)
                    {
                        return true;
                    }
                    else
                    {
                        return Instance.CompanyInfo.UseNaturalSortForSku;
                    }
                }
                else return false;
            }
        }

        /// <summary>
        /// Mirror of UseNaturalSortForSku for the SKU extension flag, with the same both-unset
        /// rule.
        /// </summary>
        public bool UseNaturalSortForSkuExt
        {
            get
            {
                if (Instance.CompanyInfo.InvUseNaturalSort)
                {
                    // PONo: 8801
                    if (!Instance.CompanyInfo.UseNaturalSortForSku && !Instance.CompanyInfo.UseNaturalSortForSkuExt)
                    {
                        return true;
                    }
                    else
                    {
                        return Instance.CompanyInfo.UseNaturalSortForSkuExt;
                    }
                }
                else return false;
            }
        }

        #endregion

        #region PO 13450
        public void HandleDebugSettingConversion()
        {
            try
            {
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, Instance.ExCoreInfo, false);
            }
        }
        #endregion

        #region AWS S3 Bucket

        /// <summary>
        /// Rebuilds the S3 settings from the current CompanyInfo. CheckAWSPublicUrl changes nothing
        /// until this has run.
        /// </summary>
        public void LoadAWSSettings()
        {
            _awss3 = BuildS3Settings();
        }

        /// <summary>
        /// Returns currentUrl unchanged when there are no S3 settings, when it is blank, or when it
        /// already contains the access key. Otherwise it takes the company logo URL up to any '?',
        /// uses its last '/' segment as the object key, and returns a pre-signed URL for that key
        /// in the configured bucket, keeping currentUrl if none comes back. For example, a logo URL
        /// ending in /logos/a.png?x=1 gives the key a.png.
        /// </summary>
        public string CheckAWSPublicUrl(string currentUrl)
        {
            if (_awss3 != null && !_awss3.IsNullEntity)
            {
                if(!string.IsNullOrWhiteSpace(currentUrl) && !currentUrl.Contains(_awss3.AccessKey))
                {
                    var imageSplit = Instance.CompanyInfo.CompanyLogoImageUrl.Split('?');
                    if (imageSplit != null && imageSplit.Count() > 0)
                    {
                        var urlParts = imageSplit[0].Split('/');
                        List<string> urlPartsList = urlParts?.ToList();
                        if (urlPartsList?.Count > 0)
                        {
                            var keyName = urlPartsList.LastOrDefault() ?? string.Empty;
                            if (!string.IsNullOrWhiteSpace(keyName))
                            {
                                // The client combines the settings' keys with the service URL and
                                // path-style flag from the application settings.
                                var client = new AmazonS3Client(_awss3.AccessKey, _awss3.SecretAccessKey, new Amazon.S3.AmazonS3Config { ServiceURL = POS2_5.Properties.Settings.Default.S3ServiceUrl, ForcePathStyle = POS2_5.Properties.Settings.Default.S3ForcePathStyle });
                                var getUrl = RT_CoreUi.AWS.AWSImageTools.GeneratePreSignedURL(_awss3.S3BucketName, keyName, client);
                                if (!string.IsNullOrWhiteSpace(getUrl))
                                {
                                    currentUrl = getUrl;
                                }
                            }

                        }
                    }
                }
            }
            return currentUrl;
        }
        #endregion

        #region Query Helpers

        /// <summary>
        /// The overloads without a strategy use GetQueryStrategy. All of them go through
        /// PmUtilities with the instance's manager.
        /// </summary>
        public EntityList<T> GetEntities<T>(RdbQuery query) where T : Entity
        {
            var strategy = GetQueryStrategy();
            return PmUtilities.GetEntities<T>(PersistenceManager, query, strategy);
        }

        public EntityList<T> GetEntities<T>(RdbQuery query, QueryStrategy strategy) where T : Entity
        {
            return PmUtilities.GetEntities<T>(PersistenceManager, query, strategy);
        }

        public EntityList<T> GetEntities<T>(PagedRdbQuery query) where T : Entity
        {
            var strategy = GetQueryStrategy();
            return PmUtilities.GetEntities<T>(PersistenceManager, query, strategy);
        }

        public EntityList<T> GetEntities<T>(PagedRdbQuery query, QueryStrategy strategy) where T : Entity
        {
            return PmUtilities.GetEntities<T>(PersistenceManager, query, strategy);
        }

        /// <summary>
        /// Single-entity reads also default to the fixed strategy.
        /// </summary>
        public T GetEntity<T>(RdbQuery query) where T : Entity
        {
            return GetEntity<T>(query, GetQueryStrategy());
        }

        public T GetEntity<T>(RdbQuery query, QueryStrategy strategy) where T : Entity
        {
            return PmUtilities.GetEntity<T>(PersistenceManager, query, strategy);
        }

        #endregion
        /// <summary>
        /// Passes the library's default manager rather than PersistenceManager, together with the
        /// current CompanyInfo.
        /// </summary>
        public AWSS3 BuildS3Settings()
        {
            return AWSTools.BuildS3Settings(IdeaBlade.Persistence.PersistenceManager.DefaultManager, CompanyInfo);
        }

        /// <summary>
        /// Bundles the fixed query strategy, a fresh ExCoreInfo snapshot, the logging service and
        /// the current store id for the shared forms.
        /// </summary>
        public RtCoreFormParams GetRtCoreFormParams()
        {
            return new RtCoreFormParams
            {
                QueryStrategy = GetQueryStrategy(),
                ExCoreInfo = ExCoreInfo,
                LoggingService = LoggingService.Instance,
                InvGroupId = InvGroupId
            };
        }
    }
}
