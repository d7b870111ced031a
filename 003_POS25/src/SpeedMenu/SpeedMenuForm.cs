/*
 * Lets a cashier pick products from a tile-based speed menu or by scanning barcodes, and collects
 * them in a side list that the caller reads back when the dialog closes with OK. The constructor
 * hands the menu rows to SpeedMenuFormViewModel and binds the card grid to its SelectedProducts
 * list. On load and on Refresh Menu, ReloadPages turns each menu page into a tab holding a
 * TileControl whose tiles carry the product id in Tag. Tile clicks and scanned barcodes both look
 * up the product, apply the same age-restriction reuse rule and put a CartItemViewModel into
 * SelectedProducts, then refresh the grid. Minus 1 and Remove Product act on the focused card, and
 * Add Items copies SelectedProducts into ItemsToAdd before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using POS2_5.Prompts;
using RT2_5.Models;
using EntityServices.Services;
using EntityServices.ViewModels;
using RT2_5.Models.Unmapped;
using EntityServices;
using EntityServices.Utilities;
using POS2_5.ViewModels;
using RT_CoreUi.AWS;

namespace POS2_5.SpeedMenu {
    public partial class SpeedMenuForm : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Holds the page data read by ReloadPages and the SelectedProducts list that the grid, the
        /// buttons and ItemsToAdd all share.
        /// </summary>
        private SpeedMenuFormViewModel _vm;
        private Customer _customer;
        /// <summary>
        /// BarcodeScanned compares this against the SalesOrder and Sale transaction types to choose
        /// which product allow flag to check.
        /// </summary>
        private long _transactionTypeId;
        /// <summary>
        /// Applied to every TileControl built in ReloadPages; the constructor sets it to
        /// Horizontal.
        /// </summary>
        private System.Windows.Forms.Orientation _orientation;
        private bool _outOfStateTaxExempt;

        public SpeedMenuForm(
            bool outOfStateTaxExempt,
                List<viewSpeedMenuPageItemsFullDetail> items,
            Dictionary<long, decimal> cartDictionary,
            long transactionTypeId,
            Customer customer = null ) {

            // Must run first, because it creates bsSelectedItems, which the data source assignment
            // below writes to.
            InitializeComponent();

            this.CartDisctionary = cartDictionary;

            // The view model is built from the menu rows passed in, and the tab pages later come
            // from its SpeedMenu.
            _vm = new SpeedMenuFormViewModel( items );
            _customer = customer;
            _transactionTypeId = transactionTypeId; 
            // The grid is bound to the same list the handlers edit, which lets GetSelectedItem map
            // a grid row directly to an index in SelectedProducts.
            bsSelectedItems.DataSource = _vm.SelectedProducts;

            _orientation = System.Windows.Forms.Orientation.Horizontal;
            _outOfStateTaxExempt = outOfStateTaxExempt;

        }

        public Dictionary<long, decimal> CartDisctionary { get; set; }
        /// <summary>
        /// Stays null until Add Items is clicked, so a caller that gets a Cancel result gets no
        /// list from it.
        /// </summary>
        public List<CartItemViewModel> ItemsToAdd { get; set; }

        private void SpeedMenuForm_Load( object sender, EventArgs e ) {

            // The tabs are built here rather than in the constructor, so the form's controls exist
            // before tiles are added to them.
            ReloadPages();


        }

        /// <summary>
        /// Rebuilds every tab from _vm.SpeedMenu as one XtraTabPage per page, each holding one
        /// TileControl with a single TileGroup of tiles. The total time and the image time are
        /// written as a trace at the end.
        /// </summary>
        private void ReloadPages() {
            // Start time for the total reload duration reported in the trace.
            var loadStart = DateTime.Now;
            // Sums only the per-tile image lookup and fetch time, so it can be reported apart from
            // the total.
            var showImageTime = new TimeSpan();
            try {
                // Clearing first keeps a refresh from stacking a second set of tabs on top of the
                // old ones.
                tabControl.TabPages.Clear();
                var pages = _vm.SpeedMenu?.Pages?.ToList();
                foreach ( var page in pages ) {
                    var tc = new TileControl {
                        AllowDragTilesBetweenGroups = false,
                        AllowDrop = false,
                        AllowDrag = false,
                        IndentBetweenGroups = 2,
                        Orientation = this._orientation

                    };

                    var tp = new XtraTabPage();
                    var group = new TileGroup();

                    // Only items flagged VisibleOnMenu become tiles, and they are laid out in
                    // ascending Index order.
                    var pageItems = page.PageItems?.OrderBy( i => i.Index ).Where( i => i.VisibleOnMenu ).ToList();
                    foreach ( var pi in pageItems ) {


                        // The description element is always added. Size, color, price and SKU
                        // elements are added only when their Show flag is set, and for size and
                        // color only when the text is not blank.
                        var ti = new TileItem();
                        var elText = new TileItemElement();
                        elText.Text = pi.Description;
                        elText.Appearance.Normal.Font =
                            new System.Drawing.Font( AppearanceObject.DefaultFont.FontFamily, 12,
                                System.Drawing.FontStyle.Bold );
                        elText.Appearance.Normal.TextOptions.WordWrap = WordWrap.Wrap;
                        elText.TextAlignment = TileItemContentAlignment.TopLeft;
                        ti.Elements.Add( elText );
                        if ( pi.ShowSize && !string.IsNullOrWhiteSpace( pi.FormattedSize ) ) {
                            var elSize = new TileItemElement();
                            elSize.Text = pi.FormattedSize;
                            elSize.TextAlignment = TileItemContentAlignment.MiddleLeft;
                            elSize.Appearance.Normal.Font =
                                new System.Drawing.Font( AppearanceObject.DefaultFont.FontFamily, 9,
                                    System.Drawing.FontStyle.Bold );
                            ti.Elements.Add( elSize );
                        }

                        if ( pi.ShowColor && !string.IsNullOrWhiteSpace( pi.Color ) ) {
                            var elColor = new TileItemElement();
                            elColor.Text = pi.Color;
                            elColor.TextAlignment = TileItemContentAlignment.MiddleCenter;
                            elColor.Appearance.Normal.Font =
                                new System.Drawing.Font( AppearanceObject.DefaultFont.FontFamily, 9,
                                    System.Drawing.FontStyle.Bold );
                            ti.Elements.Add( elColor );
                        }


                        if ( pi.ShowPrice ) {
                            var elPrice = new TileItemElement();
                            // The "C" format shows the price as currency in the current culture.
                            elPrice.Text = pi.Price.ToString( "C" );
                            elPrice.TextAlignment = TileItemContentAlignment.MiddleRight;
                            elPrice.Appearance.Normal.Font =
                                new System.Drawing.Font( AppearanceObject.DefaultFont.FontFamily, 16,
                                    System.Drawing.FontStyle.Bold );
                            ti.Elements.Add( elPrice );
                        }

                        if ( pi.ShowSKU ) {
                            var elSKU = new TileItemElement();
                            elSKU.Text = pi.SkuExtended;
                            elSKU.TextAlignment = TileItemContentAlignment.BottomRight;
                            elSKU.Appearance.Normal.Font =
                                new System.Drawing.Font( AppearanceObject.DefaultFont.FontFamily, 9,
                                    System.Drawing.FontStyle.Bold );
                            ti.Elements.Add( elSKU );
                        }

                        // The timing covers the cache check and any download, and it runs even
                        // when the tile shows no image.
                        var loadImgStart = DateTime.Now;
                        if ( pi.ShowImage && !string.IsNullOrWhiteSpace( pi.ImageUrl) ) {
                            System.Drawing.Image img = null;
                            // Images are cached by URL in the shared
                            // GlobalPM.Instance.ProductImages, so any later page or refresh reuses
                            // an image that was already fetched.
                            if ( GlobalPM.Instance.ProductImages.ContainsKey( pi.ImageUrl ) ) {
                                var pi2 = GlobalPM.Instance.ProductImages[pi.ImageUrl];
                                img = pi2.Image;
                            } else {
                                img = AWSImageTools.GetImageFromUrl( pi.ImageUrl );
                                // Only a non-null image is cached, so a URL whose fetch returned
                                // null is tried again on the next load.
                                if(img != null){
                                    GlobalPM.Instance.ProductImages.Add(pi.ImageUrl,new ProductImageTempViewModel(img));
                                }

                            }
                            

                            if ( img != null ) {
                                var elImg = new TileItemElement();
                                elImg.Image = img;
                                elImg.ImageOptions.ImageScaleMode = TileItemImageScaleMode.ZoomOutside;
                                elImg.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleLeft;
                                elImg.Height = 60;
                                ti.Elements.Add( elImg );
                            }
                        }

                        // Adds this tile's image time to the running total.
                        showImageTime = showImageTime.Add(DateTime.Now.Subtract( loadImgStart ) );

                        // TileSize from the row is cast directly to the TileItemSize enum, so its
                        // numbers must match that enum's values.
                        ti.ItemSize = (TileItemSize)pi.TileSize;
                        ti.ItemClick += MenuItem_ItemClick;

                        // The click handler reads the product id back by parsing the string form
                        // of Tag.
                        ti.Tag = pi.ProductId;


                        // The color string is split on commas and must have exactly four parts.
                        // Parts 1 to 3 become red, green and blue, and part 0 is not used.
                        // Example: "255,200,30,40" gives red 200, green 30, blue 40. Any other
                        // part count leaves the default back color.
                        var cr = pi.ColorARGB?.Split( ',' );

                        // A part that is not a number makes Convert.ToInt32 throw. That ends the
                        // whole reload in the catch below, and the tabs already built stay.
                        if ( cr != null && cr.Length == 4 ) {
                            int red =
                                Convert.ToInt32( cr[1] );
                            int green =
                                Convert.ToInt32( cr[2] );
                            int blue =
                                Convert.ToInt32( cr[3] );
                            ti.AppearanceItem.Normal.BackColor =
                                System.Drawing.Color.FromArgb( red, green, blue );
                        }

                        // A blank font color gives black text. A non-blank value without exactly
                        // four parts leaves the fore color unchanged.
                        if ( !string.IsNullOrWhiteSpace( pi.FontColorARGB ) ) {
                            var crF = pi.FontColorARGB?.Split( ',' );
                            if ( crF != null ) {
                                if ( crF.Length == 4 ) {
                                    int redF =
                                        Convert.ToInt32( crF[1] );
                                    int greenF =
                                        Convert.ToInt32( crF[2] );
                                    int blueF =
                                        Convert.ToInt32( crF[3] );
                                    ti.AppearanceItem.Normal.ForeColor =
                                        System.Drawing.Color.FromArgb( redF, greenF, blueF );
                                }
                            }
                        } else {
                            ti.AppearanceItem.Normal.ForeColor =
                                System.Drawing.Color.Black;
                        }

                        group.Items.Add( ti );


                    }

                    tc.Groups.Add( group );
                    // Count is read before this page is added, so the first page's control is
                    // named tileControl1, the second tileControl2, and so on.
                    var tcIndex = tabControl.TabPages?.Count + 1;
                    tc.Name = $"tileControl{tcIndex}";
                    tp.Text = page.PageName;
                    // The page name serves as both the tab's name and its caption.
                    tp.Name = page.PageName;
                    tc.Dock = DockStyle.Fill;
                    tp.Controls.Add( tc );
                    tabControl.TabPages.Add( tp );
                }


            } catch ( Exception ex ) {
                // Any failure is logged and shown in a message box, and tabs added before the
                // failure stay on screen.
                LoggingService.Instance.LogException(
                    ex,
                    GlobalPM.Instance.ExCoreInfo,
                    false );

                DevExpress.XtraEditors.XtraMessageBox.Show( ex.Message );
            }

            // Runs after the try, so the tab control lays itself out again whether or not loading
            // finished.
            tabControl.LayoutChanged();

            var traceMessage = $"ReloadPages Total Milliseconds: {DateTime.Now.Subtract(loadStart).TotalMilliseconds}" ;
            traceMessage += $"{Environment.NewLine}ShowImage Total Milliseconds: {showImageTime.TotalMilliseconds}";
            LoggingService.Instance.LogTrace("SpeedMenu",traceMessage, GlobalPM.Instance.LoggingLevel);


        }



        /// <summary>
        /// Adds the clicked tile's product to SelectedProducts. Each click appends a new entry,
        /// even when the product is already in the list, whereas the barcode path merges by
        /// ProductId. Step timings are gathered into one trace line.
        /// </summary>
        private void MenuItem_ItemClick( object sender, TileItemEventArgs e ) {

            
            var timingLine = "Add SpeedMenu Item Timing";

            var totalTimingWatch = Stopwatch.StartNew();
            var timingWatch = Stopwatch.StartNew();
            try {
                // A tile whose Tag is missing or is not a long gets the "not available" message
                // instead.
                if ( long.TryParse( e.Item?.Tag?.ToString(), out var productId ) ) {
                    var product =
                        EntityTools.GetViewProductById_Lookup( GlobalPM.Instance.PersistenceManager,
                            GlobalPM.Instance.GetQueryStrategy(), productId );
                    // LogLineUtil.Timing takes the stopwatch by ref, so each call measures the
                    // step since the previous call.
                    timingLine += LogLineUtil.Timing($"{Environment.NewLine}Get viewProductCatalog Item",ref timingWatch );

                    // A missing, null-entity or inactive product is refused with a message, and
                    // nothing is added.
                    if ( product == null || product.IsNullEntity || product.Inactive ) {
                        DevExpress.XtraEditors.XtraMessageBox.Show( "Cannot add this product." );
                        return;
                    }
                    timingLine += LogLineUtil.Timing($"{Environment.NewLine}Checked Result Valid",ref timingWatch );

                    // The first argument receives the current number of selected products.
                    var cvm = new CartItemViewModel( _vm.SelectedProducts.Count, new SelectProductCatalogViewModel( product ), LoggingService.Instance ,false);
                    timingLine += LogLineUtil.Timing($"{Environment.NewLine}Built CartItemViewModel",ref timingWatch );
                    // An earlier pick counts as proof of age for this product when it is age
                    // restricted, its MinAgeRestriction is greater than or equal to this product's,
                    // and it captured a DL number or DOB. Example: an existing age-21 pick with a
                    // captured DOB covers a new age-18 product. An existing age-18 pick does not
                    // cover a new age-21 product, so the prompt is shown.
                    if ( product.IsAgeRestricted ) {
                        var restricted =
                            _vm.SelectedProducts?.Where( i => i.IsAgeRestricted &&
                                                              i.MinAgeRestriction >= product.MinAgeRestriction );
                        // Any qualifying entry with a non-blank DL number or DOB will do, and the
                        // first one found is reused.
                        var existing = restricted?.FirstOrDefault( i =>
                            !string.IsNullOrWhiteSpace( i.CapturedDLNumber ) ||
                            !string.IsNullOrWhiteSpace( i.CapturedDOB ) );
                        if ( existing == null ) {

                            // The prompt is shown modally and is told whether the company requires
                            // a DL, a DOB, or both.
                            using ( var prompt =
                                new AgeRestrictionPrompt( product.Description, product.MinAgeRestriction,
                                    GlobalPM.Instance.CompanyInfo.DLReqOnAgeRestricted,
                                    GlobalPM.Instance.CompanyInfo.DOBReqOnAgeRestricted ) ) {
                                if ( prompt.ShowDialog() == DialogResult.OK ) {
                                    LoggingService.Instance.LogInfo( "Age Restriction Check Completed",
                                        GlobalPM.Instance.LoggingLevel );
                                    cvm.CapturedDLNumber = prompt.DLNumber;
                                    // DOB is stored as MM/dd/yyyy text, and a null DOB leaves
                                    // CapturedDOB null.
                                    cvm.CapturedDOB = prompt.DOB?.ToString( "MM/dd/yyyy" );
                                } else {
                                    LoggingService.Instance.LogInfo( "Age Restriction Check Failed",
                                        GlobalPM.Instance.LoggingLevel );
                                    // Cancelling the prompt returns before the add, so the product
                                    // is left out. The grid refresh and the trace at the end are
                                    // skipped as well.
                                    cvm = null;
                                    return;
                                }
                            }

                        } else {
                            // The reused proof is copied onto this entry, so later restricted
                            // picks can find it here too.
                            cvm.CapturedDLNumber = existing.CapturedDLNumber;
                            cvm.CapturedDOB = existing.CapturedDOB;
                        }
                    }
                    timingLine += LogLineUtil.Timing($"{Environment.NewLine}Checked Age Restricted",ref timingWatch );



                    _vm.SelectedProducts.Add( cvm );
                    timingLine += LogLineUtil.Timing($"{Environment.NewLine}Added to SelectedProducts",ref timingWatch );

                } else {
                    DevExpress.XtraEditors.XtraMessageBox.Show( "Product Not Available At This Location" );
                }
            } catch ( Exception ex ) {
                LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo, false );
                DevExpress.XtraEditors.XtraMessageBox.Show( ex.Message );
            }

            // Runs after the try, so the grid refreshes after an error or the not-available
            // message. The earlier returns skip it.
            gvSelectedItems.RefreshData();
            timingLine += LogLineUtil.Timing($"{Environment.NewLine}Refresh GridView",ref timingWatch,false );
            timingLine += LogLineUtil.Timing($"{Environment.NewLine}Complete Process",ref totalTimingWatch,false );
            LoggingService.Instance.LogTrace("Speed Menu", timingLine, GlobalPM.Instance.LoggingLevel);




        }

        /// <summary>
        /// Takes one off the focused entry's Quantity and drops the entry once it reaches zero or
        /// below. Example: 2 becomes 1 and the entry stays; 1 becomes 0 and the entry is removed.
        /// </summary>
        private void btnMinusOne_Click( object sender, EventArgs e ) {
            try {
                var item = GetSelectedItem();
                if ( item == null ) return;
                item.Quantity--;
                if ( item.Quantity <= 0 ) {
                    _vm.SelectedProducts.Remove( item );
                }

                gvSelectedItems.RefreshData();
            } catch ( Exception ex ) {
                LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo, false );
                DevExpress.XtraEditors.XtraMessageBox.Show( ex.Message );
            }
        }

        /// <summary>
        /// Returns the view-model entry for the focused card. It shows a message and returns null
        /// when nothing is focused or the lookup throws.
        /// </summary>
        private CartItemViewModel GetSelectedItem() {



            try {
                var rowHandle = gvSelectedItems.FocusedRowHandle;
                // A negative row handle means no data row is focused, so the caller gets null.
                if ( rowHandle < 0 ) {
                    DevExpress.XtraEditors.XtraMessageBox.Show( "Please select an item first" );
                    return null;
                }

                // Turns the view's row handle into a data source index. That index equals the
                // position in SelectedProducts because the grid is bound to that list.
                var selectedIndex = gvSelectedItems.GetDataSourceRowIndex( rowHandle );

                var item = _vm.SelectedProducts[selectedIndex];

                return item;
            } catch ( Exception ex ) {
                LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo, false );
                DevExpress.XtraEditors.XtraMessageBox.Show( ex.Message );
                return null;
            }
        }

        private void btnCancel_Click( object sender, EventArgs e ) {
            // Setting DialogResult closes the modal form, and ItemsToAdd is left unset.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Removes the focused entry whatever its quantity.
        /// </summary>
        private void btnRemoveProduct_Click( object sender, EventArgs e ) {
            try {
                var item = GetSelectedItem();
                if ( item == null ) return;
                _vm.SelectedProducts.Remove( item );


                gvSelectedItems.RefreshData();
            } catch ( Exception ex ) {
                LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo, false );
                DevExpress.XtraEditors.XtraMessageBox.Show( ex.Message );
            }
        }

        private void btnAddItems_Click( object sender, EventArgs e ) {

            try {

                // ToList makes a separate list, so the caller's list is not the one the grid is
                // bound to.
                ItemsToAdd = _vm.SelectedProducts?.ToList();
                // Setting OK closes the modal form, and the caller reads ItemsToAdd after that.
                DialogResult = DialogResult.OK;
            } catch ( Exception ex ) {
                LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo, false );
                DevExpress.XtraEditors.XtraMessageBox.Show( ex.Message );
            }
        }



        private void btnToggleHorizontal_Click( object sender, EventArgs e ) {
        }

        /// <summary>
        /// Shows a modal warning and disposes it once it is closed.
        /// </summary>
        private static void ShowPrompt(string promptText) {
            using ( ScanWarningPrompt prompt = new ScanWarningPrompt(promptText) ) {
                prompt.ShowDialog();
            }

        }

        /// <summary>
        /// Looks up a scanned barcode in the store's inventory group and checks that the product is
        /// active and allowed for this transaction type. It then builds a cart entry from the
        /// quantity record and runs the age prompt and the price or unit prompt. Finally it adds
        /// the entry, or adds its quantity to an existing entry for the same product.
        /// </summary>
        private void BarcodeScanned( string barcode ) {

            var logMessage = string.Empty;

            // Cleaning runs first. A barcode that comes out blank skips the search, but the grid
            // still refreshes and the box is still cleared.
            barcode = StringTools.CleanBarcode( barcode );

            if ( !string.IsNullOrWhiteSpace( barcode ) ) {
                using ( var service = new procStoreBarcodeSearchService() ) {
                    var dto = new EntityServices.DTO.procStoreBarcodeSearchSearchDTO {
                        InvGroupId = GlobalPM.Instance.InvGroupId,
                        Barcode = barcode
                    };
                    var list =
                        service.SearchBy( GlobalPM.Instance.PersistenceManager, dto,
                            LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.ExCoreInfo );
                    // Only the first search row is used. An empty or null result shows the
                    // zero-results warning.
                    if ( list != null && list.Count() > 0 ) {
                        logMessage += $"{Environment.NewLine}Barcode search returned:{list.Count()}";
                        var result = list.FirstOrDefault();

                        if ( result == null ) {
                            logMessage += Environment.NewLine + " Resulting Item was Null";
                        } else if ( result.ProductInactive ) {
                            // An inactive product shows a warning and nothing is added.
                            ShowPrompt("This product is not carried by this store.");
                            logMessage += Environment.NewLine + " Resulting Item was Inactive";
                        } else {
                            var allowed = true;

                            // A sales order checks AllowOnSalesOrder and a sale checks
                            // AllowOnSales. Any other transaction type skips both checks.
                            if ( _transactionTypeId == (long)EntityServices.Enums.ZedTransactionTypeEnum.SalesOrder ) {
                                var checkAvailable = result.AllowOnSalesOrder;
                                if ( checkAvailable == false ) {
                                    using (ScanWarningPrompt prompt = 
                                        new ScanWarningPrompt($"Product is not allowed on Sales Orders!")) {
                                        prompt.ShowDialog();
                                    }
                                    
                                    allowed = false;
                                }
                            } else if ( _transactionTypeId == (long)EntityServices.Enums.ZedTransactionTypeEnum.Sale ) {
                                var checkAvailable = result.AllowOnSales;
                                if ( checkAvailable == false ) {
                                    using (ScanWarningPrompt prompt = 
                                        new ScanWarningPrompt($"Product is not allowed on Sales!")) {
                                        prompt.ShowDialog();
                                    }
                                    
                                    allowed = false;
                                }
                            }

                            // The product's quantity record in the current inventory group is
                            // looked up only when the product passed the allow check.
                            if ( allowed ) {
                                var result2 =
                                    EntityServices.Utilities.InvStoreQtyUtil.CheckQtyRecordExists(
                                        GlobalPM.Instance.PersistenceManager,
                                        result.ProductId,
                                        GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                                        GlobalPM.Instance.ExCoreInfo );

                                // When ContinueOn is false, or the first row is missing or a null
                                // entity, the scan ends with nothing added and no message.
                                if ( result2.ContinueOn ) {
                                    var result3 = result2.ResultList.FirstOrDefault();
                                    if ( result3 != null && !result3.IsNullEntity ) {
                                        var firstItem = (procCheckQtyRecordExists)result3;
                                        // The entry is built with quantity 1 and the record's
                                        // average cost, and the quantity fields are then set
                                        // according to IsUOM.
                                        var cvm = new CartItemViewModel(
                                            1,
                                            firstItem,
                                            firstItem.AverageCost,
                                            LoggingService.Instance, true,
                                            returnMode: false );
                                        // A non-UOM product counts one piece. A UOM product starts
                                        // with zero Quantity and a UOMQty of one, and the unit
                                        // count entered in the prompt below replaces it.
                                        if ( !cvm.IsUOM ) {
                                            cvm.Quantity = 1;
                                            cvm.UOMQty = 0;
                                        } else {
                                            cvm.Quantity = 0;
                                            cvm.UOMQty = 1;
                                        }

                                        if ( firstItem.IsAgeRestricted ) {
                                            // This uses the same reuse rule as tile clicks. An
                                            // earlier restricted pick with a higher or equal
                                            // minimum age and a captured DL or DOB skips the
                                            // prompt.
                                            var restricted =
                                                _vm.SelectedProducts?.Where( i => i.IsAgeRestricted &&
                                                                                  i.MinAgeRestriction >= cvm.MinAgeRestriction );
                                            var existing = restricted?.FirstOrDefault( i =>
                                                !string.IsNullOrWhiteSpace( i.CapturedDLNumber ) ||
                                                !string.IsNullOrWhiteSpace( i.CapturedDOB ) );
                                            if ( existing == null ) {

                                                using ( var prompt =
                                                    new AgeRestrictionPrompt( cvm.Description, cvm.MinAgeRestriction,
                                                        GlobalPM.Instance.CompanyInfo.DLReqOnAgeRestricted,
                                                        GlobalPM.Instance.CompanyInfo.DOBReqOnAgeRestricted ) ) {
                                                    if ( prompt.ShowDialog() == DialogResult.OK ) {
                                                        LoggingService.Instance.LogInfo( "Age Restriction Check Completed",
                                                            GlobalPM.Instance.LoggingLevel );
                                                        cvm.CapturedDLNumber = prompt.DLNumber;
                                                        cvm.CapturedDOB = prompt.DOB?.ToString( "MM/dd/yyyy" );
                                                        // Unlike the tile path, this path also marks the
                                                        // entry AgeValidated.
                                                        cvm.AgeValidated = true;
                                                    } else {
                                                        LoggingService.Instance.LogInfo( "Age Restriction Check Failed",
                                                            GlobalPM.Instance.LoggingLevel );
                                                        cvm = null;
                                                        // Returning here skips the grid refresh and the
                                                        // barcode box clear at the end of the method.
                                                        return;
                                                    }
                                                }

                                            } else {
                                                cvm.CapturedDLNumber = existing.CapturedDLNumber;
                                                cvm.CapturedDOB = existing.CapturedDOB;
                                                cvm.AgeValidated = true;
                                            }
                                        }

                                        if ( cvm.IsVariablePrice || cvm.IsUOM ) {
                                            // Variable-price and unit-of-measure products need an
                                            // entered price, a unit count, or both. The prompt's
                                            // label reads "Discount" for the DISCOUNT SKU and
                                            // "Price" for any other.
                                            using ( var pricePrompt =
                                                new VariablePriceAndUnitPrompt(
                                                    cvm.IsVariablePrice,
                                                    cvm.IsUOM,
                                                    cvm.WeightUnit,
                                                    cvm.VariableMinPrice,
                                                    cvm.VariableMaxPrice,
                                                    cvm.Sku,
                                                    cvm.Description,
                                                    cvm.Sku == "DISCOUNT" ? "Discount" : "Price" ) ) {
                                                // Seeds the prompt with UOMQty, which at this point
                                                // is 1 for UOM products and 0 for others.
                                                pricePrompt.SetUOMQty( cvm.UOMQty );
                                                // Only an OK result changes the price or quantity.
                                                // Any other result keeps the values set at
                                                // construction, and the entry is still added.
                                                if ( pricePrompt.ShowDialog() == DialogResult.OK ) {
                                                    if ( cvm.IsVariablePrice ) {
                                                        cvm.Price = pricePrompt.VariablePrice;
                                                        // CatalogPrice is set to the entered price as well,
                                                        // so both hold the same figure.
                                                        cvm.CatalogPrice = cvm.Price;
                                                        cvm.IsVariablePrice = true;
                                                        cvm.VariablePriceSet = true;
                                                    }
                                                    if ( cvm.IsUOM ) {
                                                        cvm.Quantity = pricePrompt.UnitCount;
                                                        cvm.UOMSet = true;
                                                    }

                                                    // A zero quantity after the prompt, such as a UOM
                                                    // entry of 0 units, returns without adding anything.
                                                    // Like the other returns, it skips the refresh and
                                                    // the clearing of the box.
                                                    if ( cvm.Quantity == 0 ) {
                                                        return;
                                                    }
                                                }
                                            }
                                        }

                                        // Scans merge by ProductId: if the product is already in
                                        // the list, this scan's Quantity is added to that entry.
                                        // Example: an entry with Quantity 2 that is scanned again
                                        // becomes 3.
                                        var existingItem =
                                            _vm.SelectedProducts?.FirstOrDefault( i => i.ProductId.Equals( cvm.ProductId ) );
                                        if ( existingItem != null ) {
                                            existingItem.Quantity += cvm.Quantity;
                                        } else {
                                            _vm.SelectedProducts.Add(cvm);
                                        }
                                    }

                                }
                            }
                        }

                    } else {
                        ShowPrompt( "Barcode Lookup returned Zero Results" );
                    }


                }
            }

            // Clearing the box readies it for the next scan.
            gvSelectedItems.RefreshData();
            txtBarcode.EditValue = string.Empty;

        }

        private void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            try {

                // Only the Return key starts a lookup, and other keys just type into the box.
                if ( e.KeyCode == Keys.Return ) {
                    var logStart = DateTime.Now;
                    var Span001 = new TimeSpan();
                    var Span002 = new TimeSpan();
                    var Span003 = new TimeSpan();
                    var Span004 = new TimeSpan();
                    var Span005 = new TimeSpan();

                    string barcode = txtBarcode.Text;

                    if ( !string.IsNullOrWhiteSpace( barcode ) ) {
                        // FLASH and DISCOUNT are cleared and not looked up, in any letter case and
                        // with surrounding spaces.
                        if ( barcode.ToUpper().Trim() == "FLASH" || barcode.ToUpper().Trim() == "DISCOUNT" ) {
                            txtBarcode.Text = string.Empty;
                            return;
                        }

                        BarcodeScanned( barcode );
                        

                    }

                    // The trace reports the total time taken by the scan.
                    var logMsg = $"SpeedMenu Scan Barcode Total Milliseconds: {DateTime.Now.Subtract(logStart).TotalMilliseconds}" ;
                    logMsg += $"{Environment.NewLine}Span001 Total Milliseconds: {Span001.TotalMilliseconds}" ;
                    logMsg += $"{Environment.NewLine}Span002 Total Milliseconds: {Span002.TotalMilliseconds}" ;
                    logMsg += $"{Environment.NewLine}Span003 Total Milliseconds: {Span003.TotalMilliseconds}" ;
                    logMsg += $"{Environment.NewLine}Span004 Total Milliseconds: {Span004.TotalMilliseconds}" ;
                    logMsg += $"{Environment.NewLine}Span005 Total Milliseconds: {Span005.TotalMilliseconds}" ;

                    LoggingService.Instance.LogTrace("SpeedMenu",logMsg, GlobalPM.Instance.LoggingLevel);

                }
            } catch ( Exception ex ) {
                // Also catches errors thrown inside BarcodeScanned, since that call runs within
                // this try.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo );
                XtraMessageBox.Show( ex.Message );
            }
        }

        /// <summary>
        /// Reloads the speed menu definition and rebuilds the tabs. The button is disabled and the
        /// progress panel shown while it runs, and both are restored after the try.
        /// </summary>
        private void btnRefreshMenu_Click( object sender, EventArgs e ) {
            progressPanel1.Show();
            btnRefreshMenu.Enabled = false;
            
            try {
                var logStart = DateTime.Now;
                var workstation = GlobalPM.Instance.Workstation;
                // A workstation's own SpeedMenuId takes precedence, and without one the company's
                // default menu is loaded.
                if ( workstation.SpeedMenuId.HasValue ) {
                    LoggingService.Instance.LogInfo(
                        $"using Workstation.SpeedMenuId:{workstation.SpeedMenuId}",
                        GlobalPM.Instance.LoggingLevel );
                    var menuItems =
                        EntityTools.GetViewSpeedMenuPageItemFullDetailsBySpeedMenuId(
                            GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(),
                            workstation.SpeedMenuId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo );
                    // The view model is rebuilt before ReloadPages runs, because ReloadPages reads
                    // its SpeedMenu pages.
                    _vm.RebuildSpeedMenu( menuItems.ToList() );
                } else {
                    var speedMenuId = GlobalPM.Instance.CompanyInfo.DefaultSpeedMenuId;
                    LoggingService.Instance.LogInfo(
                        $"using CompanyInfo.DefaultSpeedMenuId:{speedMenuId}",
                        GlobalPM.Instance.LoggingLevel );
                    var menuItems =
                        EntityTools.GetViewSpeedMenuPageItemFullDetailsBySpeedMenuId(
                            GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), speedMenuId,
                            LoggingService.Instance, GlobalPM.Instance.ExCoreInfo );
                    _vm.RebuildSpeedMenu( menuItems.ToList() );
                }

                ReloadPages();
                LoggingService.Instance.LogTrace(
                    "SpeedMenu",
                    $"Refresh SpeedMenu Total Milliseconds: {DateTime.Now.Subtract(logStart).TotalMilliseconds}",
                    GlobalPM.Instance.LoggingLevel );


            } catch ( Exception ex ) {
                // A failure while fetching or rebuilding is only logged, with no message, and the
                // existing tabs stay as they were.
                EntityServices.Services.LoggingService.Instance.LogException(
                   ex,
                    GlobalPM.Instance.ExCoreInfo );
            }

            // Runs after the catch, so the button is re-enabled and the panel hidden even when the
            // refresh fails.
            btnRefreshMenu.Enabled = true;
            progressPanel1.Hide();
        }

        private void txtBarcode_EditValueChanged( object sender, EventArgs e ) {
        }

        /// <summary>
        /// Runs while the quantity editor's value is changing, before the change is committed. For
        /// a non-UOM entry, a value whose text parses as an int is replaced by that int, so "3"
        /// becomes the integer 3. Text such as "2.5" fails the parse and passes through unchanged.
        /// </summary>
        private void repositoryItemSpinEdit1_EditValueChanging( object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e ) {
            var selectedIndex = gvSelectedItems.GetFocusedDataSourceRowIndex();
            // A negative index means no data row is focused, and the value is left alone.
            if ( selectedIndex > -1 ) {
                CartItemViewModel item = _vm.SelectedProducts[selectedIndex];
                if ( !item.IsUOM ) {
                    if ( int.TryParse( e.NewValue?.ToString(), out var value ) ) {
                        e.NewValue = value;
                    }
                }
            }
        }
    }
}
