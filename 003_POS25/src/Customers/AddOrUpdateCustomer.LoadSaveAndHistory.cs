/*
 * Loads one customer into the dialog's editors, writes the edits back and saves them, and fills
 * the address list and the history grids. Load either keeps the customer passed to the constructor
 * or creates a new one, builds the view model, copies its values into the editors and starts the
 * background sales-totals query. Save copies the editors back and records audits for hand-edited
 * store credit and AR balance, then saves through the view model. The address handlers edit the
 * view model's Addresses list in place through a small dialog built in code. The history loaders
 * look up the customer's transaction ids by status and end date, fetch their full detail rows and
 * turn them into receipt, product or line-item rows; the apply-filter buttons capture the dates
 * and start background workers. Several buttons close the dialog with OK after leaving the chosen
 * customer, receipt, line item or transaction id in a property.
 */
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common.Utils;
using POS2_5.Utilities;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.Customers
{
    public partial class AddOrUpdateCustomer : DevExpress.XtraEditors.XtraForm
    {
        private List<WorkOrderHistoryViewModel> _woHistory = new List<WorkOrderHistoryViewModel>();
        private List<WorkOrderHistoryViewModel> _woHistoryTemp = new List<WorkOrderHistoryViewModel>();
        private bool _allowWoRecall;
        /// <summary>
        /// Replaced as a whole by LoadCustomerReceipts on each run, never appended to; it holds one
        /// TransactionViewModel per receipt.
        /// </summary>
        private List<TransactionViewModel> _productSales = new List<TransactionViewModel>();
        /// <summary>
        /// Replaced as a whole by LoadCustomerProducts; it holds one row per product id across the
        /// customer's completed sales in the chosen dates.
        /// </summary>
        private List<PurchasedProductsViewModel> _purchasedProducts = new List<PurchasedProductsViewModel>();
        /// <summary>
        /// Replaced as a whole by LoadTransactionHistory; it holds one row per full-detail row,
        /// which means one per line item.
        /// </summary>
        private List<POS2_5.ViewModels.FlatTransactionHistoryViewModel> _transactionHistory = new List<POS2_5.ViewModels.FlatTransactionHistoryViewModel>();

        public POS2_5.Sales.SalesOrderCreateParams WORecallParams { get; private set; }

        /// <summary>
        /// Edits an existing customer. With readOnly the customer can be viewed but not saved.
        /// </summary>
        public AddOrUpdateCustomer(Customer customer, bool readOnly, bool allowWoRecall) : this()
        {
            // Chains to the parameterless constructor first, then points both the working customer
            // and ResultingCustomer at the given entity, so ResultingCustomer holds that entity
            // until a save replaces it.
            _customer = ResultingCustomer = customer;
            // Marking the customer as not new makes Load skip Customer.Create and makes Save audit
            // store credit and AR balance changes. It also keeps FormClosing from rejecting the
            // customer's changes.
            _isNewCustomer = false;
            _allowWoRecall = allowWoRecall;
            // readOnly only disables the Save button; every editor stays editable, but the edits
            // have no path to Save.
            btnSave.Enabled = !readOnly;
        }

        /// <summary>
        /// Shows or hides the reorder group box and the reorder-receipt button in one call; the
        /// button's Click handler closes the dialog with ReorderTransaction set.
        /// </summary>
        public void SetReorderButtonVisible(bool visible)
        {
            groupReOrder.Visible = visible;
            btnReorderReceipt.Visible = visible;
        }

        #region Load, Save and Close

        /// <summary>
        /// Runs once when the form loads. It makes sure there is a customer, builds the view model,
        /// fills every editor and bound list, sets the dependent enabled states and starts the
        /// sales-totals worker. Everything sits in one try, so a failure part way is logged and
        /// leaves only the editors filled up to that point.
        /// </summary>
        private void AddCustomer_Load(object sender, EventArgs e)
        {
            try
            {
                // The parameterless constructor opens the form on a new customer.
                if (_customer == null)
                {
                    // FormClosing rejects this entity's changes if its CustomerCode is still below
                    // zero when the form closes.
                    _customer = Customer.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode);
                    _isNewCustomer = true;
                }

                _vm = new POS2_5.ViewModels.AddOrUpdateCustomerViewModel(_customer, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                // Reset_Update and FetchOrCreatePriceLevelLabels run before the binding sources
                // below are pointed at the view model's PriceLevelLabels, Addresses and
                // PriceBookEntries.
                _vm.Reset_Update(_customer, true);
                _vm.FetchOrCreatePriceLevelLabels();
                Text = _isNewCustomer ? "Add Customer" : "Update Customer - " + _customer.FullName;

                // The grids bind to the view model's own collections, so address changes made
                // later through those lists appear after RefreshData.
                bsPriceLevels.DataSource = _vm.PriceLevelLabels;
                bsCustomerAddresses.DataSource = _vm.Addresses;
                bsPriceBook.DataSource = _vm.PriceBookEntries;

                txtCustomerId.EditValue = _vm.CustomerId;
                txtFirstName.EditValue = _vm.FirstName;
                txtLastName.EditValue = _vm.LastName;
                txtSuffix.EditValue = _vm.Suffix;
                txtCompany.EditValue = _vm.CustomerCompany;
                txtEmail.EditValue = _vm.Email;
                txtPhone.EditValue = _vm.Phone;
                txtMobilePhone.EditValue = _vm.Mobile;
                txtFax.EditValue = _vm.Fax;
                // The account number, Inactive, IsFarmer, RtLoyaltyEnabled, UsePriceBook and
                // ImageUrl are read from the entity rather than the view model, while Save writes
                // all of them to the view model.
                txtAccountNumber.EditValue = _customer.B2BAccountNumber;
                txtTaxCertificateNum.EditValue = _vm.TaxCertificateNum;
                memoNotes.EditValue = _vm.Notes;
                txtUDF1.EditValue = _vm.UDF1;
                txtUDF2.EditValue = _vm.UDF2;
                txtUDF3.EditValue = _vm.UDF3;
                txtUDF4.EditValue = _vm.UDF4;
                txtUDF5.EditValue = _vm.UDF5;
                txtUDF6.EditValue = _vm.UDF6;
                txtUDF7.EditValue = _vm.UDF7;
                txtUDF8.EditValue = _vm.UDF8;
                txtStoreCredit.EditValue = _vm.StoreCredit;
                txtARBalance.EditValue = _vm.ARBalance;
                txtARLimit.EditValue = _vm.ARLimit;
                txtGlobalDiscount.EditValue = _vm.GlobalDiscPerc;
                // The lookup's EditValue is set as a long; Save reads it back with Convert.ToInt32
                // and falls back to level 1 when the lookup is empty.
                lookupPriceLevels.EditValue = (long)_vm.PriceLevel;

                chkAllowAR.Checked = _vm.AREnabled;
                chkCashEnabled.Checked = _vm.CashEnabled;
                chkCheckEnabled.Checked = _vm.CheckEnabled;
                chkCreditCardEnabled.Checked = _vm.CreditCardEnabled;
                chkGiftCardEnabled.Checked = _vm.GiftCardEnabled;
                chkIsCategoryDiscount.Checked = _vm.IsCatgDisc;
                chkIsGlobalDiscount.Checked = _vm.IsGlobalDisc;
                chkIsTaxExempt.Checked = _vm.IsTaxExempt;
                chkIsWebCustomer.Checked = _vm.IsWebCustomer;
                chkIsWholesaler.Checked = _vm.IsWholesaler;
                chkUsePriceLevel.Checked = _vm.UsePriceLevel;
                chkInactive.Checked = _customer.Inactive;
                chkFarmer.Checked = _customer.IsFarmer;
                chkAllowRtLoyalty.Checked = _customer.RtLoyaltyEnabled;
                chkPriceBook.Checked = _customer.UsePriceBook;
                // The URL is copied into the view model so the view model carries it;
                // btnClearImage_Click later blanks both that value and the picture box.
                _vm.ImageUrl = _customer.ImageUrl;
                pictureBox1.ImageLocation = _vm.ImageUrl;

                // AR balance editing starts enabled only for an employee who already holds
                // MANUAL_EDIT_AR; btnModifyARBalance_Click can enable it later through
                // EmployeeHasPermissionWithOverride.
                txtARBalance.Enabled = GlobalPM.Instance.EmployeeHasPermission("MANUAL_EDIT_AR");
                // These enabled states mirror the checkboxes at load; afterwards the tax, discount
                // and price-level CheckedChanged handlers keep the first three in step.
                txtTaxCertificateNum.Enabled = chkIsTaxExempt.Checked;
                txtGlobalDiscount.Enabled = chkIsGlobalDiscount.Checked;
                lookupPriceLevels.Enabled = chkUsePriceLevel.Checked;
                tabCustomerPriceBooks.PageVisible = chkPriceBook.Checked;
                btnShift4SaveNewCard.Enabled = AllowSaveNewCreditCard;
                CheckHasSavedCard();

                // The history tabs open on the last thirty days.
                foreach (RT_CoreUi.Controls.RtDateControl start in new[] { dateCustTransastions_Start, datePurchased_Start, dateTransHistory_Start, rtWOHistoryDateBegin })
                {
                    // All four start pickers share _woHistoryDateBegin and all four end pickers
                    // share today, so every history tab opens on the same range until its own
                    // filter is applied.
                    start.DisplayDate.DateTime = _woHistoryDateBegin;
                }
                foreach (RT_CoreUi.Controls.RtDateControl end in new[] { dateCustTransastions_End, datePurchased_End, dateTransHistory_End, rtWOHistoryDateEnd })
                {
                    end.DisplayDate.DateTime = DateTime.Today;
                }

                // The totals query is skipped for a new customer. The IsBusy check avoids the
                // InvalidOperationException that RunWorkerAsync throws on a worker that is still
                // running.
                if (!_isNewCustomer && !bgwSalesTotals.IsBusy)
                {
                    bgwSalesTotals.RunWorkerAsync();
                }

                // Elapsed is read only after everything above succeeds; a load that throws logs
                // the exception instead of the timing.
                _startupTimeSpan = _startupTime.Elapsed;
                LoggingService.Instance.LogTrace(LogLineUtil.Timing("AddOrUpdateCustomer Load", _startupTimeSpan), GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Copies the editors onto the view model and saves the customer with its addresses and
        /// price book. Returns null when the customer ID is already taken.
        /// </summary>
        private Customer Save()
        {
            // A null Text becomes empty and surrounding blanks are trimmed. An empty or blank ID
            // skips the duplicate check and is stored as the empty string.
            string customerId = txtCustomerId.Text?.Trim() ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(customerId) && _vm.CustomerIdExists(customerId))
            {
                // Returning null here stops btnSave_Click from closing the form, and nothing has
                // been copied to the view model yet.
                _ = XtraMessageBox.Show("Customer ID " + customerId + " is already in use.");
                return null;
            }

            // The audit checks below compare these view-model values with values still read from
            // _customer, so this copy has to come before them.
            _vm.CustomerId = customerId;
            _vm.FirstName = txtFirstName.Text;
            _vm.LastName = txtLastName.Text;
            _vm.Suffix = txtSuffix.Text;
            _vm.CustomerCompany = txtCompany.Text;
            _vm.Email = txtEmail.Text;
            _vm.Phone = txtPhone.Text;
            _vm.Mobile = txtMobilePhone.Text;
            _vm.Fax = txtFax.Text;
            _vm.B2BAccountNumber = txtAccountNumber.Text;
            _vm.TaxCertificateNum = txtTaxCertificateNum.Text;
            _vm.Notes = memoNotes.Text;
            _vm.UDF1 = txtUDF1.Text;
            _vm.UDF2 = txtUDF2.Text;
            _vm.UDF3 = txtUDF3.Text;
            _vm.UDF4 = txtUDF4.Text;
            _vm.UDF5 = txtUDF5.Text;
            _vm.UDF6 = txtUDF6.Text;
            _vm.UDF7 = txtUDF7.Text;
            _vm.UDF8 = txtUDF8.Text;
            // An empty editor, with a null EditValue, counts as zero for all three amounts.
            _vm.StoreCredit = Convert.ToDecimal(txtStoreCredit.EditValue ?? 0m);
            _vm.ARBalance = Convert.ToDecimal(txtARBalance.EditValue ?? 0m);
            _vm.ARLimit = Convert.ToDecimal(txtARLimit.EditValue ?? 0m);
            // The editor shows a whole percent; the customer stores the fraction.
            _vm.GlobalDiscPerc = Convert.ToDecimal(txtGlobalDiscount.EditValue ?? 0m) / 100m;
            // An empty lookup falls back to price level 1.
            _vm.PriceLevel = Convert.ToInt32(lookupPriceLevels.EditValue ?? 1);
            _vm.AREnabled = chkAllowAR.Checked;
            _vm.CashEnabled = chkCashEnabled.Checked;
            _vm.CheckEnabled = chkCheckEnabled.Checked;
            _vm.CreditCardEnabled = chkCreditCardEnabled.Checked;
            _vm.GiftCardEnabled = chkGiftCardEnabled.Checked;
            _vm.IsCatgDisc = chkIsCategoryDiscount.Checked;
            _vm.IsGlobalDisc = chkIsGlobalDiscount.Checked;
            _vm.IsTaxExempt = chkIsTaxExempt.Checked;
            _vm.IsWebCustomer = chkIsWebCustomer.Checked;
            _vm.IsWholesaler = chkIsWholesaler.Checked;
            _vm.UsePriceLevel = chkUsePriceLevel.Checked;
            _vm.Inactive = chkInactive.Checked;
            _vm.IsFarmer = chkFarmer.Checked;
            _vm.RtLoyaltyEnabled = chkAllowRtLoyalty.Checked;
            _vm.UsePriceBook = chkPriceBook.Checked;

            // Store credit is audited only for an existing customer, and only when the new value
            // differs from the stored one; a null stored credit counts as zero. For example,
            // stored 20.00 edited to 15.00 gives OldValue 20.00, Amount 15.00 and Increment false.
            if (!_isNewCustomer && _vm.StoreCredit != _customer.StoreCredit.GetValueOrDefault())
            {
                StoreCreditAudit audit = StoreCreditAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, _customer.CustomerCode,
                                                                 GlobalPM.Instance.InvGroupId, GlobalPM.Instance.Workstation.WorkstationId);
                audit.OldValue = _customer.StoreCredit.GetValueOrDefault();
                // Amount holds the new balance, not the difference, which is why
                // btnStoreCreditHistory_Click prints it on the right of old -> new.
                audit.Amount = _vm.StoreCredit;
                audit.Increment = _vm.StoreCredit > audit.OldValue;
                audit.ChangeType = "Manual";
                audit.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;
                audit.TimeStamp = DateTime.Now;
                // The audit is handed to the view model through AddAuditToSave rather than saved
                // here.
                _vm.AddAuditToSave(audit);
            }

            // A modified AR balance is audited as a charge of the difference.
            if (!_isNewCustomer && _vm.ARBalance != _customer.ARBalance)
            {
                // For example, a stored balance of 200.00 edited to 250.00 gives ChargeAmount
                // 50.00, and edited to 150.00 gives -50.00; ARBalance carries the balance from
                // before the change.
                ArAudit arAudit = ArAuditUtility.CreateArAuditRecord(new ArAuditParams(GlobalPM.Instance.PersistenceManager, _customer, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)
                {
                    ARBalance = _customer.ARBalance,
                    ChargeAmount = _vm.ARBalance - _customer.ARBalance,
                    InvGroupId = GlobalPM.Instance.InvGroupId,
                    WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                    EmployeeId = GlobalPM.Instance.Employee.EmployeeId
                });
                // The AR audit is saved straight away on its own, before the customer save below,
                // and the result of that save is discarded.
                _ = GlobalPM.Instance.SaveEntities_NoRejectChanges(new EntityList<Entity> { arAudit }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            }

            // The view model returns the saved customer or null; btnSave_Click checks the result
            // before closing.
            Customer saved = _vm.UpdateCustomerAndSave(GlobalPM.Instance.Employee.EmployeeId);
            // The box shows the id the save generated, so a later save keeps it.
            txtCustomerId.EditValue = saved?.CustomerId;
            return saved;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // ResultingCustomer is overwritten even when Save fails, so after a failed save it no
            // longer holds the customer passed in.
            ResultingCustomer = Save();
            // The dialog closes with OK only for a stored customer: not null, not the null entity,
            // and with a positive CustomerCode. Any other result leaves the form open for
            // correction.
            if (ResultingCustomer != null && !ResultingCustomer.IsNullEntity && ResultingCustomer.CustomerCode > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; FormClosing then rejects a new customer
            // that was never saved.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs on every close, whether through OK, Cancel or the window's close box.
        /// </summary>
        private void AddCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new customer that was never saved leaves the cache with the form.
            if (_isNewCustomer && _customer != null && _customer.CustomerCode < 0)
            {
                // A code below zero marks an entity that was never stored. A saved customer has a
                // positive code, as btnSave_Click requires, so it is left alone.
                _customer.RejectChanges();
            }
        }

        #endregion Load, Save and Close

        #region General Tab

        private void btnClearImage_Click(object sender, EventArgs e)
        {
            // The image is blanked only in the view model and on screen; nothing reaches the
            // customer until a later save.
            _vm.ImageUrl = string.Empty;
            pictureBox1.ImageLocation = null;
            pictureBox1.Image = null;
        }

        private void txtCustomerId_Leave(object sender, EventArgs e)
        {
            // Warns as soon as focus leaves the ID box but does not block leaving or saving; Save
            // repeats the same check and refuses a duplicate.
            string customerId = txtCustomerId.Text?.Trim();
            if (!string.IsNullOrWhiteSpace(customerId) && _vm.CustomerIdExists(customerId))
            {
                _ = XtraMessageBox.Show("Customer ID " + customerId + " is already in use.");
            }
        }

        private void txtCustomerId_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void memoNotes_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
        }

        private void chkIsTaxExempt_CheckedChanged(object sender, EventArgs e)
        {
            // The certificate box is usable only while the customer is tax exempt, but Save still
            // copies its text when the box is disabled.
            txtTaxCertificateNum.Enabled = chkIsTaxExempt.Checked;
        }

        private void chkIsGlobalDiscount_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the global discount value, which Save still reads while the box is
            // disabled.
            txtGlobalDiscount.Enabled = chkIsGlobalDiscount.Checked;
        }

        private void chkUsePriceLevel_CheckedChanged_1(object sender, EventArgs e)
        {
            // Likewise for the price level lookup, whose value Save reads either way.
            lookupPriceLevels.Enabled = chkUsePriceLevel.Checked;
        }

        private void txtGlobalDiscount_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // The store credit becomes editable; the save records the change in a store credit audit.
            txtStoreCredit.Properties.ReadOnly = false;
            _ = txtStoreCredit.Focus();
        }

        private void btnModifyARBalance_Click(object sender, EventArgs e)
        {
            // When this check returns false, the AR balance box stays as it was; Save audits any
            // change made once the box is enabled.
            if (GlobalPM.Instance.EmployeeHasPermissionWithOverride("MANUAL_EDIT_AR"))
            {
                txtARBalance.Enabled = true;
                _ = txtARBalance.Focus();
            }
        }

        private void btnStoreCreditHistory_Click(object sender, EventArgs e)
        {
            // Lists this customer's store credit audits newest first, one line each. A line shows
            // the time stamp in the short date and time pattern, the change type, and the old and
            // new amounts in currency format.
            RdbQuery query = new RdbQuery(typeof(StoreCreditAudit));
            query.AddClause(StoreCreditAuditDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, _customer.CustomerCode);
            IEnumerable<string> lines = GlobalPM.Instance.PersistenceManager.GetEntities<StoreCreditAudit>(query, GlobalPM.Instance.GetQueryStrategy())
                .OrderByDescending(a => a.TimeStamp)
                .Select(a => $"{a.TimeStamp:g}   {a.ChangeType}   {a.OldValue:C} -> {a.Amount:C}");
            // When there are no audits, a single placeholder message is shown instead of an empty
            // box.
            _ = XtraMessageBox.Show(lines.Any() ? string.Join(Environment.NewLine, lines) : "No store credit changes.", "Store Credit History");
        }

        private void btnArUnpaidInvoices_Click(object sender, EventArgs e)
        {
            // Collects one view model per unpaid invoice for this customer, with fully paid ones
            // excluded. The service is disposed before the prompt opens, and the prompt is skipped
            // when the list is empty.
            List<QB_UnPaidInvoiceViewModel> invoices = new List<QB_UnPaidInvoiceViewModel>();
            using (viewQuickBooksUnpaidInvoiceService service = new viewQuickBooksUnpaidInvoiceService())
            {
                EntityServices.DTO.viewQuickBooksUnpaidInvoiceSearchDTO dto = new EntityServices.DTO.viewQuickBooksUnpaidInvoiceSearchDTO(GlobalPM.Instance.CompanyCode);
                dto.CustomerCode = _customer.CustomerCode;
                dto.ExcludeFullyPaid = true;
                foreach (viewQuickBooksUnpaidInvoice item in service.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel))
                {
                    invoices.Add(new QB_UnPaidInvoiceViewModel(item));
                }
            }
            if (invoices.Count == 0)
            {
                _ = XtraMessageBox.Show("No unpaid invoices.");
                return;
            }
            using (POS2_5.Prompts.QB_UnpaidInvoicePrompt prompt = new POS2_5.Prompts.QB_UnpaidInvoicePrompt(invoices, 0m))
            {
                _ = prompt.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on a worker thread. It flags the shared CustomerSalesTotalDataHandler as busy,
        /// fetches this customer's totals and keeps the handler's DataItem in _dataItem for the
        /// completed event.
        /// </summary>
        private void bgwSalesTotals_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            POS2_5.BackgroundDataHandlers.CustomerSalesTotalDataHandler.QueryInProgress = true;
            POS2_5.BackgroundDataHandlers.CustomerSalesTotalDataHandler.GetData(_customer.CustomerCode);
            _dataItem = POS2_5.BackgroundDataHandlers.CustomerSalesTotalDataHandler.DataItem;
        }

        private void bgwSalesTotals_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread, so the widgets can be touched here. The same three
            // totals are written to all six widgets; if the fetch left _dataItem null, each widget
            // shows only its title.
            foreach (RT_CoreUi.Widgets.CustomerTotalsWidget w in new[] { custTotalsGeneral, custTotalsMisc, custTotalsTransactions, custTotalsProducts, customerTotalsWidget1, customerTotalsWidget2 })
            {
                w.SetTitle("Sales Totals");
                if (_dataItem != null)
                {
                    w.AddTotal("Last 12 Months", $"{_dataItem.LastTwelveMonths:C}");
                    w.AddTotal("Lifetime", $"{_dataItem.Lifetime:C}");
                    w.AddTotal("Transactions", $"{_dataItem.TransactionCount}");
                }
            }
        }

        private void custTotalsGeneral_Load(object sender, EventArgs e)
        {
        }

        private void tabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
        }

        private void tabPageGeneral_Paint(object sender, PaintEventArgs e)
        {
        }

        private void groupControl1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void labelControl5_Click(object sender, EventArgs e)
        {
        }

        private void progressPanel1_Click(object sender, EventArgs e)
        {
        }

        #endregion General Tab

        #region Addresses

        private void gvCustomerAddress_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Keeps the focused row as the target for Update and Remove. With no focused row, or a
            // row of another type, this gives null, which both buttons treat as no selection.
            _selectedCustomerAddress = gvCustomerAddress.GetFocusedRow() as CustomerAddressViewModel;
        }

        private void btnAddNewAddress_Click(object sender, EventArgs e)
        {
            // The first address added to an empty list starts as primary. It joins the list only
            // if the dialog is confirmed, so Cancel leaves nothing behind.
            CustomerAddressViewModel address = new CustomerAddressViewModel { IsNew = true, SaveMe = true, IsPrimary = _vm.Addresses.Count == 0 };
            if (EditAddress(address))
            {
                _vm.Addresses.Add(address);
                gvCustomerAddress.RefreshData();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Edits the focused address in place; a cancelled dialog leaves the address unchanged.
            if (_selectedCustomerAddress != null && EditAddress(_selectedCustomerAddress))
            {
                _selectedCustomerAddress.SaveMe = !_selectedCustomerAddress.IsNew;
                gvCustomerAddress.RefreshData();
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection or when the user answers No.
            if (_selectedCustomerAddress == null ||
                XtraMessageBox.Show("Remove the selected address?", "Confirm", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // An address that was never stored just leaves the list; a stored one is deleted on save.
            if (_selectedCustomerAddress.IsNew)
            {
                _ = _vm.Addresses.Remove(_selectedCustomerAddress);
            }
            else
            {
                _selectedCustomerAddress.SaveMe = false;
                _selectedCustomerAddress.MarkedForDeletion = true;
            }
            gvCustomerAddress.RefreshData();
        }

        /// <summary>
        /// Shows the address fields in a small dialog; OK copies them back onto the address.
        /// </summary>
        private bool EditAddress(CustomerAddressViewModel address)
        {
            // The dialog is built in code and disposed, with its child controls, when the using
            // block ends. The address is touched only after OK, so Cancel or closing the window
            // returns false with no changes.
            using (XtraForm dlg = new XtraForm { Text = "Address", StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new System.Drawing.Size(360, 290), MinimizeBox = false, MaximizeBox = false })
            {
                // captions, values and edits share one index order, which the copy-back below
                // depends on: index 0 is the nickname and index 6 the country.
                string[] captions = { "Nickname", "Address 1", "Address 2", "City", "State", "Zip", "Country" };
                string[] values = { address.NickName, address.Address1, address.Address2, address.City, address.State, address.Zip, address.Country };
                TextEdit[] edits = new TextEdit[captions.Length];
                for (int i = 0; i < captions.Length; i++)
                {
                    // Rows are 30 pixels apart, with each label 3 pixels lower than its box. Row 0
                    // sits at 15 and 12 and row 6, Country, at 195 and 192, which leaves 222 for
                    // the Primary box and 252 for the buttons.
                    dlg.Controls.Add(new LabelControl { Text = captions[i], Location = new System.Drawing.Point(12, 15 + i * 30) });
                    edits[i] = new TextEdit { EditValue = values[i], Location = new System.Drawing.Point(100, 12 + i * 30), Width = 245 };
                    dlg.Controls.Add(edits[i]);
                }
                CheckEdit chkPrimary = new CheckEdit { Text = "Primary", Checked = address.IsPrimary, Location = new System.Drawing.Point(100, 222) };
                SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(190, 252) };
                SimpleButton cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(270, 252) };
                dlg.Controls.AddRange(new Control[] { chkPrimary, ok, cancel });
                // AcceptButton and CancelButton let Enter and Escape close the dialog with the
                // buttons' DialogResult values.
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                address.NickName = edits[0].Text;
                address.Address1 = edits[1].Text;
                address.Address2 = edits[2].Text;
                address.City = edits[3].Text;
                address.State = edits[4].Text;
                address.Zip = edits[5].Text;
                address.Country = edits[6].Text;
                address.IsPrimary = chkPrimary.Checked;
                // One primary address per customer.
                if (address.IsPrimary)
                {
                    // Making one address primary clears the flag on every other address in the
                    // list, including ones marked for deletion.
                    foreach (CustomerAddressViewModel other in _vm.Addresses.Where(a => a != address && a.IsPrimary))
                    {
                        other.IsPrimary = false;
                        other.SaveMe = !other.IsNew;
                    }
                }
                return true;
            }
        }

        #endregion Addresses

        #region History Tabs

        /// <summary>
        /// Ids of this customer's transactions with one of the statuses, ended inside the dates.
        /// </summary>
        private List<long> GetCustomerTransactionIds(List<string> statuses, DateTime start, DateTime end)
        {
            // Filters on customer code, on a status in the given list and on end date; the ids
            // come back with the newest end date first.
            RdbQuery query = new RdbQuery(typeof(Transaction));
            query.AddClause(TransactionDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, _customer.CustomerCode);
            query.AddClause(TransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, statuses);
            // The range covers whole days: start is cut to midnight and end becomes the last
            // millisecond of its own day. For a start and end on the same day, the range runs from
            // 00:00:00.000 to 23:59:59.999 of that day, whatever time the pickers hold.
            query.AddClause(TransactionDataRow.EndDateEntityColumn, EntityQueryOp.Between, start.Date, end.Date.AddDays(1).AddMilliseconds(-1));
            return GlobalPM.Instance.PersistenceManager.GetEntities<Transaction>(query, GlobalPM.Instance.GetQueryStrategy())
                .OrderByDescending(t => t.EndDate).Select(t => t.Id).ToList();
        }

        private List<viewTransactionFullDetail> GetFullDetailRows(List<long> ids)
        {
            // An empty id list returns an empty list without calling the service, so a customer
            // with no matching transactions never sends a query with an empty id list.
            if (ids.Count == 0)
            {
                return new List<viewTransactionFullDetail>();
            }
            using (viewTransactionFullDetailService service = new viewTransactionFullDetailService())
            {
                return service.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, ids, true, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo).ToList();
            }
        }

        /// <summary>
        /// Fills _productSales with the customer's receipts; held and open ones only when asked.
        /// </summary>
        private void LoadCustomerReceipts(DateTime start, DateTime end)
        {
            List<TransactionViewModel> receipts = new List<TransactionViewModel>();
            try
            {
                // Complete receipts are always listed; held and open ones are added while the
                // checkbox is ticked.
                List<string> statuses = new List<string> { "Complete" };
                if (chkIncludeHeldAndOpen.Checked)
                {
                    statuses.AddRange(new[] { "Held", "Open" });
                }
                // The detail rows hold one row per line item. Grouping by TransactionId turns them
                // back into one receipt each, and the first row of each group supplies the header
                // fields, cashier and printer layout.
                foreach (IGrouping<long, viewTransactionFullDetail> group in GetFullDetailRows(GetCustomerTransactionIds(statuses, start, end)).GroupBy(r => r.TransactionId))
                {
                    viewTransactionFullDetail first = group.First();
                    receipts.Add(new TransactionViewModel(first, group.ToList(), first.CashierUserName,
                                                          GlobalPM.Instance.GetPrinterLayoutByTransactionType(first.TransactionTypeId), false, true));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            // The list is assigned even after a logged failure, holding the receipts built before
            // it, so the previous run's list is always replaced.
            _productSales = receipts;
        }

        /// <summary>
        /// Fills _purchasedProducts with one row a product from the customer's completed sales.
        /// </summary>
        private void LoadCustomerProducts(DateTime start, DateTime end)
        {
            List<PurchasedProductsViewModel> products = new List<PurchasedProductsViewModel>();
            try
            {
                // Only completed sales count. Rows from all transactions are grouped by ProductId,
                // so a product bought on three receipts becomes one row built from its three line
                // rows.
                foreach (IGrouping<long, viewTransactionFullDetail> group in GetFullDetailRows(GetCustomerTransactionIds(new List<string> { "Complete" }, start, end)).GroupBy(r => r.ProductId))
                {
                    products.Add(new PurchasedProductsViewModel(group.ToList()));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            // Assigned even after a logged failure, with the rows built so far.
            _purchasedProducts = products;
        }

        /// <summary>
        /// Fills _transactionHistory with one row a line item; voided transactions only when asked.
        /// </summary>
        private void LoadTransactionHistory(bool includeVoid, DateTime start, DateTime end, PrinterLayout layout)
        {
            List<POS2_5.ViewModels.FlatTransactionHistoryViewModel> history = new List<POS2_5.ViewModels.FlatTransactionHistoryViewModel>();
            try
            {
                List<string> statuses = new List<string> { "Complete" };
                // Voided transactions join completed ones only when includeVoid is true. Each
                // detail row becomes its own history line, formatted with the given printer
                // layout.
                if (includeVoid)
                {
                    statuses.Add("Voided");
                }
                foreach (viewTransactionFullDetail row in GetFullDetailRows(GetCustomerTransactionIds(statuses, start, end)))
                {
                    history.Add(new POS2_5.ViewModels.FlatTransactionHistoryViewModel(row, layout));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            _transactionHistory = history;
        }

        private void btnApplyFiltersTransactions_Click(object sender, EventArgs e)
        {
            // A second click while the worker runs is ignored, since RunWorkerAsync throws on a
            // busy worker. The button is disabled and progressPanel2 shown before the worker
            // starts.
            if (bgwLoadCustomerTransactions.IsBusy)
            {
                return;
            }
            progressPanel2.Show();
            btnApplyFiltersTransactions.Enabled = false;
            // The dates are copied into fields on the UI thread before the worker starts, because
            // controls must not be read from a worker thread. btnPrintHistoryReport_Click also
            // prints these captured dates.
            _customerTransactionsStart = dateCustTransastions_Start.DisplayDate.DateTime;
            _customerTransactionsEnd = dateCustTransastions_End.DisplayDate.DateTime;
            bgwLoadCustomerTransactions.RunWorkerAsync();
        }

        private void btnAplyFilters_Click(object sender, EventArgs e)
        {
            // Same guard and date capture as the transactions filter, for the purchased products
            // worker.
            if (bgwPurchasedProducts.IsBusy)
            {
                return;
            }
            progressPanel2.Show();
            btnAplyFilters.Enabled = false;
            _purchaseProductsStartDate = datePurchased_Start.DisplayDate.DateTime;
            _purchaseProductsEndDate = datePurchased_End.DisplayDate.DateTime;
            bgwPurchasedProducts.RunWorkerAsync();
        }

        private void btnApplyTransactionHistoryFilter_Click(object sender, EventArgs e)
        {
            // Same guard and capture for the line-item history; the void checkbox is captured
            // together with the dates.
            if (bgwLoadTransactionDetails.IsBusy)
            {
                return;
            }
            progressPanel2.Show();
            btnApplyTransactionHistoryFilter.Enabled = false;
            _includeVoid = chkIncludeVoided.Checked;
            _transactionHistoryStart = dateTransHistory_Start.DisplayDate.DateTime;
            _transactionHistoryEnd = dateTransHistory_End.DisplayDate.DateTime;
            bgwLoadTransactionDetails.RunWorkerAsync();
        }

        private void chkIncludeHeldAndOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling held and open reruns the receipts filter through its button. If that worker
            // is still busy the click is ignored, and the toggle takes effect at the next apply.
            btnApplyFiltersTransactions.PerformClick();
        }

        private void chkIncludeVoided_CheckedChanged(object sender, EventArgs e)
        {
            // Only records the choice; the history reloads when its filter button is pressed.
            _includeVoid = chkIncludeVoided.Checked;
        }

        /// <summary>
        /// Null when no receipt row is focused; every receipt button below checks for that before
        /// acting.
        /// </summary>
        private TransactionViewModel FocusedReceipt => gvProductSales.GetFocusedRow() as TransactionViewModel;

        /// <summary>
        /// Null when no history line is focused; the history buttons act only on a focused line.
        /// </summary>
        private POS2_5.ViewModels.FlatTransactionHistoryViewModel FocusedHistoryLine => gvTransactionHistory.GetFocusedRow() as POS2_5.ViewModels.FlatTransactionHistoryViewModel;

        private void btnPreviewReceipt_Click(object sender, EventArgs e)
        {
            if (FocusedReceipt != null)
            {
                ReceiptPrintUtil.Instance.PreviewReceipt(GlobalPM.Instance.PersistenceManager, FocusedReceipt.Id, GlobalPM.Instance.CompanyLabel);
            }
        }

        private void btnEmailReceipt_Click(object sender, EventArgs e)
        {
            if (FocusedReceipt != null)
            {
                ReceiptPrinterTools.EmailReceipt(FocusedReceipt.Id, EmailTypeEnum.Receipt, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnPrintHistoryReport_Click(object sender, EventArgs e)
        {
            // The report title uses the customer's name. The printed date range is the one
            // captured at the last apply, not what the pickers show now.
            PrintGridUtility.PrintGrid(gcProductSales, "Customer Transactions - " + _customer.FullName, _customerTransactionsStart, _customerTransactionsEnd, IconOptions.Icon, LookAndFeel);
        }

        private void btnReorderReceipt_Click(object sender, EventArgs e)
        {
            // Choosing a receipt closes the dialog with OK and leaves that receipt in
            // ReorderTransaction for the code that showed the form.
            if (FocusedReceipt != null)
            {
                ReorderTransaction = FocusedReceipt;
                DialogResult = DialogResult.OK;
            }
        }

        private void btnPrintSelected_Click(object sender, EventArgs e)
        {
            if (FocusedHistoryLine != null)
            {
                ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, FocusedHistoryLine.TransactionId, GlobalPM.Instance.CompanyLabel, "Reprint");
            }
        }

        private void btnRecallTransaction_Click(object sender, EventArgs e)
        {
            if (FocusedHistoryLine != null)
            {
                // Recall and reorder-item close the dialog the same way, each filling a different
                // property: RecallTransactionId here and ReorderItem below.
                RecallTransactionId = FocusedHistoryLine.TransactionId;
                DialogResult = DialogResult.OK;
            }
        }

        private void btnReOrderItem_Click(object sender, EventArgs e)
        {
            if (FocusedHistoryLine != null)
            {
                ReorderItem = FocusedHistoryLine;
                DialogResult = DialogResult.OK;
            }
        }

        private void btnReOrder_Click(object sender, EventArgs e)
        {
            if (FocusedHistoryLine != null)
            {
                // Builds a new receipt view model from the line's transaction id; if that returns
                // null, the dialog stays open.
                ReorderTransaction = ReceiptPrinterTools.BuildReceiptPrintViewModel(FocusedHistoryLine.TransactionId);
                if (ReorderTransaction != null)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnReprintTrans_Products_Click(object sender, EventArgs e)
        {
            // Reprints the latest sale of the focused product.
            TransactionDetailViewModel sale = (gvProducts.GetFocusedRow() as PurchasedProductsViewModel)?.Transactions.OrderByDescending(t => t.EndDate).FirstOrDefault();
            // With no focused product, or a product with no transactions, sale stays null and
            // nothing prints.
            if (sale != null)
            {
                ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, sale.TransactionId, GlobalPM.Instance.CompanyLabel, "Reprint");
            }
        }

        private void gcTransactionHistory_Click(object sender, EventArgs e)
        {
        }

        private void gvProducts_MasterRowExpanded(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
        }

        private void gvProducts_MasterRowCollapsed(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
        }

        private void gvProducts_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        #endregion History Tabs
    }
}
