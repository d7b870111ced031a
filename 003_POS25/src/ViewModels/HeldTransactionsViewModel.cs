/*
 * Fills the HeldTransactions list that a recall screen binds to, using one of four loaders: held
 * sales details, sales orders from a procedure-backed service, sales order summaries, or
 * estimates. Each loader replaces HeldTransactions and HeldTransactionEntities with new empty
 * collections. It queries through disposable service classes, using the shared GlobalPM
 * persistence manager, query strategy and logging level. It then groups the returned rows by
 * transaction and adds one HeldTransactionViewModel per group, with a printer layout looked up by
 * transaction type. Exceptions are logged and not rethrown, so the list can be left empty or
 * partly filled. Every loader ends by writing a timing trace built up during the run.
 */
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// Screen-level view model that holds the list of transaction view models and the row the user
    /// has selected; one of the Load methods must be called to populate it.
    /// </summary>
    public class HeldTransactionsViewModel : EntityServices.ViewModels.BaseViewModel
    {
        /// <summary>
        /// Backing field for HeldTransactionEntities; each loader replaces it with a new empty
        /// EntityList before querying.
        /// </summary>
        private IdeaBlade.Persistence.EntityList<Transaction> _heldTransactionEntities;

        /// <summary>
        /// Backing field for the bound list; replaced, not cleared, by each loader, so the UI sees
        /// a new collection instance on every load.
        /// </summary>
        private ObservableCollection<HeldTransactionViewModel> _heldTransactions;
        /// <summary>
        /// Currently chosen row, set by the binding; the loaders do not reset it when they replace
        /// the list.
        /// </summary>
        private HeldTransactionViewModel _selectedTransaction;

        /// <summary>
        /// Leaves both collections null until a loader runs, so anything reading HeldTransactions
        /// before that must handle null.
        /// </summary>
        public HeldTransactionsViewModel()
        {
        }

        /// <summary>
        /// Raises the change notification on every assignment, which is what makes the UI pick up
        /// the new collection each loader creates; items added afterwards are announced by the
        /// ObservableCollection itself.
        /// </summary>
        public ObservableCollection<HeldTransactionViewModel> HeldTransactions
        {
            get { return this._heldTransactions; }
            set
            {
                this._heldTransactions = value;
                base.NotifyPropertyChanged("HeldTransactions");
            }
        }

        /// <summary>
        /// Entity-level counterpart of HeldTransactions; it raises a change notification in the
        /// same way when replaced.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<Transaction> HeldTransactionEntities
        {
            get { return this._heldTransactionEntities; }
            set
            {
                this._heldTransactionEntities = value;
                base.NotifyPropertyChanged("HeldTransactionEntities");
            }
        }

        /// <summary>
        /// Two-way binding target for the selected row; it notifies on every set, even when the
        /// same item is assigned again.
        /// </summary>
        public HeldTransactionViewModel SelectedTransaction
        {
            get { return this._selectedTransaction; }
            set
            {
                this._selectedTransaction = value;
                base.NotifyPropertyChanged("SelectedTransaction");
            }
        }

        /// <summary>
        /// Loads held sales for the current inventory group from viewHeldSalesDetail rows, with no
        /// status or date filter. It builds one view model per transaction id and attaches that
        /// transaction's receipt tenders, fetched in a single batch.
        /// </summary>
        internal void LoadData()
        {
            // swFull runs for the whole call; the other four timers run only around their own
            // phase, so a phase skipped by an exception reports zero elapsed.
            Stopwatch swFull = Stopwatch.StartNew();
            Stopwatch swBuild = new Stopwatch();
            Stopwatch swGetUsernames = new Stopwatch();
            Stopwatch swGetViewEntities = new Stopwatch();
            Stopwatch swGetTenders = new Stopwatch();

            string LogMessage = "HeldTransaction LoadData Timing";
            // The collections are reset before the try block, so a failure leaves an empty or
            // partly filled list rather than the previous results.
            this.HeldTransactions = new ObservableCollection<HeldTransactionViewModel>();
            this.HeldTransactionEntities = new EntityList<Transaction>();

            try
            {
                swGetUsernames.Start();
                // Starts empty and is replaced by the batched tender query below.
                EntityList<ReceiptTender> allReceiptTenders = new EntityList<ReceiptTender>();

                // Load Usernames for combined Cashier/CreatedBy reference
                Dictionary<long, string> allUserNames = new Dictionary<long, string>();
                // Builds an EmployeeId-to-UserName map for the company; ToDictionary throws on a
                // repeated EmployeeId, which jumps to the catch block before any view model is
                // built.
                using (EntityServices.Services.viewEmployeeUsernameService service = new EntityServices.Services.viewEmployeeUsernameService())
                {
                    EntityServices.DTO.viewEmployeeUsernameSearchDTO filter = new EntityServices.DTO.viewEmployeeUsernameSearchDTO()
                    {
                        CompanyCode = GlobalPM.Instance.CompanyCode
                    };

                    EntityList<viewEmployeeUsername> viewEmployeeUsernameValues = service.SearchBy(GlobalPM.Instance.PersistenceManager, filter, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    allUserNames = viewEmployeeUsernameValues.ToDictionary(x => x.EmployeeId, y => y.UserName);
                }
                swGetUsernames.Stop();

                // The held-sales view is filtered by inventory group only, so every transaction
                // type and status the view returns is included.
                using (EntityServices.Services.viewHeldSalesDetailService service = new EntityServices.Services.viewHeldSalesDetailService())
                {
                    swGetViewEntities.Start();
                    EntityServices.DTO.viewHeldSalesDetailSearchDTO filter = new EntityServices.DTO.viewHeldSalesDetailSearchDTO()
                    {
                        InvGroupId = GlobalPM.Instance.InvGroupId
                    };
                    EntityList<viewHeldSalesDetail> viewEstimates = service.SearchBy(GlobalPM.Instance.PersistenceManager, filter, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    swGetViewEntities.Stop();

                    swGetTenders.Start();
                    // GroupBy is deferred, so the grouping is recomputed each time it is
                    // enumerated (for the id list and again for the loop). Groups keep
                    // first-appearance order: rows with TransactionId 5, 5, 9 give two groups, 5
                    // then 9.
                    IEnumerable<IGrouping<long, viewHeldSalesDetail>> allGroupedEstimates = viewEstimates.GroupBy(x => x.TransactionId);
                    using (EntityServices.Services.ReceiptTenderService tenderService = new EntityServices.Services.ReceiptTenderService())
                    {
                        // One query fetches the tenders for every grouped transaction id at once;
                        // x.First().TransactionId is the same value as the group key.
                        allReceiptTenders = tenderService.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, allGroupedEstimates.Select(x => x.First().TransactionId).ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    }
                    swGetTenders.Stop();

                    swBuild.Start();
                    foreach (IGrouping<long, viewHeldSalesDetail> gvtfdList in allGroupedEstimates)
                    {
                        // A group always has at least one row, so FirstOrDefault returns a row
                        // here; header fields for the view model come from that first detail row.
                        viewHeldSalesDetail gvtfd = gvtfdList.FirstOrDefault();
                        List<viewHeldSalesDetail> thisTransDetails = gvtfdList.ToList();
                        // Scans the whole tender list once per transaction, so the cost grows with
                        // transactions times tenders.
                        List<ReceiptTender> thisTransTenders = allReceiptTenders.Where(x => x.TransactionId == gvtfd.TransactionId).ToList();

                        // Converts the view's transaction type name to the enum by exact,
                        // case-sensitive name. An unrecognised name throws and ends the loop,
                        // leaving the earlier transactions already added.
                        TransactionTypeEnum TT = (TransactionTypeEnum)Enum.Parse(typeof(TransactionTypeEnum), gvtfd.TransactionType);
                        // The layout is looked up by the enum's integer value, so the enum values
                        // must match the ids the layout lookup expects.
                        PrinterLayout pl = GlobalPM.Instance.GetPrinterLayoutByTransactionType((int)TT);
                        HeldTransactions.Add(new HeldTransactionViewModel(gvtfd, thisTransDetails, thisTransTenders, pl, true, false, false));
                    }
                    swBuild.Stop();
                }
            } 
            catch (Exception ex)
            {
                // The exception is logged right away and its message and stack trace are also
                // appended to the timing trace below.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                LogMessage += $"{Environment.NewLine}Exception Found: {ex.Message}{Environment.NewLine}StackTrace: {ex.StackTrace}";
            }

            // Timing lines are appended after the try/catch, so the trace is written whether or
            // not loading failed.
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref swFull);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Build VMs", ref swBuild);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Retrieve Usernames", ref swGetUsernames);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Retrieve View Entities", ref swGetViewEntities);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Retrieve Tenders", ref swGetTenders);

            // Written under the "Message" category at the global logging level.
            LoggingService.Instance.LogTrace("Message", LogMessage, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Loads sales orders through procGetHeldSalesOrderDetailService. The status names the
        /// caller passes turn into include flags, and the date range applies unless the application
        /// setting says to ignore it. Each transaction also gets its tenders and, when shipping is
        /// enabled, its shipping details.
        /// </summary>
        internal void LoadSalesOrders_proc(List<String> statusList, DateTime dateStart, DateTime dateEnd)
        {
            Stopwatch swFull = Stopwatch.StartNew(); // Start top-level timer
            string LogMessage = "LoadSalesOrders_proc Timing";
            // A single lap timer shared by every phase; each Timing call below receives it with
            // true, and the call at 213 reports swFull for the whole method.
            Stopwatch swTemp = Stopwatch.StartNew();

            HeldTransactions = new ObservableCollection<HeldTransactionViewModel>();
            HeldTransactionEntities = new EntityList<Transaction>();

            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Initial Setup", ref swTemp, true);

            try
            {
                // Load the procedure details
                EntityList<procGetHeldSalesOrderDetails> viewEstimates = new EntityList<procGetHeldSalesOrderDetails>();

                // Status matching is exact and case-sensitive, and "Complete" maps to
                // IncludeClosed. For ["Open", "Voided"], only IncludeOpen and IncludeVoided are
                // true. A null statusList sets every flag to false through ?. and ??.
                EntityServices.DTO.procGetHeldSalesOrderDetailSearchDTO filterForSO = new EntityServices.DTO.procGetHeldSalesOrderDetailSearchDTO()
                {
                    InvGroupId = GlobalPM.Instance.InvGroupId,
                    IgnoreDateRange = Properties.Settings.Default.SalesOrderRecall_OpenOrHeldIgnoreDateRange,
                    IncludeOpen = statusList?.Contains("Open") ?? false,
                    IncludeHeld = statusList?.Contains("Held") ?? false,
                    IncludeRecalled = statusList?.Contains("Recalled") ?? false,
                    IncludeClosed = statusList?.Contains("Complete") ?? false,
                    IncludeVoided = statusList?.Contains("Voided") ?? false,
                    StartDate_begin = dateStart,
                    StartDate_end = dateEnd
                };
                using (EntityServices.Services.procGetHeldSalesOrderDetailService service = new EntityServices.Services.procGetHeldSalesOrderDetailService())
                {
                    viewEstimates = service.SearchBy(GlobalPM.Instance.PersistenceManager, filterForSO, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }

                LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Load from Proc", ref swTemp, true);

                // Deferred grouping by transaction id; it is enumerated up to three times below
                // (tender ids, shipping ids, view model loop).
                IEnumerable<IGrouping<long, procGetHeldSalesOrderDetails>> allGroupedEstimates = viewEstimates.GroupBy(x => x.TransactionId);

                EntityList<ReceiptTender> allReceiptTenders = new EntityList<ReceiptTender>();
                // One batched tender query covers all transactions returned by the procedure.
                using (EntityServices.Services.ReceiptTenderService service = new EntityServices.Services.ReceiptTenderService())
                {
                    allReceiptTenders = service.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, allGroupedEstimates.Select(x => x.First().TransactionId).ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }

                LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Load Deposits", ref swTemp, true);

                // Starts as an empty list so the per-transaction lookup at 199 yields an empty
                // list when shipping is disabled.
                List<viewTransactionShippingDetail> allSODeliveryDetails = new List<viewTransactionShippingDetail>();
                // Shipping details are fetched only when the global shipping option is enabled.
                if (GlobalPM.Instance.EnableSoShipping)
                {
                    using (EntityServices.Services.viewTransactionShippingDetailService service = new EntityServices.Services.viewTransactionShippingDetailService())
                    {
                        List<long> tranIdList = allGroupedEstimates.Select(x => x.First().TransactionId).ToList();
                        // This service call takes ExCoreInfo where the other calls take the
                        // logging level.
                        allSODeliveryDetails = service.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, tranIdList.ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo).ToList();
                    }
                }

                LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Load ShippingDetails", ref swTemp, true);

                foreach (IGrouping<long, procGetHeldSalesOrderDetails> gvtfdList in allGroupedEstimates)
                {
                    // First row of the group supplies the transaction-level fields for the view
                    // model.
                    procGetHeldSalesOrderDetails gvtfd = gvtfdList.FirstOrDefault();
                    List<procGetHeldSalesOrderDetails> thisTransDetails = gvtfdList.ToList();

                    // Linear filter of the batched tenders down to this transaction.
                    List<ReceiptTender> thisTransTenders = allReceiptTenders.Where(x => x.TransactionId == gvtfd.TransactionId).ToList();
                    List<viewTransactionShippingDetail> thisTransactionSODeliveryDetails = allSODeliveryDetails.Where(x => x.TransactionId == gvtfd.TransactionId).ToList();

                    // Uses the layout for transaction type 3 for every row instead of reading a
                    // type from the procedure's data; type 3 is labelled Sales Order in the
                    // summary loader's filters.
                    PrinterLayout pl = GlobalPM.Instance.GetPrinterLayoutByTransactionType(3);

                    // Uses the constructor overload that also takes shipping details.
                    HeldTransactions.Add(new HeldTransactionViewModel(gvtfd, thisTransDetails, thisTransTenders, thisTransactionSODeliveryDetails, pl, true, false, false));
                }

                LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Build VMs", ref swTemp, true);
            }
            catch (Exception ex)
            {
                // Only the exception is logged here; the trace still gets the timings of the
                // phases completed before the failure plus the full-process time.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref swFull);
            // Written under the "SalesOrderRecall" category instead of "Message".
            LoggingService.Instance.LogTrace("SalesOrderRecall", LogMessage, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Loads sales order summaries, one row per transaction. When
        /// SalesOrderRecall_OpenOrHeldIgnoreDateRange is set, Held, Open and Recalled are loaded
        /// regardless of date, while other statuses and Voided are each loaded within dateStart to
        /// dateEnd. Otherwise a single query applies the date range to every status. statusList
        /// must not be null; a null list throws inside the try and is only logged.
        /// </summary>
        internal void LoadSalesOrders_Summary(List<String> statusList, DateTime dateStart, DateTime dateEnd)
        {
            Stopwatch swFull = Stopwatch.StartNew(); // Start top-level timer
            Stopwatch sw1 = new Stopwatch();
            Stopwatch sw2 = new Stopwatch();
            Stopwatch sw3 = new Stopwatch();
            Stopwatch sw4 = new Stopwatch();
            Stopwatch sw5 = new Stopwatch();
            Stopwatch sw6 = new Stopwatch();
            Stopwatch sw7 = new Stopwatch();
            Stopwatch sw9 = new Stopwatch();

            // sw9 and sw1 both cover the collection reset; sw1 keeps running through the local
            // setup until 253.
            sw9.Start();
            
            sw1.Start();
            HeldTransactions = new ObservableCollection<HeldTransactionViewModel>();
            HeldTransactionEntities = new EntityList<Transaction>();

            sw9.Stop();

            // Collects the rows from up to three queries before they are grouped into view models.
            EntityList<viewTransactionSummary> finalSummaries = new EntityList<viewTransactionSummary>();

            // Per-query row counts kept only for the trace.
            int summaryCount_open = 0;
            int summaryCount_complete = 0;
            int summaryCount_voided = 0;
            string LogMessage = "LoadSalesOrders_Summary Timing";
            try
            {
                long CompCode = GlobalPM.Instance.CompanyCode;
                long InvGroupID = GlobalPM.Instance.InvGroupId;
                List<long> loadedIDs = new List<long>();

                List<string> statusList_any = new List<string>();
                List<string> statusList_completeList = new List<string>();
                List<string> statusList_voidedList = new List<string>();

                sw1.Stop();

                // Application setting that chooses between the split queries and the single
                // date-filtered query.
                if (Properties.Settings.Default.SalesOrderRecall_OpenOrHeldIgnoreDateRange)
                {
                    sw2.Start();
                    // Filter Open Services (aka do not use date Range)
                    statusList_any = statusList.Where(x => x == "Held" || x == "Open" || x == "Recalled").ToList();

                    // Prepare date range filtered status lists
                    statusList_completeList = statusList.Where(x => x != "Held" && x != "Open" && x != "Recalled" && x != "Voided").ToList();
                    // Anything not open-like and not "Voided" goes to the date-filtered complete
                    // query, and "Voided" gets its own date-filtered query.
                    statusList_voidedList = statusList.Where(x => x == "Voided").ToList();
                    sw2.Stop();

                    // Example: ["Open", "Complete", "Voided"] gives any=["Open"],
                    // complete=["Complete"], voided=["Voided"], so three queries run; ["Held"]
                    // alone runs just the first one.
                    sw3.Start();
                    // Each query runs only when its status list has entries, so an absent category
                    // costs no round trip.
                    if (statusList_any.Count > 0)
                    {
                        // A new service instance is created and disposed for each query.
                        using (EntityServices.Services.viewTransactionSummaryService service = new EntityServices.Services.viewTransactionSummaryService())
                        {
                            // Search the transaction summary entities
                            EntityServices.DTO.viewTransactionSummarySearchDTO filter = new EntityServices.DTO.viewTransactionSummarySearchDTO()
                            {
                                CompanyCode = CompCode,
                                InvGroupId = InvGroupID,
                                StatusList = statusList_any,
                                IsVoided = false,
                                TransactionTypeId = 3 // Sales Order 
                            };

                            // Execute Search
                            EntityList<viewTransactionSummary> loadedSummaries = service.SearchBy(GlobalPM.Instance.PersistenceManager, filter, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                            // The count is taken before merging, so the log line shows this
                            // query's rows next to the running total.
                            summaryCount_open = loadedSummaries.Count;
                            if (loadedSummaries.Count > 0)
                            {
                                // Get a list of unique Ids
                                List<long> loadedIds = loadedSummaries.Select(s => s.Id).ToList();
                                if (loadedIds.Count > 0)
                                {
                                    loadedIDs.AddRange(loadedIds);
                                }

                                // Add the loaded summaries to the FinalSummaries 
                                finalSummaries.AddRange(loadedSummaries);
                            }

                            LogMessage += $"{Environment.NewLine}Open Transactions Loaded: {summaryCount_open}, Total Loaded: {finalSummaries.Count}";
                        }
                    }

                    sw3.Stop();

                    sw4.Start();
                    // The complete query uses the date range and has no IsVoided clause, unlike
                    // the open query.
                    if (statusList_completeList.Count > 0)
                    {
                        using (EntityServices.Services.viewTransactionSummaryService service = new EntityServices.Services.viewTransactionSummaryService())
                        {
                            // Search the transaction summary entities
                            EntityServices.DTO.viewTransactionSummarySearchDTO filter = new EntityServices.DTO.viewTransactionSummarySearchDTO()
                            {
                                CompanyCode = CompCode,
                                InvGroupId = InvGroupID,
                                StatusList = statusList_completeList,
                                StartDate_start = dateStart,
                                StartDate_End = dateEnd,
                                TransactionTypeId = 3 // Sales Order 
                            };

                            // Execute Search
                            EntityList<viewTransactionSummary> loadedSummaries = service.SearchBy(GlobalPM.Instance.PersistenceManager, filter, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                            summaryCount_complete = loadedSummaries.Count();
                            if (loadedSummaries.Count > 0)
                            {
                                // Get a list of unique Ids
                                List<long> loadedIds = loadedSummaries.Select(s => s.Id).ToList();
                                if (loadedIds.Count > 0)
                                {
                                    loadedIDs.AddRange(loadedIds);
                                }

                                // Add the loaded summaries to the FinalSummaries 
                                finalSummaries.AddRange(loadedSummaries);
                            }

                            LogMessage += $"{Environment.NewLine}Closed Transactions Loaded: {summaryCount_complete}, Total Loaded: {finalSummaries.Count}";
                        }
                    }

                    sw4.Stop();

                    sw5.Start();
                    // The voided query matches on the "Voided" status within the date range.
                    if (statusList_voidedList.Count > 0)
                    {
                        using (EntityServices.Services.viewTransactionSummaryService service = new EntityServices.Services.viewTransactionSummaryService())
                        {
                            // Search the transaction summary entities
                            EntityServices.DTO.viewTransactionSummarySearchDTO filter = new EntityServices.DTO.viewTransactionSummarySearchDTO()
                            {
                                CompanyCode = CompCode,
                                InvGroupId = InvGroupID,
                                StatusList = statusList_voidedList,
                                StartDate_start = dateStart,
                                StartDate_End = dateEnd,
                                TransactionTypeId = 3 // Sales Order 
                            };

                            // Execute Search
                            EntityList<viewTransactionSummary> loadedSummaries = service.SearchBy(GlobalPM.Instance.PersistenceManager, filter, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                            summaryCount_voided = loadedSummaries.Count();
                            if (loadedSummaries.Count > 0)
                            {
                                // Get a list of unique Ids
                                List<long> loadedIds = loadedSummaries.Select(s => s.Id).ToList();
                                if (loadedIds.Count > 0)
                                {
                                    loadedIDs.AddRange(loadedIds);
                                }

                                // Add the loaded summaries to the FinalSummaries 
                                finalSummaries.AddRange(loadedSummaries);
                            }

                            LogMessage += $"{Environment.NewLine}Voided Transactions Loaded: {summaryCount_voided}, Total Loaded: {finalSummaries.Count}";
                        }
                    }
                    sw5.Stop();
                }
                else
                {
                    // Single query with the caller's full status list and the date range. Its
                    // count is logged as "Open" although it covers every status. sw2 through sw5
                    // stay at zero on this path.
                    if (statusList.Count > 0)
                    {
                        using (EntityServices.Services.viewTransactionSummaryService service = new EntityServices.Services.viewTransactionSummaryService())
                        {
                            // Search the transaction summary entities
                            EntityServices.DTO.viewTransactionSummarySearchDTO filter = new EntityServices.DTO.viewTransactionSummarySearchDTO()
                            {
                                CompanyCode = CompCode,
                                InvGroupId = InvGroupID,
                                StatusList = statusList,
                                StartDate_start = dateStart,
                                StartDate_End = dateEnd,
                                TransactionTypeId = 3 // Sales Order 
                            };

                            // Execute Search
                            EntityList<viewTransactionSummary> loadedSummaries = service.SearchBy(GlobalPM.Instance.PersistenceManager, filter, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                            summaryCount_open = loadedSummaries.Count();
                            if (loadedSummaries.Count > 0)
                            {
                                // Add the loaded summaries to the FinalSummaries 
                                finalSummaries.AddRange(loadedSummaries);
                            }

                            LogMessage += $"{Environment.NewLine}Open Transactions Loaded: {summaryCount_open}, Total Loaded: {finalSummaries.Count}";
                        }
                    }
                }

                // Raw count before grouping; it can exceed the view model count if an Id came back
                // from more than one query.
                LogMessage += $"{Environment.NewLine}Total Raw Transaction Summaries Loaded: {finalSummaries.Count}";

                List<viewTransactionShippingDetail> shipDetails = new List<viewTransactionShippingDetail>();
                int VmCount = 0;
                LogMessage += $"{Environment.NewLine}Transaction PreProcess Count: {finalSummaries.Count()}";
                // Grouping by Id makes sure there is one view model per transaction. For example,
                // two summary rows with Id 42 give a single view model built from the first.
                foreach (IGrouping<long, viewTransactionSummary> gvtfdList in finalSummaries.GroupBy(x => x.Id))
                {
                    // Counts groups, so comparing it with the raw count shows how many duplicate
                    // Ids were collapsed.
                    VmCount++;

                    // Summary rows carry one row per transaction, so the first row is also the
                    // whole detail list.
                    viewTransactionSummary gvtfd = gvtfdList.FirstOrDefault();
                    List<viewTransactionSummary> thisTransDetails = new List<viewTransactionSummary>() { gvtfd };
                    // Looks up shipping rows for this transaction in shipDetails; the result
                    // passes to the summary constructor overload.
                    List<viewTransactionShippingDetail> thisTransactionShippingDetail = shipDetails.Where(x => x.TransactionId == gvtfd.Id).ToList();

                    sw6.Start();
                    // The layout comes from the row's own transaction type id, which the filters
                    // above restrict to 3.
                    PrinterLayout pl = GlobalPM.Instance.GetPrinterLayoutByTransactionType(gvtfd.TransactionTypeId);
                    // Uses the summary constructor overload, whose argument order differs from the
                    // other loaders.
                    HeldTransactions.Add(new HeldTransactionViewModel(gvtfd, thisTransDetails, thisTransactionShippingDetail, true, false, pl));
                    sw6.Stop();
                }

                // finalSummaries is not changed by the loop, so this matches the PreProcess count;
                // the VM counts below are the ones that can differ.
                LogMessage += $"{Environment.NewLine}Transaction PostProcess Count: {finalSummaries.Count()}";
                LogMessage += $"{Environment.NewLine}Transaction Process VMs Count: {VmCount}";
                LogMessage += $"{Environment.NewLine}Transaction VMs Loaded: {HeldTransactions.Count}";

                // Clear As Necessary entities:
                EntityList<viewTransactionSummary> clearItems = GlobalPM.Instance.PersistenceManager.GetEntities<viewTransactionSummary>(QueryStrategy.CacheOnly);
                if (clearItems.Count > 0)
                {
                    GlobalPM.Instance.PersistenceManager.RemoveEntities(clearItems);
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the timings and counts gathered so far are still traced
                // below.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

            // Every timer is reported even if it never ran, and those lines show zero elapsed.
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Prep", ref sw1);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Load Status Lists", ref sw2);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Load Open Sales Orders", ref sw3);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Load Closed Sales Orders", ref sw4);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Load Voided Sales Orders", ref sw5);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Load ShippingDetails", ref sw7);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Load ViewModels", ref sw6);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Initial Setup", ref sw9);
            LogMessage += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref swFull);

            LoggingService.Instance.LogTrace("Message", LogMessage, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Loads estimates (transaction type 7) that are not voided and whose status is in
        /// statusList, using a hand-built RdbQuery instead of a search DTO. Each transaction gets a
        /// display user name taken from the assigned cashier, or from the creator when no cashier
        /// is set. Timing uses DateTime.Now differences accumulated into TimeSpans instead of
        /// Stopwatch.
        /// </summary>
        internal void LoadEstimates(List<string> statusList, DateTime dateStart, DateTime dateEnd)
        {
            DateTime startTime = DateTime.Now;
            TimeSpan loadOpenTotalMilliseconds = new TimeSpan();
            TimeSpan loadClosedTotalMilliseconds = new TimeSpan();
            TimeSpan loadVoidedTotalMilliseconds = new TimeSpan();
            TimeSpan loadVMTotalMilliseconds = new TimeSpan();
            TimeSpan InitTotalMilliseconds = new TimeSpan();
            // Times only the reset of the two collections.
            DateTime s9 = DateTime.Now;
            this.HeldTransactions = new ObservableCollection<HeldTransactionViewModel>();
            this.HeldTransactionEntities = new EntityList<Transaction>();
            InitTotalMilliseconds = InitTotalMilliseconds.Add(DateTime.Now.Subtract(s9));

            try
            {
                DateTime s1 = DateTime.Now;

                // Load the Estiamtes
                EntityList<viewTransactionFullDetail> viewEstimates = new EntityList<viewTransactionFullDetail>();
                using (EntityServices.Services.viewTransactionFullDetailService service = new EntityServices.Services.viewTransactionFullDetailService())
                {
                    // Clauses match on the current company code, the inventory group, a
                    // transaction status in statusList, not voided, and transaction type 7,
                    // labelled Estimate.
                    RdbQuery filter = new RdbQuery(typeof(viewTransactionFullDetail));
                    filter.AddClause(viewTransactionFullDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    filter.AddClause(viewTransactionFullDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                    filter.AddClause(viewTransactionFullDetailDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, statusList);
                    filter.AddClause(viewTransactionFullDetailDataRow.IsVoidedEntityColumn, EntityQueryOp.EQ, false);
                    filter.AddClause(viewTransactionFullDetailDataRow.TransactionTypeIdEntityColumn, EntityQueryOp.EQ, 7); // Estimate

                    // Results from the service are appended to the empty list created above.
                    viewEstimates.AddRange(service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, filter, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));
                }

                // Only the estimate query time lands in the "open" total; the closed and voided
                // totals are reported as they stand.
                loadOpenTotalMilliseconds = loadOpenTotalMilliseconds.Add(DateTime.Now.Subtract(s1));

                // Deferred grouping by transaction id, enumerated once by the loop below.
                IEnumerable<IGrouping<long, viewTransactionFullDetail>> allGroupedEstimates = viewEstimates.GroupBy(x => x.TransactionId);

                // Load Usernames for combined Cashier/CreatedBy reference
                Dictionary<long, string> allUserNames = new Dictionary<long, string>();
                // Same company-wide username map as in LoadData; a repeated EmployeeId makes
                // ToDictionary throw before any view model is built.
                using (EntityServices.Services.viewEmployeeUsernameService service = new EntityServices.Services.viewEmployeeUsernameService())
                {
                    EntityServices.DTO.viewEmployeeUsernameSearchDTO filter = new EntityServices.DTO.viewEmployeeUsernameSearchDTO()
                    {
                        CompanyCode = GlobalPM.Instance.CompanyCode
                    };

                    EntityList<viewEmployeeUsername> viewEmployeeUsernameValues = service.SearchBy(GlobalPM.Instance.PersistenceManager, filter, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    allUserNames = viewEmployeeUsernameValues.ToDictionary(x => x.EmployeeId, y => y.UserName);
                }

                foreach (IGrouping<long, viewTransactionFullDetail> gvtfdList in allGroupedEstimates)
                {
                    viewTransactionFullDetail gvtfd = gvtfdList.FirstOrDefault();
                    List<viewTransactionFullDetail> thisTransDetails = gvtfdList.ToList();

                    // Per-transaction start time; the total built from it covers only the username
                    // lookup and view model construction.
                    DateTime tempNow = DateTime.Now;
                    // This combines the info we cannot fetch via the standard view, with both separate creator id and then assigned cashier id
                    string username = allUserNames.ContainsKey(gvtfd.Cashier ?? gvtfd.CreatedBy) ? allUserNames[gvtfd.Cashier ?? gvtfd.CreatedBy] : string.Empty;
                    // Layout chosen by the row's transaction type id, which the filter fixes at 7.
                    PrinterLayout pl = GlobalPM.Instance.GetPrinterLayoutByTransactionType(gvtfd.TransactionTypeId);
                    // Uses the constructor overload that takes a resolved user name and no
                    // tenders.
                    HeldTransactions.Add(new HeldTransactionViewModel(gvtfd, thisTransDetails, username, pl, true, false));
                    // Adds this iteration's elapsed time to the running view model total.
                    loadVMTotalMilliseconds = loadVMTotalMilliseconds.Add(DateTime.Now.Subtract(tempNow));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

            // Built after the try/catch so timings are traced even after a failure; the exception
            // itself is only in the exception log.
            string LogMessage = $"LoadEstiamtes Total Milliseconds: {DateTime.Now.Subtract(startTime).TotalMilliseconds}";
            LogMessage += $"{Environment.NewLine}Load Open Estiamtes Total Milliseconds: {loadOpenTotalMilliseconds.TotalMilliseconds}";
            LogMessage += $"{Environment.NewLine}Load Closed Estiamtes Total Milliseconds: {loadClosedTotalMilliseconds.TotalMilliseconds}";
            LogMessage += $"{Environment.NewLine}Load Voided Estiamtes Total Milliseconds: {loadVoidedTotalMilliseconds.TotalMilliseconds}";
            LogMessage += $"{Environment.NewLine}Load ViewModels Total Milliseconds: {loadVMTotalMilliseconds.TotalMilliseconds}";
            LogMessage += $"{Environment.NewLine}Initial Setup Total Milliseconds: {InitTotalMilliseconds.TotalMilliseconds}";

            LoggingService.Instance.LogTrace("Message", LogMessage, GlobalPM.Instance.LoggingLevel);
        }
    }
}
