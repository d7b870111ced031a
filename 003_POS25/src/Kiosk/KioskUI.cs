/*
 * Runs a self-service checkout screen with three parts: a tabbed menu of product tiles loaded in
 * the background, a cart grid with running totals, and a pay button. When the control loads it
 * shows the customer search. Picking a customer or guest creates a new open sale transaction. Each
 * tile click checks age, price and quantity, then adds a cart item with an unsaved transaction
 * detail attached. Paying saves the transaction and its details before the card payment dialog
 * opens, and a completed payment, an abandon or a successful void clears the cart and shows the
 * customer search again. Double-clicking the title shows employee-only buttons after a security
 * prompt, and a timer hides them again.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Newtonsoft.Json;
using POS2_5.Common;
using POS2_5.Enums;
using POS2_5.Prompts;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT_CoreUi;
using RT_CoreUi.AWS;
using RT_CoreUi.Forms;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using Orientation = System.Windows.Forms.Orientation;

namespace POS2_5.Kiosk
{
    public partial class KioskUI : XtraUserControl
    {
        /// <summary>
        /// Starts as an empty lambda, so Exit can call Invoke without a null check even when no
        /// screen has subscribed.
        /// </summary>
        internal event MainMessagePumpEvent SendMessage = (screen, payload) => { };

        /// <summary>
        /// Customer code that the customer search passes when the shopper continues as a guest; it
        /// clears the selected customer instead of loading one.
        /// </summary>
        private const int Guest = -99;
        /// <summary>
        /// Every tile control built in BuildSpeedMenu takes this orientation; the constructor sets
        /// it to horizontal.
        /// </summary>
        private Orientation _orientation;
        /// <summary>
        /// Hand-off between threads: the background worker stores the loaded menu rows here, and
        /// the completion handler reads them on the UI side to build tabs.
        /// </summary>
        EntityList<viewSpeedMenuPageItemsFullDetail> _tempList = null;
        /// <summary>
        /// Read by the age check, which looks here for an earlier licence or DOB capture to reuse.
        /// </summary>
        private ObservableCollection<SimpleCartItemViewModel> _cartItems;
        /// <summary>
        /// Holds the cart items, the totals and the selected customer; its CartItems list is the
        /// grid's binding source, so changes show after RefreshData.
        /// </summary>
        private KioskViewModel _kiosk;
        /// <summary>
        /// Created once per control and reused for every shopper: hidden when a customer is chosen,
        /// reset and shown again by ResetForNext, closed only by Exit.
        /// </summary>
        KioskCustomerSearch _kioskCustomerSearch;
        /// <summary>
        /// The sale in progress. It is created on each customer selection, and every new
        /// transaction detail refers to its Id.
        /// </summary>
        Transaction _transaction;
        /// <summary>
        /// Created on the first completed payment and recreated only if it has been disposed.
        /// </summary>
        KioskThankYou _kioskThankYou;

        // preferable to use these dictionaries for runtime
        static Dictionary<long, viewCompanyProductSearch> _productDictionary;
        /// <summary>
        /// Static, so every instance shares these. Both are rebuilt whole by GetSpeedMenuEntities
        /// on the worker thread and read on tile clicks to turn a tile's product id into product
        /// and stock rows.
        /// </summary>
        static Dictionary<long, viewInvStoreQty> _invStoreQuantityDictionary;
        /// <summary>
        /// Shown and logged when tendering fails and the transaction still has no saved (positive)
        /// Id.
        /// </summary>
        private const string TransactionWasNotSaved = "Transaction Was not saved!";

        #region Initialization
        public KioskUI()
        {
            // The designer components must exist first, because the next lines bind the cart grid
            // and start the worker that fills tabControl.
            InitializeComponent();
            _cartItems = new ObservableCollection<SimpleCartItemViewModel>();
            _orientation = Orientation.Horizontal;
            _kiosk = new KioskViewModel();
            // Binds the grid to the view model's list. AddVM, row removal and ResetForNext all
            // change this list, and the grid picks up the change after RefreshData.
            bsCartItems.DataSource = _kiosk.CartItems;
            // Starts loading the menu before the customer search is created. The worker's
            // completion handler then builds the tabs; when started from the UI thread, that
            // handler runs on the UI thread.
            bgwLoadSpeedMenu.RunWorkerAsync();
            _kioskCustomerSearch = new KioskCustomerSearch();
            // The search drives the session from here on: a selection calls
            // _kioskCustomerSearch_CustomerSelected, which creates the transaction.
            _kioskCustomerSearch.PassAlongCustomerSelected += _kioskCustomerSearch_CustomerSelected;
            _kioskCustomerSearch.SendMessage += _kioskCustomerSearch_SendMessage;
            bool c = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
            // Applies the employee's saved grid layout, passing whether they hold the
            // CAN_SEE_PRODUCT_COST permission.
            LayoutsManager.LoadCustomLayout(GlobalPM.Instance.PersistenceManager, gvCart, c, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        public void SaveEmployeeLayout()
        {
            // Stores the cart grid's current layout under the view name "gvCart", the same grid
            // the constructor loads a layout for.
            LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, gvCart, gvCart.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        private void _kioskCustomerSearch_SendMessage(POS_ScreenChangeEnums screen, object payload = null)
        {
            // Logout from the search goes through Exit, so an open cart still gets the void prompt
            // rather than being dropped.
            if (screen == POS_ScreenChangeEnums.Logout)
            {
                Exit();
            }
            else if (screen == POS_ScreenChangeEnums.KIOSK_ShowAdminScreen)
            {
                //Dont do anything, stay on kiosk and not logged out
            }
            else
            {
                // Any other screen request is passed up unchanged to whoever listens on this
                // control's SendMessage.
                SendMessage?.Invoke(screen, payload);
            }
        }
        private void _kioskCustomerSearch_CustomerSelected(long customerCode)
        {

            // Three cases in order: the guest code clears the customer; a customer picked in the
            // search is reloaded by its code; otherwise a positive code is loaded directly. Any
            // other code leaves SelectedCustomer as it was.
            if (customerCode == Kiosk.KioskUI.Guest)
            {
                _kiosk.SelectedCustomer = null;
            }
            else if (_kioskCustomerSearch.SelectedCustomer != null)
            {
                var selectedFromPhone = _kioskCustomerSearch.SelectedCustomer;
                // The picked record is only used for its code; a fresh customer entity is fetched
                // so the transaction refers to a full record.
                if (selectedFromPhone != null && !selectedFromPhone.IsNullEntity)
                {
                    _kiosk.SelectedCustomer = EntityTools.GetCustomerByCustomerCode(GlobalPM.Instance.PersistenceManager, selectedFromPhone.CustomerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }
            }
            else if (customerCode > 0)
            {
                _kiosk.SelectedCustomer = EntityTools.GetCustomerByCustomerCode(GlobalPM.Instance.PersistenceManager, customerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }
            _kioskCustomerSearch.Hide();
            // Every selection starts a new transaction, and CreateTransaction first deletes a
            // previous one that was never saved.
            CreateTransaction();
        }
        #endregion

        private void BuildSpeedMenu(SpeedMenuViewModel speedMenu)
        {
            // Builds one tab per menu page, each holding one tile control with a single tile
            // group, in the order of speedMenu.Pages.
            foreach (SpeedMenuPageViewModel page in speedMenu.Pages?.ToList())
            {
                TileControl xc = new TileControl();
                xc.AllowDragTilesBetweenGroups = false;
                xc.AllowDrop = false;
                xc.AllowDrag = false;
                xc.IndentBetweenGroups = 2;
                xc.Orientation = _orientation;
                XtraTabPage tabPage = new XtraTabPage();
                TileGroup xg = new TileGroup();

                List<SpeedMenuPageItemViewModel> menuItems;

                // Tiles follow each item's Index, and items with VisibleOnMenu false are left out
                // entirely.
                menuItems = page.PageItems?.OrderBy(i => i.Index).Where(i => i.VisibleOnMenu).ToList();

                foreach (SpeedMenuPageItemViewModel item in menuItems)
                {
                    var titem = new TileItem();
                    var tileItemElement = new DevExpress.XtraEditors.TileItemElement();
                    // The description is always present, at the bottom centre. The optional
                    // elements below each take their own corner: size top-left, colour top-centre,
                    // price top-right, SKU bottom-right, image top-left.
                    tileItemElement.Text = item.Description;
                    tileItemElement.Appearance.Normal.Font = new Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 12, FontStyle.Bold);
                    tileItemElement.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    tileItemElement.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;

                    titem.Elements.Add(tileItemElement);

                    if (item.ShowSize && !string.IsNullOrWhiteSpace(item.FormattedSize))
                    {
                        var sizeElement = new DevExpress.XtraEditors.TileItemElement();
                        sizeElement.Text = item.FormattedSize;
                        sizeElement.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
                        sizeElement.Appearance.Normal.Font = new Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 9, FontStyle.Bold);
                        titem.Elements.Add(sizeElement);
                    }

                    if (item.ShowColor && !string.IsNullOrWhiteSpace(item.Color))
                    {
                        var colorElement = new DevExpress.XtraEditors.TileItemElement();
                        colorElement.Text = item.Color;
                        colorElement.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
                        colorElement.Appearance.Normal.Font = new Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 9, FontStyle.Bold);
                        titem.Elements.Add(colorElement);
                    }

                    if (item.ShowPrice)
                    {
                        var priceElement = new DevExpress.XtraEditors.TileItemElement();
                        // Formatted with the current culture's currency format, the same "C"
                        // format the cart's price column uses.
                        priceElement.Text = item.Price.ToString("C");
                        priceElement.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopRight;
                        priceElement.Appearance.Normal.Font = new Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 16, FontStyle.Bold);
                        titem.Elements.Add(priceElement);
                    }

                    if (item.ShowSKU)
                    {
                        var skuElement = new DevExpress.XtraEditors.TileItemElement();
                        skuElement.Text = item.SkuExtended;
                        skuElement.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomRight;
                        skuElement.Appearance.Normal.Font = new Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 9, FontStyle.Bold);
                        titem.Elements.Add(skuElement);
                    }

                    var now = DateTime.Now;
                    if (item.ShowImage && !string.IsNullOrWhiteSpace(item.ImageUrl))
                    {
                        var img = (Image)null;
                        // Images are cached process-wide by URL, so the same image is downloaded
                        // once across tiles and menu reloads.
                        if (GlobalPM.Instance.ProductImages.ContainsKey(item.ImageUrl))
                        {
                            var tempImg = GlobalPM.Instance.ProductImages[item.ImageUrl];
                            img = tempImg.Image;
                        }
                        else
                        {
                            img = AWSImageTools.GetImageFromUrl(item.ImageUrl);
                            // A failed download (null) isn't cached, so the next menu build tries
                            // that URL again; the tile just goes without an image.
                            if (img != null)
                            {
                                GlobalPM.Instance.ProductImages.Add(item.ImageUrl, new ProductImageTempViewModel(img));
                            }

                        }
                        if (img != null)
                        {
                            var imageElement = new DevExpress.XtraEditors.TileItemElement();
                            imageElement.Image = img;
                            imageElement.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
                            imageElement.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
                            imageElement.Height = 60;
                            titem.Elements.Add(imageElement);
                        }
                    }

                    // The stored number is cast straight to the tile size enum, so it must match
                    // one of that enum's values.
                    titem.ItemSize = (DevExpress.XtraEditors.TileItemSize)item.TileSize;
                    titem.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(MenuItem_ItemClick);
                    // The product id travels on the tile's Tag; MenuItem_ItemClick parses it back
                    // from the Tag's string form.
                    titem.Tag = item.ProductId;

                    //ARGB color
                    var colorSplited = item.ColorARGB?.Split(',');
                    // Only a four-part value is used, and only parts 1 to 3 are read, as red,
                    // green and blue; part 0 is skipped and the colour is opaque. For example,
                    // "255,10,20,30" gives RGB (10,20,30).
                    if (colorSplited?.Length == 4)
                    {
                        var a = Convert.ToInt32(colorSplited[1]);
                        var b = Convert.ToInt32(colorSplited[2]);
                        var c = Convert.ToInt32(colorSplited[3]);
                        titem.AppearanceItem.Normal.BackColor = Color.FromArgb(a, b, c);
                    }

                    //Font ARGB
                    if (!string.IsNullOrWhiteSpace(item.FontColorARGB))
                    {
                        var fontColor = item.FontColorARGB?.Split(',');
                        if (fontColor != null)
                        {
                            if (fontColor.Length == 4)
                            {
                                var a = Convert.ToInt32(fontColor[1]);
                                var b = Convert.ToInt32(fontColor[2]);
                                var c = Convert.ToInt32(fontColor[3]);
                                titem.AppearanceItem.Normal.ForeColor = Color.FromArgb(a, b, c);
                            }
                        }
                    }
                    else
                    {
                        titem.AppearanceItem.Normal.ForeColor = Color.Black;
                    }
                    xg.Items.Add(titem);
                }
                xc.Groups.Add(xg);
                // The tile control is named from the tab count plus one: with two tabs already
                // present the new control is "tileControl3".
                int? tabIndex = tabControl.TabPages?.Count + 1;
                int? tabPageIndex = tabIndex;
                tabIndex = tabIndex + 1;
                xc.Name = System.String.Format("tileControl{0}", tabPageIndex);
                tabPage.Text = page.PageName;
                // The page name is both the caption and the control name, so two pages with the
                // same name give two tabs with the same Name.
                tabPage.Name = page.PageName;
                xc.Dock = DockStyle.Fill;
                tabPage.Controls.Add(xc);

                tabControl.TabPages.Add(tabPage);
            }
        }

        private void MenuItem_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            try
            {

                long productId;
                // A tile whose Tag doesn't parse as a long, or whose product isn't in the cache,
                // adds nothing.
                if (long.TryParse(e.Item.Tag?.ToString(), out productId))
                {
                    viewCompanyProductSearch product;
                    // The cache is filled by the background load. If that load hasn't assigned it
                    // yet, this lookup throws, and the catch below logs the error.
                    if (_productDictionary.TryGetValue(productId, out product))
                    {
                        viewInvStoreQty invsq;
                        // A missing stock row isn't an error: invsq stays null and the cart item
                        // is built without it.
                        _invStoreQuantityDictionary.TryGetValue(productId, out invsq);
                        if (product != null && !product.IsNullEntity)
                        {
                            AddItemToCart(product, invsq);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "MenuItem_ItemClick");
            }
            finally
            {
                stopwatch.Stop();
                LoggingService.Instance.LogInfo("EntityTools", "MenuItem_ItemClick", (int)stopwatch.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
                // Runs even after a failure, so the grid and totals always match the cart list
                // after a click.
                gvCart.RefreshData();
                RecalculateTotals();
            }
        }

        private void AddItemToCart(viewCompanyProductSearch product, viewInvStoreQty invsq)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            try
            {
                // The cart item is built from the cached product and stock rows plus company
                // settings. Any check that rejects it happens in AddVM.
                SimpleCartItemViewModel cartItem = new SimpleCartItemViewModel(GlobalPM.Instance.CompanySettings, product, invsq);

                AddVM(cartItem);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "AddItemToCart");
            }

            stopwatch.Stop();
            LoggingService.Instance.LogInfo("SalesScreen", "AddItemToCart(viewProductCatalog product)", (int)stopwatch.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            RecalculateTotals();
        }

        /// <summary>
        /// Queries the stock row directly rather than reading the startup cache, so a detail's
        /// store-price choice uses current data.
        /// </summary>
        private static viewInvStoreQty GetInvStoreQty(long productId)
        {
            var invsq = EntityTools.GetViewInvStoreQty(GlobalPM.Instance.PersistenceManager,
                                                                    GlobalPM.Instance.GetQueryStrategy(),
                                                                    productId,
                                                                    GlobalPM.Instance.InvGroupId);

            return invsq;
        }

        //Add item without UINotifications
        private void AddVM(SimpleCartItemViewModel newItem)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            GlobalPM gpm = GlobalPM.Instance;
            try
            {
                // CommonAdd runs every prompt and check first. A rejected item never gets a
                // transaction detail and never appears in the cart.
                if (CommonAdd(newItem))
                {
                    EntityList<Entity> eList = new EntityList<Entity>();
                    viewInvStoreQty invsq = GetInvStoreQty(newItem.Id);
                    // The detail is attached to the item and tracked as an added row.
                    // SaveTransaction picks it up later through the item's TransactionDetails;
                    // nothing is saved here.
                    CreateTransactionDetail(eList, GlobalPM.Instance, newItem, invsq);
                    // CreateTransactionDetail catches its own errors, so the item is still listed
                    // even when no detail could be created.
                    _kiosk.CartItems.Add(newItem);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, gpm.ExCoreInfo, false, "AddVM");
            }
            finally
            {
                stopwatch.Stop();
                LoggingService.Instance.LogInfo("SalesScreen", "AddVM()", (int)stopwatch.ElapsedMilliseconds, gpm.ExCoreInfo.LoggingLevel);
            }
        }
        /// <summary>
        /// Needs _transaction to exist, because the detail takes its Id. Before any customer
        /// selection the null access throws, and the catch logs it.
        /// </summary>
        private void CreateTransactionDetail(EntityList<Entity> eList, GlobalPM instance, SimpleCartItemViewModel item, viewInvStoreQty invsq)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                var td = TransactionDetail.Create(
                    instance.PersistenceManager,
                    instance.CompanyCode,
                    instance.InvGroupId,
                    _transaction.Id,
                    item.StateTaxRate,
                    item.CountyTaxRate,
                    item.CityTaxRate,
                    item.SpecialTaxRate,
                    item.FoodTaxRate,
                    item.TobaccoTaxRate,
                    item.SupplementalTaxRate,
                    LoggingService.Instance,
                    GlobalPM.Instance.LoggingLevel);

                // Copies identity, age capture, return and catalogue data from the item so the
                // saved detail can be read without the view model.
                td.ProductId = item.Id;
                td.CapturedDOB = item.CapturedDOB;
                td.CapturedDL = item.CapturedDLNumber;
                td.IsArPayment = item.IsARPayment;
                td.IsLabor = false;
                td.IsReturned = item.IsReturnItem;
                td.OrigTransactionDetailId = item.OrigTransactionDetailId;
                td.CatalogPrice = item.CatalogPrice;

                if (item.IsUOM)
                {
                    // Weighed items carry their amount in UOMQty. A return stores it as a
                    // negative, for example 1.5 becomes -1.5, whatever the sign it arrived with.
                    td.UOMQty = item.IsReturnItem ? (0 - Math.Abs(item.UOMQty)) : item.UOMQty;
                }
                else
                {
                    // A sale line is always quantity 1 here. A return is the negated absolute
                    // quantity, for example 2 or -2 both become -2.
                    td.Quantity = (int)(item.IsReturnItem ? (0 - Math.Abs(item.Quantity)) : 1);
                }

                if (item.IsReturnItem)
                {
                    td.ReturnTypeId = item.ReturnTypeId;
                    td.ReturnReason = item.ReturnReason;
                    // A return keeps the item's current price as the original price; the reason
                    // and type come from the item.
                    td.OrigPrice = item.Price;
                }
                else
                {
                    //Use store price if exists
                    td.OrigPrice = invsq?.UseStorePrice == true ? invsq.StorePrice : item.CatalogPrice;
                }

                // Tax is stored as a positive amount whatever the item's sign.
                td.Tax = Math.Abs(item.Tax);
                td.UnitPrice = item.PriceAfterDiscount;
                // Marks the item as backed by a detail now that one exists.
                item.IsNew = false;
                td.WorkstationId = GlobalPM.Instance.Workstation.WorkstationId;
                item.AddTransactionDetail(new List<TransactionDetail> { td });
                eList.Add(td);
                LoggingService.Instance.LogInfo($"TransactionDetail:{td}", GlobalPM.Instance.ExCoreInfo.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "CreateTransactionDetail");
            }
            finally
            {
                stopwatch.Stop();
                LoggingService.Instance.LogInfo("SalesScreen", "CreateTransactionDetail()", (int)stopwatch.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order: age check, price/quantity prompt, serial-number rule,
        /// then tax rates. Any failure or exception returns false and the item is not added.
        /// </summary>
        private bool CommonAdd(SimpleCartItemViewModel newItem)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            try
            {
                // Comes first, so a shopper who fails the age check is never asked for a price or
                // weight.
                if (!CheckCartItemAgeRestricted(newItem))
                {
                    return false;
                }

                var invtc = _kiosk.GetInvGroupTaxCategory(newItem?.CategoryCode);
                if (!CheckUOMAndVarPrice(newItem, invtc))
                {
                    return false;
                }

                // Items that require a serial number are refused outright, with no prompt to enter
                // one.
                if (newItem.EnforceSN)
                {
                    return false;
                }

                // A null customer (guest) counts as not exempt. Taxable items get rates unless a
                // selected customer is marked tax-exempt.
                if (newItem.IsTaxable && _kiosk.SelectedCustomer
                        ?.IsTaxExempt != true)
                {
                    newItem.SetTaxRates(_kiosk.SelectedCustomer, GlobalPM.Instance.CurrentLocationTaxRate, invtc);
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "CommonAdd");
                return false;
            }
            finally
            {
                stopwatch.Stop();
                LoggingService.Instance.LogInfo("SalesScreen", "AddVM()", (int)stopwatch.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            }
        }

        private bool CheckUOMAndVarPrice(SimpleCartItemViewModel newItem, InvGroupCategoryTaxRuleViewModel invtc)
        {
            var gpm = GlobalPM.Instance;
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            try
            {
                // Opens the dialog only when a variable price or a unit count is still missing. An
                // item that needs neither, or already has both, passes straight through.
                if ((newItem.IsVariablePrice && !newItem.VariablePriceSet) || (newItem.IsUOM && !newItem.UOMSet))
                {
                    using (var vapu = new VariablePriceAndUnitPrompt(newItem.IsVariablePrice, newItem.IsUOM,
                        newItem.WeightUnit, newItem.VarMinPrice, newItem.VarMaxPrice, newItem.SkuExtended,
                        newItem.Description, (newItem.SkuExtended == "DISCOUNT") ? "Discount" : "Price"))
                    {
                        if (newItem.IsUOM)
                        {
                            // Opens the prompt with the quantity the item already carries.
                            vapu.SetUOMQty(newItem.UOMQty);
                        }
                        if (vapu.ShowDialog() == DialogResult.OK)
                        {
                            if (newItem.IsVariablePrice)
                            {
                                if (newItem.SkuExtended != "DISCOUNT")
                                {
                                    // For a DISCOUNT item the price isn't taken from the prompt;
                                    // the item's own price becomes the catalogue price instead.
                                    newItem.Price = vapu.VariablePrice;
                                }
                                newItem.CatalogPrice = newItem.Price;
                                newItem.IsVariablePrice = true;
                                newItem.VariablePriceSet = true;
                            }

                            if (newItem.IsUOM)
                            {
                                newItem.UOMQty = vapu.UnitCount;
                            }
                        }
                        else
                        {
                            // Cancelling the prompt rejects the item and leaves it out of the
                            // cart.
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "CheckUOMAndVarPrice");
                return false;
            }
            finally
            {
                stopwatch.Stop();
                LoggingService.Instance.LogInfo("SalesScreen", "CheckUOMAndVarPrice()", (int)stopwatch.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            }
        }


        /// <summary>
        /// Returns true when the item needs no age check or has passed one. The check looks through
        /// _cartItems for a restricted item whose minimum age is at or above this item's and that
        /// already has a captured licence number or DOB. If one is found, its capture is reused
        /// without prompting. Otherwise the shopper is prompted, and whether licence and DOB are
        /// required comes from company info.
        /// </summary>
        private bool CheckCartItemAgeRestricted(SimpleCartItemViewModel cartItem)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            try
            {
                if (cartItem.IsAgeRestricted)
                {
                    // Example of the reuse rule: a capture made for a 21+ item covers a later 18+
                    // item, but a capture made for an 18+ item doesn't cover a 21+ one.
                    var ageItems = _cartItems?.Where(i => i.IsAgeRestricted && i.MinAgeRestriction >= cartItem.MinAgeRestriction);
                    var validAttemptExists = ageItems?.FirstOrDefault(i => !string.IsNullOrWhiteSpace(i.CapturedDLNumber) || !string.IsNullOrWhiteSpace(i.CapturedDOB));
                    if (validAttemptExists == null)
                    {
                        using (AgeRestrictionPrompt arp = new AgeRestrictionPrompt(cartItem.Description, cartItem.MinAgeRestriction, GlobalPM.Instance.CompanyInfo.DLReqOnAgeRestricted, GlobalPM.Instance.CompanyInfo.DOBReqOnAgeRestricted))
                        {
                            if (arp.ShowDialog() == DialogResult.OK)
                            {
                                LoggingService.Instance.LogInfo("Age Restriction Check Completed", GlobalPM.Instance.LoggingLevel);
                                cartItem.CapturedDLNumber = arp.DLNumber;
                                // The DOB is stored as MM/dd/yyyy text, and the detail's
                                // CapturedDOB later receives it unchanged.
                                cartItem.CapturedDOB = arp.DOB != null ? arp.DOB?.ToString("MM/dd/yyyy") : null;
                                cartItem.AgeValidated = true;
                            }
                            else
                            {
                                LoggingService.Instance.LogInfo("Age Restriction Check Failed", GlobalPM.Instance.LoggingLevel);
                                cartItem = null;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        cartItem.CapturedDLNumber = validAttemptExists.CapturedDLNumber;
                        cartItem.CapturedDOB = validAttemptExists.CapturedDOB;
                        cartItem.AgeValidated = true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "CheckCartItemAgeRestricted");
                // Errors here are shown to the shopper as well as logged, and the item is refused.
                XtraMessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                stopwatch.Stop();
                LoggingService.Instance.LogInfo("SalesScreen", "btnClockInOut_Click", (int)stopwatch.ElapsedMilliseconds, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
            }
        }
        private void RecalculateTotals()
        {
            try
            {
                // Totals come only from the cart list. For example, lines with PriceExt 3.00 and
                // 5.00 and tax 0.24 and 0.40 give subtotal 8.00, tax 0.64 and total 8.64.
                _kiosk.Subtotal = _kiosk.CartItems.Sum(i => i.PriceExt);
                _kiosk.Tax = _kiosk.CartItems.Sum(i => i.Tax);
                _kiosk.Total = _kiosk.Subtotal + _kiosk.Tax;

                // SaveTransaction later copies these same view-model totals onto the transaction,
                // so it must run after this.
                lblSubtotal.Text = string.Format("{0:C}", _kiosk.Subtotal);
                lblTaxes.Text = string.Format("{0:C}", _kiosk.Tax);
                lblTotal.Text = string.Format("{0:C}", _kiosk.Total);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "RecalculateTotals");
            }
            finally
            {

                // Refreshes the grid even when the sums fail, so the rows still match the cart
                // list.
                gvCart.RefreshData();
            }
        }

        private void bgwLoadSpeedMenu_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no controls. The tabs are built in the
            // completion handler.
            _tempList = GetSpeedMenuEntities();
        }

        private static EntityList<viewSpeedMenuPageItemsFullDetail> GetSpeedMenuEntities()
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            EntityList<viewSpeedMenuPageItemsFullDetail> ret = new EntityList<viewSpeedMenuPageItemsFullDetail>();
            try
            {

                Workstation ws = GlobalPM.Instance.Workstation;
                RdbQuery smQuery = null;
                // The workstation's own menu wins; the company default is used only when the
                // workstation has none.
                if (ws.SpeedMenuId.HasValue)
                {
                    LoggingService.Instance.LogInfo($"using Workstation.SpeedMenuId:{ws.SpeedMenuId}", GlobalPM.Instance.LoggingLevel);
                    smQuery = new RdbQuery(typeof(viewSpeedMenuPageItemsFullDetail));
                    smQuery.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.SpeedMenuIdEntityColumn,
                        EntityQueryOp.EQ, ws.SpeedMenuId);
                    ret = GlobalPM.Instance.GetEntities<viewSpeedMenuPageItemsFullDetail>(smQuery);
                }
                else
                {
                    var menuId = GlobalPM.Instance.CompanyInfo.DefaultSpeedMenuId;
                    LoggingService.Instance.LogInfo($"using CompanyInfo.DefaultSpeedMenuId:{menuId}", GlobalPM.Instance.LoggingLevel);
                    smQuery = new RdbQuery(typeof(viewSpeedMenuPageItemsFullDetail));
                    smQuery.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.SpeedMenuIdEntityColumn,
                        EntityQueryOp.EQ, menuId);
                    ret = GlobalPM.Instance.GetEntities<viewSpeedMenuPageItemsFullDetail>(smQuery);
                }

                // If the first query returns nothing or an empty list, it runs once more with the
                // same query, and the result of that second run is used as is.
                if (ret == null || (ret != null && !ret.Any() && smQuery != null))
                {
                    ret = GlobalPM.Instance.GetEntities<viewSpeedMenuPageItemsFullDetail>(smQuery);
                }
                // The caches only hold products that appear on the loaded menu, so a tile can find
                // its product.
                var list = ret.Select(i => i.ProductId)?.ToList();
                //Load Caches
                var viewProducts = EntityTools.GetViewCompanyProductSearch(GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.GetQueryStrategy(), list);
                // Each cache is replaced with a new dictionary, not cleared, so a reload swaps in
                // fresh data. If a ProductId came back twice, Add would throw; the catch logs it
                // and the menu rows are still returned with the caches only partly filled.
                _productDictionary = new Dictionary<long, viewCompanyProductSearch>();
                for (int i = 0; i < viewProducts.Count; i++)
                {
                    viewCompanyProductSearch p = viewProducts[i];
                    _productDictionary.Add(p.ProductId, p);
                }

                EntityList<viewInvStoreQty> viewStoreQtys =
                    EntityTools.GetViewInvStoreQtyByProductIds(GlobalPM.Instance.PersistenceManager,
                        GlobalPM.Instance.GetQueryStrategy(), list, GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                _invStoreQuantityDictionary = new Dictionary<long, viewInvStoreQty>();
                for (int i = 0; i < viewStoreQtys.Count; i++)
                {
                    viewInvStoreQty q = viewStoreQtys[i];
                    _invStoreQuantityDictionary.Add(q.ProductId, q);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true, "GetSpeedMenuEntities");
            }
            finally
            {
                stopwatch.Stop();
                LoggingService.Instance.LogTrace("KioskUI", "GetSpeedMenuEntities()",
                    (int) stopwatch.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            }



            // After a failure this may be an empty list, or whatever the query returned before the
            // failure.
            return ret;
        }

        private void bgwLoadSpeedMenu_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An empty menu keeps the tabs already shown. Otherwise every tab is cleared and
            // rebuilt from the new rows.
            if (_tempList?.Count() == 0) return;

            tabControl.TabPages.Clear();
            SpeedMenuViewModel speedMenu = new SpeedMenuViewModel(_tempList?.ToList());
            BuildSpeedMenu(speedMenu);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// The kiosk hides itself first, and closes the customer search just before it logs out (a
        /// voided sale's reset shows the search again). An empty cart logs out straight away. With
        /// items in the cart, the shopper is asked to confirm, and dismissing that prompt returns
        /// to the kiosk without logging out.
        /// </summary>
        private void Exit()
        {
            Hide();
            // An empty cart goes straight to logout. Only a cart with items asks for confirmation.
            if (_kiosk.CartItems.Count() > 0)
            {
                using (var kp = new KioskPrompt())
                {
                    kp.SetTitle("Open Transaction");
                    kp.SetLine1("There is a Transaction in Progress, are you sure you want to leave?\r\n ('Yes' will void/delete transaction. 'No' Will return you to the Kiosk )");
                    kp.SetOptions("Yes", "No", string.Empty);
                    if (kp.ShowDialog() == DialogResult.OK)
                    {
                        if (kp.ReturnVal == 1) //yes/void/delete then exit
                        {
                            // A positive Id means the transaction is in the database, so it is
                            // saved as "Held" and then voided. An unsaved one is deleted locally
                            // along with its details.
                            if (_transaction.Id > 0)
                            {
                                SaveTransaction("Held");
                                bool success = TransactionUtils.VoidTransaction(_transaction.Id, GlobalPM.Instance.CompanyLabel);
                                if (success)
                                {
                                    LoggingService.Instance.LogInfo("Successfully Voided:" + _transaction.TransactionNumber,
                                        "Void Successful", GlobalPM.Instance.LoggingLevel);
                                    ResetForNext();
                                }
                                else
                                {
                                    XtraMessageBox.Show("Error voiding transaction",
                                        "ERROR VOIDING", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                var tds = _transaction.TransactionDetails?.ToList();
                                foreach (var td in tds)
                                {
                                    td.Delete();
                                }
                                _transaction.Delete();
                            }
                            // The result of SaveChanges is discarded and not checked.
                            _ = GlobalPM.Instance.SaveChanges();
                        }
                    }
                    else
                    {
                        return;
                    }
                }

            }
            _kioskCustomerSearch.Close();
            SendMessage.Invoke(POS_ScreenChangeEnums.Logout);
        }

        private void KioskUI_Load(object sender, EventArgs e)
        {
            // Opens the customer search modally as soon as the control loads. The rest of the
            // session runs from its selection event.
            _kioskCustomerSearch.ShowDialog();
        }

        private void gcCart_Click(object sender, EventArgs e)
        {

        }

        private async void btnPay_Click(object sender, EventArgs e)
        {
            var log = string.Empty;
            try
            {

                // Disabled while tendering so a second tap can't start another save and payment;
                // finally turns it back on on every exit path.
                btnPay.Enabled = false;

                if (_kiosk.CartItems.Count == 0) { return; }
                // The save runs on a pool thread with status "Tendering", so the window keeps
                // responding. The payment dialog only opens if the save reported success.
                if (!await SaveTransactionAsync("Tendering"))
                {

                    // A failed save only warns the shopper if the transaction has no saved Id; a
                    // save failure on an already saved transaction just returns.
                    if (_transaction == null || _transaction.Id < 0)
                    {
                        log = log + Environment.NewLine + TransactionWasNotSaved;
                        XtraMessageBox.Show(TransactionWasNotSaved);
                    }
                    return;
                }
                using (KioskPayment kp = new KioskPayment(_transaction))
                {
                    if (kp.ShowDialog() == DialogResult.OK)
                    {
                        if (_kioskThankYou == null || _kioskThankYou.IsDisposed)
                        {
                            _kioskThankYou = new KioskThankYou();
                        }
                        _kioskThankYou.Show();
                        // The thank-you screen stays up for the timer interval (3000 ms in the
                        // designer), then timerReset_Tick clears the cart.
                        timerReset.Start();
                    }
                    else
                    {
                        // A cancelled payment keeps the cart and the "Tendering" transaction, so
                        // the shopper can pay again.
                        XtraMessageBox.Show("Tender Process Cancelled");
                    }
                }

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "btnPay_Click");
            }
            finally
            {
                btnPay.Enabled = true;
            }
        }

        private void ResetForNext()
        {
            // Every added, unsaved detail in the whole persistence manager is deleted, not only
            // this transaction's. Each row is taken off the local list before it is deleted, so
            // the loop ends when the list is empty.
            var addedDetails = GlobalPM.Instance.PersistenceManager.GetEntities<TransactionDetail>(DataRowState.Added);
            while (addedDetails?.Count > 0)
            {
                TransactionDetail t = addedDetails[0];
                addedDetails.RemoveAt(0);
                t.Delete();
            }
            // Only a transaction that was never saved is deleted. A saved one (for example after
            // tendering) is left as it is, and the next customer selection creates a new one.
            if (_transaction.RowState == DataRowState.Added)
            {
                _transaction.Delete();
            }
            _kiosk.Reset();
            RecalculateTotals();
            _kioskCustomerSearch.Reset();
            // Shows the search again, modeless this time, so the next shopper can start.
            _kioskCustomerSearch.Show();
        }

        /// <summary>
        /// Saves Transaction Async
        /// </summary>
        private async Task<bool> SaveTransactionAsync(string tendering)
        {
            // Runs the save on a pool thread. The parameter is the status written to the
            // transaction.
            return await Task.Run(() =>
            {
                return SaveTransaction(tendering);
            });
        }

        private void CreateTransaction()
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            try
            {
                // A previous transaction that was never saved would otherwise stay tracked as an
                // added row; deleting it keeps it out of later saves.
                if (_transaction?.RowState == DataRowState.Added)
                {
                    _transaction.Delete();
                }

                // The number is reserved up front, and the sale starts with status "Open" and type
                // Sale.
                string revisedTransactionNumber = TransactionUtils.GetNextTransactionNumber(GlobalPM.Instance);
                _transaction = Transaction.Create(GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroup, GlobalPM.Instance.Workstation,
                    GlobalPM.Instance.Employee, GlobalPM.Instance.CurrentCashier,
                    "Open", (int)EntityServices.Enums.TransactionTypeEnums.Sale,
                    revisedTransactionNumber);
                _transaction.Cashier = GlobalPM.Instance.CurrentCashier?.EmployeeId;
                _transaction.EmployeeId = GlobalPM.Instance.Employee.EmployeeId;
                _transaction.TransactionTypeId = (int)EntityServices.Enums.TransactionTypeEnums.Sale;
                _transaction.CustomerCode = _kiosk.SelectedCustomer?.CustomerCode;
                // With a customer the label shows their full name; with no customer code it shows
                // "GUEST".
                lblCustomerName.Text = _transaction.CustomerCode != null ? _transaction.Customer.FullName : "GUEST";
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "CreateTransaction");
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                stopwatch.Stop();
                LoggingService.Instance.LogTrace("KioskUI", "CreateTransaction()", (int)stopwatch.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            }
        }

        /// <summary>
        /// Saves _transaction.
        /// </summary>
        /// <returns>Whether Transaction was saved</returns>
        private bool SaveTransaction(string status)
        {
            var stopwatch = new Stopwatch();
            var tlog = string.Empty;
            var saved = false;

            stopwatch.Start();
            var gpm = GlobalPM.Instance;
            LoggingService.Instance.LogTrace("Entering SalesScreen.SaveTransaction('Tendering')", GlobalPM.Instance.LoggingLevel);
            try
            {
                // A missing transaction (for example when CreateTransaction failed) makes the save
                // report failure.
                if (_transaction == null || _transaction.IsNullEntity) { return false; }

                if (string.IsNullOrWhiteSpace(_transaction.TransactionNumber))
                {
                    _transaction.TransactionNumber = TransactionUtils.GetNextTransactionNumber(GlobalPM.Instance);
                    if (string.IsNullOrWhiteSpace(_transaction.TransactionNumber))
                    {
                        // If no number can be issued, one is made from the workstation name plus a
                        // cached counter, for example "Register1-42".
                        _transaction.TransactionNumber = $"{GlobalPM.Instance.Workstation.WorkstationName}-{TransactionUtils.GetTransactionNumFromCache()}";
                    }
                }

                var eList = new EntityList<Entity>
                {
                    _transaction
                };

                foreach (var item in _kiosk.CartItems)
                {
                    if (item.TransactionDetails != null && item.TransactionDetails.Count > 0)
                    {
                        // Pushes each item's current values into its detail rows before their
                        // states are read below.
                        item.SetOrUpdateEntityFields();
                    }
                }


                TransactionAuditUtil.AppendLog(ref tlog, $"{_transaction.TransactionNumber} Status updated to {_transaction.TransactionStatus}.");
                _transaction.TransactionStatus = status;
                // Totals are copied from the view model, so RecalculateTotals must have run after
                // the last cart change.
                _transaction.Total = _kiosk.Total;
                TransactionAuditUtil.AppendLog(ref tlog, $"Total:{_transaction.Total}");
                // Discounts are per unit times quantity: a 0.50 discount on a line of quantity 3
                // adds 1.50.
                _transaction.TotalDiscounts = _kiosk.CartItems.Sum(d => d.DiscountAmount * d.Quantity);
                TransactionAuditUtil.AppendLog(ref tlog, $"TotalDiscounts:{_transaction.TotalDiscounts}");
                _transaction.Taxes = _kiosk.Tax;
                TransactionAuditUtil.AppendLog(ref tlog, $"Taxes:{_transaction.Taxes}");
                _transaction.Subtotal = _kiosk.Subtotal;
                TransactionAuditUtil.AppendLog(ref tlog, $"SubTotal:{_transaction.Subtotal}");
                _transaction.CustomerCode = _kiosk.SelectedCustomer?.CustomerCode;

                if (_transaction.Customer != null && !_transaction.Customer.IsNullEntity)
                {
                    TransactionAuditUtil.AppendLog(ref tlog, "Customer:" + _transaction.Customer?.FullName);
                }
                _transaction.PrimaryVendors = GetPrimaryVendorsJson(_kiosk.CartItems?.ToList());
                TransactionAuditUtil.AppendLog(ref tlog, "PrimaryVendors:" + _transaction.PrimaryVendors);
                // Details are picked by row state: added rows are new lines, modified rows are
                // changed lines. Unchanged rows are left out of the save.
                var newTransactionDetails = _kiosk.CartItems?.SelectMany(i => i.TransactionDetails)
                    .Where(o => o.RowState == DataRowState.Added)?.ToList();
                TransactionAuditUtil.AppendLog(ref tlog, $"{Environment.NewLine}New Items to Create: {newTransactionDetails.Count}");

                var existingTransactionDetails = _kiosk.CartItems?.SelectMany(i => i.TransactionDetails)
                    .Where(o => o.RowState == DataRowState.Modified)?.ToList();
                TransactionAuditUtil.AppendLog(ref tlog, $"Existing Items to check for updates: {existingTransactionDetails.Count}");
                if (newTransactionDetails?.Count > 0)
                {
                    eList.AddRange(newTransactionDetails);
                }
                if (existingTransactionDetails?.Count > 0)
                {
                    eList.AddRange(existingTransactionDetails.Where(o=>o.RowState == DataRowState.Modified));
                }

                // The list always contains the transaction itself, so a save is always attempted
                // here.
                if (eList?.Count > 0)
                {
                    var response= gpm.SaveEntitesSafely(eList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    TransactionAuditUtil.AppendLog(ref tlog, $"Saved {eList.Count} Entities");
                    // Success is read only from the save result's Ok flag; a missing response or
                    // result counts as not saved.
                    saved = response?.SaveResult?.Ok ?? false;
                    if (!saved && response?.SaveResult?.Exception != null)
                    {
                        CreateTransactionAudit("***ERROR DURRING SAVE***" + Environment.NewLine + "Exception" + response.SaveResult.Exception.Message + Environment.NewLine + "Audit Log:" + tlog, true);
                    }
                }

                if (saved)
                {
                    // A successful save writes an audit entry with a snapshot and logs the same
                    // text.
                    CreateTransactionAudit(tlog, true);
                    LoggingService.Instance.LogInfo(tlog, GlobalPM.Instance.LoggingLevel);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "SaveTransaction");
                CreateTransactionAudit("***ERROR DURRING SAVE***" + Environment.NewLine + "Exception" + ex.Message+ Environment.NewLine + "Audit Log:" + tlog, true);
            }
            stopwatch.Stop();
            LoggingService.Instance.LogTrace("SalesScreen", "SaveTransaction('Tendering')", (int)stopwatch.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            return saved;
        }

        private void CreateTransactionAudit(string log, bool withSnapshot)
        {
            // Writes an audit only when the company's audit option is VoidAndSnapshot or
            // VoidsOnly; any other option skips it silently.
            if (GlobalPM.Instance.CompanySettings.TransactionAuditOption == (int)TransactionAuditOptions.VoidAndSnapshot
                || GlobalPM.Instance.CompanySettings.TransactionAuditOption == (int)TransactionAuditOptions.VoidsOnly)
            {
                //Audit
                try
                {
                    var gpm = GlobalPM.Instance;
                    procCreateTransactionAuditSearchDTO audit = new procCreateTransactionAuditSearchDTO
                    {
                        AuditLog = log,
                        AuditTimestampUTC = DateTime.UtcNow,
                        Cashier = gpm.CurrentCashier?.EmployeeId,
                        CompanyCode = gpm.CompanyCode,
                        InvGroupId = gpm.InvGroupId,
                        LoggenInUser = gpm.Employee.EmployeeId,
                        ManagerOverrideId = null,
                        OverrideRequired = false,
                        TransactionNumber = _transaction.TransactionNumber,
                        TransactionId = _transaction.Id,
                        TransactionDetailId = null,
                        WorkOrderId = null,
                        WorkOrderDetailId = null,
                        WorkOrderNumber = string.Empty,
                        WorkstationId = gpm.Workstation.WorkstationId,
                    };
                    if (withSnapshot)
                    {
                        // The snapshot serialises the transaction and its details to JSON so the
                        // sale can be rebuilt from the audit record.
                        audit.RecoveryJSON = JsonConvert.SerializeObject(new RecoverableTransaction(_transaction, _transaction.TransactionDetails?.ToList(), null, null));
                    }
                    // The write runs on a pool thread and isn't awaited. The catch below only
                    // covers building the record and snapshot.
                    Task.Run(() => TransactionAuditUtil.CreateTransactionAudit(gpm.PersistenceManager, audit, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo));
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "CreateTransactionAudit");
                }
            }
        }

        /// <summary>
        /// Builds the JSON list of vendors on the sale. For example, items from vendors A, A and
        /// none, plus a flash item with vendor id 7, give "A", an empty string, and vendor 7's
        /// name.
        /// </summary>
        private string GetPrimaryVendorsJson(List<SimpleCartItemViewModel> cartItems)
        {
            DateTime tick = DateTime.Now;
            var ret = string.Empty;
            try
            {
                var list = cartItems?.ToList();
                PrimaryVendorsList pvList = new PrimaryVendorsList
                {
                    List = list?.Select(i => i.PrimaryVendor ?? string.Empty)?.Distinct()?.ToList()
                };
                // Flash vendor ids are de-duplicated, and null or non-positive ids are skipped
                // before the vendor lookup.
                var flashList = list?.Where(i => i.IsFlashItem)?.Select(i => i.FlashVendorId)?.Distinct()?.ToList();
                var flashIds = new List<long>();
                for (int i = 0; i < flashList.Count(); i++)
                {
                    var id = flashList[i];
                    if (id > 0)
                    {
                        flashIds.Add(id.GetValueOrDefault());
                    }
                }

                if (flashIds != null && flashIds.Count() > 0)
                {
                    var fVendors = EntityTools.GetViewVendorByIds(GlobalPM.Instance.PersistenceManager,
                        GlobalPM.Instance.GetQueryStrategy(), flashIds, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    var flashListIin = fVendors.Select(i => i.Name);
                    if (flashListIin.Count() > 0)
                    {
                        pvList.List.AddRange(flashListIin);
                    }
                }

                ret = JsonConvert.SerializeObject(pvList);
                LoggingService.Instance.LogDebug($"GetPrimaryVendorsJson Total Milliseconds: {DateTime.Now.Subtract(tick).TotalMilliseconds}", GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                // Any error returns an empty string, which SaveTransaction stores as the vendor
                // list.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true, "GetPrimaryVendorsJson");
            }

            return ret;
        }

        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {
            //Show Employee's Buttons
            var gpm = GlobalPM.Instance;
            // Double-clicking the title is the hidden way in. The employee buttons appear only
            // after an override on "LOG_INTO_POS" approved by someone with a positive id.
            using (var sop = new SecurityOverridePrompt(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId,
                "LOG_INTO_POS", false, LoggingService.Instance, GlobalPM.Instance.LoggingLevel))
            {
                if (sop.ShowDialog() == DialogResult.OK)
                {
                    if (sop.ApprovedById > 0)
                    {
                        btnOptions.Show();
                        btnExit.Show();
                        btnHideButtons.Show();
                        // The buttons hide themselves again when this timer first ticks (7000 ms
                        // in the designer), unless Lock has already hidden them.
                        timerLockEmployeeOnly.Start();
                    }
                }
            }
        }

        private void timerLockEmployeeOnly_Tick(object sender, EventArgs e)
        {
            // Stopped before locking so it fires only once per unlock.
            timerLockEmployeeOnly.Stop();
            Lock();
        }

        /// <summary>
        /// Hides only the three employee buttons; Abandon stays visible to shoppers.
        /// </summary>
        private void Lock()
        {
            btnOptions.Hide();
            btnExit.Hide();
            btnHideButtons.Hide();
        }

        private void btnHideButtons_Click(object sender, EventArgs e)
        {
            Lock();
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            using (KioskOptions kop = new KioskOptions())
            {
                // Only the first option that is set is acted on, checked in this order: reprint
                // last, pick a receipt, log out, reload settings, reload menu.
                if (kop.ShowDialog() == DialogResult.OK)
                {
                    if (kop.ReprintLast)
                    {
                        ReprintLastCompleteTransaction();
                    }
                    else if (kop.SelectToReprint)
                    {
                        ShowCompletedFromToday();
                    }
                    else if (kop.Logout)
                    {
                        Exit();
                    }
                    else if (kop.ReloadDisplay)
                    {
                        // Reloads company settings from the database and pushes them into every
                        // cart item, so the display follows the new settings without a new cart.
                        GlobalPM.Instance.CompanySettings = EntityTools.GetCompanySettings(
                            GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.CompanyCode);

                        var list = _kiosk.CartItems?.ToList();
                        foreach (var item in list)
                        {
                            item.SetCompanySettings(GlobalPM.Instance.CompanySettings);
                        }
                        gvCart.RefreshData();
                    }
                    else if (kop.ReloadKiosk)
                    {
                        // A reload requested while a load is still running is ignored.
                        if (!bgwLoadSpeedMenu.IsBusy)
                        {
                            bgwLoadSpeedMenu.RunWorkerAsync();
                        }
                    }
                }
            }
        }

        private void ShowCompletedFromToday()
        {
            using (var reprintForm = new ReprintReceiptFromToday())
            {
                reprintForm.ShowDialog();
            }
        }

        private void ReprintLastCompleteTransaction()
        {
            try
            {
                using (var svc = new GetLastCompleteTransactionIdForWorkstationService())
                {
                    var dto = new GetLastCompleteTransactionForWorkstationDTO();
                    dto.WorkstationId = GlobalPM.Instance.Workstation.WorkstationId;
                    var info = svc.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    var fi = info?.FirstOrDefault();
                    // Only prints when a completed transaction with a positive id is found;
                    // otherwise nothing happens and nothing is shown.
                    if (fi != null && fi.Id > 0)
                    {
                        ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, fi.Id,
                            GlobalPM.Instance.CompanyLabel);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true,
                    "ReprintLastCompleteTransaction");
            }
        }

        private void timerReset_Tick(object sender, EventArgs e)
        {
            // Stopped first so the reset runs once per payment.
            timerReset.Stop();
            _kioskThankYou.Hide();
            ResetForNext();
        }

        private void btnAbandon_Click(object sender, EventArgs e)
        {
            // Clears the cart and unsaved rows without any prompt. A transaction already saved
            // while tendering stays in the database.
            ResetForNext();
        }

        private void gvCart_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {

        }

        private void gvCart_RowClick(object sender, RowClickEventArgs e)
        {
            try
            {
                // The focused row's data-source index is used as an index into CartItems, because
                // the grid is bound to that list. A negative index means no row is focused.
                int rowIndex = gvCart.GetFocusedDataSourceRowIndex();
                if (rowIndex < 0) return;

                var cartItem = _kiosk.CartItems[rowIndex];
                if (cartItem != null)
                {
                    using (var kp = new KioskPrompt())
                    {
                        kp.SetTitle("Confirm Action");
                        kp.SetLine1("Would you like to remove " + cartItem.FullProductDescription + "?");
                        kp.SetOptions("Yes, Remove Item", "No, I want to keep it", string.Empty);
                        if (kp.ShowDialog() == DialogResult.OK)
                        {
                            if (kp.ReturnVal == 1)
                            {
                                // The item's detail rows are deleted first. They are persisted at
                                // once only when the transaction is already saved; unsaved rows
                                // are simply dropped.
                                foreach (var td in cartItem.TransactionDetails.ToList())
                                {
                                    td.Delete();
                                }
                                if (_transaction.Id > 0)
                                {
                                    _ = GlobalPM.Instance.SaveChanges();
                                }
                                // The item is removed from the cart after its details, and the
                                // totals are recalculated so the labels match the remaining lines.
                                _kiosk.CartItems.Remove(cartItem);
                                RecalculateTotals();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "gvCart_RowClick");
            }
            finally
            {
                gvCart.RefreshData();
            }
        }
    }


}
