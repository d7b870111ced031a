namespace POS2_5.UserControls {
   partial class PivotSalesScreen {

      #region Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager a = new System.ComponentModel.ComponentResourceManager(typeof(PivotSalesScreen));
         fieldPrice = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldQuantity = new DevExpress.XtraPivotGrid.PivotGridField();
         repoQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
         fieldPriceAfterDiscount = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldSelected = new DevExpress.XtraPivotGrid.PivotGridField();
         repositoryItemSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
         fieldDiscountPercent = new DevExpress.XtraPivotGrid.PivotGridField();
         tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
         panelControl3 = new DevExpress.XtraEditors.PanelControl();
         btnSpeedMenu = new DevExpress.XtraEditors.SimpleButton();
         stackConfigure = new DevExpress.Utils.Layout.StackPanel();
         btnSetLayout = new DevExpress.XtraEditors.SimpleButton();
         btnResetToDefault = new DevExpress.XtraEditors.SimpleButton();
         btnConfigure = new DevExpress.XtraEditors.SimpleButton();
         btnViewWorkOrders = new DevExpress.XtraEditors.SimpleButton();
         btnTransactionNotes = new DevExpress.XtraEditors.SimpleButton();
         stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
         rtxtGrandTotal = new RT_CoreUi.Controls.RtTextControl();
         rtxtNonCashTotal = new RT_CoreUi.Controls.RtTextControl();
         rtxtTax = new RT_CoreUi.Controls.RtTextControl();
         rtxtSubtotal = new RT_CoreUi.Controls.RtTextControl();
         rtxtDiscounts = new RT_CoreUi.Controls.RtTextControl();
         rtxtQO = new RT_CoreUi.Controls.RtTextControl();
         rtxtQC = new RT_CoreUi.Controls.RtTextControl();
         stackPanel4 = new DevExpress.Utils.Layout.StackPanel();
         rtxtAmountDue = new RT_CoreUi.Controls.RtTextControl();
         rtxtDeposits = new RT_CoreUi.Controls.RtTextControl();
         rdateDueDate = new RT_CoreUi.Controls.RtDateControl();
         stackPanel3 = new DevExpress.Utils.Layout.StackPanel();
         progressInventory = new DevExpress.XtraWaitForm.ProgressPanel();
         progressTenders = new DevExpress.XtraWaitForm.ProgressPanel();
         progressZoutProcessing = new DevExpress.XtraWaitForm.ProgressPanel();
         progressHoldRecover = new DevExpress.XtraWaitForm.ProgressPanel();
         progressInitialize = new DevExpress.XtraWaitForm.ProgressPanel();
         stackPanel8 = new DevExpress.Utils.Layout.StackPanel();
         stackSubtractAddRemove = new DevExpress.Utils.Layout.StackPanel();
         picMinus = new DevExpress.XtraEditors.PictureEdit();
         picPlus = new DevExpress.XtraEditors.PictureEdit();
         picRemove = new DevExpress.XtraEditors.PictureEdit();
         stackPanel9 = new DevExpress.Utils.Layout.StackPanel();
         btnDiscounts = new DevExpress.XtraEditors.SimpleButton();
         btnDiscountAdv = new DevExpress.XtraEditors.SimpleButton();
         btnReturns = new DevExpress.XtraEditors.SimpleButton();
         btnHoldReceipt = new DevExpress.XtraEditors.SimpleButton();
         btnHeldReceipts = new DevExpress.XtraEditors.SimpleButton();
         btnViewSalesOrders = new DevExpress.XtraEditors.SimpleButton();
         btnGiftCard = new DevExpress.XtraEditors.SimpleButton();
         btnSalesHistory = new DevExpress.XtraEditors.SimpleButton();
         btnOptions = new DevExpress.XtraEditors.SimpleButton();
         btnManagers = new DevExpress.XtraEditors.SimpleButton();
         btnLogout = new DevExpress.XtraEditors.SimpleButton();
         btnLeaveSales = new DevExpress.XtraEditors.SimpleButton();
         stackPanel5 = new DevExpress.Utils.Layout.StackPanel();
         btnTender = new DevExpress.XtraEditors.SimpleButton();
         btnOpenCashDrawer = new DevExpress.XtraEditors.SimpleButton();
         stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
         panelControl1 = new DevExpress.XtraEditors.PanelControl();
         tblHeaderUDF2 = new DevExpress.Utils.Layout.TablePanel();
         txtHeaderUDF2 = new DevExpress.XtraEditors.TextEdit();
         lblHeaderUDF2 = new DevExpress.XtraEditors.LabelControl();
         btnEmailReceipt = new DevExpress.XtraEditors.SimpleButton();
         tblHeaderUDF1 = new DevExpress.Utils.Layout.TablePanel();
         txtHeaderUDF1 = new DevExpress.XtraEditors.TextEdit();
         lblHeaderUDF1 = new DevExpress.XtraEditors.LabelControl();
         lblReceipt = new DevExpress.XtraEditors.LabelControl();
         lblPriceWarning = new DevExpress.XtraEditors.LabelControl();
         btnPrintReceipt = new DevExpress.XtraEditors.SimpleButton();
         lblStore = new DevExpress.XtraEditors.LabelControl();
         searchLookSalesPerson = new DevExpress.XtraEditors.SearchLookUpEdit();
         bsEmployees = new System.Windows.Forms.BindingSource(components);
         gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
         colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
         lblWholesale = new DevExpress.XtraEditors.LabelControl();
         labelControl4 = new DevExpress.XtraEditors.LabelControl();
         lblTransactionType = new DevExpress.XtraEditors.LabelControl();
         labelControl3 = new DevExpress.XtraEditors.LabelControl();
         labelControl2 = new DevExpress.XtraEditors.LabelControl();
         labelControl1 = new DevExpress.XtraEditors.LabelControl();
         variableCustomerInfo1 = new UserControls.Widgets.CustomerInfo();
         so_CustomerInfoWidget = new UserControls.Widgets.SO_CustomerInfoWidget();
         pivotCartItems = new DevExpress.XtraPivotGrid.PivotGridControl();
         contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
         selectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         selectOneToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         selectRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         deselectOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         deselectRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         deselectAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         pickupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         setOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         setRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         pickupSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         unsetOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         unsetRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         specialOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         selectOneSPORDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         setSPORDToRowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         setAllSpecialOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         setSelectedSpecialOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         removeOneSpecialOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         removeSpecialOrderOnRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         unsetSpecialOrderOnAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         workOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         sendSelectedToNewWorkorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         sendSelectedToExistingWorkOrderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         removeFromWorkOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         viewWorkOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         lineCustomersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         assignCustomerToOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         assignCustomerToRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         assignToSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         clearOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         clearRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         printSelectedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         printPickedUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         printSpecialOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         salesPersonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         assignSalesPersonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         assignSPToRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         assignSPToAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         clearSPOneToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         clearSPRowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         clearSPAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         updateThisProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         createAndAddProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         viewProductImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         bsCartItems = new System.Windows.Forms.BindingSource(components);
         fieldAddSequenceNum = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldSku = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldSkuExtended = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldDescription = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldDescription2 = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldDescription3 = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldDescription4 = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldSize1 = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldSize2 = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldColor = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldAverageCost = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldTax = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldCommEmployee = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldDepartment = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldCategory = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldSerialNumber = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldSubCategory = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldBrand = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldLastModified = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldIsSpecialOrder = new DevExpress.XtraPivotGrid.PivotGridField();
         repositoryItemIsSpecialOrder = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
         fieldCatalogPrice = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldFullProductDescription = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldDiscountReason = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldNotes = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldAvailableQuantity = new DevExpress.XtraPivotGrid.PivotGridField();
         pivotWeightAmount = new DevExpress.XtraPivotGrid.PivotGridField();
         pivotWeightUnit = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldDiscountAmount = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldLineItemCustomerCode = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldLineItemCustomerName = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldOnWorkOrder = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldUEP = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldIsShipped = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldPickedUp = new DevExpress.XtraPivotGrid.PivotGridField();
         repositoryItemPickedUp = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
         fieldReceived = new DevExpress.XtraPivotGrid.PivotGridField();
         repositoryItemRecieved = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
         fieldReceivedOn = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldPickedUpOn = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldSubAddRemove = new DevExpress.XtraPivotGrid.PivotGridField();
         repoSubAddRemove = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
         fieldLineItemCustomerPhone = new DevExpress.XtraPivotGrid.PivotGridField();
         fieldWorkOrderNumber = new DevExpress.XtraPivotGrid.PivotGridField();
         toolTipController1 = new DevExpress.Utils.ToolTipController(components);
         stackPanel6 = new DevExpress.Utils.Layout.StackPanel();
         groupBarcode = new DevExpress.XtraEditors.GroupControl();
         txtBarcode = new DevExpress.XtraEditors.TextEdit();
         groupSearch = new DevExpress.XtraEditors.GroupControl();
         btnOpenProductList = new DevExpress.XtraEditors.SimpleButton();
         btnSearchCatalog = new DevExpress.XtraEditors.SimpleButton();
         btnQuickScan = new DevExpress.XtraEditors.SimpleButton();
         bgwLoadProducts = new System.ComponentModel.BackgroundWorker();
         timerClearSearch = new System.Windows.Forms.Timer(components);
         bgwInitialize = new System.ComponentModel.BackgroundWorker();
         bgwZoutProcessing = new System.ComponentModel.BackgroundWorker();
         timerUpdateActivity = new System.Windows.Forms.Timer(components);
         bgwImportQty = new System.ComponentModel.BackgroundWorker();
         bgwHoldReceipt = new System.ComponentModel.BackgroundWorker();
         timerPriceWarning = new System.Windows.Forms.Timer(components);
         ((System.ComponentModel.ISupportInitialize)repoQuantity).BeginInit();
         ((System.ComponentModel.ISupportInitialize)repositoryItemSelected).BeginInit();
         ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
         tablePanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)panelControl3).BeginInit();
         panelControl3.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)stackConfigure).BeginInit();
         stackConfigure.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
         stackPanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)stackPanel4).BeginInit();
         stackPanel4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)stackPanel3).BeginInit();
         stackPanel3.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)stackPanel8).BeginInit();
         stackPanel8.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)stackSubtractAddRemove).BeginInit();
         stackSubtractAddRemove.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)picMinus.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)picPlus.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)picRemove.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)stackPanel9).BeginInit();
         stackPanel9.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)stackPanel5).BeginInit();
         stackPanel5.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)stackPanel2).BeginInit();
         stackPanel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
         panelControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)tblHeaderUDF2).BeginInit();
         tblHeaderUDF2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)txtHeaderUDF2.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)tblHeaderUDF1).BeginInit();
         tblHeaderUDF1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)txtHeaderUDF1.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)searchLookSalesPerson.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)bsEmployees).BeginInit();
         ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
         ((System.ComponentModel.ISupportInitialize)pivotCartItems).BeginInit();
         contextMenuStrip1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)bsCartItems).BeginInit();
         ((System.ComponentModel.ISupportInitialize)repositoryItemIsSpecialOrder).BeginInit();
         ((System.ComponentModel.ISupportInitialize)repositoryItemPickedUp).BeginInit();
         ((System.ComponentModel.ISupportInitialize)repositoryItemRecieved).BeginInit();
         ((System.ComponentModel.ISupportInitialize)repoSubAddRemove).BeginInit();
         ((System.ComponentModel.ISupportInitialize)stackPanel6).BeginInit();
         stackPanel6.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)groupBarcode).BeginInit();
         groupBarcode.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)txtBarcode.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)groupSearch).BeginInit();
         SuspendLayout();
         // 
         // fieldPrice
         // 
         fieldPrice.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
         fieldPrice.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPrice.Appearance.Cell.Options.UseFont = true;
         fieldPrice.Appearance.Cell.Options.UseTextOptions = true;
         fieldPrice.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPrice.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPrice.Appearance.CellGrandTotal.Options.UseFont = true;
         fieldPrice.Appearance.CellGrandTotal.Options.UseTextOptions = true;
         fieldPrice.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPrice.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPrice.Appearance.CellTotal.Options.UseFont = true;
         fieldPrice.Appearance.CellTotal.Options.UseTextOptions = true;
         fieldPrice.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPrice.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPrice.Appearance.Header.Options.UseFont = true;
         fieldPrice.Appearance.Header.Options.UseTextOptions = true;
         fieldPrice.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPrice.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPrice.Appearance.Value.Options.UseFont = true;
         fieldPrice.Appearance.Value.Options.UseTextOptions = true;
         fieldPrice.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPrice.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPrice.Appearance.ValueGrandTotal.Options.UseFont = true;
         fieldPrice.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
         fieldPrice.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPrice.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPrice.Appearance.ValueTotal.Options.UseFont = true;
         fieldPrice.Appearance.ValueTotal.Options.UseTextOptions = true;
         fieldPrice.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPrice.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
         fieldPrice.AreaIndex = 0;
         fieldPrice.FieldName = "Price";
         fieldPrice.MinWidth = 70;
         fieldPrice.Name = "fieldPrice";
         fieldPrice.Options.AllowEdit = false;
         fieldPrice.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
         fieldPrice.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
         fieldPrice.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
         fieldPrice.Width = 82;
         // 
         // fieldQuantity
         // 
         fieldQuantity.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
         fieldQuantity.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldQuantity.Appearance.Cell.Options.UseFont = true;
         fieldQuantity.Appearance.Cell.Options.UseTextOptions = true;
         fieldQuantity.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldQuantity.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldQuantity.Appearance.CellGrandTotal.Options.UseFont = true;
         fieldQuantity.Appearance.CellGrandTotal.Options.UseTextOptions = true;
         fieldQuantity.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldQuantity.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldQuantity.Appearance.CellTotal.Options.UseFont = true;
         fieldQuantity.Appearance.CellTotal.Options.UseTextOptions = true;
         fieldQuantity.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldQuantity.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldQuantity.Appearance.Header.Options.UseFont = true;
         fieldQuantity.Appearance.Header.Options.UseTextOptions = true;
         fieldQuantity.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldQuantity.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldQuantity.Appearance.Value.Options.UseFont = true;
         fieldQuantity.Appearance.Value.Options.UseTextOptions = true;
         fieldQuantity.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldQuantity.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldQuantity.Appearance.ValueGrandTotal.Options.UseFont = true;
         fieldQuantity.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
         fieldQuantity.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldQuantity.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldQuantity.Appearance.ValueTotal.Options.UseFont = true;
         fieldQuantity.Appearance.ValueTotal.Options.UseTextOptions = true;
         fieldQuantity.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldQuantity.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
         fieldQuantity.AreaIndex = 1;
         fieldQuantity.CellFormat.FormatString = "0.##";
         fieldQuantity.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         fieldQuantity.FieldEdit = repoQuantity;
         fieldQuantity.FieldName = "Quantity";
         fieldQuantity.MinWidth = 58;
         fieldQuantity.Name = "fieldQuantity";
         fieldQuantity.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
         fieldQuantity.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
         fieldQuantity.TotalCellFormat.FormatString = "0.##";
         fieldQuantity.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         fieldQuantity.TotalValueFormat.FormatString = "0.##";
         fieldQuantity.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         fieldQuantity.ValueFormat.FormatString = "0.##";
         fieldQuantity.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         fieldQuantity.Width = 68;
         // 
         // repoQuantity
         // 
         repoQuantity.AutoHeight = false;
         repoQuantity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         repoQuantity.DisplayFormat.FormatString = "0.##";
         repoQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         repoQuantity.EditValueChangedDelay = 1000;
         repoQuantity.MaskSettings.Set("autoHideDecimalSeparator", true);
         repoQuantity.MaskSettings.Set("hideInsignificantZeros", true);
         repoQuantity.Name = "repoQuantity";
         repoQuantity.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.True;
         repoQuantity.UseMaskAsDisplayFormat = true;
         repoQuantity.Spin += repoQuantity_Spin;
         repoQuantity.EditValueChanged += repoQuantity_EditValueChanged;
         repoQuantity.KeyDown += repoQuantity_KeyDown;
         repoQuantity.Leave += repoQuantity_Leave;
         repoQuantity.MouseDown += repoQuantity_MouseDown;
         repoQuantity.MouseUp += repoQuantity_MouseUp;
         // 
         // fieldPriceAfterDiscount
         // 
         fieldPriceAfterDiscount.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
         fieldPriceAfterDiscount.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPriceAfterDiscount.Appearance.Cell.Options.UseFont = true;
         fieldPriceAfterDiscount.Appearance.Cell.Options.UseTextOptions = true;
         fieldPriceAfterDiscount.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPriceAfterDiscount.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPriceAfterDiscount.Appearance.CellGrandTotal.Options.UseFont = true;
         fieldPriceAfterDiscount.Appearance.CellGrandTotal.Options.UseTextOptions = true;
         fieldPriceAfterDiscount.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPriceAfterDiscount.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPriceAfterDiscount.Appearance.CellTotal.Options.UseFont = true;
         fieldPriceAfterDiscount.Appearance.CellTotal.Options.UseTextOptions = true;
         fieldPriceAfterDiscount.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPriceAfterDiscount.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPriceAfterDiscount.Appearance.Header.Options.UseFont = true;
         fieldPriceAfterDiscount.Appearance.Header.Options.UseTextOptions = true;
         fieldPriceAfterDiscount.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPriceAfterDiscount.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPriceAfterDiscount.Appearance.Value.Options.UseFont = true;
         fieldPriceAfterDiscount.Appearance.Value.Options.UseTextOptions = true;
         fieldPriceAfterDiscount.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPriceAfterDiscount.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPriceAfterDiscount.Appearance.ValueGrandTotal.Options.UseFont = true;
         fieldPriceAfterDiscount.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
         fieldPriceAfterDiscount.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPriceAfterDiscount.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldPriceAfterDiscount.Appearance.ValueTotal.Options.UseFont = true;
         fieldPriceAfterDiscount.Appearance.ValueTotal.Options.UseTextOptions = true;
         fieldPriceAfterDiscount.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldPriceAfterDiscount.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
         fieldPriceAfterDiscount.AreaIndex = 2;
         fieldPriceAfterDiscount.Caption = "Ext Price";
         fieldPriceAfterDiscount.CellFormat.FormatString = "C";
         fieldPriceAfterDiscount.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         fieldPriceAfterDiscount.FieldName = "PriceExt";
         fieldPriceAfterDiscount.MinWidth = 80;
         fieldPriceAfterDiscount.Name = "fieldPriceAfterDiscount";
         fieldPriceAfterDiscount.Options.AllowEdit = false;
         fieldPriceAfterDiscount.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
         fieldPriceAfterDiscount.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
         fieldPriceAfterDiscount.TotalCellFormat.FormatString = "C";
         fieldPriceAfterDiscount.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         fieldPriceAfterDiscount.TotalValueFormat.FormatString = "C";
         fieldPriceAfterDiscount.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         fieldPriceAfterDiscount.ValueFormat.FormatString = "C";
         fieldPriceAfterDiscount.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         fieldPriceAfterDiscount.Width = 93;
         // 
         // fieldSelected
         // 
         fieldSelected.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
         fieldSelected.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
         fieldSelected.AreaIndex = 2;
         fieldSelected.Caption = "  Selected";
         fieldSelected.FieldEdit = repositoryItemSelected;
         fieldSelected.FieldName = "Selected";
         fieldSelected.Name = "fieldSelected";
         fieldSelected.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
         fieldSelected.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
         fieldSelected.Visible = false;
         // 
         // repositoryItemSelected
         // 
         repositoryItemSelected.AutoHeight = false;
         repositoryItemSelected.Name = "repositoryItemSelected";
         repositoryItemSelected.CheckedChanged += repositoryItemSelected_CheckedChanged;
         repositoryItemSelected.EditValueChanging += repositoryItemSelected_EditValueChanging;
         // 
         // fieldDiscountPercent
         // 
         fieldDiscountPercent.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
         fieldDiscountPercent.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldDiscountPercent.Appearance.Cell.Options.UseFont = true;
         fieldDiscountPercent.Appearance.Cell.Options.UseTextOptions = true;
         fieldDiscountPercent.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldDiscountPercent.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldDiscountPercent.Appearance.CellGrandTotal.Options.UseFont = true;
         fieldDiscountPercent.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldDiscountPercent.Appearance.CellTotal.Options.UseFont = true;
         fieldDiscountPercent.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldDiscountPercent.Appearance.Header.Options.UseFont = true;
         fieldDiscountPercent.Appearance.Header.Options.UseTextOptions = true;
         fieldDiscountPercent.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldDiscountPercent.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldDiscountPercent.Appearance.Value.Options.UseFont = true;
         fieldDiscountPercent.Appearance.Value.Options.UseTextOptions = true;
         fieldDiscountPercent.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldDiscountPercent.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldDiscountPercent.Appearance.ValueGrandTotal.Options.UseFont = true;
         fieldDiscountPercent.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
         fieldDiscountPercent.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         fieldDiscountPercent.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         fieldDiscountPercent.Appearance.ValueTotal.Options.UseFont = true;
         fieldDiscountPercent.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
         fieldDiscountPercent.AreaIndex = 3;
         fieldDiscountPercent.Caption = "Discount %";
         fieldDiscountPercent.FieldName = "DiscountPercent";
         fieldDiscountPercent.Name = "fieldDiscountPercent";
         fieldDiscountPercent.Options.AllowEdit = false;
         fieldDiscountPercent.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
         fieldDiscountPercent.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
         fieldDiscountPercent.Width = 101;
         // 
         // tablePanel1
         // 
         tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 70F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 70F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 120F) });
         tablePanel1.Controls.Add(panelControl3);
         tablePanel1.Controls.Add(stackPanel8);
         tablePanel1.Controls.Add(stackPanel5);
         tablePanel1.Controls.Add(stackPanel2);
         tablePanel1.Controls.Add(pivotCartItems);
         tablePanel1.Controls.Add(stackPanel6);
         tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         tablePanel1.Location = new System.Drawing.Point(0, 0);
         tablePanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         tablePanel1.Name = "tablePanel1";
         tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 250F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 155F) });
         tablePanel1.Size = new System.Drawing.Size(1193, 768);
         tablePanel1.TabIndex = 1;
         // 
         // panelControl3
         // 
         tablePanel1.SetColumn(panelControl3, 0);
         tablePanel1.SetColumnSpan(panelControl3, 2);
         panelControl3.Controls.Add(btnSpeedMenu);
         panelControl3.Controls.Add(stackConfigure);
         panelControl3.Controls.Add(stackPanel1);
         panelControl3.Controls.Add(stackPanel4);
         panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
         panelControl3.Location = new System.Drawing.Point(0, 617);
         panelControl3.Margin = new System.Windows.Forms.Padding(0);
         panelControl3.Name = "panelControl3";
         tablePanel1.SetRow(panelControl3, 2);
         panelControl3.Size = new System.Drawing.Size(1060, 151);
         panelControl3.TabIndex = 121;
         panelControl3.Click += panelControl3_Click;
         // 
         // btnSpeedMenu
         // 
         btnSpeedMenu.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         btnSpeedMenu.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         btnSpeedMenu.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
         btnSpeedMenu.Appearance.Options.UseBackColor = true;
         btnSpeedMenu.Appearance.Options.UseFont = true;
         btnSpeedMenu.Location = new System.Drawing.Point(3, 113);
         btnSpeedMenu.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         btnSpeedMenu.Name = "btnSpeedMenu";
         btnSpeedMenu.Size = new System.Drawing.Size(115, 41);
         btnSpeedMenu.TabIndex = 107;
         btnSpeedMenu.Text = "Speed Menu";
         btnSpeedMenu.Click += btnSpeedMenu_Click;
         // 
         // stackConfigure
         // 
         stackConfigure.AutoSize = true;
         stackConfigure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         stackConfigure.Controls.Add(btnSetLayout);
         stackConfigure.Controls.Add(btnResetToDefault);
         stackConfigure.Controls.Add(btnConfigure);
         stackConfigure.Controls.Add(btnViewWorkOrders);
         stackConfigure.Controls.Add(btnTransactionNotes);
         stackConfigure.Location = new System.Drawing.Point(3, 4);
         stackConfigure.Margin = new System.Windows.Forms.Padding(1);
         stackConfigure.Name = "stackConfigure";
         stackConfigure.Size = new System.Drawing.Size(352, 44);
         stackConfigure.TabIndex = 86;
         stackConfigure.Click += stackPanel2_Click;
         // 
         // btnSetLayout
         // 
         btnSetLayout.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
         btnSetLayout.Appearance.Options.UseBackColor = true;
         btnSetLayout.AutoSize = true;
         btnSetLayout.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)a.GetObject("btnSetLayout.ImageOptions.SvgImage");
         btnSetLayout.Location = new System.Drawing.Point(3, 5);
         btnSetLayout.Name = "btnSetLayout";
         btnSetLayout.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
         btnSetLayout.Size = new System.Drawing.Size(66, 34);
         btnSetLayout.TabIndex = 0;
         btnSetLayout.ToolTip = "Save Layout";
         btnSetLayout.Visible = false;
         btnSetLayout.Click += btnSetLayout_Click;
         // 
         // btnResetToDefault
         // 
         btnResetToDefault.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
         btnResetToDefault.Appearance.Options.UseBackColor = true;
         btnResetToDefault.AutoSize = true;
         btnResetToDefault.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)a.GetObject("btnResetToDefault.ImageOptions.SvgImage");
         btnResetToDefault.Location = new System.Drawing.Point(75, 5);
         btnResetToDefault.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
         btnResetToDefault.Name = "btnResetToDefault";
         btnResetToDefault.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
         btnResetToDefault.Size = new System.Drawing.Size(66, 34);
         btnResetToDefault.TabIndex = 2;
         btnResetToDefault.ToolTip = "Reset to Default";
         btnResetToDefault.Visible = false;
         btnResetToDefault.Click += btnResetToDefault_Click;
         // 
         // btnConfigure
         // 
         btnConfigure.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         btnConfigure.Appearance.Options.UseBackColor = true;
         btnConfigure.AutoSize = true;
         btnConfigure.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)a.GetObject("btnConfigure.ImageOptions.SvgImage");
         btnConfigure.Location = new System.Drawing.Point(147, 5);
         btnConfigure.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
         btnConfigure.Name = "btnConfigure";
         btnConfigure.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
         btnConfigure.Size = new System.Drawing.Size(66, 34);
         btnConfigure.TabIndex = 1;
         btnConfigure.ToolTip = "Configure Layout";
         btnConfigure.Visible = false;
         btnConfigure.Click += btnConfigure_Click;
         // 
         // btnViewWorkOrders
         // 
         btnViewWorkOrders.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
         btnViewWorkOrders.Appearance.Options.UseBackColor = true;
         btnViewWorkOrders.AutoSize = true;
         btnViewWorkOrders.ImageOptions.Image = (System.Drawing.Image)a.GetObject("btnViewWorkOrders.ImageOptions.Image");
         btnViewWorkOrders.Location = new System.Drawing.Point(217, 5);
         btnViewWorkOrders.Margin = new System.Windows.Forms.Padding(1);
         btnViewWorkOrders.Name = "btnViewWorkOrders";
         btnViewWorkOrders.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
         btnViewWorkOrders.Size = new System.Drawing.Size(66, 34);
         btnViewWorkOrders.TabIndex = 3;
         btnViewWorkOrders.ToolTip = "Click to view WO's on this SO\r\n";
         btnViewWorkOrders.Visible = false;
         btnViewWorkOrders.Click += btnViewWorkOrders_Click;
         // 
         // btnTransactionNotes
         // 
         btnTransactionNotes.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
         btnTransactionNotes.Appearance.Options.UseBackColor = true;
         btnTransactionNotes.AutoSize = true;
         btnTransactionNotes.ImageOptions.Image = (System.Drawing.Image)a.GetObject("btnTransactionNotes.ImageOptions.Image");
         btnTransactionNotes.Location = new System.Drawing.Point(285, 5);
         btnTransactionNotes.Margin = new System.Windows.Forms.Padding(1);
         btnTransactionNotes.Name = "btnTransactionNotes";
         btnTransactionNotes.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
         btnTransactionNotes.Size = new System.Drawing.Size(66, 34);
         btnTransactionNotes.TabIndex = 4;
         btnTransactionNotes.ToolTip = "Click to view transaction notes";
         btnTransactionNotes.Click += btnTransactionNotes_Click;
         // 
         // stackPanel1
         // 
         stackPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         stackPanel1.Controls.Add(rtxtGrandTotal);
         stackPanel1.Controls.Add(rtxtNonCashTotal);
         stackPanel1.Controls.Add(rtxtTax);
         stackPanel1.Controls.Add(rtxtSubtotal);
         stackPanel1.Controls.Add(rtxtDiscounts);
         stackPanel1.Controls.Add(rtxtQO);
         stackPanel1.Controls.Add(rtxtQC);
         stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
         stackPanel1.Location = new System.Drawing.Point(115, 79);
         stackPanel1.Name = "stackPanel1";
         stackPanel1.Size = new System.Drawing.Size(941, 73);
         stackPanel1.TabIndex = 108;
         stackPanel1.Click += stackPanel2_Click;
         // 
         // rtxtGrandTotal
         // 
         rtxtGrandTotal.AllowFocused = false;
         rtxtGrandTotal.Caption = "Grand Total";
         rtxtGrandTotal.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         rtxtGrandTotal.CaptionForeColor = System.Drawing.Color.Black;
         rtxtGrandTotal.DisplayForeColor = System.Drawing.Color.Black;
         rtxtGrandTotal.DisplayFormatString = "C";
         rtxtGrandTotal.DisplayFormatType = DevExpress.Utils.FormatType.Numeric;
         rtxtGrandTotal.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
         rtxtGrandTotal.IsReadOnly = true;
         rtxtGrandTotal.Location = new System.Drawing.Point(777, 6);
         rtxtGrandTotal.Name = "rtxtGrandTotal";
         rtxtGrandTotal.Size = new System.Drawing.Size(161, 61);
         rtxtGrandTotal.TabIndex = 0;
         // 
         // rtxtNonCashTotal
         // 
         rtxtNonCashTotal.AllowFocused = false;
         rtxtNonCashTotal.Caption = "Total (Non-Cash)";
         rtxtNonCashTotal.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         rtxtNonCashTotal.CaptionForeColor = System.Drawing.Color.Black;
         rtxtNonCashTotal.DisplayForeColor = System.Drawing.Color.Black;
         rtxtNonCashTotal.DisplayFormatString = "C";
         rtxtNonCashTotal.DisplayFormatType = DevExpress.Utils.FormatType.Numeric;
         rtxtNonCashTotal.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
         rtxtNonCashTotal.IsReadOnly = true;
         rtxtNonCashTotal.Location = new System.Drawing.Point(629, 6);
         rtxtNonCashTotal.Name = "rtxtNonCashTotal";
         rtxtNonCashTotal.Size = new System.Drawing.Size(142, 60);
         rtxtNonCashTotal.TabIndex = 6;
         rtxtNonCashTotal.Visible = false;
         // 
         // rtxtTax
         // 
         rtxtTax.AllowFocused = false;
         rtxtTax.Caption = TaxLabelConst;
         rtxtTax.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         rtxtTax.CaptionForeColor = System.Drawing.Color.Black;
         rtxtTax.DisplayForeColor = System.Drawing.Color.Black;
         rtxtTax.DisplayFormatString = "C";
         rtxtTax.DisplayFormatType = DevExpress.Utils.FormatType.Numeric;
         rtxtTax.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
         rtxtTax.IsReadOnly = true;
         InitializeComponentPart2();
         InitializeComponentPart3();
         InitializeComponentPart4();
         InitializeComponentPart5();
         }

      #endregion
      }
   }
