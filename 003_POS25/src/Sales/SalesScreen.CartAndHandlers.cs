/*
 * Drives the point-of-sale sales screen: scanned, searched or speed-menu products become cart
 * lines in a view model, each unit backed by a transaction detail entity tied to one open
 * transaction. AddItemToCart and AddReturnItem build lines through CreateTransactionDetail, and
 * RecalculateTotals re-derives tax and totals and pushes them to the labels and the optional
 * second-screen display. SaveTransaction numbers and persists the transaction with its new or
 * changed details, and the hold, tender, recall and leave paths call it. ResetForNext drops
 * unsaved entities and creates the next transaction, so a transaction must exist before any line
 * is added. Slow lookups run on BackgroundWorkers whose completion handlers update the UI, and
 * EnableUI locks input while they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.Enums;
using POS2_5.EpsClasses;
using POS2_5.HeldTransactionScreens;
using POS2_5.Prompts;
using POS2_5.Reporting;
using POS2_5.UserControls;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Utilities;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Forms;
using RT_CoreUi.RtSchedulingClasses;

namespace POS2_5.Sales
{
    public partial class SalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stock is checked against the store quantity unless the company lets it go negative.
        /// </summary>
        private List<TransactionDetailViewModel> _reorderDetails;

        /// <summary>
        /// True whenever the company's inventory option is anything other than None. AddItemToCart
        /// then checks stock: the Block option refuses the add outright, and any other non-None
        /// option only warns and lets the cashier go on.
        /// </summary>
        private bool EnforceOnHand => GlobalPM.Instance.CompanyInfo.InvManagementOption != (int)EnumManager.InventoryManagementOption.None;

        #region Load and layout
        /// <summary>
        /// The order matters here. ResetForNext must create the transaction before anything can add
        /// lines. Reorder details are added only after the speed menu is built. A transaction
        /// passed in for recall loads in the background with input disabled, and its completion
        /// handler re-enables the UI.
        /// </summary>
        private void SalesScreen_Load(object sender, EventArgs e)
        {
            ResetForNext();
            SetCashierInUI();
            refreshCountsTimer.Start();
            bgwLoadEmployees.RunWorkerAsync();
            if (tabPageSpeedMenu.PageVisible)
            {
                BuildSpeedMenu();
            }
            if (_reorderDetails != null)
            {
                ReorderTransaction(_reorderDetails);
            }
            if (_initialLoadTransactionId > 0)
            {
                progressStatus.Show();
                EnableUI(false);
                bgwRecallTransaction.RunWorkerAsync(_initialLoadTransactionId);
            }
            FocusBarcode();
        }

        /// <summary>
        /// The cart takes two thirds of the width, the customer and product pages the rest.
        /// </summary>
        internal void ResizeSplitters()
        {
            // Integer arithmetic on the control's width: a 900-pixel container puts the splitter
            // at 600.
            splitContainerControl1.SplitterPosition = splitContainerControl1.Width * 2 / 3;
        }

        /// <summary>
        /// The workstation's speed menu (else the company's) on the speed-menu tab: a page of tiles
        /// for each menu page; a tile adds one of its product.
        /// </summary>
        private void BuildSpeedMenu()
        {
            // Reads the flattened view of pages and items for one speed menu. The workstation's
            // menu id wins, and the company default is used only when the workstation has none.
            var query = new RdbQuery(typeof(viewSpeedMenuPageItemsFullDetail));
            query.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.SpeedMenuIdEntityColumn, EntityQueryOp.EQ,
                GlobalPM.Instance.Workstation.SpeedMenuId ?? GlobalPM.Instance.CompanyInfo.DefaultSpeedMenuId);
            var menu = new SpeedMenuViewModel(GlobalPM.Instance.GetEntities<viewSpeedMenuPageItemsFullDetail>(query).ToList());
            // Every existing page is removed first, so calling this again rebuilds the menu rather
            // than appending to it.
            tabControl.TabPages.Clear();
            foreach (var page in menu.Pages)
            {
                var group = new TileGroup();
                // Items not marked visible on the menu get no tile, but their page is still
                // created.
                foreach (var pageItem in page.PageItems.Where(i => i.VisibleOnMenu))
                {
                    // The tile's Tag carries the product id that the click handler casts back to
                    // long, so only a long may be stored here.
                    var tile = new TileItem { Tag = pageItem.ProductId, ItemSize = TileItemSize.Wide };
                    tile.Elements.Add(new TileItemElement { Text = pageItem.Description });
                    // Each tile click adds exactly one unit and goes through the same age, serial,
                    // stock and tax checks as a scan.
                    tile.ItemClick += (sender, e) => AddItemToCart((long)e.Item.Tag, 1M);
                    group.Items.Add(tile);
                }
                var tiles = new TileControl { Dock = DockStyle.Fill, AllowDrag = false, Orientation = _orientation };
                tiles.Groups.Add(group);
                var tabPage = new DevExpress.XtraTab.XtraTabPage { Text = page.PageName };
                tabPage.Controls.Add(tiles);
                tabControl.TabPages.Add(tabPage);
            }
        }

        /// <summary>
        /// Price levels are loaded into the global cache only on first use (an empty list). The
        /// view model is then given that same list instead of its own copy.
        /// </summary>
        private void SetupPriceLevels()
        {
            if (GlobalPM.Instance.EnablePriceLevels)
            {
                if (GlobalPM.Instance.DefaultPriceLevels.Count == 0)
                {
                    GlobalPM.Instance.LoadDefaultPriceLevels();
                }
                _vm.DefaultPriceLevels = GlobalPM.Instance.DefaultPriceLevels;
            }
        }

        /// <summary>
        /// Built once and reused: the popup-showing handlers add these same instances to each
        /// context menu that opens.
        /// </summary>
        private void BuildPopupMenuItems()
        {
            _popupReorderTransaction = new DXMenuItem("Reorder Transaction", popupReorderTransaction_Click);
            _popupReorderItem = new DXMenuItem("Reorder Item", popupReorderItem_Click);
            _popupPrintPickTicket = new DXMenuItem("Print Pick Ticket", popupPrintPickTicket_Click);
        }

        private void SetCashierInUI()
        {
            var cashier = GlobalPM.Instance.CurrentCashier;
            lblCashierName.Text = cashier.UserName;
            btnCashier.Text = "Cashier (" + cashier.UserName + ")";
            lblSecurityGroup.Text = cashier.SecurityGroup?.GroupName;
            lblYouAre.Text = "You are Clocked-" + (cashier.IsClockedIn ? " In" : " Out");
            btnClockInOut.Text = "Clock " + (cashier.IsClockedIn ? " Out" : " In");
            // The cashier's last timecard provides the clock-in time from which the on-screen
            // worked time starts counting.
            _currentTimecard = EntityTools.GetEmployeeLastTimecard(GlobalPM.Instance.PersistenceManager, cashier.EmployeeId, GlobalPM.Instance.GetQueryStrategy(),
                LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            // The starting span is the time since clock-in only when the cashier is clocked in and
            // a real timecard exists. Otherwise it is zero and the label counts from zero.
            _clockedInTimeSpan = cashier.IsClockedIn && _currentTimecard != null && !_currentTimecard.IsNullEntity
                ? DateTime.Now - _currentTimecard.ClockInDateTime
                : TimeSpan.Zero;
            if (cashier.IsClockedIn)
            {
                timerClockedIn.Start();
            }
            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ModernPoleDisplaySetCashier, null);
            }
        }

        /// <summary>
        /// The company setting decides which input receives keyboard focus after every action: the
        /// barcode box or the product search control.
        /// </summary>
        private void FocusBarcode()
        {
            if (((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).POSShowBarcodeSearch)
            {
                txtBarcode.Focus();
            }
            else
            {
                asyncProductSearch1.Focus();
            }
        }

        /// <summary>
        /// Disables or enables the tender, hold, lookup, grid, menu, cashier and customer controls
        /// together, so the cashier cannot change the cart while a background save or recall is
        /// running.
        /// </summary>
        private void EnableUI(bool enabled)
        {
            foreach (var control in new Control[] { btnTender, btnHold, txtBarcode, asyncProductSearch1, gcItems, navBarControl1, tblCashier, customerInfo1 })
            {
                control.Enabled = enabled;
            }
        }
        #endregion

        #region Cart
        private void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a lookup, and Enter is ignored while a search is still running,
            // so each scan is resolved before the next one is taken.
            if (e.KeyCode != Keys.Enter || bgwBarcodeSearch.IsBusy)
            {
                return;
            }
            // Stops the Enter key from going on to the text box after it has been handled.
            e.SuppressKeyPress = true;
            var barcode = txtBarcode.Text?.Trim();
            // Whitespace-only input trims to empty and starts no search.
            if (!string.IsNullOrEmpty(barcode))
            {
                bgwBarcodeSearch.RunWorkerAsync(barcode);
            }
        }

        /// <summary>
        /// A scanned code is cleared a few seconds after the last keystroke if nothing uses it.
        /// </summary>
        private void TxtBarcode_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke restarts the countdown, so the box is cleared only after typing
            // pauses. Clearing the text raises this event again, and then the timer is not
            // restarted.
            clearLookup.Stop();
            if (!string.IsNullOrEmpty(txtBarcode.Text))
            {
                clearLookup.Start();
            }
        }

        private void clearLookup_Tick(object sender, EventArgs e)
        {
            // The timer fires once per pause. If a search is still running, the box is left alone
            // because the search's completion clears it.
            clearLookup.Stop();
            if (!bgwBarcodeSearch.IsBusy)
            {
                txtBarcode.Text = string.Empty;
            }
        }

        /// <summary>
        /// Runs on a worker thread and only queries. Its result is the first store match for the
        /// barcode in the current inventory group, or null, and any exception surfaces as e.Error
        /// in the completion handler.
        /// </summary>
        private void bgwBarcodeSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            using (var service = new procStoreBarcodeSearchService())
            {
                var dto = new procStoreBarcodeSearchSearchDTO { InvGroupId = GlobalPM.Instance.InvGroupId, Barcode = (string)e.Argument };
                e.Result = service.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo)?.FirstOrDefault();
            }
        }

        private void bgwBarcodeSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The box is emptied whatever the outcome, ready for the next scan.
            txtBarcode.Text = string.Empty;
            // A failed search is handled the same way as no match: a beep and a "not found"
            // message.
            var product = e.Error == null ? e.Result as procStoreBarcodeSearch : null;
            if (product == null || product.IsNullEntity)
            {
                Console.Beep(_frequency, _duration);
                XtraMessageBox.Show("Product not found.");
            }
            else if (product.ProductInactive)
            {
                Console.Beep(_frequency, _duration);
                XtraMessageBox.Show("This product is not carried by this store.");
            }
            else
            {
                AddItemToCart(product.ProductId, 1M);
            }
            // Focus returns to the lookup input in every branch.
            FocusBarcode();
        }

        private void AsyncProductSearch1_ProductSelected(long productId)
        {
            AddItemToCart(productId, 1M);
            FocusBarcode();
        }

        private void AsyncProductSearch1_ClearBarcode()
        {
            txtBarcode.Text = string.Empty;
            FocusBarcode();
        }

        /// <summary>
        /// Adds the product to the cart: one transaction detail per unit, on the existing line of
        /// the same product when there is one. Age, serial number, price/unit and stock checks come
        /// first.
        /// </summary>
        private void AddItemToCart(long productId, decimal quantity)
        {
            // Any exception is logged and swallowed. The early returns inside the try leave the
            // method before the totals and grid refresh below, while a successful add or an
            // exception reaches them.
            try
            {
                var gpm = GlobalPM.Instance;
                // Reads the product fresh for each add. No product ends the add with a message
                // before the cart is touched.
                var product = EntityTools.GetViewCompanyProductSearch(gpm.PersistenceManager, gpm.GetQueryStrategy(), new List<long> { productId })?.FirstOrDefault();
                if (product == null || product.IsNullEntity)
                {
                    XtraMessageBox.Show("Product lookup failed.");
                    return;
                }
                var invsq = EntityTools.GetViewInvStoreQty(gpm.PersistenceManager, gpm.GetQueryStrategy(), productId, gpm.InvGroupId);
                // An existing line is reused only for a plain sale of the same product. Returns,
                // unit-of-measure, serial-numbered, variable-price and gift-card products always
                // get a line of their own.
                var item = _vm.CartItems.FirstOrDefault(i => i.Id == productId && !i.IsReturnItem && !i.IsUOM && !i.EnforceSN && !i.IsVariablePrice && !i.IsGiftCard);
                var isNew = item == null;
                if (isNew)
                {
                    item = new SimpleCartItemViewModel(gpm.CompanySettings, product, invsq);
                    var invtc = _vm.GetInvGroupTaxCategory(item.CategoryCode);
                    // These checks run only for a new line, and the first one that fails ends the
                    // add with nothing changed. The unit-of-measure and variable-price check is
                    // given the current subtotal and a quantity of one.
                    if (!CartItemUtilities.CheckCartItemAgeRestricted(item, _vm.CartItems)
                        || !CartItemUtilities.CheckCartItemSerialNumber(item, _vm.CartItems)
                        || !CartItemUtilities.CheckUOMAndVarPrice(item, invtc, _vm.SubTotal, 1m))
                    {
                        return;
                    }
                    // Tax rates are applied when the product is taxable and the customer is not
                    // flagged tax-exempt. With no customer the comparison is still true, so the
                    // line is taxed.
                    if (item.IsTaxable && _vm.SelectedCustomer?.IsTaxExempt != true)
                    {
                        item.SetTaxRates(_vm.SelectedCustomer, gpm.CurrentLocationTaxRate, invtc);
                    }
                }
                if (EnforceOnHand && !item.IsNonInventory)
                {
                    // Available stock is the store quantity minus the units of this product
                    // already on non-return lines. For example, a store quantity of 5 with 4
                    // already in the cart leaves 1, so adding 2 exceeds it.
                    var onHand = item.StoreQuantity - _vm.CartItems.Where(i => i.Id == productId && !i.IsReturnItem).Sum(i => i.Quantity);
                    if (quantity > onHand)
                    {
                        if (gpm.CompanyInfo.InvManagementOption == (int)EnumManager.InventoryManagementOption.Block)
                        {
                            XtraMessageBox.Show("Not Enough On hand to fulfill request!");
                            return;
                        }
                        // The prompt shows the SKU and description, the available amount and the
                        // requested amount. Answering No cancels the add, and any other answer
                        // carries on.
                        using (var prompt = new StockLevelWarningPrompt(item.SkuExtended + " " + item.Description, onHand, quantity))
                        {
                            if (prompt.ShowDialog() == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                }

                var details = new EntityList<Entity>();
                // A unit-of-measure line gets one detail for its whole measured quantity. Any
                // other line gets one detail per unit: an add of 3 creates three details and
                // raises an existing line's quantity by 3.
                if (item.IsUOM)
                {
                    CreateTransactionDetail(details, gpm, item);
                }
                else
                {
                    for (int i = 0; i < quantity; i++)
                    {
                        CreateTransactionDetail(details, gpm, item);
                    }
                    item.Quantity = isNew ? quantity : item.Quantity + quantity;
                }
                // LastQuantity records the quantity as it stands after this add.
                item.LastQuantity = item.Quantity;
                if (isNew)
                {
                    _vm.CartItems.Add(item);
                }
                string log = string.Empty;
                // The audit text names the cashier, the quantity added, the SKU and the full
                // description. CreateTransactionAudit sends it only when the company's audit
                // option records audits.
                TransactionAuditUtil.AppendLog(ref log, $"{gpm.CurrentCashier.UserName} Added {quantity} {item.SkuExtended} {item.FullProductDescription}");
                CreateTransactionAudit(log);
                // The side panel switches to the product just added.
                SetProductDetails(item);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            RecalculateTotals();
            gvItems.RefreshData();
        }

        /// <summary>
        /// A returned item as a return line, one negative detail a unit: at the price it was sold
        /// for and the tax then charged when it comes from a receipt, else at today's.
        /// </summary>
        private void AddReturnItem(ReturnItemViewModel returnItem)
        {
            // Returns that cannot find their product are dropped silently. The caller recalculates
            // totals and refreshes the grid after adding all of its items.
            var gpm = GlobalPM.Instance;
            var product = EntityTools.GetViewCompanyProductSearch(gpm.PersistenceManager, gpm.GetQueryStrategy(), new List<long> { returnItem.ProductId })?.FirstOrDefault();
            if (product == null || product.IsNullEntity)
            {
                return;
            }
            // The return line takes its price, discount, quantity, original detail and return type
            // from the return item rather than from the catalog.
            var item = new SimpleCartItemViewModel(gpm.CompanySettings, product, EntityTools.GetViewInvStoreQty(gpm.PersistenceManager, gpm.GetQueryStrategy(), product.Id, gpm.InvGroupId))
            {
                IsReturnItem = true,
                Price = returnItem.Price,
                DiscountAmount = returnItem.DiscountAmount,
                Quantity = returnItem.Quantity,
                OrigTransactionDetailId = returnItem.OrigTransactionDetailId,
                ReturnTypeId = returnItem.ReturnTypeId
            };
            // Rates are set from the current customer and location first. For a return tied to an
            // original sale, the line tax is then replaced by the recorded per-unit tax, made
            // negative and multiplied by the quantity: 0.80 per unit on 2 units gives -1.60.
            item.SetTaxRates(_vm.SelectedCustomer, gpm.CurrentLocationTaxRate, _vm.GetInvGroupTaxCategory(item.CategoryCode));
            if (returnItem.OrigTransactionDetailId > 0)
            {
                item.Tax = -Math.Abs(returnItem.Tax) * returnItem.Quantity;
            }
            var details = new EntityList<Entity>();
            // One negative detail is created per returned unit. CreateTransactionDetail marks each
            // of them as returned.
            for (int i = 0; i < returnItem.Quantity; i++)
            {
                CreateTransactionDetail(details, gpm, item);
            }
            item.LastQuantity = item.Quantity;
            _vm.CartItems.Add(item);
        }

        /// <summary>
        /// One transaction detail for one unit of the line (the whole quantity for a unit-of-measure
        /// line), taxed at the line's rates; it is saved with the transaction.
        /// </summary>
        private void CreateTransactionDetail(EntityList<Entity> eList, GlobalPM instance, SimpleCartItemViewModel item)
        {
            // The detail is attached to the current transaction's id and carries the line's seven
            // tax rates, so a transaction must already exist.
            var td = TransactionDetail.Create(instance.PersistenceManager, instance.CompanyCode, instance.InvGroupId, _transaction.Id,
                item.StateTaxRate, item.CountyTaxRate, item.CityTaxRate, item.SpecialTaxRate, item.FoodTaxRate, item.TobaccoTaxRate, item.SupplementalTaxRate,
                LoggingService.Instance, instance.LoggingLevel);
            td.ProductId = item.Id;
            td.CapturedDOB = item.CapturedDOB;
            td.CapturedDL = item.CapturedDLNumber;
            td.IsArPayment = item.IsARPayment;
            td.IsReturned = item.IsReturnItem;
            td.OrigTransactionDetailId = item.OrigTransactionDetailId;
            if (item.IsReturnItem)
            {
                td.ReturnTypeId = item.ReturnTypeId;
            }
            td.CatalogPrice = item.CatalogPrice;
            // Both the catalog and original price fields take the catalog price when the detail is
            // created.
            td.OrigPrice = item.CatalogPrice;
            if (item.IsUOM)
            {
                // Return details are stored negative: a unit-of-measure return of 2.5 records
                // -2.5, and any other return records a quantity of -1 against +1 for a sale.
                td.UOMQty = item.IsReturnItem ? -Math.Abs(item.UOMQty) : item.UOMQty;
            }
            else
            {
                td.Quantity = item.IsReturnItem ? -1 : 1;
            }
            // The detail stores the absolute value of the line's tax. A return's sign is carried
            // by its quantity, not its tax.
            td.Tax = Math.Abs(item.Tax);
            td.UnitPrice = item.PriceAfterDiscount;
            td.WorkstationId = instance.Workstation.WorkstationId;
            // The line now has saved-bound details, and the detail goes to both the line and the
            // caller's list.
            item.IsNew = false;
            item.AddTransactionDetail(new List<TransactionDetail> { td });
            eList.Add(td);
        }

        /// <summary>
        /// Every line's tax follows its quantity and price at the rate it has; with recalculateItems,
        /// the rates are first taken again for the current customer.
        /// </summary>
        private void RecalculateTotals(bool recalculateItems = false)
        {
            try
            {
                // Without recalculateItems, each line's tax is the extended price times its
                // applied rate, rounded to cents with .NET's default to-even rounding. For
                // example, 10.00 at 0.0825 gives 0.825, which becomes 0.82. With recalculateItems,
                // rates are taken again and the line's entity fields refreshed instead.
                foreach (var item in _vm.CartItems)
                {
                    if (recalculateItems)
                    {
                        item.SetTaxRates(_vm.SelectedCustomer, GlobalPM.Instance.CurrentLocationTaxRate, _vm.GetInvGroupTaxCategory(item.CategoryCode));
                        item.SetOrUpdateEntityFields();
                    }
                    else
                    {
                        item.Tax = Math.Round(item.PriceExt * item.AppliedTaxRate, 2);
                    }
                }
                // The subtotal sums the discounted extended prices. The before-discount subtotal
                // and the total discount both multiply per-unit figures by quantity, so a 2.00
                // discount on 3 units counts as 6.00.
                _vm.SubTotal = _vm.CartItems.Sum(i => i.PriceExt);
                _vm.SubtotalBeforeDiscounts = _vm.CartItems.Sum(i => i.Price * i.Quantity);
                _vm.TotalTax = _vm.CartItems.Sum(i => i.Tax);
                _vm.TotalDiscounts = _vm.CartItems.Sum(i => i.DiscountAmount * i.Quantity);
                lblSubtotal.Text = $"{_vm.SubTotal:C}";
                lblTaxes.Text = $"{_vm.TotalTax:C}";
                lblTotalDiscounts.Text = $"{_vm.TotalDiscounts:C}";
                lblQTY.Text = $"{_vm.TotalQty}";
                lblNonCash.Text = $"{_vm.NonCashTotal:C}";
                lblNonCash.Visible = lblNonCashLabel.Visible = GlobalPM.Instance.CashAdvantageEnabled;
                btnTender.Text = $"PAY: {_vm.Total:C}";
                // The pay button exists only while the cart has lines, and its caption carries the
                // total.
                btnTender.Visible = _vm.CartItems.Any();
                if (_enableSecondScreenDisplay)
                {
                    // The second screen receives the full line list before the new totals so that
                    // both describe the same cart.
                    UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ModernPoleDisplayRebuild, _vm.CartItems.ToList());
                    UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ModernPoleDisplaySetTotals, new PoleDisplayParams
                    {
                        Subtotal = _vm.SubTotal,
                        SubtotalBeforeDiscounts = _vm.SubtotalBeforeDiscounts,
                        Taxes = _vm.TotalTax,
                        Discounts = _vm.TotalDiscounts,
                        Total = _vm.Total,
                        NonCashTotal = _vm.NonCashTotal
                    });
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// With a null item every label keeps its caption and shows an empty value, and the store
        /// quantity shows 0.
        /// </summary>
        private void SetProductDetails(SimpleCartItemViewModel item)
        {
            var label = GlobalPM.Instance.CompanyLabel;
            // A company caption replaces the default label text only when it is not blank.
            string Caption(string companyCaption, string fallback) => string.IsNullOrWhiteSpace(companyCaption) ? fallback : companyCaption;
            lblDescription.Text = Caption(label?.Description1Label, "Description") + ": " + item?.Description;
            lblDescription2.Text = Caption(label?.Description2Label, "Description2") + ": " + item?.Description2;
            lblDescription3.Text = Caption(label?.Description3Label, "Description3") + ": " + item?.Description3;
            lblDescription4.Text = Caption(label?.Description4Label, "Description4") + ": " + item?.Description4;
            lblColor.Text = "Color: " + item?.Color;
            lblSize1.Text = "Size1: " + item?.Size1;
            lblSize2.Text = "Size2: " + item?.Size2;
            lblDepartment.Text = "Department: " + item?.Department;
            lblCategory.Text = "Category: " + item?.Category;
            lblSubCategory.Text = "SubCategory: " + item?.Subcategory;
            lblUDF1.Text = Caption(label?.UDF1Label, "UDF1") + ": " + item?.UDF1;
            lblUDF2.Text = Caption(label?.UDF2Label, "UDF2") + ": " + item?.UDF2;
            lblUDF3.Text = Caption(label?.UDF3Label, "UDF3") + ": " + item?.UDF3;
            lblUDF4.Text = Caption(label?.UDF4Label, "UDF4") + ": " + item?.UDF4;
            lblUDF5.Text = Caption(label?.UDF5Label, "UDF5") + ": " + item?.UDF5;
            lblUDF6.Text = Caption(label?.UDF6Label, "UDF6") + ": " + item?.UDF6;
            lblUDF7.Text = Caption(label?.UDF7Label, "UDF7") + ": " + item?.UDF7;
            lblUDF8.Text = Caption(label?.UDF8Label, "UDF8") + ": " + item?.UDF8;
            lblStoreQty.Text = $"Store Quantity: {item?.StoreQuantity ?? 0}";
            // The product image is shown as generated HTML. An item with no image passes an empty
            // path.
            webBrowser1.DocumentText = RT_CoreUi.AWS.AWSImageTools.BuildHTMLScalableImg(item?.PrimaryImage ?? string.Empty);
        }

        /// <summary>
        /// A restocking fee comes off only with the manager's approval.
        /// </summary>
        private bool CanRemoveRestockingFee(SimpleCartItemViewModel product)
        {
            // The decision rests only on the manager-options permission, which may be granted
            // through an override.
            return GlobalPM.Instance.EmployeeHasPermissionWithOverride("CAN_ACCESS_MANAGER_OPTIONS");
        }

        /// <summary>
        /// A restocking fee line only stands beside return lines: it goes when the last return line
        /// goes, or when the fee was bypassed.
        /// </summary>
        private void ApplyAnyRestockingFees()
        {
            // The fee line is recognised only by the exact extended SKU "RESTOCKING-FEE", and only
            // the first such line is considered.
            var fee = _vm.CartItems.FirstOrDefault(i => i.SkuExtended == "RESTOCKING-FEE");
            if (fee != null && (_bypassRestockingFee || !_vm.CartItems.Any(i => i.IsReturnItem && i != fee)))
            {
                // Details never saved are simply taken out of the persistence cache. Saved ones
                // are marked deleted so the next save removes them, and detached ones are skipped.
                var added = fee.TransactionDetails.Where(d => d.RowState == DataRowState.Added).Cast<Entity>().ToList();
                GlobalPM.Instance.PersistenceManager.RemoveEntities(added);
                foreach (var detail in fee.TransactionDetails.Where(d => d.RowState != DataRowState.Added && d.RowState != DataRowState.Detached))
                {
                    detail.Delete();
                }
                _vm.CartItems.Remove(fee);
            }
        }

        private void ReorderTransaction(List<TransactionDetailViewModel> details)
        {
            // Details with no product and returned details are skipped. The rest are grouped by
            // product and added as one cart add each, with every detail counting at least 1. For
            // example, details of quantity 1 and 3 add 4 units, and a detail of quantity 0 still
            // adds 1.
            foreach (var group in details.Where(d => d.ProductId > 0 && !d.IsReturned).GroupBy(d => d.ProductId))
            {
                AddItemToCart(group.Key, group.Sum(d => Math.Max(1, Math.Abs(d.Quantity))));
            }
        }
        #endregion

        #region Transaction
        private void CreateTransaction()
        {
            var gpm = GlobalPM.Instance;
            // A new sale starts as "Open", with the current company, inventory group, workstation,
            // employee and cashier.
            _transaction = Transaction.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroup, gpm.Workstation, gpm.Employee, gpm.CurrentCashier,
                "Open", (int)TransactionTypeEnums.Sale, string.Empty);
            _transaction.Cashier = gpm.CurrentCashier?.EmployeeId;
            _transaction.EmployeeId = gpm.Employee.EmployeeId;
            _transaction.CustomerCode = _vm.SelectedCustomer?.CustomerCode;
            // A new transaction has no number until it is first saved, so the number label is
            // cleared.
            lblTransactionNum.Text = string.Empty;
        }

        /// <summary>
        /// Numbers the transaction when new and saves it with its new and changed details.
        /// </summary>
        private bool SaveTransaction(string status)
        {
            // Returns true only when the persistence layer reports the save as OK. Exceptions are
            // logged and also give false.
            var saved = false;
            var tlog = string.Empty;
            try
            {
                // A number is assigned only once. If the generator returns nothing, the
                // workstation name joined by a dash to the cached transaction number is used
                // instead.
                if (string.IsNullOrWhiteSpace(_transaction.TransactionNumber))
                {
                    _transaction.TransactionNumber = TransactionUtils.GetNextTransactionNumber(GlobalPM.Instance);
                    if (string.IsNullOrWhiteSpace(_transaction.TransactionNumber))
                    {
                        _transaction.TransactionNumber = $"{GlobalPM.Instance.Workstation.WorkstationName}-{TransactionUtils.GetTransactionNumFromCache()}";
                    }
                }
                // Line values are copied into each line's detail entities so that the details
                // saved below match what the cart shows.
                foreach (var item in _vm.CartItems.Where(i => i.TransactionDetails?.Count > 0))
                {
                    item.SetOrUpdateEntityFields();
                }
                // The audit text records the old status before it is overwritten.
                TransactionAuditUtil.AppendLog(ref tlog, $"{_transaction.TransactionNumber} Status updated from {_transaction.TransactionStatus} to {status}.");
                _transaction.TransactionStatus = status;
                _transaction.Subtotal = _vm.SubTotal;
                _transaction.Taxes = _vm.TotalTax;
                _transaction.Total = _vm.Total;
                _transaction.TotalDiscounts = _vm.TotalDiscounts;
                _transaction.CustomerCode = _vm.SelectedCustomer?.CustomerCode;
                _transaction.Notes1 = _vm.TransactionLevelNotes?.Notes1 ?? string.Empty;
                _transaction.NotesLong = _vm.TransactionLevelNotes?.NotesLong ?? string.Empty;
                _transaction.PrimaryVendors = CartItemUtilities.GetPrimaryVendorsJson(_vm.CartItems.ToList());
                TransactionAuditUtil.AppendLog(ref tlog, $"Total:{_transaction.Total} Taxes:{_transaction.Taxes} Discounts:{_transaction.TotalDiscounts}");

                var entities = new EntityList<Entity> { _transaction };
                // The transaction is saved with only its added or modified details. Details left
                // unchanged are not sent again.
                entities.AddRange(_vm.CartItems.SelectMany(i => i.TransactionDetails).Where(d => d.RowState == DataRowState.Added || d.RowState == DataRowState.Modified));
                var response = GlobalPM.Instance.SaveEntitesSafely(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                saved = response?.SaveResult?.Ok ?? false;
                if (saved)
                {
                    _vm.TransactionCreated = true;
                    CreateTransactionAudit(tlog, true);
                }
                else
                {
                    // A failed save still records an audit with a snapshot, led by an error marker
                    // and the save exception's message.
                    CreateTransactionAudit("***ERROR DURING SAVE***" + Environment.NewLine + response?.SaveResult?.Exception?.Message + Environment.NewLine + tlog, true);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            return saved;
        }

        private void CreateTransactionAudit(string log, bool recordSnapshot = false)
        {
            var option = GlobalPM.Instance.CompanySettings.TransactionAuditOption;
            // Nothing is recorded when there is no transaction or when the company's audit option
            // is neither VoidAndSnapshot nor VoidsOnly.
            if (_transaction == null || (option != (int)TransactionAuditOptions.VoidAndSnapshot && option != (int)TransactionAuditOptions.VoidsOnly))
            {
                return;
            }
            var gpm = GlobalPM.Instance;
            var audit = new procCreateTransactionAuditSearchDTO
            {
                AuditLog = log,
                AuditTimestampUTC = DateTime.UtcNow,
                Cashier = gpm.CurrentCashier?.EmployeeId,
                CompanyCode = gpm.CompanyCode,
                InvGroupId = gpm.InvGroupId,
                LoggenInUser = gpm.Employee.EmployeeId,
                TransactionNumber = _transaction.TransactionNumber,
                TransactionId = _transaction.Id,
                WorkOrderNumber = string.Empty,
                WorkstationId = gpm.Workstation.WorkstationId,
            };
            if (recordSnapshot)
            {
                // With a snapshot, the transaction and its details are serialized to JSON and
                // stored alongside the audit text.
                audit.RecoveryJSON = JsonConvert.SerializeObject(new RecoverableTransaction(_transaction, _transaction.TransactionDetails?.ToList(), null, null));
            }
            // The audit is written on a thread-pool task and not awaited. The caller continues at
            // once, and any failure there never reaches it.
            System.Threading.Tasks.Task.Run(() => TransactionAuditUtil.CreateTransactionAudit(gpm.PersistenceManager, audit, LoggingService.Instance, gpm.ExCoreInfo));
        }

        /// <summary>
        /// Drops what was never saved and starts a new transaction.
        /// </summary>
        private void ResetForNext()
        {
            // While this flag is set, SetCustomerInUI skips its full retax of the cart.
            _resetForNext = true;
            if (_transaction != null)
            {
                // The unsaved entities are gathered before _vm.Reset empties the cart. Details and
                // the transaction that were never saved are dropped from the cache so that a later
                // save cannot write them.
                var added = _vm.CartItems.SelectMany(i => i.TransactionDetails).Where(d => d.RowState == DataRowState.Added).Cast<Entity>().ToList();
                if (_transaction.RowState == DataRowState.Added)
                {
                    added.Add(_transaction);
                }
                GlobalPM.Instance.PersistenceManager.RemoveEntities(added);
            }
            _vm.Reset();
            _bypassRestockingFee = false;
            // The next transaction is created after the view model reset, so its customer code
            // comes from the cleared selection.
            CreateTransaction();
            customerInfo1.ResetControl();
            SetCustomerInUI();
            RecalculateTotals();
            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ModernPoleDisplayReset, null);
            }
            gvItems.RefreshData();
            _resetForNext = false;
            FocusBarcode();
        }

        /// <summary>
        /// Left for another screen, a transaction never saved and still empty leaves the cache, as
        /// ResetForNext drops it, so no other save stores it; back on the screen, a new one is made.
        /// </summary>
        private void SalesScreen_ParentChanged(object sender, EventArgs e)
        {
            if (Parent == null && _transaction?.RowState == DataRowState.Added && _vm.CartItems.Count == 0)
            {
                GlobalPM.Instance.PersistenceManager.RemoveEntities(new List<Entity> { _transaction });
            }
            else if (Parent != null && _transaction?.RowState == DataRowState.Detached)
            {
                CreateTransaction();
            }
        }

        /// <summary>
        /// A sale never saved is discarded; a saved one is voided.
        /// </summary>
        private void AbandonTransaction()
        {
            // Only a transaction with a positive id, meaning one already saved, is voided, and the
            // abandonment is audited only when the void succeeds. An unsaved sale is simply
            // discarded by the reset.
            if (_transaction != null && _transaction.Id > 0 && TransactionUtils.VoidTransaction(_transaction.Id, GlobalPM.Instance.CompanyLabel))
            {
                CreateTransactionAudit(_transaction.TransactionNumber + " Abandoned By " + GlobalPM.Instance.CurrentCashier.UserName);
            }
            ResetForNext();
        }

        /// <summary>
        /// Holds the sale for later. Run from the timeout, it holds without asking.
        /// </summary>
        private void Hold(bool withoutPrompt)
        {
            // An empty cart is never held.
            if (_vm.CartItems.Count == 0)
            {
                return;
            }
            if (!withoutPrompt && XtraMessageBox.Show("Place this transaction on hold?", "Hold", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The save runs on the UI thread. On failure the cart is left as it was and the
            // cashier is told it was not saved.
            if (SaveTransaction("Held"))
            {
                ResetForNext();
            }
            else
            {
                XtraMessageBox.Show(TransactionWasNotSaved);
            }
        }

        private void btnHold_Click(object sender, EventArgs e)
        {
            // Ignored on an empty cart or while a hold is already running, so one click saves
            // once.
            if (_vm.CartItems.Count == 0 || bgwHoldTransaction.IsBusy)
            {
                return;
            }
            progressStatus.Description = SavingTransaction;
            progressStatus.Show();
            EnableUI(false);
            bgwHoldTransaction.RunWorkerAsync();
        }

        private void bgwHoldTransaction_DoWork(object sender, DoWorkEventArgs e)
        {
            // The save runs on a worker thread, and its bool result is read by the completion
            // handler.
            e.Result = SaveTransaction("Held");
        }

        private void bgwHoldTransaction_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            EnableUI(true);
            // The cart is reset only when the worker neither failed nor returned false.
            if (e.Error == null && e.Result is bool saved && saved)
            {
                ResetForNext();
            }
            else
            {
                XtraMessageBox.Show(TransactionWasNotSaved);
            }
        }

        private void bgwRecallTransaction_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument must be a boxed long transaction id.
            e.Result = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), (long)e.Argument, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// The recalled transaction becomes the current one, its details grouped into cart lines.
        /// </summary>
        private void bgwRecallTransaction_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            EnableUI(true);
            var transaction = e.Error == null ? e.Result as Transaction : null;
            if (transaction == null || transaction.IsNullEntity)
            {
                XtraMessageBox.Show("The transaction could not be loaded.");
                return;
            }
            // The reset creates a fresh transaction, which is then removed from the cache at once
            // if unsaved, so that the recalled one can take its place.
            ResetForNext();
            if (_transaction.RowState == DataRowState.Added)
            {
                GlobalPM.Instance.PersistenceManager.RemoveEntities(new List<Entity> { _transaction });
            }
            _transaction = transaction;
            _vm.TransactionCreated = true;
            var gpm = GlobalPM.Instance;
            // Voided details are left out of the cart. The products for all remaining details are
            // fetched in a single query.
            var details = transaction.TransactionDetails.Where(d => !d.IsVoided).ToList();
            var products = EntityTools.GetViewCompanyProductSearch(gpm.PersistenceManager, gpm.GetQueryStrategy(), details.Select(d => d.ProductId).Distinct().ToList());
            // Details are grouped into lines by product, unit price and returned flag. For
            // example, three details of one product at 4.99 and one at 3.99 become two lines.
            foreach (var group in details.GroupBy(d => new { d.ProductId, d.UnitPrice, d.IsReturned }))
            {
                var product = products.FirstOrDefault(p => p.Id == group.Key.ProductId);
                // A detail whose product is no longer found is not shown in the cart.
                if (product == null)
                {
                    continue;
                }
                var item = new SimpleCartItemViewModel(gpm.CompanySettings, product, EntityTools.GetViewInvStoreQty(gpm.PersistenceManager, gpm.GetQueryStrategy(), product.Id, gpm.InvGroupId));
                item.LoadDetails(group.ToList());
                _vm.CartItems.Add(item);
            }
            if (transaction.Customer != null && !transaction.Customer.IsNullEntity)
            {
                SetCustomer(transaction.Customer);
            }
            lblTransactionNum.Text = transaction.TransactionNumber;
            RecalculateTotals();
            gvItems.RefreshData();
        }

        private void btnTender_Click(object sender, EventArgs e)
        {
            if (_vm.CartItems.Count == 0)
            {
                return;
            }
            // Any return line requires a selected customer before tendering can start.
            if (_vm.CartItems.Any(i => i.IsReturnItem) && (_vm.SelectedCustomer == null || _vm.SelectedCustomer.IsNullEntity))
            {
                XtraMessageBox.Show(CustomerRequiredOnReturn);
                return;
            }
            progressStatus.Description = StartingTenderProcess;
            progressStatus.Show();
            EnableUI(false);
            try
            {
                // The sale is saved with status "Tendering" before the tender dialog opens, which
                // also gives it a number to display.
                if (!SaveTransaction("Tendering"))
                {
                    XtraMessageBox.Show(TransactionWasNotSaved);
                    return;
                }
                lblTransactionNum.Text = _transaction.TransactionNumber;
                using (var tender = new TenderReceipt(_transaction, _vm.GetTotalLoyaltyPoints()))
                {
                    tender.TenderEvent += (message, paid) => LoggingService.Instance.LogInfo(message, GlobalPM.Instance.LoggingLevel);
                    // Only an OK from the tender dialog starts a new sale. Any other result leaves
                    // the saved cart on screen.
                    if (tender.ShowDialog() == DialogResult.OK)
                    {
                        ResetForNext();
                    }
                }
            }
            finally
            {
                progressStatus.Hide();
                EnableUI(true);
                FocusBarcode();
            }
        }
        #endregion

        #region Customer
        private void CustomerInfo1_CustomerSelected(CustomerBaseViewModel customer)
        {
            using (var service = new CustomerService())
            {
                // The selection holds only the code, so the full customer is loaded again before
                // it is applied.
                _vm.SelectedCustomer = service.GetById(GlobalPM.Instance.PersistenceManager, customer.CustomerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }
            SetCustomerInUI();
            FocusBarcode();
        }

        private void CustomerInfo1_CustomerCleared()
        {
            _vm.SelectedCustomer = null;
            SetCustomerInUI();
            FocusBarcode();
        }

        /// <summary>
        /// Puts the customer on the transaction, retaxes the cart and loads the customer's figures
        /// and history.
        /// </summary>
        private void SetCustomerInUI()
        {
            var customer = _vm.SelectedCustomer;
            var hasCustomer = customer != null && !customer.IsNullEntity;
            if (_transaction != null)
            {
                // The transaction's customer code follows the selection and becomes null when no
                // customer is chosen.
                _transaction.CustomerCode = hasCustomer ? customer.CustomerCode : (long?)null;
            }
            // The AR payment button appears only for an AR-enabled customer when the company has
            // accounting turned on.
            btnAddARPayment.Visible = hasCustomer && customer.AREnabled && GlobalPM.Instance.CompanyInfo.EnableAccounting;
            lblStoreCredit.Text = hasCustomer ? $"{customer.StoreCredit.GetValueOrDefault():C}" : string.Empty;
            // Spending figures and history are cleared at once and filled in later by their
            // workers, so a previous customer's data is never left showing.
            lblLastTwelve.Text = lblLifetime.Text = string.Empty;
            lblCustomerHistTitle.Text = hasCustomer ? customer.FullName : string.Empty;
            _vm.CustomerTransactions.Clear();
            bsCustomerSalesHistory.DataSource = _vm.CustomerTransactions;
            // A customer change retaxes every line for the new customer, for example a tax-exempt
            // one. This is skipped during a reset.
            if (!_resetForNext)
            {
                RecalculateTotals(true);
                gvItems.RefreshData();
            }
            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(hasCustomer ? PoleDisplayActionEnums.ModernPoleDisplaySetCustomer : PoleDisplayActionEnums.ModernPoleDisplayClearCustomer, customer);
            }
            if (hasCustomer)
            {
                // Each worker is started only when it is not already running.
                if (!bgwGetCustomerSpendingData.IsBusy)
                {
                    bgwGetCustomerSpendingData.RunWorkerAsync(customer.CustomerCode);
                }
                if (!bgwCustomerHistory.IsBusy)
                {
                    bgwCustomerHistory.RunWorkerAsync(customer.CustomerCode);
                }
            }
        }

        private void bgwGetCustomerSpendingData_DoWork(object sender, DoWorkEventArgs e)
        {
            var query = new RdbQuery(typeof(viewCustomerSalesStat));
            query.AddClause(viewCustomerSalesStatDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, (long)e.Argument);
            // The worker stores its row in a field instead of e.Result, and the completion handler
            // reads that field.
            _customerStats = GlobalPM.Instance.PersistenceManager.GetEntity<viewCustomerSalesStat>(query, GlobalPM.Instance.GetQueryStrategy());
        }

        private void bgwGetCustomerSpendingData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && _customerStats != null && !_customerStats.IsNullEntity)
            {
                lblLastTwelve.Text = $"{_customerStats.LastTwelveMonths:C}";
                lblLifetime.Text = $"{_customerStats.Lifetime:C}";
            }
        }

        /// <summary>
        /// The customer's completed sales, newest first.
        /// </summary>
        private void bgwCustomerHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            var gpm = GlobalPM.Instance;
            var query = new RdbQuery(typeof(Transaction));
            query.AddClause(TransactionDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, (long)e.Argument);
            // Only transactions with status "Complete" count. The 50 with the latest end date are
            // taken, newest first.
            query.AddClause(TransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Complete");
            var ids = gpm.PersistenceManager.GetEntities<Transaction>(query, gpm.GetQueryStrategy())
                .OrderByDescending(t => t.EndDate).Take(50).Select(t => t.Id).ToList();
            var history = new List<TransactionViewModel>();
            if (ids.Count > 0)
            {
                using (var service = new viewTransactionFullDetailService())
                {
                    var rows = service.GetByTransactionIdList(gpm.PersistenceManager, ids, true, LoggingService.Instance, gpm.GetQueryStrategy(), gpm.ExCoreInfo);
                    // The detail view returns one row per detail line. Rows are grouped back into
                    // one view model per transaction, built from the first row of each group.
                    foreach (var group in rows.GroupBy(r => r.TransactionId))
                    {
                        var first = group.First();
                        history.Add(new TransactionViewModel(first, group.ToList(), first.CashierUserName, gpm.GetPrinterLayoutByTransactionType(first.TransactionTypeId), isSummary: false, showDetail: true));
                    }
                }
            }
            e.Result = history;
        }

        private void bgwCustomerHistory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed or empty result leaves the history cleared.
            if (e.Error != null || !(e.Result is List<TransactionViewModel> history))
            {
                return;
            }
            _vm.CustomerTransactions.Clear();
            foreach (var transaction in history)
            {
                _vm.CustomerTransactions.Add(transaction);
            }
            gvSalesHistory.RefreshData();
        }

        private void gvSalesHistory_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The menu items are added only when the right-click is on a data row.
            if (e.MenuType == GridMenuType.Row)
            {
                e.Menu.Items.Add(_popupReorderTransaction);
                e.Menu.Items.Add(_popupPrintPickTicket);
            }
        }

        private void gvTransactionDetails_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                e.Menu.Items.Add(_popupReorderItem);
            }
        }

        private TransactionViewModel FocusedHistoryTransaction()
        {
            // A focused index outside the list, such as -1 when no row is focused, yields null.
            var index = gvSalesHistory.GetFocusedDataSourceRowIndex();
            return index >= 0 && index < _vm.CustomerTransactions.Count ? _vm.CustomerTransactions[index] : null;
        }

        private void popupReorderTransaction_Click(object sender, EventArgs e)
        {
            var transaction = FocusedHistoryTransaction();
            if (transaction != null)
            {
                ReorderTransaction(transaction.TransactionDetails.ToList());
            }
        }

        private void popupReorderItem_Click(object sender, EventArgs e)
        {
            // The focused view is the grid's nested detail view when a detail row has focus. Only
            // a transaction detail row leads to an add of one unit of its product.
            var detailView = gcSalesHistory.FocusedView as GridView;
            if (detailView?.GetFocusedRow() is TransactionDetailViewModel detail)
            {
                AddItemToCart(detail.ProductId, 1M);
            }
        }

        private void popupPrintPickTicket_Click(object sender, EventArgs e)
        {
            var transaction = FocusedHistoryTransaction();
            if (transaction != null)
            {
                ReceiptPrinterTools.PrintPickTicket(new List<TransactionViewModel> { transaction }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnAddARPayment_Click(object sender, EventArgs e)
        {
            var customer = _vm.SelectedCustomer;
            if (customer == null || customer.IsNullEntity)
            {
                return;
            }
            var input = XtraInputBox.Show("Payment Amount:", "AR Payment", string.Empty);
            // Input that does not parse, and any amount of zero or less, ends the payment
            // silently.
            if (!decimal.TryParse(input, out var amount) || amount <= 0)
            {
                return;
            }
            var gpm = GlobalPM.Instance;
            // The company's default AR payment product is confirmed, and the payment is added as a
            // line of that product at the amount entered.
            var arProduct = TechnicianFunctions.ConfirmDefaultArPaymentProduct(gpm.PersistenceManager, gpm.CompanyCode, gpm.Employee.EmployeeId, gpm.GetQueryStrategy(), LoggingService.Instance, gpm.ExCoreInfo);
            AddLineAtPrice(arProduct.Id, amount);
        }

        /// <summary>
        /// A line of the product at the price given (an AR payment, a gift card issued or reloaded), set up first
        /// by setUp, and the totals recalculated.
        /// </summary>
        private void AddLineAtPrice(long productId, decimal price, Action<SimpleCartItemViewModel> setUp = null)
        {
            // The line is found as the last one of the product after the add. If the add merged
            // into an existing line, that line's price is changed. If the add was refused, there
            // is no line and nothing happens.
            AddItemToCart(productId, 1M);
            var line = _vm.CartItems.LastOrDefault(i => i.Id == productId);
            if (line != null)
            {
                // Setup runs before the price is set, and the entity fields are refreshed
                // afterwards so the details carry both.
                setUp?.Invoke(line);
                line.Price = price;
                line.SetOrUpdateEntityFields();
                RecalculateTotals();
                gvItems.RefreshData();
            }
        }
        #endregion

        #region Buttons
        private void btnCashier_Click(object sender, EventArgs e)
        {
            tblCashier.Visible = !tblCashier.Visible;
        }

        private void btnOpenMenu_Click(object sender, EventArgs e)
        {
            navBarControl1.Visible = !navBarControl1.Visible;
            btnOpenMenu.ImageOptions.Image = navBarControl1.Visible ? Properties.Resources.navigate_left2 : Properties.Resources.navigate_right2;
        }

        private void btnOpenDrawer_Click(object sender, EventArgs e)
        {
            CashDrawerUtilities.OpenCashDrawer(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation.CashDrawerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
            FocusBarcode();
        }

        private void btnGiftCardOptions_Click(object sender, EventArgs e)
        {
            // The prompt is given the current transaction number. Its callback supplies the card's
            // product id, description, amount and card response, which are added as a priced line.
            PrePaidSalesPrompt.ProcessOptions(_transaction?.TransactionNumber, (giftCardId, description, amount, card) =>
            {
                AddLineAtPrice(giftCardId, amount, line =>
                {
                    line.Description = description;
                    line.EpsCardResponse = card;
                });
            });
            FocusBarcode();
        }

        private void btnShowAllStores_Click(object sender, EventArgs e)
        {
            // Acts on the focused cart line and does nothing when no line is focused.
            var index = gvItems.GetFocusedDataSourceRowIndex();
            if (index < 0 || index >= _vm.CartItems.Count)
            {
                return;
            }
            var item = _vm.CartItems[index];
            if (item.IsNonInventory)
            {
                XtraMessageBox.Show("Item is marked as Non Inventory.");
                return;
            }
            using (var prompt = new StoreQuantitiesForProduct(item.Id))
            {
                prompt.ShowDialog();
            }
        }

        private void btnSwitchSalesOrder_Click(object sender, EventArgs e)
        {
            // The switch is refused while the cart has lines. With an empty cart, a saved
            // transaction is voided and a new one started before the sales-order screen is
            // requested.
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Hold or finish the current transaction first.");
                return;
            }
            AbandonTransaction();
            SendMessage?.Invoke(POS_ScreenChangeEnums.SalesOrderCreate, null);
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            // The screen change is requested only when the cashier did not choose to stay.
            if (LeaveSale())
            {
                SendMessage?.Invoke(POS_ScreenChangeEnums.MainMenu, null);
            }
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            if (LeaveSale())
            {
                // Marked as logging out before the logout is requested.
                _loggingOut = true;
                SendMessage?.Invoke(POS_ScreenChangeEnums.Logout, null);
            }
        }

        /// <summary>
        /// A sale with items is held or abandoned as the cashier chooses; false when the cashier
        /// stays. The grid layout is kept for next time.
        /// </summary>
        private bool LeaveSale()
        {
            if (_vm.CartItems.Count > 0)
            {
                // The prompt is told whether the transaction has never been saved (a negative id).
                using (var prompt = new LeaveModernSalesPrompt(_transaction.Id < 0))
                {
                    if (prompt.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    if (prompt.SelectedResult == LeaveModernSalesResultEnum.Hold)
                    {
                        // Set before the hold, which saves as "Held" without asking.
                        _exitToMainMenu = true;
                        Hold(true);
                    }
                    else
                    {
                        AbandonTransaction();
                    }
                }
            }
            else
            {
                // With an empty cart the sale is abandoned without asking.
                AbandonTransaction();
            }
            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ModernPoleDisplay_Close, null);
            }
            if (_canEditLayout)
            {
                // The grid layout is saved only when layout editing is allowed.
                LayoutsManager.SaveSalesScreenLayout(GlobalPM.Instance.PersistenceManager, gvItems, gvItems.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            return true;
        }

        private void hyperlinkDiscount_Click(object sender, EventArgs e)
        {
            var index = gvItems.GetFocusedDataSourceRowIndex();
            if (index < 0 || index >= _vm.CartItems.Count)
            {
                return;
            }
            using (var prompt = new DiscountPrompt(true))
            {
                if (prompt.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                var result = prompt.Result;
                // The discount applies to every line, to the checked lines, or to the focused
                // line, in that order of precedence.
                var items = result.ApplyToAll ? _vm.CartItems.ToList()
                    : result.Selected ? _vm.CartItems.Where(i => i.Selected).ToList()
                    : new List<SimpleCartItemViewModel> { _vm.CartItems[index] };
                // Lines marked non-discountable, return lines and lines priced at zero or less are
                // never discounted.
                foreach (var item in items.Where(i => !i.IsNonDiscount && !i.IsReturnItem && i.Price > 0))
                {
                    // A percent discount treats the selected value as a fraction of the price,
                    // truncated to cents: 0.15 on 19.99 gives 2.9985 and then 2.99. A fixed amount
                    // is capped at the price, so 25.00 off 19.99 becomes 19.99.
                    var amount = result.IsPercent ? RT2_5.Models.Utilities.DecimalTools.Truncate(item.Price * result.SelectedDiscount, 2) : Math.Min(result.SelectedDiscount, item.Price);
                    item.DiscountAmount = amount;
                    // The stored percent is worked back from the amount and truncated to six
                    // places: 2.99 / 19.99 gives 0.149574.
                    item.DiscountPercent = RT2_5.Models.Utilities.DecimalTools.Truncate(amount / item.Price, 6);
                    item.DiscountReason = "Discount";
                    // Taxes are reset after the price change, and the detail entities are updated
                    // to match.
                    item.SetTaxRates(_vm.SelectedCustomer, GlobalPM.Instance.CurrentLocationTaxRate, _vm.GetInvGroupTaxCategory(item.CategoryCode));
                    item.SetOrUpdateEntityFields();
                }
            }
            RecalculateTotals();
            gvItems.RefreshData();
            FocusBarcode();
        }

        private async void hyperlinkPromotion_Click(object sender, EventArgs e)
        {
            progressStatus.Description = CheckingCartForPromos;
            progressStatus.Show();
            // The cart is sent as a promotion list and checked asynchronously while the progress
            // panel is shown. The results are then written back to the lines, and any
            // whole-receipt promotion is kept.
            await PromotionUtility_Modern.CheckCartForPromotions(_vm.GetProcessPromotionList());
            _vm.UpdateFromProcessPromotionVM(PromotionUtility_Modern.CartPromotionResults.Cast<ProcessPromotionViewModel>().ToList());
            _vm.WholeReceiptPromotion = PromotionUtility_Modern.WholeReceiptPromotion;
            // Promotion changes reach the detail entities only through this refresh.
            foreach (var item in _vm.CartItems)
            {
                item.SetOrUpdateEntityFields();
            }
            progressStatus.Hide();
            RecalculateTotals();
            gvItems.RefreshData();
        }

        /// <summary>
        /// A coupon code typed in takes the store's coupon of that code off the focused line.
        /// </summary>
        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            var index = gvItems.GetFocusedDataSourceRowIndex();
            // A null item is passed when no line is focused. Tax is recalculated only when the
            // coupon was applied.
            var item = index >= 0 && index < _vm.CartItems.Count ? _vm.CartItems[index] : null;
            if (SalesOrderScreen.ApplyCoupon(item, _vm.CouponsAppliedList))
            {
                item.SetTaxRates(_vm.SelectedCustomer, GlobalPM.Instance.CurrentLocationTaxRate, _vm.GetInvGroupTaxCategory(item.CategoryCode));
                item.SetOrUpdateEntityFields();
                RecalculateTotals();
                gvItems.RefreshData();
            }
            FocusBarcode();
        }

        private void hyperlinkNote_Click(object sender, EventArgs e)
        {
            var index = gvItems.GetFocusedDataSourceRowIndex();
            if (index < 0 || index >= _vm.CartItems.Count)
            {
                return;
            }
            var item = _vm.CartItems[index];
            var notes = XtraInputBox.Show("Notes for " + item.Description, "Item Notes", item.Notes ?? string.Empty);
            // A null result means the input box was cancelled, so the notes are unchanged. An
            // empty string clears them.
            if (notes != null)
            {
                item.Notes = notes;
                item.SetOrUpdateEntityFields();
                gvItems.RefreshData();
            }
        }

        /// <summary>
        /// Comments attach to a saved transaction, so the sale is saved as held first.
        /// </summary>
        private void hyperlinkComments_Click(object sender, EventArgs e)
        {
            // A negative id means the transaction is unsaved. It is saved as held first, and the
            // comments are abandoned if that save fails.
            if (_transaction.Id < 0 && !SaveTransaction("Held"))
            {
                return;
            }
            var changed = new EntityList<Entity>();
            using (var prompt = new CommentsForm())
            {
                prompt.LoadByTransaction(_transaction.Id);
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    // Only comments added or changed in the dialog are kept, and they are saved
                    // separately from the transaction.
                    changed = prompt.GetAddedOrUpdatedEntities();
                }
            }
            if (changed?.Count > 0)
            {
                GlobalPM.Instance.SaveEntitesSafely(changed, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            }
        }

        private void labelControl2_Click(object sender, EventArgs e)
        {
            // This label opens the same discount flow as the discount link.
            hyperlinkDiscount_Click(sender, e);
        }
        #endregion

        #region Navigation
        private void ShowPage(DevExpress.XtraTab.XtraTabPage page, Control content)
        {
            // A content control is docked into its page only the first time. A null content just
            // switches to the page.
            if (content != null && content.Parent != page)
            {
                content.Dock = DockStyle.Fill;
                page.Controls.Add(content);
            }
            tabControlDock.SelectedTabPage = page;
        }

        private void navBarItemSalesScreen_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPage(tabPageSalesGrid, null);
            FocusBarcode();
        }

        private void navViewCompanyCatalog_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Each page's control is created on first use and reused on later visits.
            _ucProductCatalog = _ucProductCatalog ?? new ViewProductCatalog();
            ShowPage(tabPageProducts, _ucProductCatalog);
        }

        private void navBarItemOtherReports_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _ucReports = _ucReports ?? new ReportingBaseUserControlV2();
            ShowPage(tabPageReports, _ucReports);
        }

        private void navBarItemDashboard_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _ucDashboard = _ucDashboard ?? new DashboardClasses.DashboardHome();
            ShowPage(tabPageDashboard, _ucDashboard);
        }

        private void navBarItemStoreInventory_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _ucStoreInventory = _ucStoreInventory ?? new AllProductsInStore();
            ShowPage(tabPageStoreInventory, _ucStoreInventory);
        }

        private void navBarItemSalesHistory_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _transactionList = _transactionList ?? new TransactionList();
            ShowPage(tabPageSalesHistory, _transactionList);
        }

        /// <summary>
        /// A held transaction is recalled into this screen once the current cart is empty.
        /// </summary>
        private void navBarItemHeldTransactions_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // A recall replaces the cart, so it is allowed only when the cart is empty.
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Hold or finish the current transaction first.");
                return;
            }
            using (var form = new HeldTransactions())
            {
                // The recall is started only when the dialog returned OK with a transaction and no
                // recall is already running.
                if (form.ShowDialog() == DialogResult.OK && form.ResultingTransaction != null && !bgwRecallTransaction.IsBusy)
                {
                    progressStatus.Show();
                    EnableUI(false);
                    bgwRecallTransaction.RunWorkerAsync(form.ResultingTransaction.Id);
                }
            }
        }

        private void navBarItemUsers_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPage(tabPageEmployees, null);
            // The employee list is reloaded on each visit unless a load is already running.
            if (!bgwLoadEmployees.IsBusy)
            {
                progressPanel1.Show();
                bgwLoadEmployees.RunWorkerAsync();
            }
        }

        private void navBarItemAddReturn_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            using (var prompt = new ReturnsAndExchangeOptions())
            {
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    // The chosen returns are turned into return items for the selected customer,
                    // with no preloaded transactions. Totals are recalculated once after all of
                    // them are added.
                    foreach (var returnItem in PivotSalesScreen.PickReturnItems(prompt.Result, _vm.SelectedCustomer, new List<Transaction>()))
                    {
                        AddReturnItem(returnItem);
                    }
                    RecalculateTotals();
                    gvItems.RefreshData();
                }
            }
        }

        private void navbarItemEditGridLayout_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            gvItems.ShowCustomization();
        }

        /// <summary>
        /// Puts the grid back to the layout it was last saved with.
        /// </summary>
        private void resetLayoutItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Columns that show product cost depend on the employee's cost permission.
            _lastSavedLayout = LayoutsManager.LoadSalesScreenLayout(GlobalPM.Instance.PersistenceManager, gvItems, GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST"),
                GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        private void navbarItemViewTransactionAudits_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Audits are recorded against a saved transaction id, so an unsaved sale has none to
            // show.
            if (_transaction.Id < 0)
            {
                XtraMessageBox.Show("Transaction Must be saved first");
                return;
            }
            var audits = EntityTools.GetTransactionAudits(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            if (audits.Count == 0)
            {
                XtraMessageBox.Show("No Audits are available");
                return;
            }
            using (var prompt = new ManageTransactionAudits(audits.Select(a => new TransactionAuditViewModel(a)).ToList(), GlobalPM.Instance.PersistenceManager))
            {
                prompt.ShowDialog();
            }
        }

        private void navBarItemXOut_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The X-Out report is built off the UI thread and printed when the work finishes
            // without error.
            if (!bgwXout.IsBusy)
            {
                progressStatus.Show();
                bgwXout.RunWorkerAsync();
            }
        }

        private void navBarItemZOut_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // A Z-Out is refused while the cart has lines and runs only after the cashier confirms
            // it.
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Finish the current transaction before running a Z-Out.");
                return;
            }
            if (!bgwZOut.IsBusy && XtraMessageBox.Show("Run the Z-Out?", "Z-Out", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                progressStatus.Show();
                bgwZOut.RunWorkerAsync();
            }
        }

        private void bgwXout_DoWork(object sender, DoWorkEventArgs e)
        {
            // The report is kept in a field, not e.Result, for the completion handler to print.
            _xoutData = new ZoutProcessing().BuildXout();
        }

        private void bgwXout_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            if (e.Error == null)
            {
                ReceiptPrinterTools.PrintZout(_xoutData, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwZOut_DoWork(object sender, DoWorkEventArgs e)
        {
            _zoutItem = new ZoutProcessing().RunZout();
        }

        private void bgwZOut_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            // A failed Z-Out shows its message and prints nothing.
            if (e.Error != null)
            {
                XtraMessageBox.Show("The Z-Out failed: " + e.Error.Message);
                return;
            }
            ReceiptPrinterTools.PrintZout(_zoutItem, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }
        #endregion

        #region Employees and counts
        private void bgwLoadEmployees_DoWork(object sender, DoWorkEventArgs e)
        {
            var query = new RdbQuery(typeof(Employee));
            query.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            query.AddClause(EmployeeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            // Only active employees of the current company are loaded, sorted by last name.
            e.Result = GlobalPM.Instance.PersistenceManager.GetEntities<Employee>(query, GlobalPM.Instance.GetQueryStrategy())
                .OrderBy(emp => emp.LastName).Select(emp => new RT_CoreUi.ViewModels.EmployeeViewModel(emp)).ToList();
        }

        private void bgwLoadEmployees_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanel1.Hide();
            if (e.Error == null && e.Result is List<RT_CoreUi.ViewModels.EmployeeViewModel> employees)
            {
                _employees = employees;
                bsEmployees.DataSource = _employees;
                gvEmployees.RefreshData();
            }
        }

        private void btnViewScheduleEmployee_Click(object sender, EventArgs e)
        {
            var index = gvEmployees.GetFocusedDataSourceRowIndex();
            // Nothing opens when no employee row is focused.
            if (index < 0 || index >= _employees.Count)
            {
                return;
            }
            var gpm = GlobalPM.Instance;
            using (var prompt = new RtScheduleCalendarForm(gpm.PersistenceManager, gpm.CompanyCode, LoggingService.Instance, gpm.ExCoreInfo))
            {
                // Company scheduler hours are used where set, otherwise 9 to 21.
                prompt.SetWorkingHours(gpm.CompanyInfo.SchedulerWorkingHoursStart ?? 9, gpm.CompanyInfo.SchedulerWorkingHoursEnd ?? 21, true);
                prompt.SetEmployeeId(_employees[index].EmployeeId);
                prompt.ShowDialog();
            }
        }

        private void bgwGetCashierSalesData_DoWork(object sender, DoWorkEventArgs e)
        {
            var query = new RdbQuery(typeof(viewCashierSalesStat));
            // The figures are for the current cashier in the current inventory group only.
            query.AddClause(viewCashierSalesStatDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CurrentCashier.EmployeeId);
            query.AddClause(viewCashierSalesStatDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
            _stats = GlobalPM.Instance.PersistenceManager.GetEntity<viewCashierSalesStat>(query, GlobalPM.Instance.GetQueryStrategy());
        }

        private void bgwGetCashierSalesData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && _stats != null && !_stats.IsNullEntity)
            {
                lblTodayDollars.Text = $"{_stats.TodaySales:C}";
                lblDaySalesCount.Text = $"{_stats.TodayCount} Sales";
                lblMonthDollars.Text = $"{_stats.MonthSales:C}";
                lblMonthSalesCount.Text = $"{_stats.MonthCount} Sales";
            }
        }

        private void refreshCountsTimer_Tick(object sender, EventArgs e)
        {
            // A tick is skipped while the previous refresh is still running.
            if (!bgwGetCashierSalesData.IsBusy)
            {
                bgwGetCashierSalesData.RunWorkerAsync();
            }
        }

        private void timerClockedIn_Tick(object sender, EventArgs e)
        {
            // Stopping first and restarting at the end stops ticks from overlapping. Each tick
            // adds one interval to the worked time: a 1000 ms interval adds a second, and 1 h 5 m
            // 3 s displays as "1 hours 5 minutes 3 seconds".
            timerClockedIn.Stop();
            _clockedInTimeSpan = _clockedInTimeSpan.Add(TimeSpan.FromMilliseconds(timerClockedIn.Interval));
            lblTodaysHours.Text = string.Format("{0:%h} hours {0:%m} minutes {0:%s} seconds", _clockedInTimeSpan);
            // Once the cashier is clocked out, the timer is not restarted and the label stops
            // changing.
            if (GlobalPM.Instance.CurrentCashier.IsClockedIn)
            {
                timerClockedIn.Start();
            }
        }
        #endregion
    }
}
