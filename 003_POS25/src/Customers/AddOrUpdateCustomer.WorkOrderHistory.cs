/*
 * Loads, shows and acts on the work order history of the customer being edited, and opens AR
 * balance and product availability dialogs. The filter button copies the date range and void
 * choice into fields, then starts a background worker whose DoWork queries the minimal work order
 * view and builds history view models into a temporary list. RunWorkerCompleted copies that list
 * into _woHistory and binds it to the grid. Focus changes in the grid decide whether the recall
 * button shows, and recall hands the focused work order back to the caller by closing the form
 * with OK.
 */
using System.Linq;

namespace POS2_5.Customers
{
    public partial class AddOrUpdateCustomer : DevExpress.XtraEditors.XtraForm
    {
        private void bgwWOHistory_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Cleared first so each run starts empty; if the query or grouping throws, the
            // exception is only logged and whatever was added before the failure is still shown by
            // RunWorkerCompleted.
            _woHistoryTemp.Clear();
            try
            {
                using (EntityServices.Services.viewWODMinimalService svc = new EntityServices.Services.viewWODMinimalService())
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewWODMinimal));
                    // The end bound is pushed to the last millisecond of the end day, so an end
                    // date at midnight becomes 23:59:59.999 of that day and work orders started on
                    // it are included.
                    query.AddClause(RT2_5.Models.viewWODMinimalDataRow.WOStartDateEntityColumn, IdeaBlade.Persistence.EntityQueryOp.Between, _woHistoryDateBegin, _woHistoryDateEnd.AddDays(1).AddMilliseconds(-1));
                    if (!_includeVoid)
                    {
                        // Without the void option, only rows whose status is OPEN or COMPLETE are
                        // fetched.
                        query.AddClause(RT2_5.Models.viewWODMinimalDataRow.WorkOrderStatusEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, new System.Collections.Generic.List<string> { "OPEN", "COMPLETE" });
                    }
                    query.AddClause(RT2_5.Models.viewWODMinimalDataRow.CustomerCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, _customer.CustomerCode);
                    query.AddClause(RT2_5.Models.viewWODMinimalDataRow.LineItemCustomerCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, _customer.CustomerCode);

                    // The Or operator is added right after the two customer-code clauses, so a row
                    // matches when either the work order's customer or the line item's customer is
                    // this customer; inserting clauses between them and the operator changes what
                    // it joins.
                    query.AddOperator(IdeaBlade.Persistence.EntityBooleanOp.Or);

                    IdeaBlade.Persistence.EntityList<RT2_5.Models.viewWODMinimal> entities = svc.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    if (entities is not null && entities.Count() > 0)
                    {
                        // The view returns one row per detail line with header columns repeated,
                        // so rows are grouped per work order to build one history entry each.
                        System.Collections.Generic.IEnumerable<System.Linq.IGrouping<long, RT2_5.Models.viewWODMinimal>> grp = entities.GroupBy(g => g.WorkOrderId);

                        foreach (System.Linq.IGrouping<long, RT2_5.Models.viewWODMinimal> o in grp)
                        {
                            // A group from GroupBy always has at least one row, so the header row
                            // is never null here.
                            RT2_5.Models.viewWODMinimal woHeaderRow = o.FirstOrDefault();

                            EntityServices.ViewModels.WorkOrderHistoryViewModel h = new EntityServices.ViewModels.WorkOrderHistoryViewModel(woHeaderRow);

                            System.Collections.Generic.List<RT2_5.Models.viewWODMinimal> _woLineListTemp = o.ToList();

                            // Lines with the same extended SKU, notes, line item customer and
                            // price collapse into one displayed line. For example, rows with
                            // quantities 2 and 3 under the same key become one line with Quantity
                            // 5, while other fields come from the first row.
                            var grpLineItemsTemp = _woLineListTemp.GroupBy(g => new { g.SkuExtended, g.Notes, g.LineItemCustomer, g.Price });

                            foreach (var d in grpLineItemsTemp)
                            {
                                RT2_5.Models.viewWODMinimal woDetailTemp = d.ToList().FirstOrDefault();

                                EntityServices.ViewModels.WorkOrderMinimalViewModel woDetail = new EntityServices.ViewModels.WorkOrderMinimalViewModel()
                                {
                                    //Header
                                    WorkOrderId = woDetailTemp.WorkOrderId,
                                    WorkOrderNumber = woDetailTemp.WorkOrderNum,
                                    WorkOrderStatus = woDetailTemp.WorkOrderStatus,
                                    WO_CustomerName = woDetailTemp.WOCustomerName,
                                    WO_CustomerPhone = woDetailTemp.WOCustomerPhone,
                                    WO_CustomerEmail = woDetailTemp.WOCustomerEmail,
                                    WO_CustomerCompany = woDetailTemp.WOCustomerCompany,
                                    WO_StartDate = woDetailTemp.WOStartDate,
                                    WO_DueDate = woDetailTemp.WODueDate,
                                    WO_Notes = woDetailTemp.WONotes,
                                    //Detail
                                    Sku = woDetailTemp.Sku,
                                    SkuExtended = woDetailTemp.SkuExtended,
                                    Description = woDetailTemp.Description,
                                    Size1 = woDetailTemp.Size1,
                                    Size2 = woDetailTemp.Size2,
                                    Color = woDetailTemp.Color,
                                    Department = woDetailTemp.Department,
                                    PrimaryVendor = woDetailTemp.PrimaryVendor,
                                    Quantity = d.Sum(o => o.Quantity.GetValueOrDefault()),
                                    UnitPrice = woDetailTemp.UnitPrice,
                                    WOD_CreateDate = woDetailTemp.WODCreateDate,
                                    WOD_ModifyDate = woDetailTemp.WODModifyDate,
                                    WOD_Notes = woDetailTemp.Notes,
                                    Price = woDetailTemp.Price.GetValueOrDefault(),
                                    DiscountAmount = woDetailTemp.DiscountAmount,
                                    WOD_Status = woDetailTemp.WODStatus,
                                    Technician = woDetailTemp.Technician,
                                    LineItemCustomerName = woDetailTemp.LineItemCustomer,
                                    LineItemCustomerPhone = woDetailTemp.LineItemCustomerPhone,
                                    LineItemCustomerEmail = woDetailTemp.LineItemCustomerEmail
                                };
                                // Uses the first row's UnitPrice, not Price: 5 units at 4.00 give
                                // 20.00. A null quantity counts as 0 in the sum above.
                                woDetail.TotalLineItemPrice = woDetail.Quantity * woDetail.UnitPrice;

                                h.WorkOrderDetails.Add(woDetail);
                            }

                            //Calculate SubTotal from WorkOrderDetails
                            h.SubTotal = h.WorkOrderDetails.Sum(s => s.TotalLineItemPrice);

                            // Each history entry's SubTotal is the sum of its collapsed lines'
                            // totals.
                            _woHistoryTemp.Add(h);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged rather than rethrown, so the worker finishes normally and
                // RunWorkerCompleted still runs.
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwWOHistory_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs on the UI thread once DoWork ends, so controls can be touched here.
                progressPanel2.Hide();

                // ToList gives the grid a separate list, so the next DoWork clearing
                // _woHistoryTemp does not empty the rows on screen; row indexes used below refer
                // to this list.
                _woHistory = _woHistoryTemp.ToList();

                bsWorkOrderDetails.DataSource = _woHistory;
                // Re-enabled only here, matching the disable in the filter click, so a second
                // RunWorkerAsync cannot start while the worker is busy.
                btnWOHistoryFilter.Enabled = true;
                gvWOHistory.RefreshData();
            }
            catch (System.Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            // Outside the try so the recall button is re-evaluated for the new data even if
            // binding failed.
            CheckAllowWorkOrderRecall();
        }

        private void btnWOHistoryFilter_Click(object sender, System.EventArgs e)
        {
            progressPanel2.Show();
            btnWOHistoryFilter.Enabled = false;

            // Control values are read on the UI thread and stored in fields before the worker
            // starts, because DoWork reads only these fields.
            _includeVoid = chkIncludeVoided.Checked;
            _woHistoryDateBegin = rtWOHistoryDateBegin.DisplayDate.DateTime;
            _woHistoryDateEnd = rtWOHistoryDateEnd.DisplayDate.DateTime;

            // Starts running work order history task
            bgwWOHistory.RunWorkerAsync();
        }

        private void simpleButton_Question2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The data source row index points into _woHistory regardless of grid sorting; -1
                // means no row is focused.
                int index = gvWOHistory.GetFocusedDataSourceRowIndex();
                if (index > -1)
                {
                    EntityServices.ViewModels.WorkOrderHistoryViewModel viewModel = _woHistory[index];
                    if (viewModel is not null)
                    {
                        // Printing is by work order id only.
                        POS2_5.Utilities.WorkOrderUtils.PrintWorkOrder(viewModel.WorkOrderId);
                    }
                }
            }
            catch (System.Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void gvWOHistory_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            CheckAllowWorkOrderRecall();
        }

        private void CheckAllowWorkOrderRecall()
        {
            bool viewModelStatus = false;

            try
            {
                int index = gvWOHistory.GetFocusedDataSourceRowIndex();

                if (index > -1)
                {
                    EntityServices.ViewModels.WorkOrderHistoryViewModel viewModel = _woHistory[index];
                    if (viewModel is not null)
                    {
                        // Recall is offered only for a work order whose status is exactly OPEN and
                        // only when _allowWoRecall is set; a null status throws, is logged, and
                        // leaves the button hidden.
                        viewModelStatus = (viewModel.WorkOrderStatus.Equals("OPEN") && _allowWoRecall);
                    }
                }
            }
            catch (System.Exception err)
            {
                EntityServices.Services.LoggingService.Instance.LogException(err, GlobalPM.Instance.ExCoreInfo);
            }

            // Set after the try so any failure hides the button rather than leaving an earlier
            // state.
            btnWorkOrderRecall.Visible = viewModelStatus;
        }

        private void btnWorkOrderRecall_Click(object sender, System.EventArgs e)
        {
            try
            {
                int index = gvWOHistory.GetFocusedDataSourceRowIndex();
                if (index > -1)
                {
                    EntityServices.ViewModels.WorkOrderHistoryViewModel viewModel = _woHistory[index];
                    if (viewModel is not null)
                    {
                        // The caller reads WORecallParams after the dialog returns OK, so it must
                        // be set before DialogResult.
                        WORecallParams = new POS2_5.Sales.SalesOrderCreateParams()
                        {
                            TransactionId = viewModel.TransactionId,
                            WorkOrderId = viewModel.WorkOrderId
                        };
                        // Setting DialogResult on a form shown modally closes it.
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            catch (System.Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnArBalanceHistory_Click(object sender, System.EventArgs e)
        {
            using (RT_CoreUi.Forms.ArBalanceHistoryForm f = new RT_CoreUi.Forms.ArBalanceHistoryForm(GlobalPM.Instance.PersistenceManager, _customer, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo))
            {
                f.SetLogo(IconOptions.Icon);
                // Audit deletion is allowed only for employees with the MANUAL_EDIT_AR permission.
                f.SetAllowDeleteAudit(GlobalPM.Instance.EmployeeHasPermission("MANUAL_EDIT_AR"));

                // The dialog opens on the last year, from one year before today to today.
                f.SetDates(System.DateTime.Today.AddYears(-1), System.DateTime.Today);

                // Display, edit state and the view model's ARBalance are refreshed from _customer
                // only when the dialog returns OK; otherwise they keep their earlier values.
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Refresh AR Balance display
                    txtARBalance.EditValue = _customer.ARBalance;

                    // Determine if AR Balance should be enable or not
                    txtARBalance.Enabled = GlobalPM.Instance.EmployeeHasPermission("MANUAL_EDIT_AR");

                    // Reset Variable 
                    _vm.ARBalance = _customer.ARBalance;
                }
            }
        }

        private void repoCheckAvailability_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Commits any pending cell edit and the current row before reading the focused row, so
            // the product read below reflects what the user typed.
            gvProducts.PostEditor();
            gvProducts.UpdateCurrentRow();

            int focusedRowHandle = gvProducts.FocusedRowHandle;

            // Negative handles are not data rows, such as the new item row or group rows, so
            // nothing is shown for them.
            if (focusedRowHandle < 0)
                return;

            var product =
                gvProducts.GetRow(focusedRowHandle)
                as EntityServices.ViewModels.PurchasedProductsViewModel;

            // The as cast gives null for rows of any other type, which are ignored.
            if (product is null)
                return;

            ShowAvailabilityPopup(product);
        }

        private void ShowAvailabilityPopup(EntityServices.ViewModels.PurchasedProductsViewModel product)
        {
            // The using declaration disposes the form when the method returns, after the modal
            // dialog has closed.
            using var form = new RT_CoreUi.Forms.ProductForms.OnHandOnOrderDisplay(
                GlobalPM.Instance.PersistenceManager,
                product.ProductId,
                GlobalPM.Instance.GetRtCoreFormParams(),
                this.IconOptions.Icon
            );

            form.ShowDialog();
        }
    }
}
