/*
 * Adds products to the sales order cart from several entry points: a product id, a scanned
 * barcode, a style pick dialog, a unit-of-measure product, or a flash item. A barcode first checks
 * `_vm.BarcodesScanned`, a per-screen cache of earlier hits. On a miss it tries a store barcode
 * search, then a catalog SKU match, then a style lookup, and it can retry once without the final
 * character. Most paths end in the `procCheckQtyRecordExists` overload of `AddItemToCart` or in
 * `AddVM`, and new lines must pass `CheckUOMAndVarPrice` first. Exceptions are logged and not
 * rethrown. Stopwatch timings are logged as each path finishes.
 */
#region Using
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Enums;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
#endregion Using
namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : XtraUserControl
    {
        #region Sale Functions

        /// <summary>
        /// Resolves the id to a store quantity record through `CheckQtyRecordExists`. Only when
        /// `ContinueOn` is set and the first entity is real does it add that record with the
        /// requested quantity and raise a `ShowAlert` message naming `SkuExtended`. Failures are
        /// only logged. The grid refreshes either way, and the elapsed time is logged after.
        /// </summary>
        private void AddItemToCart(AddItemToCartParams addItemToCartParams)
        {
            Stopwatch sw = new Stopwatch();

            sw.Start();

            try
            {
                MethodResult<Entity> result = InvStoreQtyUtil.CheckQtyRecordExists(GlobalPM.Instance.PersistenceManager, addItemToCartParams.Id, GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);

                if (result.ContinueOn)
                {
                    Entity entity = result.ResultList.FirstOrDefault();

                    // The query can return a null-entity object rather than C# null, so both are
                    // rejected before the cast.
                    if (!(entity is null || entity.IsNullEntity))
                    {
                        procCheckQtyRecordExists currentProduct = (procCheckQtyRecordExists)entity;

                        AddItemToCart(currentProduct, addItemToCartParams.Quantity);
                        // The alert is raised only when `SendMessage` has a subscriber.
                        SendMessage?.Invoke(POS_ScreenChangeEnums.ShowAlert, new AlertInfo("Sales Order", $"Item {currentProduct.SkuExtended} Added To Cart"));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                // Refreshing in `finally` keeps the grid in step with the cart even when the
                // lookup throws.
                gvItems_SO.RefreshData();
            }
            sw.Stop();
            LoggingService.Instance.LogInfo(_logPrepend, "AddItemToCart(viewProductCatalog product)", sw.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// `sw` times individual steps for trace lines and `totalsw` times the whole call.
        /// `logString` gathers section timings and is written once as an info line at the end.
        /// Blank or whitespace input does nothing but log that timing.
        /// </summary>
        private void AddItemByBarcode(string barcode)
        {
            Stopwatch sw = Stopwatch.StartNew();
            Stopwatch totalsw = Stopwatch.StartNew();
            string logString = "AddItemByBarcode Timing";

            try
            {
                if (!string.IsNullOrWhiteSpace(barcode))
                {
                    // The literal "flash" opens the flash item dialog instead of searching.
                    if (BoolCompare.IsEqual(barcode, "flash"))
                    {
                        AddFlashItemToCart();
                    }
                    else if (_vm.BarcodesScanned.ContainsKey(barcode))
                    {
                        // A cached barcode reuses the stored product's id with quantity 1 and
                        // skips the database barcode search. Totals are recalculated right after
                        // the add.
                        Stopwatch ssw = Stopwatch.StartNew();
                        procStoreBarcodeSearch prod = _vm.BarcodesScanned[barcode];

                        LoggingService.Instance.LogTrace("AddItemByBarcode Trace", LogLineUtil.Timing("Going Into AddItemToCart", ref sw, true), GlobalPM.Instance.LoggingLevel);
                        sw.Stop();
                        AddItemToCart(new AddItemToCartParams(prod.ProductId, 1) { RefreshGridImmediately = false });
                        sw.Start();
                        LoggingService.Instance.LogTrace("AddItemByBarcode Trace", LogLineUtil.Timing("ShowProcessPromos Passed", ref sw, true), GlobalPM.Instance.LoggingLevel);
                        RecalculateTotals();
                        LoggingService.Instance.LogTrace("AddItemByBarcode Trace", LogLineUtil.Timing("RecalculateTotals Passed", ref sw, true), GlobalPM.Instance.LoggingLevel);

                        ssw.Stop();
                        logString += LogLineUtil.Timing($"{Environment.NewLine}--Process Previously Scanned Barcode", ref ssw, false);
                    }
                    else
                    {
                        Stopwatch ssw = Stopwatch.StartNew();

                        // The search service lives only for this block, including any retry search
                        // and catalog fallback made inside it.
                        using (var service = new procStoreBarcodeSearchService())
                        {
                            Stopwatch movsw = Stopwatch.StartNew();
                            var dto = new procStoreBarcodeSearchSearchDTO()
                            {
                                InvGroupId = GlobalPM.Instance.InvGroupId,
                                Barcode = barcode
                            };
                            EntityList<procStoreBarcodeSearch> allProducts = service.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                            logString += LogLineUtil.Timing($"{Environment.NewLine}----Retrieve procStoreBarcodeSearch", ref movsw, true);
                            // `retry` limits the shortened-barcode search to one attempt per scan.
                            bool retry = true;
                            // The loop normally makes a single pass; every branch breaks except
                            // the "Yes" answer at the retry prompt. That `continue` reruns the
                            // pass with `allProducts` replaced by the shortened-barcode results.
                            // For example, if "0123456789012" finds nothing and "012345678901"
                            // finds a product the cashier confirms, the second pass adds that
                            // product.
                            while (true)
                            {
                                if (allProducts is not null && allProducts.Count > 0)
                                {
                                    movsw = Stopwatch.StartNew();
                                    procStoreBarcodeSearch product = allProducts.FirstOrDefault();
                                    // A null first result falls back to the lite catalog view
                                    // filtered on SKU equal to the barcode. A match is handled as
                                    // a style pick and ends the loop, with `AddItemByStyle`
                                    // handing back its running stopwatch.
                                    if (product is null)
                                    {
                                        using (var viewProductCatalogService = new viewProductListLiteService())
                                        {
                                            RdbQuery query = new RdbQuery(typeof(viewProductListLite));
                                            query.AddClause(viewProductListLiteDataRow.SkuEntityColumn, EntityQueryOp.EQ, barcode);
                                            var viewProductCatalogLite = viewProductCatalogService.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                            var catalogProduct = viewProductCatalogLite?.FirstOrDefault();
                                            if (catalogProduct != null && !catalogProduct.IsNullEntity)
                                            {
                                                movsw = AddItemByStyle(barcode, ref logString);
                                                break;
                                            }
                                        }
                                        LoggingService.Instance.LogTrace("AddItemByBarcode Trace", LogLineUtil.Timing("Retrieved viewProductListLite", ref sw, true), GlobalPM.Instance.LoggingLevel);
                                    }
                                    // Inactive products are refused with a beep and prompt.
                                    // Clearing `barcode` suppresses the "Process New Barcode Scan"
                                    // timing below.
                                    if (product.ProductInactive)
                                    {
                                        BadBeep();
                                        ShowPrompt("This product is not carried by this store.");
                                        barcode = string.Empty;
                                        break;
                                    }
                                    logString += LogLineUtil.Timing($"{Environment.NewLine}----Check Allow On Receipt", ref movsw, true);
                                    // The cache is keyed by the barcode as scanned, even when the
                                    // product came from the shortened retry, so the same scan
                                    // later hits the cache. Products without an `InvStoreQtyId`
                                    // are not cached and are searched again on each scan. The
                                    // `ContainsKey` check keeps a duplicate key from being added.
                                    if (!_vm.BarcodesScanned.ContainsKey(barcode))
                                    {
                                        if (product.InvStoreQtyId.HasValue)
                                        {
                                            _vm.BarcodesScanned.Add(barcode, product);
                                        }
                                    }
                                    // Quantity is 1 per scan; totals are recalculated here rather
                                    // than inside `AddItemToCart`.
                                    AddItemToCart(new AddItemToCartParams(product.ProductId, 1) { RefreshGridImmediately = false });
                                    logString += LogLineUtil.Timing($"{Environment.NewLine}----Add Item To Cart", ref movsw, true);
                                    RecalculateTotals();
                                    LoggingService.Instance.LogTrace("AddItemByBarcode Trace", LogLineUtil.Timing("RelaculateTotals Passed", ref sw, true), GlobalPM.Instance.LoggingLevel);
                                    logString += LogLineUtil.Timing($"{Environment.NewLine}----Refresh Cart", ref movsw, false);
                                }
                                else
                                {
                                    // With no barcode match, the scanned text is tried as a SKU
                                    // that may belong to a style.
                                    LoggingService.Instance.LogTrace("AddItemByBarcode Trace", LogLineUtil.Timing("Entering Select Style Process", ref sw, true), GlobalPM.Instance.LoggingLevel);
                                    movsw = Stopwatch.StartNew();
                                    // Check to see if it's a style
                                    EntityList<procGetStyleBySkuAndInvGroup> skuList = EntityTools.GetStyleBySku(GlobalPM.Instance.PersistenceManager, barcode, GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                                    if (skuList is not null && skuList.Count() > 0)
                                    {
                                        StyleSelection(skuList);
                                    }
                                    // Retried once
                                    else
                                    {
                                        // The shortened search runs only when the company setting
                                        // is on and this scan has not yet retried. It drops the
                                        // last character of the barcode.
                                        if (GlobalPM.Instance.CompanySettings.BarcodeCheckDigitRetry && retry)
                                        {
                                            retry = false;
                                            string tempBarcode = barcode.Substring(0, barcode.Length - 1);
                                            dto = new procStoreBarcodeSearchSearchDTO()
                                            {
                                                InvGroupId = GlobalPM.Instance.InvGroupId,
                                                Barcode = tempBarcode
                                            };
                                            allProducts = service.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                                            if (allProducts is not null && allProducts.Count() > 0)
                                            {
                                                procStoreBarcodeSearch product = allProducts.FirstOrDefault();
                                                string messageBoxCaption = "Barcode Scan Issue";
                                                string messageBoxText = "There was a small issue with the scanned barcode." + Environment.NewLine +
                                                                "Is this the item you scanned?" + Environment.NewLine +
                                                                "Barcode: " + product?.Barcode;
                                                // "Yes" continues the loop to add the found product;
                                                // "No" breaks without a beep or further prompt. A
                                                // retry that finds nothing falls through to the
                                                // failure beep below.
                                                var result = XtraMessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.YesNo);
                                                if (result == DialogResult.Yes)
                                                {
                                                    continue;
                                                }
                                                break;
                                            }
                                        }
                                        // Reached when neither a style nor an allowed retry
                                        // produced a product.
                                        BadBeep();
                                        ShowPrompt("No results returned from query");
                                    }
                                    logString += LogLineUtil.Timing($"{Environment.NewLine}----Handle Style Selection", ref movsw, false);
                                }
                                break;
                            }
                        }
                        // Skipped when the inactive-product branch cleared the barcode.
                        if (!string.IsNullOrEmpty(barcode))
                        {
                            logString += LogLineUtil.Timing($"{Environment.NewLine}--Process New Barcode Scan", ref ssw, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception, the total timing line is still written below.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            sw.Stop();
            logString += LogLineUtil.Timing($"{Environment.NewLine}AddItemByBarcode", ref totalsw, false);
            LoggingService.Instance.LogInfo(logString, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Shows the warning modally and disposes it once the cashier closes it.
        /// </summary>
        private static void ShowPrompt(string promptText)
        {
            using (ScanWarningPrompt scanWarning = new ScanWarningPrompt(promptText))
            {
                scanWarning.ShowDialog();
            }
        }

        /// <summary>
        /// Plays the failure tone using the screen's `_frequency` and `_duration` fields.
        /// </summary>
        private void BadBeep() => Console.Beep(_frequency, _duration);

        /// <summary>
        /// Looks the input up as a SKU belonging to a style. If any rows come back it opens the
        /// style picker; otherwise it shows the prompt without a beep. It returns its still-running
        /// stopwatch so the caller can keep timing. `logString` is passed by ref so the section
        /// timing lands in the caller's log, and the stopwatch is returned even after an exception.
        /// </summary>
        private Stopwatch AddItemByStyle(string barcode, ref string logString)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Third Try, checks the input sku

            try
            {
                EntityList<procGetStyleBySkuAndInvGroup> skuList = EntityTools.GetStyleBySku(GlobalPM.Instance.PersistenceManager, barcode, GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                if (skuList is not null && skuList.Count() > 0)
                {
                    StyleSelection(skuList);
                }
                else
                {
                    ShowPrompt("No results returned from query");
                }
                logString += LogLineUtil.Timing($"{Environment.NewLine}----Handle Style Selection", ref sw, false);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return sw;
        }

        /// <summary>
        /// When existingItem is given, its quantity is increased and it is appended to CartItems.
        /// When it is null, a new line of the product with that quantity is added.
        /// </summary>
        public void AddUOMBaseItemToCart(long id, decimal quantity, SoCartItemViewModel existingItem, viewUomQtyProductDetail storeQtyProduct, bool uomSet = false)
        {
            // Acts only when `storeQtyProduct` is present and flagged `IsUOM`; otherwise it just
            // updates the second screen and writes the debug line. Errors are logged with
            // `shouldAlert` set.
            GlobalPM globals = GlobalPM.Instance;
            string methodResults = string.Empty;

            try
            {
                Employee cashier = globals.CurrentCashier;

                viewUomQtyProductDetail uomProd = null;
                if (storeQtyProduct is not null)
                {
                    uomProd = storeQtyProduct;
                }

                List<SoCartItemViewModel> sales = new();

                if (uomProd is not null && uomProd.IsUOM)
                {
                    SoCartItemViewModel res = null;
                    // Only this branch sets `res`, so only an existing item is added to
                    // `CartItems` and `sales` below.
                    if (existingItem is not null)
                    {
                        res = existingItem;
                        res.Quantity += quantity;
                    }
                    else if (uomProd is null || uomProd.IsNullEntity)
                    {
                        res = null;
                        return;
                    }
                    else if (InvStoreQtyUtil.CheckQtyRecordExists(globals.PersistenceManager, id, globals.InvGroupId, LoggingService.Instance, globals.GetQueryStrategy(), globals.ExCoreInfo).ResultList.FirstOrDefault() is procCheckQtyRecordExists record)
                    {
                        // A new line is built from the quantity record, as a scan builds it, and
                        // takes the picked amount as its unit count.
                        SoCartItemViewModel line = new SoCartItemViewModel(globals.CompanySettings, record) { UOMSet = true };
                        // `AddVM` runs only when `CheckUOMAndVarPrice` accepts the new line; it is
                        // given the caller's quantity.
                        if (CheckUOMAndVarPrice(line))
                        {
                            AddVM(line, quantity);
                        }
                    }

                    if (res is not null)
                    {
                        _vm.CartItems.Add(res);
                        sales.Add(res);
                    }
                    // Lets the UI handle pending window messages before the second screen is
                    // updated.
                    System.Windows.Forms.Application.DoEvents();
                }

                // The second screen receives a list copy of the current cart lines.
                if (_enableSecondScreenDisplay)
                    UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.UpdateCart, _vm.CartItems?.ToList());

                LoggingService.Instance.LogDebug(methodResults, GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, shouldAlert: true);
            }
        }

        /// <summary>
        /// Shows the style picker, and does nothing unless the cashier confirms. Confirmed lines
        /// with `UomBaseProductId` above zero take the UOM path; the rest take the store quantity
        /// path with their own quantities.
        /// </summary>
        private void StyleSelection(EntityList<procGetStyleBySkuAndInvGroup> skuList)
        {
            try
            {
                using (StyleSelection styleSelection = new StyleSelection(skuList))
                {
                    if (styleSelection.ShowDialog() == DialogResult.OK)
                    {
                        var uomProductIds = styleSelection.StyleItems?.Where(w => w.UomBaseProductId > 0).Select(s => s.ProductId).ToList();
                        EntityList<viewUomQtyProductDetail> uomProducts = new EntityList<viewUomQtyProductDetail>();
                        // UOM details for all picked UOM lines are fetched in one query for the
                        // store's inventory group, and only when there is at least one such line.
                        if (uomProductIds?.Count > 0)
                        {
                            using (var uomService = new viewUomQtyProductDetailService())
                            {
                                uomProducts = uomService.GetByProductIdListStore(GlobalPM.Instance.PersistenceManager, uomProductIds.ToList(), GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                            }
                        }
                        var orderLines = styleSelection.StyleItems?.ToList();
                        foreach (var uomItem in orderLines)
                        {
                            if (uomItem.UomBaseProductId > 0)
                            {
                                // Matches detail rows on `Id` equal to the line's product id. With
                                // no match, `qtyProduct` is null and `AddUOMBaseItemToCart` adds
                                // nothing.
                                viewUomQtyProductDetail qtyProduct = uomProducts.FirstOrDefault(f => f.Id.Equals(uomItem.ProductId));
                                AddUOMBaseItemToCart(uomItem.ProductId, uomItem.Qty, null, qtyProduct);
                            }
                            else
                            {
                                // Same lookup and checks as the id-based `AddItemToCart`, but no
                                // alert is raised per line.
                                var products = InvStoreQtyUtil.CheckQtyRecordExists(
                                    GlobalPM.Instance.PersistenceManager,
                                    uomItem.ProductId,
                                    GlobalPM.Instance.InvGroupId,
                                    LoggingService.Instance,
                                    GlobalPM.Instance.GetQueryStrategy(),
                                    GlobalPM.Instance.ExCoreInfo);

                                if (products.ContinueOn)
                                {
                                    Entity entity = products.ResultList.FirstOrDefault();

                                    if (!(entity is null || entity.IsNullEntity))
                                    {
                                        procCheckQtyRecordExists currentProduct = (procCheckQtyRecordExists)entity;
                                        AddItemToCart(currentProduct, uomItem.Qty);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Works only when flash items are enabled for the company and a default flash product is
        /// set. The cart line combines that product with the details entered in the dialog and is
        /// added with quantity 1. A cancelled dialog or a null result adds nothing.
        /// </summary>
        private void AddFlashItemToCart()
        {
            try
            {
                if (GlobalPM.Instance.CompanyInfo.EnableFlashItems && GlobalPM.Instance.DefaultFlashItem is not null && !GlobalPM.Instance.DefaultFlashItem.IsNullEntity)
                {
                    Product flashProduct = GlobalPM.Instance.DefaultFlashItem;
                    using (FlashItem.CreateFlashItem createFlashItem = new FlashItem.CreateFlashItem(false))
                    {
                        if (createFlashItem.ShowDialog() == DialogResult.OK)
                        {
                            FlashItemViewModel FlashItemFromStoreSetting = createFlashItem.FlashItem;
                            if (FlashItemFromStoreSetting is not null)
                            {
                                var item = new SoCartItemViewModel(GlobalPM.Instance.CompanySettings, flashProduct, FlashItemFromStoreSetting);
                                AddVM(item, 1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// A record whose `Sku` equals "FLASH" exactly is redirected to the flash dialog. Returning
        /// there skips the timing log, though `finally` still refreshes the grid.
        /// </summary>
        private void AddItemToCart(procCheckQtyRecordExists product, decimal quantity = 1)
        {
            Stopwatch sw = new Stopwatch();

            sw.Start();
            try
            {
                if (product.Sku == "FLASH")
                {
                    AddFlashItemToCart();
                    gvItems_SO.RefreshData();
                    RecalculateTotals();
                    return;
                }
                var item = new SoCartItemViewModel(GlobalPM.Instance.CompanySettings, product);
                // Non-UOM lines take the requested quantity with `UOMQty` 0. UOM lines get
                // `Quantity` 0 and `UOMQty` 1 whatever quantity was passed. `AddVM` then receives
                // their sum, e.g. 3 for a plain line asked for 3, and 1 for any UOM line.
                if (!item.IsUOM)
                {
                    item.Quantity = quantity;
                    item.UOMQty = 0;
                }
                else
                {
                    item.Quantity = 0;
                    item.UOMQty = 1;
                }
                // A line rejected here is dropped without being added, and the grid still
                // refreshes in `finally`.
                if (!CheckUOMAndVarPrice(item))
                {
                    return;
                }
                AddVM(item, item.Quantity + item.UOMQty);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                gvItems_SO.RefreshData();
            }
            sw.Stop();
            LoggingService.Instance.LogInfo(_logPrepend, "AddItemToCart(procCheckQtyRecordExists product, decimal quantity)", sw.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
        }

        #endregion Sale Functions
    }
}
