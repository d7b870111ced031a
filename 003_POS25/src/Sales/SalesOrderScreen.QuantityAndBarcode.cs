/*
 * Handles quantity edits in the sales order cart grid, barcode entry and a few layout events. A
 * quantity edit compares the spin editor's new value with the row's LastQuantity. A decrease must
 * pass AllowRemoval. Zero or less removes the whole row. A smaller quantity drops the lowest-Id
 * transaction details, or lowers UOMQty for UOM items. An increase creates new details or raises
 * UOMQty. Removals split details into unsaved ones, taken out of the persistence manager with
 * their dependents by SetEntitiesToRemove, and stored ones, deleted by DeleteCreatedDetails. All
 * of this runs inside a GlobalPM checkpoint that is rolled back when a save fails or an exception
 * is thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.UI;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Properties;
using POS2_5.UserControls;
using POS2_5.UserControls.Widgets;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi;
using Newtonsoft.Json;
using POS2_5.Utilities;
using POS2_5.Enums;
using EntityServices;
using EntityServices.Utilities;
using EntityServices.Services;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : XtraUserControl
    {
        /// <summary>
        /// Works against LastQuantity, the quantity accepted by the previous edit, so the
        /// difference between old and new decides whether details are removed, added or left alone.
        /// </summary>
        private void repositoryItemQuantity_EditValueChanged(object sender, EventArgs e)
        {
            // Set only after BeginCheckpoint, so the catch block rolls back only a checkpoint this
            // call opened.
            bool checkpointBegun = false;
            try
            {
                // Uses the data source index rather than the visible row handle, so the index
                // lines up with _vm.CartItems even when the grid is sorted.
                int focusedIndex = gvItems_SO.GetFocusedDataSourceRowIndex();

                // A negative index (no focused row) or a null or empty CartItems list ends the
                // edit before any checkpoint is opened.
                if (focusedIndex < 0 || focusedIndex >= (_vm.CartItems?.Count ?? 0))
                    return;

                gvItems_SO.CloseEditor();
                SoCartItemViewModel soCartItemViewModel = _vm.CartItems[focusedIndex];

                if (soCartItemViewModel is null)
                    return;

                // Opened before any entity is touched, so every later failure path can undo
                // removals and additions together.
                GlobalPM.Instance.BeginCheckpoint();
                checkpointBegun = true;

                decimal oldValue = soCartItemViewModel.LastQuantity;
                // A null EditValue parses as 0 and falls into the full-removal branch. Non-numeric
                // text throws, and the catch rolls the checkpoint back.
                decimal newVal = decimal.Parse(((SpinEdit)sender).EditValue?.ToString() ?? "0");

                // For example, old 5 and new 3 asks AllowRemoval about 2 units. If it refuses, the
                // editor shows LastQuantity again and the finally block still refreshes the grid.
                if (newVal < oldValue)
                {
                    decimal qtyRemoved = oldValue - newVal;

                    bool success = AllowRemoval(soCartItemViewModel, qtyRemoved);

                    if (!success) // False, abandon
                    {
                        ((SpinEdit)sender).EditValue = soCartItemViewModel.LastQuantity;
                        return;
                    }
                }

                // Zero or below clears the whole row, so the audit records the full previous
                // quantity as removed.
                if (newVal <= 0)
                {
                    decimal qtyRemoved = oldValue;
                    string cart = "Remove Row";

                    if (soCartItemViewModel.TransactionDetails.Count() > 0)
                    {
                        // Added rows were never saved and only need to be dropped from the
                        // manager. The rest exist in the database and must be deleted.
                        List<TransactionDetail> added = soCartItemViewModel.TransactionDetails.Where(w => w.RowState == DataRowState.Added).ToList();
                        List<TransactionDetail> existingThatNeedDelete = soCartItemViewModel.TransactionDetails.Except(added).ToList();

                        if (added.Count() > 0)
                        {
                            var clockRemoveManagerH24Items = Stopwatch.StartNew();
                            cart += Environment.NewLine + $"Removing {added.Count} newly Added from Manager";
                            // Collects the cached commissions, spiffs and work order details of
                            // the unsaved rows together with the rows themselves, so no dependent
                            // is left pointing at a removed detail.
                            var addedSets = SetEntitiesToRemove(added);
                            int setCount = addedSets.Count();
                            if (setCount > 0)
                            {
                                GlobalPM.Instance.PersistenceManager.RemoveEntities(addedSets);
                                cart += Environment.NewLine + LogLineUtil.Timing($"Remove {setCount} New Transaction Details from manager", ref clockRemoveManagerH24Items);
                            }
                        }

                        if (existingThatNeedDelete.Count > 0)
                        {
                            IEnumerable<long>? detailIds = existingThatNeedDelete.Select(s => s.Id);
                            List<long>? ids = detailIds?.ToList();                            

                            var clockDeleteExisting = Stopwatch.StartNew();
                            // The Id list is passed alongside the entities so DeleteCreatedDetails
                            // can find their dependents in the cache.
                            DeleteCreatedDetails(existingThatNeedDelete, ids);
                            cart += Environment.NewLine + LogLineUtil.Timing($"Delete {existingThatNeedDelete.Count} Transaction Detail(s)", ref clockDeleteExisting);
                        }

                        LoggingService.Instance.LogInfo(cart, GlobalPM.Instance.LoggingLevel);

                        // A single save commits both the manager removals and the deletions.
                        SaveResult result = GlobalPM.Instance.SaveChanges();

                        if (result?.Ok ?? false)
                        {
                            // Transaction Audit
                            string scanMsg = string.Empty;
                            TransactionAuditUtil.AppendLog(ref scanMsg, $"{GlobalPM.Instance.CurrentCashier.UserName} Removed {qtyRemoved} {soCartItemViewModel.SkuExtended} {soCartItemViewModel.FullProductDescription}");
                            CreateTransactionAudit(scanMsg, true);

                            // The cart row is removed only after a successful save. On failure the
                            // checkpoint is undone and Quantity and LastQuantity keep their old
                            // values.
                            _vm.CartItems.Remove(soCartItemViewModel);
                            gvItems_SO.RefreshData();
                            CheckBlankWOs();
                        }
                        else
                        {
                            GlobalPM.Instance.RollbackCheckpoint();
                            return;
                        }
                    }
                }
                else if (newVal < oldValue)
                {
                    decimal qtyRemoved = oldValue - newVal;

                    if (qtyRemoved > 0)
                    {
                        // A UOM item keeps its whole quantity in UOMQty on its first detail, so a
                        // decrease rewrites that value instead of deleting details.
                        if (soCartItemViewModel.IsUOM)
                        {
                            // format and adjust transaction details
                            soCartItemViewModel.TransactionDetails[0].UOMQty = newVal;

                            // Any linked work order detail is kept at the same UOMQty as the
                            // transaction detail.
                            if (soCartItemViewModel.TransactionDetails[0].WorkOrderDetails?.FirstOrDefault() is WorkOrderDetail workOrderDetail && !workOrderDetail.IsNullEntity)
                            {
                                workOrderDetail.UOMQty = newVal;
                            }

                            // save entities
                            SaveResult result = GlobalPM.Instance.SaveChanges();

                            // Transaction Audit
                            string scanMsg = string.Empty;
                            TransactionAuditUtil.AppendLog(ref scanMsg, $"{GlobalPM.Instance.CurrentCashier.UserName} Removed {qtyRemoved} {soCartItemViewModel.SkuExtended} {soCartItemViewModel.FullProductDescription}");
                            CreateTransactionAudit(scanMsg, true);

                            if (!(result?.Ok ?? false))
                            {
                                XtraMessageBox.Show("Error Removing Item From Cart", "Error Removing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                // Rolling back restores the UOMQty values changed above before the
                                // edit is abandoned.
                                GlobalPM.Instance.RollbackCheckpoint();
                                return;
                            }
                        }
                        else
                        {
                            string cart = $"Remove {qtyRemoved} details";
                            // Details are ordered by ascending Id, and the first ones are taken
                            // for removal. With 5 details and a new quantity of 3, the two lowest
                            // Ids are removed. Fractions are truncated, so removing 2.5 deletes 2
                            // details.
                            var ordered = soCartItemViewModel.TransactionDetails.OrderBy(i => i.Id).ToList();
                            List<TransactionDetail> toDelete = ordered.Take((int)Math.Truncate(qtyRemoved)).ToList();
                            List<TransactionDetail> added = toDelete.Where(w => w.RowState == DataRowState.Added).ToList();
                            List<TransactionDetail> existingThatNeedDelete = toDelete.Except(added).ToList();
                            // The details that survive become the row's list, but only once the
                            // save succeeds.
                            List<TransactionDetail> updated = ordered.Except(toDelete).ToList();

                            if (added.Count() > 0)
                            {
                                var clockRemoveManagerH24Items = Stopwatch.StartNew();
                                cart += Environment.NewLine + $"Removing {added.Count} newly Added from Manager";
                                var addedSets = SetEntitiesToRemove(added);
                                int setCount = addedSets.Count();
                                if (setCount > 0)
                                {
                                    GlobalPM.Instance.PersistenceManager.RemoveEntities(addedSets);
                                    cart += Environment.NewLine + LogLineUtil.Timing($"Remove {setCount} New Transaction Details from manager", ref clockRemoveManagerH24Items);
                                }
                            }

                            if (existingThatNeedDelete.Count > 0)
                            {
                                IEnumerable<long>? detailIds = existingThatNeedDelete.Select(s => s.Id);
                                List<long>? ids = detailIds?.ToList();

                                var clockDeleteExisting = Stopwatch.StartNew();
                                DeleteCreatedDetails(existingThatNeedDelete, ids);
                                cart += Environment.NewLine + LogLineUtil.Timing($"Delete {existingThatNeedDelete.Count} Transaction Detail(s)", ref clockDeleteExisting);
                            }

                            LoggingService.Instance.LogInfo(cart, GlobalPM.Instance.LoggingLevel);

                            SaveResult result = GlobalPM.Instance.SaveChanges();

                            if (result?.Ok ?? false)
                            {
                                // Transaction Audit
                                string scanMsg = string.Empty;
                                TransactionAuditUtil.AppendLog(ref scanMsg, $"{GlobalPM.Instance.CurrentCashier.UserName} Removed {qtyRemoved} {soCartItemViewModel.SkuExtended} {soCartItemViewModel.FullProductDescription}");
                                CreateTransactionAudit(scanMsg, true);

                                soCartItemViewModel.TransactionDetails = updated;
                                // The row leaves the cart when no details remain.
                                if (soCartItemViewModel.TransactionDetails.Count() == 0)
                                {
                                    _vm.CartItems.Remove(soCartItemViewModel);
                                }
                                RecalculateTotals(false);
                            }
                            else
                            {
                                XtraMessageBox.Show("Error Removing Item From Cart", "Error Removing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                // Rolling back undoes the manager removals and deletions, and the
                                // row's detail list is not replaced.
                                GlobalPM.Instance.RollbackCheckpoint();
                                return;
                            }
                        }
                    }
                }
                else if (newVal > oldValue)
                {
                    // Serial-number-enforced items cannot be increased here. Both the editor and
                    // Quantity are reset to LastQuantity.
                    if (soCartItemViewModel.EnforceSN)
                    {
                        XtraMessageBox.Show("Item is Serial Number Enforced and cannot be added to");
                        ((SpinEdit)sender).EditValue = soCartItemViewModel.LastQuantity;
                        soCartItemViewModel.Quantity = soCartItemViewModel.LastQuantity;
                        return;
                    }

                    // Add new Transaction Details.
                    EntityList<Entity> toSave = new EntityList<Entity>();
                    GlobalPM mgr = GlobalPM.Instance;
                    // Number of units to add. For example, old 2 and new 5 gives 3 new details for
                    // a non-UOM item.
                    decimal cnt = newVal - oldValue;

                    if (!soCartItemViewModel.IsUOM)
                        CreateTransactionDetail_Multi(toSave, mgr, soCartItemViewModel, cnt);
                    else
                    {
                        TransactionDetail? td = soCartItemViewModel.TransactionDetails.FirstOrDefault();

                        if (td is not null && !td.IsNullEntity)
                        {
                            // For UOM items the first detail's Quantity is zeroed and UOMQty
                            // carries the new total, mirrored on its work order detail.
                            td.Quantity = 0;
                            td.UOMQty = newVal;

                            if (soCartItemViewModel.TransactionDetails[0].WorkOrderDetails?.FirstOrDefault() is WorkOrderDetail workOrderDetail && !workOrderDetail.IsNullEntity)
                            {
                                workOrderDetail.UOMQty = newVal;
                            }
                        }
                    }

                    // Transaction Audit
                    CreateTransactionAudit($"{cnt} Added {((cnt > 1) ? "Items" : "Item")} from transaction " +
                        $"\r\nSku:{soCartItemViewModel.Sku}" +
                        $"\r\nSkuExt:{soCartItemViewModel.SkuExtended}" +
                        $"\r\nDescription:{soCartItemViewModel.FullProductDescription}" +
                        $"\r\nPrice:{soCartItemViewModel.Price}" +
                        $"\r\nDiscountAmount:{soCartItemViewModel.DiscountAmount}" +
                        $"\r\nNotes:{soCartItemViewModel.Notes}", false);
                }

                // LastQuantity becomes the baseline for the next edit. Early returns skip this, so
                // the old baseline stays in place.
                soCartItemViewModel.Quantity = newVal;
                soCartItemViewModel.LastQuantity = soCartItemViewModel.Quantity;
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown. A rollback happens only if the
                // checkpoint was opened.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                if (checkpointBegun)
                    GlobalPM.Instance.RollbackCheckpoint();
            }
            finally
            {
                // Runs on every exit, including early returns: it refreshes the grid, recalculates
                // totals, returns focus to the barcode box and clears _gridEditInProgress.
                gvItems_SO.RefreshData();
                RecalculateTotals(false);
                FocusBarcode();

                _gridEditInProgress = false;
            }
        }

        /// <summary>
        /// Loads the details with their commission, spiff and work order spans, then picks the
        /// dependents out of the cache by detailIds. The dependents and details are deleted in one
        /// call.
        /// </summary>
        private void DeleteCreatedDetails(List<TransactionDetail> existingThatNeedDelete, List<long> detailIds)
        {
            RdbQuery q = new RdbQuery(typeof(TransactionDetail));

            // Add an upper bound limit; improves performance
            // Otherwise looping and adding X number of IN clauses creates very slow large query
            if (existingThatNeedDelete.Count > 100)
                q.AddClause(TransactionDetail.TransactionIdEntityColumn, EntityQueryOp.EQ, _transaction.Id);
            else
                q.AddClause(TransactionDetail.IdEntityColumn, EntityQueryOp.In, existingThatNeedDelete.Select(s => s.Id).ToList());

            q.AddSpan(EntityRelations.TransactionDetail_TransactionCommission);
            q.AddSpan(EntityRelations.TransactionDetail_TransactionDetailSpiff);
            q.AddSpan(EntityRelations.TransactionDetail_WorkOrderDetail);
            // The result is discarded. The call only fills the cache so the CacheOnly lookups
            // below can see the related rows.
            GlobalPM.Instance.GetEntities<TransactionDetail>(q, GlobalPM.Instance.GetQueryStrategy());

            // Delete related objects that will not be removed via cascade delete
            var commissions = GlobalPM.Instance.PersistenceManager.GetEntities<TransactionCommission>(QueryStrategy.CacheOnly)?.Where(w => detailIds.Contains(w.TransactionDetailId));
            var spiffs = GlobalPM.Instance.PersistenceManager.GetEntities<TransactionDetailSpiff>(QueryStrategy.CacheOnly)?.Where(w => detailIds.Contains(w.TransactionDetailId));
            // A null TransactionDetailId is treated as 0 and matches only if 0 is in the list.
            var orderable = GlobalPM.Instance.PersistenceManager.GetEntities<WorkOrderDetail>(QueryStrategy.CacheOnly)?.Where(w => detailIds.Contains(w.TransactionDetailId ?? 0));

            EntityList<Entity> toDelete = new EntityList<Entity>();
            toDelete.AddRange(commissions);
            toDelete.AddRange(spiffs);
            toDelete.AddRange(orderable);
            // Dependents are placed before the details they reference in the list handed to
            // DeleteEntities.
            toDelete.AddRange(existingThatNeedDelete);
            POS2_5.Utilities.TransactionDetailUtils.DeleteEntities(toDelete);
        }

        /// <summary>
        /// Reads only the cache, because unsaved details and their dependents exist only in the
        /// local manager. Returns the dependents first and the details last.
        /// </summary>
        private static EntityList<Entity> SetEntitiesToRemove(List<TransactionDetail> itemsAdded)
        {
            EntityList<Entity> outEnt = new EntityList<Entity>();
            var adedIds = itemsAdded.Select(s => s.Id).ToList();
            var commissions = GlobalPM.Instance.PersistenceManager.GetEntities<TransactionCommission>(QueryStrategy.CacheOnly)?.Where(w => adedIds.Contains(w.TransactionDetailId));
            var spiffs = GlobalPM.Instance.PersistenceManager.GetEntities<TransactionDetailSpiff>(QueryStrategy.CacheOnly)?.Where(w => adedIds.Contains(w.TransactionDetailId));
            var orderable = GlobalPM.Instance.PersistenceManager.GetEntities<WorkOrderDetail>(QueryStrategy.CacheOnly)?.Where(w => adedIds.Contains(w.TransactionDetailId ?? 0));

            if (commissions.Count() > 0)
            {
                outEnt.AddRange(commissions);
            }
            if (spiffs.Count() > 0)
            {
                outEnt.AddRange(spiffs);
            }
            if (orderable.Count() > 0)
            {
                outEnt.AddRange(orderable);
            }

            outEnt.AddRange(itemsAdded);

            return outEnt;
        }

        private void splitSalesGrid_SizeChanged(object sender, EventArgs e)
        {
        }

        private void splitSalesGrid_SplitterPositionChanged(object sender, EventArgs e)
        {
            // Casting to decimal before dividing avoids integer division. For example, a splitter
            // at 480 on a 1200-wide control stores 0.40 on the workstation row.
            decimal percent = ((decimal)splitSalesGrid.SplitterPosition / this.Width);
            ((WorkstationDataRow)GlobalPM.Instance.Workstation).ModernSOSplitterPosition = Math.Round(percent, 2);
        }

        private void tabControlDock_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Held transactions and work order recall are enabled only while the sales grid tab is
            // the page being selected.
            navBarItemHeldTransactions.Enabled = e.Page == tabpageSalesGrid;
            navBarItemRecallWorkOrder.Enabled = e.Page == tabpageSalesGrid;
        }

        private void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key triggers a lookup. Other keys just edit the text.
            if (e.KeyCode == Keys.Return)
            {
                Stopwatch clock = new Stopwatch();
                clock.Start();
                try
                {
                    // Disabled so further scans are blocked while this one is processed. The
                    // finally block re-enables it.
                    txtBarcode.Enabled = false;

                    // The text is read, lowercased and trimmed, then the box is cleared at once so
                    // the next scan starts empty.
                    string barcode = txtBarcode.Text.ToLower().Trim();
                    txtBarcode.Text = string.Empty;

                    if (!string.IsNullOrWhiteSpace(barcode))
                    {
                        // Overrides
                        if (barcode == ((string)"DISCOUNT".ToLower())) return;

                        // Scale
                        barcode = StringTools.CleanBarcode(barcode);

                        AddItemByBarcode(barcode);
                    }

                    clock.Stop();
                    // Elapsed time is logged only when the lookup finishes normally. An exception
                    // skips this line.
                    LoggingService.Instance.LogInfo(_logPrepend, nameof(txtBarcode_KeyDown), clock.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                }
                finally
                {
                    txtBarcode.Enabled = true;
                    // Restores the UI and totals whether or not the lookup succeeded or threw.
                    EnableUI(true);
                    gvItems_SO.RefreshData();
                    RecalculateTotals(false);
                }
            }
        }

        private void TxtBarcode_TextChanged(object sender, EventArgs e)
        {
            // When the company shows barcode search, the search control's placeholder is cleared.
            // Otherwise it echoes the typed text with an Enter hint.
            if (((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).POSShowBarcodeSearch)
            {
                asyncProductSearch1.SetNullEditText(null);
            }
            else
            {
                string? text = txtBarcode.EditValue?.ToString();

                // Empty or blank text gets no hint, so the placeholder is set to that text
                // unchanged.
                if (!string.IsNullOrWhiteSpace(text))
                {
                    text += " - Hit Enter To Search By Barcode";
                }

                asyncProductSearch1.SetNullEditText(text);

                // Pumps pending messages so the placeholder repaints while the user is still
                // typing.
                Application.DoEvents();
            }
        }
    }
}
