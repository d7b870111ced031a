/*
 * Holds the work order form's logic for totals, line edits and saving. It caps the notes memo at
 * 150 characters and recomputes products, labor, tax, deposits and the remaining balance into the
 * view model and summary labels. It adds products picked in the search lookup, soft-deletes
 * property and labor rows, and loads product lines converted from sales-order items. The save
 * button runs SaveWorkOrder and reports the result. Each edit that changes product lines calls
 * CalculateTotals again so the labels stay in step with the lines.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5.Reporting;
using POS2_5.ViewModels;
using RT_CoreUi.Services;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using RT_CoreUi.ViewModels;

namespace POS2_5.WorkOrders
{
    public partial class WorkOrderTabbedLayout : XtraForm
    {
        private void memoNotes_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // A null new value counts as zero characters, so clearing the memo is always allowed.
            var memoCharLength = e.NewValue?.ToString().Length ?? 0;

            // The check reads the text as it would be after the edit. A change that would leave
            // more than 150 characters is cancelled.
            if (memoCharLength > 150)
            {
                e.Cancel = true;
            }

        }
        /// <summary>
        /// Any exception is logged and swallowed, so view-model values and labels may be left
        /// partly updated. Example: one product at 100 with 10 discount and 7.20 tax, 2 labor hours
        /// at a rate of 50, labor taxable at 0.08, deposits of 50. That gives products 90, labor
        /// 100, taxes 8 + 7.20 = 15.20, total 205.20 and remaining 155.20.
        /// </summary>
        private void CalculateTotals()
        {
            try
            {
                // Rows flagged for deletion stay in the collections but are left out of every
                // figure. A null product collection yields zero totals and a zero count.
                var items = _vm.WorkOrderProducts?.Where(i => i.IsMarkedForDeletion == false).ToList();
                var techs = _vm.WorkOrderTechnicians?.Where(i => i.IsMarkedForDeletion == false);

                var total = items != null ? items.Sum(i => i.Price - i.DiscountAmount) : 0;
                var taxableProducts = items != null ? items.Sum(i => i.Tax) : 0;

                // Labor is each technician's hours times the company's default hourly rate, summed
                // and rounded to two places.
                decimal estLaborCharge = Math.Round(techs.Sum(i => i.TotalHours * GlobalPM.Instance.CompanyInfo.DefaultHourlyLaborRate), 2);
                var totalDeposits = _vm.WorkOrderDeposits?.Sum(i => i.TenderAmount);

                _vm.SubTotal = total + estLaborCharge;

                if (GlobalPM.Instance.InvGroup.IsLaborTaxable)
                {
                    // With no current location tax rate, labor tax becomes zero and only product
                    // tax remains.
                    var laborTax = estLaborCharge * (GlobalPM.Instance.CurrentLocationTaxRate?.EstimatedCombinedRate ?? 0);
                    _vm.Taxes = Math.Round(laborTax + taxableProducts, 2);
                }
                else
                {
                    _vm.Taxes = Math.Round(taxableProducts, 2);
                }

                _vm.TotalProducts = items != null ? items.Count() : 0;

                // SubTotal uses the raw product sum, while Total builds on this adjusted product
                // price.
                _vm.TotalProductPrice = total.Truncate(2);
                _vm.Total = _vm.Taxes + _vm.TotalProductPrice + estLaborCharge;

                _vm.TotalDeposits = totalDeposits ?? 0;
                _vm.Remaining = _vm.Total - _vm.TotalDeposits;

                lblEstLaborCharge.Text = estLaborCharge.ToString("C");
                lblProductsTotal.Text = _vm.TotalProductPrice.ToString("C");
                lblProductCount.Text = _vm.TotalProducts.ToString();
                lblTotalTax.Text = _vm.Taxes.ToString("C");
                lblTotalWithTax.Text = _vm.Total.ToString("C");
                lblDeposits.Text = _vm.TotalDeposits.ToString("C");
                lblRemaining.Text = _vm.Remaining.ToString("C");


            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        /// <summary>
        /// Passing true disables the lookup, save, flash-item and deposit controls; false enables
        /// them again.
        /// </summary>
        private void DisableUIComponents(bool v)
        {
            searchLookupProducts.Enabled = !v;
            btnSave.Enabled = !v;
            btnAddFlashItem.Enabled = !v;
            btnAddDeposit.Enabled = !v;
        }

        /// <summary>
        /// Only a normal popup close acts, and the edit value must parse as a long product id. The
        /// lookup is cleared, totals are recomputed and the order is marked unsaved whenever the id
        /// parses, even when no matching product is found.
        /// </summary>
        private void searchLookupProducts_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (e.CloseMode == PopupCloseMode.Normal)
            {
                var strVal = e.Value;

                if (long.TryParse(strVal?.ToString(), out long id))
                {
                    var selected = _vm.InvStoreQtyProducts?.FirstOrDefault(i => i.Id.Equals(id));
                    if (selected != null)
                    {
                        var categories = _vm.InvGroupCategories;
                        // The category is matched by code and may be null if none matches.
                        var selectedCategory = categories?.FirstOrDefault(i => i.CategoryCode.Equals(selected.CategoryCode));

                        _vm.WorkOrderProducts.Add(new WorkOrderProductViewModel(selected, false, true, GlobalPM.Instance.CurrentLocationTaxRate, selectedCategory));
                    }

                    searchLookupProducts.EditValue = null;
                    searchLookupProducts.Text = string.Empty;

                    CalculateTotals();

                    _vm.Saved = false;

                    gvWorkOrderProducts.RefreshData();
                }
            }
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so nothing is deleted.
            var currentSelection = gvWorkOrderProperties.FocusedRowHandle;
            if (currentSelection < 0) return;
            // The grid row handle is mapped to the list index because sorting or filtering can
            // reorder the view.
            var selected = _vm.WorkOrderProperties[gvWorkOrderProperties.GetDataSourceRowIndex(currentSelection)];

            if (selected != null)
            {
                // Deletion only sets the flag; the row stays in the collection for the save to
                // handle.
                selected.IsMarkedForDeletion = true;
            }
        }
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var currentSelection = gvLaborRecords.FocusedRowHandle;
            if (currentSelection < 0) return;
            var selected = _vm.WorkOrderTechnicians[gvLaborRecords.GetDataSourceRowIndex(currentSelection)];

            if (selected != null)
            {
                selected.IsMarkedForDeletion = true;
            }

            // Totals are not recalculated here, so the labor charge shown changes only on the next
            // CalculateTotals call.
            gvLaborRecords.RefreshData();
        }
        internal void SetFromSO(List<SO_To_WO_ViewModel> items)
        {
            try
            {
                var company = GlobalPM.Instance.CompanyInfo;

                // A missing line customer id becomes zero, so such lines match a customer only if
                // one has code zero.
                var allCustomerIds = items.Select(i => i.LineCustomerId.GetValueOrDefault()).Distinct();
                var allItemIds = items.Select(i => i.ProductId).Distinct();

                // Products and customers are fetched once each for the distinct ids, not once per
                // line.
                var itemRows = EntityTools.GetViewProductsByIds(GlobalPM.Instance.PersistenceManager, allItemIds?.ToList(), GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                var customersSet = EntityTools.GetCustomerByCustomerCodes(GlobalPM.Instance.PersistenceManager, allCustomerIds.ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), DebugSettings.Default.LoggingLevel);

                var customerVMs = new List<CustomerViewModel>();
                for (int i = 0; i < customersSet.Count; i++)
                {
                    customerVMs.Add(new CustomerViewModel(customersSet[i]));
                }

                foreach (var item in items.ToList())
                {
                    var product = itemRows.FirstOrDefault(i => i.Id.Equals(item.ProductId));

                    // A line is skipped without notice if its product is missing or is a null
                    // entity.
                    if (product != null && !product.IsNullEntity)
                    {
                        // The third argument is true unless the work order's customer is flagged
                        // tax-exempt; an unset flag also gives true.
                        var vm = new WorkOrderProductViewModel(product, item, !_vm.Customer.IsTaxExempt ?? true, null);

                        var customer = customerVMs.FirstOrDefault(i => i.CustomerCode.Equals(item.LineCustomerId.GetValueOrDefault()));

                        // Lines whose customer is not found are skipped too, so only fully matched
                        // lines are added. No recalculation of totals happens here.
                        if (customer != null)
                        {
                            vm.LineCustomerViewModel = customer;
                            _vm.WorkOrderProducts.Add(vm);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_readOnly) return;

            // The work order is saved with its current status, and success or failure is read from
            // the result's log text.
            var result = SaveWorkOrder(_vm.WorkOrderStatus);

            if (result.Log.Contains("EXCEPTION:"))
            {
                var index = result.Log.IndexOf("EXCEPTION:");
                // The message runs from the marker to the end of the log.
                if (index >= 0)
                {
                    // Only the text from the exception marker onward is shown to the user.
                    var res = result.Log.Substring(index);
                    XtraMessageBox.Show(res);
                }
            }
            else
            {
                // IsNew is read after the save, so the message depends on whether the save clears
                // that flag.
                if (_vm.IsNew)
                {
                    XtraMessageBox.Show("Work Order Created!");
                }
                else
                {
                    XtraMessageBox.Show("Work Order Updated!");
                }
            }
        }
    }
}
