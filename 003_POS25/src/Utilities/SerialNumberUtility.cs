/*
 * Collects serial numbers for sale, receiving and transfer detail rows through modal entry
 * dialogs, and loads serial-number audit rows back onto receiving and transfer view models. The
 * load methods run one query against a serial-number audit view service, wrap each row in a view
 * model and hand the rows to the owning receiving or transfer view model. The entry methods filter
 * the detail rows and build a SerialNumberEntryViewModel with numbered rows. They then begin a
 * persistence-manager checkpoint and show a dialog, taking the dialog's save list on OK or rolling
 * the checkpoint back on cancel. The prompt-flag variants only filter and then delegate to the two
 * ProcessEnableSN overloads, while receiving and transfer share private dialog helpers. Nearly
 * every method reads the company, employee, inventory group, persistence manager and logging level
 * from the GlobalPM singleton, so that state must be set before any call.
 */
using DevExpress.XtraEditors;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5.Common;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Forms;
using RT_CoreUi.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.Utilities
{
    public static class SerialNumberUtility
    {
        /// <summary>
        /// Creates an audit entity for one serial number through SerialNumberAudit.Create, then
        /// stamps it with the employee, inventory group, memo, action type and current clock time.
        /// Any exception is logged through the passed logger rather than thrown. A failure in
        /// Create returns null; a failure in a later step returns an audit with the remaining
        /// fields unset. For example, a null actionType throws at the ToString call and leaves
        /// ActionType and ActionTimeStamp unassigned.
        /// </summary>
        public static SerialNumberAudit BuildSerialNumberAudit(PersistenceManager manager, long companyCode, long employeeId, long invGroupId, string actionType, string memo, SerialNumber serialNumber, ILoggingService logger, string loggingLevel)
        {
            SerialNumberAudit obj = null;
            try
            {
                obj = SerialNumberAudit.Create(manager: manager, entity: serialNumber, companyCode: companyCode, loggingService: logger, loggingLevel: loggingLevel);
                obj.EmployeeId = employeeId;
                obj.InvGroupId = invGroupId;
                obj.Memo = memo;
                obj.ActionType = actionType.ToString();
                // DateTime.Now records the running machine's local time, not UTC, so audits
                // written on machines in different time zones are not directly comparable.
                obj.ActionTimeStamp = System.DateTime.Now;
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex: ex, loggingLevel: loggingLevel);
            }

            return obj;
        }

        #region Subscriptions

        /// <summary>
        /// Loads the audit rows for a single receiving by wrapping its id in a one-item list, so it
        /// can use the same list-based query as the batch version. The whole result goes to
        /// LoadSerialNumbers without grouping, because the query was given only this one id.
        /// Failures are logged and swallowed, leaving the view model as it was.
        /// </summary>
        public static void LoadIntoReceivingViewModel(ReceivingViewModel receiving)
        {
            try
            {
                List<long> ids = new List<long>
                {
                    receiving.ReceivingId
                };

                Dictionary<long, List<viewSerialNumberAuditViewModel>> serials = new Dictionary<long, List<viewSerialNumberAuditViewModel>>();

                using (var service = new viewSerialNumberAuditService())
                {
                    // The query runs against the global persistence manager with the query
                    // strategy GlobalPM supplies, so whether rows come from the cache or the
                    // database follows that setting.
                    var results = service.GetByReceivingIdList(
                        manager: GlobalPM.Instance.PersistenceManager,
                        ids: ids.ToList(),
                        loggingService: LoggingService.Instance,
                        qs: GlobalPM.Instance.GetQueryStrategy(),
                        exCoreInfo: GlobalPM.Instance.ExCoreInfo);

                    List<viewSerialNumberAuditViewModel> viewModels = new List<viewSerialNumberAuditViewModel>();
                    foreach (var item in results)
                    {
                        viewModels.Add(new viewSerialNumberAuditViewModel(item));
                    }

                    // With no rows, LoadSerialNumbers is not called at all, so any serials already
                    // on the view model are kept rather than cleared.
                    if (viewModels.Count > 0)
                    {
                        receiving.LoadSerialNumbers(serials: viewModels);
                    }
                }

            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex: ex, exCoreInfo: GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Batch form of the receiving load. One query covers every receiving id, and the rows are
        /// then split per receiving so each view model receives only its own serials; a list of N
        /// receivings costs one query rather than N.
        /// </summary>
        public static void LoadIntoReceivingViewModels(List<ReceivingViewModel> receivingList)
        {
            try
            {
                List<long> ids = receivingList.Select(s => s.ReceivingId).ToList();

                Dictionary<long, List<viewSerialNumberAuditViewModel>> serials = new Dictionary<long, List<viewSerialNumberAuditViewModel>>();

                using (var service = new viewSerialNumberAuditService())
                {
                    var results = service.GetByReceivingIdList(
                        manager: GlobalPM.Instance.PersistenceManager,
                        ids: ids.ToList(),
                        loggingService: LoggingService.Instance,
                        qs: GlobalPM.Instance.GetQueryStrategy(),
                        exCoreInfo: GlobalPM.Instance.ExCoreInfo);

                    List<viewSerialNumberAuditViewModel> viewModels = new List<viewSerialNumberAuditViewModel>();
                    foreach (var item in results)
                    {
                        viewModels.Add(new viewSerialNumberAuditViewModel(item));
                    }

                    if (viewModels.Count > 0)
                    {
                        // Rows whose ReceivingId is null or not positive are dropped, because a
                        // null compared with 0 yields false; that filter also makes
                        // GetValueOrDefault safe. Example: rows with ReceivingId 5, 5, 7 and null
                        // become {5: [row1, row2], 7: [row3]}.
                        serials = viewModels
                            .Where(w => w.ReceivingId > 0)
                            .GroupBy(g => g.ReceivingId.GetValueOrDefault())
                            .ToDictionary(x => x.Key, y => y.ToList());

                        foreach (ReceivingViewModel item in receivingList)
                        {
                            // Receivings with no entry in the dictionary are skipped and keep
                            // their current serials. If the same receiving id appears twice in the
                            // input list, both view models receive the same row list.
                            if (serials.TryGetValue(item.ReceivingId, out List<viewSerialNumberAuditViewModel> snList))
                            {
                                item.LoadSerialNumbers(snList);
                            }
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex: ex, exCoreInfo: GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Single-transfer counterpart of LoadIntoReceivingViewModel. It queries by the transfer's
        /// Id instead of a receiving id, with the same empty-result and error handling.
        /// </summary>
        public static void LoadIntoTransferViewModel(TransferViewModel transfer)
        {
            try
            {
                List<long> ids = new List<long>
                {
                    transfer.Id
                };

                Dictionary<long, List<viewSerialNumberAuditViewModel>> serials = new Dictionary<long, List<viewSerialNumberAuditViewModel>>();

                using (var service = new viewSerialNumberAuditService())
                {
                    var results = service.GetByTransferIdList(
                        manager: GlobalPM.Instance.PersistenceManager,
                        ids: ids.ToList(),
                        loggingService: LoggingService.Instance,
                        qs: GlobalPM.Instance.GetQueryStrategy(),
                        exCoreInfo: GlobalPM.Instance.ExCoreInfo);

                    List<viewSerialNumberAuditViewModel> viewModels = new List<viewSerialNumberAuditViewModel>();
                    foreach (var item in results)
                    {
                        viewModels.Add(new viewSerialNumberAuditViewModel(item));
                    }

                    if (viewModels.Count > 0)
                    {
                        transfer.LoadSerialNumbers(serials: viewModels);
                    }
                }

            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex: ex, exCoreInfo: GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Batch transfer load: one query covers all transfer ids, and the rows are grouped by
        /// TransferId and matched back to each view model's Id.
        /// </summary>
        public static void LoadIntoTransferViewModels(List<TransferViewModel> transferList)
        {
            try
            {
                List<long> ids = transferList.Select(s => s.Id).ToList();

                Dictionary<long, List<viewSerialNumberAuditViewModel>> serials = new Dictionary<long, List<viewSerialNumberAuditViewModel>>();

                using (var service = new viewSerialNumberAuditService())
                {
                    var results = service.GetByTransferIdList(
                        manager: GlobalPM.Instance.PersistenceManager,
                        ids: ids.ToList(),
                        loggingService: LoggingService.Instance,
                        qs: GlobalPM.Instance.GetQueryStrategy(),
                        exCoreInfo: GlobalPM.Instance.ExCoreInfo);

                    List<viewSerialNumberAuditViewModel> viewModels = new List<viewSerialNumberAuditViewModel>();
                    foreach (var item in results)
                    {
                        viewModels.Add(new viewSerialNumberAuditViewModel(item));
                    }

                    if (viewModels.Count > 0)
                    {
                        // As in the receiving batch, rows with a null or non-positive TransferId
                        // are discarded before grouping, so the dictionary keys are only positive
                        // transfer ids.
                        serials = viewModels
                            .Where(w => w.TransferId > 0)
                            .GroupBy(g => g.TransferId.GetValueOrDefault())
                            .ToDictionary(x => x.Key, y => y.ToList());

                        foreach (TransferViewModel item in transferList)
                        {
                            if (serials.TryGetValue(item.Id, out List<viewSerialNumberAuditViewModel> snList))
                            {
                                item.LoadSerialNumbers(serials: snList);
                            }
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex: ex, exCoreInfo: GlobalPM.Instance.ExCoreInfo);
            }
        }

        #endregion

        #region ENABLE SN


        /// <summary>
        /// Asks for serial numbers on sale lines whose product allows but does not enforce them and
        /// that still have none. Each qualifying line gets exactly one entry row regardless of its
        /// quantity. The entered numbers are written onto the matching cached TransactionDetail
        /// entities, which are placed, detail first, into the list taken from dialog.SaveList. This
        /// overload calls no save and adds nothing to the returned list, so it returns an empty
        /// list on every path.
        /// </summary>
        public static EntityList<SerialNumber> ProcessEnableSN(List<TransactionDetail> details, SerialNumberEntryOptions options, string actionType = "Sold")
        {
            EntityList<SerialNumber> results = new EntityList<SerialNumber>();

            // process serial numbers
            GlobalPM global = GlobalPM.Instance;

            // A line with no Product is excluded, because a null Product makes both comparisons
            // null, which equals neither false nor true.
            List<TransactionDetail> filteredDetails = details
                .Where(w => w.Product?.EnforceSN == false &&
                        w.Product?.EnableSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber)).ToList();

            if (filteredDetails?.Count > 0)
            {
                SerialNumberEntryViewModel model = new SerialNumberEntryViewModel(
                    companyCode: global.CompanyCode,
                    employeeId: global.Employee.EmployeeId,
                    invGroupId: global.InvGroupId,
                    actionType: actionType);

                int rowCount = 0;
                foreach (TransactionDetail item in filteredDetails)
                {
                    // Entry rows are numbered from 1 in filter order, so three qualifying lines
                    // yield rows 1, 2 and 3.
                    rowCount++;

                    var add = new SerialNumberEntryDetailViewModel(rowCount)
                    {
                        ProductId = item.ProductId,
                        Sku = item.Product?.Sku,
                        SkuExtended = item.Product?.SkuExtended,
                        Description = item.Product?.Description,
                        Size1 = item.Product?.Size1,
                        Size2 = item.Product?.Size2,
                        Color = item.Product?.Color,
                        SerialNumber = string.Empty,
                        TransactionDetailId = item.Id
                    };

                    model.Details.Add(add);
                }

                // Show Dialog
                if (model.Details.Count > 0)
                {
                    // When the user answers No, the method returns before any checkpoint is begun,
                    // so there is nothing to roll back.
                    if (options.PromptToEnter)
                    {
                        var question = "There are Serial Number items on this transaction that need to be entered. Do you want to enter them now?";
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(question, "Confirm", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return results;
                        }
                    }

                    using (SerialNumberEntryForm dialog = new SerialNumberEntryForm(
                        manager: global.PersistenceManager,
                        snEntry: model,
                        options: options,
                        loggingService: LoggingService.Instance,
                        loggingLevel: GlobalPM.Instance.LoggingLevel))
                    {
                        // The checkpoint is opened before the dialog runs so that, on cancel,
                        // RollbackCheckpoint can undo whatever the dialog created or changed in
                        // the shared persistence manager.
                        global.PersistenceManager.BeginCheckpoint();
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // assign to transactions
                            EntityList<Entity> saveList = dialog.SaveList;
                            // Entered serial numbers are grouped by their TransactionDetailId,
                            // with a null id collapsing to key 0. Only the first number in each
                            // group is used below, so if two numbers were entered for detail 42,
                            // only the first is assigned.
                            Dictionary<long, IGrouping<long, SerialNumber>> assignSN = dialog.SerialNumberEntities.GroupBy(g => g.TransactionDetailId.GetValueOrDefault())
                                .ToDictionary(x => x.Key, y => y);

                            using (TransactionDetailService s1 = new TransactionDetailService())
                            {
                                // The transaction id comes from the first line of the unfiltered
                                // input, so the lookup expects all lines to belong to one
                                // transaction; lines from any other transaction are not found by
                                // the search.
                                var firstGroup = details
                                    .GroupBy(g => g.TransactionId)
                                    .FirstOrDefault();

                                long transactionId = firstGroup?.FirstOrDefault()?.TransactionId ?? 0;
                                EntityServices.DTO.TransactionDetailSearchDTO search = new EntityServices.DTO.TransactionDetailSearchDTO();
                                search.CompanyCode = GlobalPM.Instance.CompanyCode;
                                search.TransactionId = transactionId;

                                // CacheOnly reads only entities already held by the persistence
                                // manager, so the updates land on in-memory TransactionDetail
                                // entities and no database query runs.
                                var transDetails = s1.SearchBy(manager: GlobalPM.Instance.PersistenceManager, dto: search,
                                    loggingService: LoggingService.Instance, qs: QueryStrategy.CacheOnly,
                                    loggingLevel: GlobalPM.Instance.LoggingLevel);

                                foreach (TransactionDetail item in transDetails)
                                {
                                    if (assignSN.ContainsKey(item.Id))
                                    {
                                        SerialNumber sn = assignSN[item.Id].FirstOrDefault();
                                        item.SerialNumber = sn?.SerialNumber;

                                        // ensure that the TransactionDetail gets added to save list prior to SN updates.
                                        // Ensures INSERTS are performed in proper order due to EF dependency between related WriteRules.
                                        saveList.AddSafe(item);

                                        // A null-entity placeholder is neither linked nor added,
                                        // so only a real serial number entity receives the detail
                                        // id and joins the save list.
                                        if (sn != null && !sn.IsNullEntity)
                                        {
                                            sn.TransactionDetailId = item.Id;
                                            saveList.AddSafe(sn);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Cancel undoes the dialog's changes back to the checkpoint, and the
                            // empty result list is returned.
                            global.RollbackCheckpoint();
                        }
                    }
                }
            }

            return results;
        }


        /// <summary>
        /// Same flow as the TransactionDetail overload, but driven by view models whose product
        /// fields are flattened onto the view model. It also copies the chosen serial number and
        /// its id back onto each matching view model. When options.AllowSave is set, it saves the
        /// collected list and returns the dialog's serial number entities. Without AllowSave, or
        /// after cancel or No, the returned list is empty.
        /// </summary>
        public static EntityList<SerialNumber> ProcessEnableSN(List<TransactionDetailViewModel> details, SerialNumberEntryOptions options, string actionType = "Sold")
        {
            EntityList<SerialNumber> results = new EntityList<SerialNumber>();

            // process serial numbers
            GlobalPM global = GlobalPM.Instance;

            // Unlike the entity overload, EnableSN and EnforceSN are read directly from the view
            // model, so no Product null check is involved.
            List<TransactionDetailViewModel> filteredDetails = details
                .Where(w => w.EnforceSN == false &&
                        w.EnableSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber)).ToList();

            if (filteredDetails?.Count > 0)
            {
                SerialNumberEntryViewModel model = new SerialNumberEntryViewModel(
                    companyCode: global.CompanyCode,
                    employeeId: global.Employee.EmployeeId,
                    invGroupId: global.InvGroupId,
                    actionType: actionType);

                int rowCount = 0;
                foreach (TransactionDetailViewModel item in filteredDetails)
                {
                    rowCount++;

                    var add = new SerialNumberEntryDetailViewModel(rowCount)
                    {
                        ProductId = item.ProductId,
                        Sku = item.ProductSku,
                        SkuExtended = item.ProductSkuExtended,
                        Description = item.ProductDescription,
                        Size1 = item.ProductSize1,
                        Size2 = item.ProductSize2,
                        Color = item.ProductColor,
                        SerialNumber = string.Empty,
                        TransactionDetailId = item.Id
                    };

                    model.Details.Add(add);
                }

                // Show Dialog
                if (model.Details.Count > 0)
                {
                    if (options.PromptToEnter)
                    {
                        var question = "There are Serial Number items on this transaction that need to be entered. Do you want to enter them now?";
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(question, "Confirm", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return results;
                        }
                    }

                    using (SerialNumberEntryForm dialog = new SerialNumberEntryForm(
                        manager: global.PersistenceManager,
                        snEntry: model,
                        options: options,
                        loggingService: LoggingService.Instance,
                        loggingLevel: GlobalPM.Instance.LoggingLevel))
                    {
                        global.PersistenceManager.BeginCheckpoint();
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // assign to transactions
                            EntityList<Entity> saveList = dialog.SaveList;
                            Dictionary<long, IGrouping<long, SerialNumber>> assignSN = dialog.SerialNumberEntities.GroupBy(g => g.TransactionDetailId.GetValueOrDefault())
                                .ToDictionary(x => x.Key, y => y);

                            // ToDictionary throws on duplicate Ids, and nothing in this method
                            // catches it, so every line passed in must have a distinct Id,
                            // including lines the filter dropped.
                            Dictionary<long, TransactionDetailViewModel> viewModelMap = details
                                .ToDictionary(x => x.Id, y => y);

                            using (TransactionDetailService s1 = new TransactionDetailService())
                            {
                                var firstGroup = details
                                    .GroupBy(g => g.TransactionId)
                                    .FirstOrDefault();

                                long transactionId = firstGroup?.FirstOrDefault()?.TransactionId ?? 0;
                                EntityServices.DTO.TransactionDetailSearchDTO search = new EntityServices.DTO.TransactionDetailSearchDTO();
                                search.CompanyCode = GlobalPM.Instance.CompanyCode;
                                search.TransactionId = transactionId;

                                var transDetails = s1.SearchBy(manager: GlobalPM.Instance.PersistenceManager, dto: search,
                                    loggingService: LoggingService.Instance, qs: QueryStrategy.CacheOnly,
                                    loggingLevel: GlobalPM.Instance.LoggingLevel);

                                foreach (TransactionDetail item in transDetails)
                                {
                                    if (assignSN.ContainsKey(item.Id))
                                    {
                                        SerialNumber sn = assignSN[item.Id].FirstOrDefault();
                                        item.SerialNumber = sn?.SerialNumber;

                                        // The detail is added once, ahead of the save call. Unlike
                                        // the entity overload, the serial number entity itself is
                                        // not put into saveList here.
                                        if (!saveList.Contains(item))
                                        {
                                            saveList.Add(item);
                                        }

                                        if (viewModelMap.ContainsKey(item.Id))
                                        {
                                            viewModelMap[item.Id].SerialNumber = sn?.SerialNumber;
                                            TransactionDetailViewModel vm = viewModelMap[item.Id];
                                            // SerialNumberId becomes null when no entity was
                                            // chosen for the line; otherwise it takes the chosen
                                            // entity's Id.
                                            vm.SerialNumberId = sn == null ? (long?)null : sn.Id;
                                        }
                                    }
                                }
                            }

                            // The dialog's serial number entities are added to the result only on
                            // this path, after the save call.
                            if (options.AllowSave)
                            {
                                SaveResultWrapper s1 = global.SaveEntitesSafely(
                                    saveList,
                                    logger: LoggingService.Instance,
                                    loggingLevel: GlobalPM.Instance.LoggingLevel);

                                results.AddRange(dialog.SerialNumberEntities);
                            }
                        }
                        else
                        {
                            global.RollbackCheckpoint();
                        }
                    }
                }
            }

            return results;
        }


        /// <summary>
        /// Filters lines flagged for prompting when an item is added and hands them to
        /// ProcessEnableSN with the action "Allocated For Sales Order". That method filters again,
        /// so a line whose product enforces serial numbers is dropped there even if it passes this
        /// filter. The guard skips the call for an empty list, but the inner method would return an
        /// empty list anyway.
        /// </summary>
        public static EntityList<SerialNumber> ProcessEnableSN_AddItem(List<TransactionDetail> details, SerialNumberEntryOptions options)
        {
            EntityList<SerialNumber> results = new EntityList<SerialNumber>();

            var filterDetails = details.Where(w => w.Product?.EnableSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber) &&
                        w.Product?.EnableSNPromptAddItem == true);

            List<TransactionDetail> filteredDetails = filterDetails?.ToList();

            if (filteredDetails?.Count > 0)
            {
                results = ProcessEnableSN(filteredDetails, options, actionType: "Allocated For Sales Order");
            }

            return results;
        }

        /// <summary>
        /// View-model counterpart of the add-item variant. It calls ProcessEnableSN without an
        /// empty check, which makes no difference, because an empty filter result makes that method
        /// return an empty list without any dialog.
        /// </summary>
        public static EntityList<SerialNumber> ProcessEnableSN_AddItem(List<TransactionDetailViewModel> details, SerialNumberEntryOptions options)
        {
            EntityList<SerialNumber> results = new EntityList<SerialNumber>();

            // process serial numbers
            GlobalPM global = GlobalPM.Instance;

            var filterDetails = details.Where(w => w.EnableSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber) &&
                        w.EnableSNPromptAddItem == true);

            List<TransactionDetailViewModel> filteredDetails = filterDetails?.ToList();
            results = ProcessEnableSN(filteredDetails, options, actionType: "Allocated For Sales Order");

            return results;
        }


        /// <summary>
        /// Same as the add-item path but keyed on the EnableSNPromptTender flag. It also records
        /// the action "Allocated For Sales Order".
        /// </summary>
        public static EntityList<SerialNumber> ProcessEnableSN_Tender(List<TransactionDetail> details, SerialNumberEntryOptions options)
        {
            EntityList<SerialNumber> results = new EntityList<SerialNumber>();

            // process serial numbers
            GlobalPM global = GlobalPM.Instance;
            var filterDetails = details.Where(w => w.Product?.EnableSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber) &&
                        w.Product?.EnableSNPromptTender == true);

            List<TransactionDetail> filteredDetails = filterDetails?.ToList();
            results = ProcessEnableSN(filteredDetails, options, actionType: "Allocated For Sales Order");

            return results;
        }


        /// <summary>
        /// View-model tender variant, applying the same filter to the view model's own flags.
        /// </summary>
        public static EntityList<SerialNumber> ProcessEnableSN_Tender(List<TransactionDetailViewModel> details, SerialNumberEntryOptions options)
        {
            EntityList<SerialNumber> results = new EntityList<SerialNumber>();

            // process serial numbers
            GlobalPM global = GlobalPM.Instance;
            var filterDetails = details.Where(w => w.EnableSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber) &&
                        w.EnableSNPromptTender == true);

            List<TransactionDetailViewModel> filteredDetails = filterDetails?.ToList();
            results = ProcessEnableSN(filteredDetails, options, actionType: "Allocated For Sales Order");

            return results;
        }



        /// <summary>
        /// Uses the same EnableSNPromptTender filter as the tender variant but keeps
        /// ProcessEnableSN's default action type "Sold". The two differ only in the action passed
        /// to the entry model.
        /// </summary>
        public static EntityList<SerialNumber> ProcessEnableSN_Complete(List<TransactionDetail> details, SerialNumberEntryOptions options)
        {
            EntityList<SerialNumber> results = new EntityList<SerialNumber>();

            // process serial numbers
            GlobalPM global = GlobalPM.Instance;
            var filterDetails = details.Where(w => w.Product?.EnableSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber) &&
                        w.Product?.EnableSNPromptTender == true);

            List<TransactionDetail> filteredDetails = filterDetails?.ToList();
            results = ProcessEnableSN(filteredDetails, options);

            return results;
        }


        /// <summary>
        /// View-model completion variant, with the same tender-flag filter and the default "Sold"
        /// action.
        /// </summary>
        public static EntityList<SerialNumber> ProcessEnableSN_Complete(List<TransactionDetailViewModel> details, SerialNumberEntryOptions options)
        {
            EntityList<SerialNumber> results = new EntityList<SerialNumber>();

            // process serial numbers
            GlobalPM global = GlobalPM.Instance;
            var filterDetails = details.Where(w => w.EnableSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber) &&
                        w.EnableSNPromptTender == true);

            List<TransactionDetailViewModel> filteredDetails = filterDetails?.ToList();
            results = ProcessEnableSN(filteredDetails, options);

            return results;
        }

        #endregion


        #region RECEIVING

        /// <summary>
        /// Builds receiving entry rows only for lines that both enforce and enable serial numbers
        /// and have none yet, with one row per unit received. For example, a line with
        /// QuantityReceived 3 yields three rows tied to its ReceivingDetailId, numbered on from
        /// earlier lines. A zero or negative quantity adds no rows. If no rows result, the shared
        /// helper shows no dialog and an empty list comes back.
        /// </summary>
        public static List<SerialNumberReceiveViewModel> PromptForReceiveSn(List<ReceivingDetailViewModel> details, SerialNumberEntryOptions options)
        {
            List<SerialNumberReceiveViewModel> serialList = new List<SerialNumberReceiveViewModel>();

            // process serial numbers
            GlobalPM global = GlobalPM.Instance;

            List<ReceivingDetailViewModel> filteredDetails = details
                .Where(w => w.EnforceSN == true &&
                        w.EnableSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber)).ToList();

            if (filteredDetails?.Count > 0)
            {
                SerialNumberEntryViewModel model = new SerialNumberEntryViewModel(
                    companyCode: global.CompanyCode,
                    employeeId: global.Employee.EmployeeId,
                    invGroupId: global.InvGroupId,
                    actionType: "Received");

                int rowCount = 0;
                foreach (ReceivingDetailViewModel item in filteredDetails)
                {
                    for (int i = 0; i < item.QuantityReceived; i++)
                    {
                        rowCount++;

                        var add = new SerialNumberEntryDetailViewModel(rowCount)
                        {
                            ProductId = item.ProductId,
                            Sku = item.Sku,
                            SkuExtended = item.SkuExtended,
                            Description = item.Description,
                            Size1 = item.Size1,
                            Size2 = item.Size2,
                            Color = item.Color,
                            SerialNumber = string.Empty,
                            ReceivingDetailId = item.Id
                        };

                        model.Details.Add(add);
                    }
                }

                serialList = PromptForReceivingSNs(options, global, snEntry: model);
            }

            return serialList;
        }


        /// <summary>
        /// Vendor product order variant. Lines are selected by EnforceSN alone, without the
        /// EnableSN check, and each unit of Quantity becomes one row carrying the marker set below
        /// instead of a real receiving detail id.
        /// </summary>
        public static List<SerialNumberReceiveViewModel> PromptForReceiveSn(List<VendorProductOrderViewModel> details, SerialNumberEntryOptions options)
        {
            List<SerialNumberReceiveViewModel> serialList = new List<SerialNumberReceiveViewModel>();

            // process serial numbers
            GlobalPM global = GlobalPM.Instance;

            List<VendorProductOrderViewModel> filteredDetails = details
                .Where(w => w.EnforceSN == true &&
                        string.IsNullOrWhiteSpace(w.SerialNumber)).ToList();

            if (filteredDetails?.Count > 0)
            {
                SerialNumberEntryViewModel model = new SerialNumberEntryViewModel(
                    companyCode: global.CompanyCode,
                    employeeId: global.Employee.EmployeeId,
                    invGroupId: global.InvGroupId,
                    actionType: "Received");

                int rowCount = 0;
                foreach (VendorProductOrderViewModel item in filteredDetails)
                {
                    for (int i = 0; i < item.Quantity; i++)
                    {
                        rowCount++;

                        var add = new SerialNumberEntryDetailViewModel(rowCount)
                        {
                            ProductId = item.ProductId,
                            Sku = item.Sku,
                            SkuExtended = item.SkuExtended,
                            Description = item.Description,
                            Size1 = item.Size1,
                            Size2 = item.Size2,
                            Color = item.Color,
                            SerialNumber = string.Empty,
                            ReceivingDetailId = -1 // vender product order don't have a receiving, just flag for snReceiveLogic
                        };

                        model.Details.Add(add);
                    }
                }

                serialList = PromptForReceivingSNs(options, global, snEntry: model);
            }

            return serialList;
        }


        /// <summary>
        /// Shows the receive dialog for the prepared rows inside a checkpoint. On OK it returns the
        /// dialog's SaveList as is; on cancel it rolls the checkpoint back and returns an empty
        /// list. It calls no save itself.
        /// </summary>
        private static List<SerialNumberReceiveViewModel> PromptForReceivingSNs(SerialNumberEntryOptions options, GlobalPM instance, SerialNumberEntryViewModel snEntry)
        {
            List<SerialNumberReceiveViewModel> serialList = new List<SerialNumberReceiveViewModel>();

            if (snEntry.Details.Count > 0)
            {
                using (SerialNumberReceiveForm dialog = new SerialNumberReceiveForm(
                            manager: instance.PersistenceManager,
                            snEntry: snEntry,
                            options: options,
                            loggingService: LoggingService.Instance,
                            loggingLevel: GlobalPM.Instance.LoggingLevel))
                {
                    // The checkpoint opens after the form is constructed, so the rollback covers
                    // only changes made from this point on.
                    instance.PersistenceManager.BeginCheckpoint();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // assign to Receiving
                        serialList = dialog.SaveList;
                    }
                    else
                    {
                        instance.RollbackCheckpoint();
                    }
                }
            }

            return serialList;
        }

        /// <summary>
        /// Public mark-defective counterpart of the receive helper, for which the caller builds
        /// snEntry. The same checkpoint, OK and rollback handling applies. An empty snEntry returns
        /// an empty list without opening a dialog or a checkpoint.
        /// </summary>
        public static List<SerialNumberReceiveViewModel> PromptForDefectiveSNs(SerialNumberEntryOptions options, GlobalPM instance, SerialNumberEntryViewModel snEntry)
        {
            List<SerialNumberReceiveViewModel> serialList = new List<SerialNumberReceiveViewModel>();

            if (snEntry.Details.Count > 0)
            {
                using (SerialNumberMarkDefectiveForm dialog = new SerialNumberMarkDefectiveForm(
                            manager: instance.PersistenceManager,
                            snEntry: snEntry,
                            options: options,
                            loggingService: LoggingService.Instance,
                            loggingLevel: GlobalPM.Instance.LoggingLevel))
                {
                    instance.PersistenceManager.BeginCheckpoint();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        serialList = dialog.SaveList;
                    }
                    else
                    {
                        instance.RollbackCheckpoint();
                    }
                }
            }

            return serialList;
        }

        #endregion

        #region TRANSFER

        /// <summary>
        /// Builds one transfer-ship entry row per unit for each line that enforces serial numbers,
        /// keyed by TransferDetailId, and returns whatever the transfer dialog collects. Unlike the
        /// sale and receiving flows, lines are not filtered on an existing serial number.
        /// </summary>
        public static EntityList<Entity> ProcessTransferShipSN(List<TransferDetailBaseViewModel> details, SerialNumberEntryOptions options)
        {
            // process serial numbers
            EntityList<Entity> returnList = new EntityList<Entity>();

            GlobalPM global = GlobalPM.Instance;

            List<TransferDetailBaseViewModel> filteredDetails = details.Where(w => w.EnforceSN).ToList();

            if (filteredDetails?.Count > 0)
            {
                SerialNumberEntryViewModel model = new SerialNumberEntryViewModel(
                    companyCode: global.CompanyCode,
                    employeeId: global.Employee.EmployeeId,
                    invGroupId: global.InvGroupId,
                    actionType: "Transfer Ship");

                int rowCount = 0;
                foreach (TransferDetailBaseViewModel item in filteredDetails)
                {
                    for (int i = 0; i < item.Quantity; i++)
                    {
                        rowCount++;

                        var add = new SerialNumberEntryDetailViewModel(rowCount)
                        {
                            ProductId = item.ProductId,
                            Sku = item.Sku,
                            SkuExtended = item.SkuExtended,
                            Description = item.Description,
                            Size1 = item.Size1,
                            Size2 = item.Size2,
                            Color = item.Color,
                            SerialNumber = string.Empty,
                            TransferDetailId = item.TransferDetailId
                        };

                        model.Details.Add(add);
                    }
                }
                returnList = PromptForTransferSNs(options, global, snEntry: model);
            }

            return returnList;
        }

        /// <summary>
        /// Prepares the receive side of a transfer, and ContinueOn tells the caller whether it may
        /// proceed. ContinueOn stays true when no line enforces serial numbers, or when no serial
        /// numbers exist for these transfer details; in that second case the method returns without
        /// any dialog. Otherwise ContinueOn turns false and becomes true again only if the dialog
        /// returns at least one entity, and those entities go into ResultList.
        /// </summary>
        public static MethodResult<Entity> ProcessTransferReceiveSN(List<TransferDetailBaseViewModel> details, long destinationInvGroupId, SerialNumberEntryOptions options)
        {
            MethodResult<Entity> rm = new MethodResult<Entity>();
            rm.ResultList = new List<Entity>();
            rm.ContinueOn = true;

            GlobalPM global = GlobalPM.Instance;

            // Filter out details and check for existing serial number entries
            List <TransferDetailBaseViewModel> filteredDetails = details.Where(w => w.EnforceSN).ToList();
            if (filteredDetails?.Count > 0)
            {
                EntityList<SerialNumber> existingSN = new EntityList<SerialNumber>();
                using (var s1 = new SerialNumberService())
                {
                    // Takes the distinct transfer detail ids from every input line, not only the
                    // filtered ones, so serials stored against lines that do not enforce serial
                    // numbers also count toward the existence check below.
                    var detailIds = details.GroupBy(g => g.TransferDetailId).Select(s => s.Key).ToList();
                    existingSN = s1.GetByTransferDetailIdList(
                        manager: GlobalPM.Instance.PersistenceManager, ids: detailIds,
                        loggingService: LoggingService.Instance, qs: GlobalPM.Instance.GetQueryStrategy(),
                        exCoreInfo: GlobalPM.Instance.ExCoreInfo);
                }

                if (existingSN.Count == 0)
                {
                    rm.ContinueOn = true;
                    return rm;
                }
                else
                {
                    rm.ContinueOn = false;
                }

                SerialNumberEntryViewModel model = new SerialNumberEntryViewModel(
                        companyCode: global.CompanyCode,
                        employeeId: global.Employee.EmployeeId,
                        invGroupId: global.InvGroupId,
                        actionType: "Transfer Received");

                // The destination group is kept on the model separately from the current group
                // passed as invGroupId.
                model.TransferInvGroupId = destinationInvGroupId;

                int rowCount = 0;
                foreach (var item in filteredDetails)
                {
                    for (int i = 0; i < item.Quantity; i++)
                    {
                        rowCount++;

                        // Each unit takes the first remaining serial for its transfer detail and
                        // removes it from the pool, so the next unit gets the next serial.
                        // Example: a line with Quantity 2 and stored serials A and B yields rows
                        // prefilled with A, then B. With only A stored, the second row starts
                        // blank with no entity and no SerialNumberId.
                        SerialNumber exSN = existingSN.FirstOrDefault(f => f.TransferDetailId.Equals(item.TransferDetailId));
                        if (exSN != null && !exSN.IsNullEntity)
                        {
                            existingSN.Remove(exSN);
                        }

                        var add = new SerialNumberEntryDetailViewModel(rowCount)
                        {
                            ProductId = item.ProductId,
                            Sku = item.Sku,
                            SkuExtended = item.SkuExtended,
                            Description = item.Description,
                            Size1 = item.Size1,
                            Size2 = item.Size2,
                            Color = item.Color,
                            SerialNumber = exSN?.SerialNumber ?? string.Empty,
                            TransferDetailId = item.TransferDetailId,
                            SerialNumberEntity = exSN,
                            SerialNumberId = exSN?.Id
                        };

                        model.Details.Add(add);
                    }
                }

                var returnList = PromptForTransferSNs(options, global, snEntry: model);

                // Cancelling the dialog, or an OK with nothing collected, leaves ContinueOn false
                // and ResultList empty.
                if (returnList?.Count > 0)
                {
                    rm.ContinueOn = true;
                    rm.ResultList.AddRange(returnList);
                }
            }

            return rm;
        }

        /// <summary>
        /// Transfer dialog helper shared by the ship and receive flows. It begins a checkpoint
        /// before the dialog and returns the dialog's SaveList on OK, or rolls back and returns an
        /// empty list on cancel. When there are no rows it opens no dialog at all.
        /// </summary>
        private static EntityList<Entity> PromptForTransferSNs(SerialNumberEntryOptions options, GlobalPM instance, SerialNumberEntryViewModel snEntry)
        {
            // process serial numbers
            EntityList<Entity> returnList = new EntityList<Entity>();

            if (snEntry.Details.Count > 0)
            {
                using (SerialNumberTransferForm dialog = new SerialNumberTransferForm(
                            manager: instance.PersistenceManager,
                            snEntry: snEntry,
                            options: options,
                            loggingService: LoggingService.Instance,
                            loggingLevel: GlobalPM.Instance.LoggingLevel))
                {
                    instance.PersistenceManager.BeginCheckpoint();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // assign to TransferDetail
                        returnList = dialog.SaveList;
                    }
                    else
                    {
                        instance.RollbackCheckpoint();
                    }
                }
            }

            return returnList;
        }

        #endregion
    }
}
