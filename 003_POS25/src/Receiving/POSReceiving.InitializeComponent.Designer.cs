using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.ButtonsPanelControl;
using System.Drawing;
using System.Windows.Forms;
using RT_CoreUi.Controls;


namespace POS2_5.Receiving
{
    partial class POSReceiving
    {
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSReceiving));
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            chkQuickScan = new DevExpress.XtraEditors.CheckEdit();
            scanTextEdit1 = new RT_CoreUi.Controls.ScanVendorUPCTextEdit();
            rtGroupClosable1 = new RtGroupClosable();
            btnSave = new SimpleButton_Success(components);
            btnModifyFreightDiscount = new DevExpress.XtraEditors.SimpleButton();
            btnModifyCost = new DevExpress.XtraEditors.SimpleButton();
            btnReceivingRemaining = new SimpleButton_Question(components);
            btnRemoveRemainingFromPO = new SimpleButton_Danger(components);
            btnAbort = new SimpleButton_Danger(components);
            groupLabels = new DevExpress.XtraEditors.GroupControl();
            btnPrintLabels = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            btnLabelSelectNone = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            btnLabelSelectAll = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            progressPanelPODetails = new DevExpress.XtraWaitForm.ProgressPanel();
            groupControlItemList = new DevExpress.XtraEditors.GroupControl();
            gcItemsToReceive = new DevExpress.XtraGrid.GridControl();
            bsPurchaseOrderDetails = new BindingSource(components);
            gvItemsToReceive = new DevExpress.XtraGrid.Views.Grid.GridView();
            colVendorItemNum = new DevExpress.XtraGrid.Columns.GridColumn();
            colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            colOrderQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colPreviousReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantityReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            repoRecQty = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            colRemaining = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrintLebelx = new DevExpress.XtraGrid.Columns.GridColumn();
            colLastCost = new DevExpress.XtraGrid.Columns.GridColumn();
            colOrigCost = new DevExpress.XtraGrid.Columns.GridColumn();
            colEffectiveMarginPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            colFreightSpreadPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colPreferedPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colPreferredMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            colNewCostPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colNewCostExtPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colNewPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountSpreadPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colMfgPartNum = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitCostPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitCostExtPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            colByPalletOnly = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantityReceived_Pallet = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCaseQty = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            lblCalculatedTotal = new DevExpress.XtraEditors.LabelControl();
            lblStartDateTime = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            lblFreightCost = new DevExpress.XtraEditors.LabelControl();
            lblPONum = new DevExpress.XtraEditors.LabelControl();
            lblReceivingCost = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            lblEmployee = new DevExpress.XtraEditors.LabelControl();
            lblReceivedQty = new DevExpress.XtraEditors.LabelControl();
            lblWorkstation = new DevExpress.XtraEditors.LabelControl();
            labelReceivingCost = new DevExpress.XtraEditors.LabelControl();
            lblLocation = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            bgwLoadReceiving = new System.ComponentModel.BackgroundWorker();
            bgwSaveReceiving = new System.ComponentModel.BackgroundWorker();
            ReceivingIdleTimer = new Timer(components);
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            lblDiscountAmount = new DevExpress.XtraEditors.LabelControl();
            bgwRemoveRemaining = new System.ComponentModel.BackgroundWorker();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            lblVendorName = new DevExpress.XtraEditors.LabelControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            lblReferenceNum = new DevExpress.XtraEditors.LabelControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            lblPOTotalProducts = new DevExpress.XtraEditors.LabelControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            btnCreatePOInvoice = new DevExpress.XtraEditors.SimpleButton();
            btnUpdatePOInvoice = new DevExpress.XtraEditors.SimpleButton();
            btnViewNotes = new DevExpress.XtraEditors.HyperlinkLabelControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            txtReceivedOn = new DevExpress.XtraEditors.TextEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            txtInvoiceNumber = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkQuickScan.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scanTextEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rtGroupClosable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupLabels).BeginInit();
            groupLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControlItemList).BeginInit();
            groupControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcItemsToReceive).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsPurchaseOrderDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvItemsToReceive).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repoRecQty).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCaseQty).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel2).BeginInit();
            tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel3).BeginInit();
            tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl3).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel2).BeginInit();
            stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtReceivedOn.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtInvoiceNumber.Properties).BeginInit();
            SuspendLayout();
            // 
            // stackPanel1
            // 
            stackPanel1.Controls.Add(groupControl3);
            stackPanel1.Controls.Add(rtGroupClosable1);
            stackPanel1.Controls.Add(btnSave);
            stackPanel1.Controls.Add(btnModifyFreightDiscount);
            stackPanel1.Controls.Add(btnModifyCost);
            stackPanel1.Controls.Add(btnReceivingRemaining);
            stackPanel1.Controls.Add(btnRemoveRemainingFromPO);
            stackPanel1.Controls.Add(btnAbort);
            stackPanel1.Controls.Add(groupLabels);
            stackPanel1.Controls.Add(progressPanel1);
            stackPanel1.Controls.Add(progressPanelPODetails);
            stackPanel1.Dock = DockStyle.Right;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new Point(1355, 0);
            stackPanel1.Name = "stackPanel1";
            stackPanel1.Size = new Size(250, 726);
            stackPanel1.TabIndex = 14;
            // 
            // groupControl3
            // 
            groupControl3.AppearanceCaption.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            groupControl3.AppearanceCaption.Options.UseFont = true;
            groupControl3.Controls.Add(chkQuickScan);
            groupControl3.Controls.Add(scanTextEdit1);
            groupControl3.Location = new Point(6, 2);
            groupControl3.Margin = new Padding(3, 2, 3, 2);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new Size(238, 87);
            groupControl3.TabIndex = 28;
            groupControl3.Text = "Barcode Entry";
            // 
            // chkQuickScan
            // 
            chkQuickScan.Dock = DockStyle.Bottom;
            chkQuickScan.Location = new Point(2, 64);
            chkQuickScan.Name = "chkQuickScan";
            chkQuickScan.Properties.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            chkQuickScan.Properties.Appearance.Options.UseFont = true;
            chkQuickScan.Properties.Caption = "Quick Scan";
            chkQuickScan.Size = new Size(234, 21);
            chkQuickScan.TabIndex = 27;
            // 
            // scanTextEdit1
            // 
            scanTextEdit1.Dock = DockStyle.Fill;
            scanTextEdit1.Location = new Point(2, 24);
            scanTextEdit1.Margin = new Padding(3, 2, 3, 2);
            scanTextEdit1.Name = "scanTextEdit1";
            scanTextEdit1.Size = new Size(234, 36);
            scanTextEdit1.TabIndex = 25;
            // 
            // rtGroupClosable1
            // 
            rtGroupClosable1.CustomHeaderButtons.AddRange(new IBaseButton[] { new GroupBoxButton("[Close]", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, true, true, null, -1) });
            rtGroupClosable1.DefaultCaption = "Field List";
            rtGroupClosable1.Location = new Point(6, 94);
            rtGroupClosable1.Name = "rtGroupClosable1";
            rtGroupClosable1.ShowChildLevelNames = false;
            rtGroupClosable1.Size = new Size(238, 277);
            rtGroupClosable1.TabIndex = 29;
            rtGroupClosable1.Visible = false;
            // 
            // btnSave
            // 
            btnSave.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            btnSave.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSave.Appearance.Options.UseBackColor = true;
            btnSave.Appearance.Options.UseFont = true;
            btnSave.Location = new Point(4, 377);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(241, 35);
            btnSave.TabIndex = 2;
            btnSave.Text = "Save Receiving Document";
            btnSave.Click += btnSave_Click;
            // 
            // btnModifyFreightDiscount
            // 
            btnModifyFreightDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnModifyFreightDiscount.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnModifyFreightDiscount.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnModifyFreightDiscount.Appearance.Options.UseBackColor = true;
            btnModifyFreightDiscount.Appearance.Options.UseFont = true;
            btnModifyFreightDiscount.Location = new Point(4, 418);
            btnModifyFreightDiscount.Name = "btnModifyFreightDiscount";
            btnModifyFreightDiscount.Size = new Size(241, 35);
            btnModifyFreightDiscount.TabIndex = 20;
            btnModifyFreightDiscount.Text = "Modify Freight/Discount";
            btnModifyFreightDiscount.Click += btnModifyFreightDiscount_Click;
            // 
            // btnModifyCost
            // 
            btnModifyCost.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnModifyCost.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnModifyCost.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnModifyCost.Appearance.Options.UseBackColor = true;
            btnModifyCost.Appearance.Options.UseFont = true;
            btnModifyCost.Location = new Point(4, 459);
            btnModifyCost.Name = "btnModifyCost";
            btnModifyCost.Size = new Size(241, 35);
            btnModifyCost.TabIndex = 21;
            btnModifyCost.Text = "Modify Cost for Selected";
            btnModifyCost.Click += btnModifyCost_Click;
            // 
            // btnReceivingRemaining
            // 
            btnReceivingRemaining.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnReceivingRemaining.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnReceivingRemaining.Appearance.Options.UseBackColor = true;
            btnReceivingRemaining.Appearance.Options.UseFont = true;
            btnReceivingRemaining.Location = new Point(4, 500);
            btnReceivingRemaining.Name = "btnReceivingRemaining";
            btnReceivingRemaining.Size = new Size(241, 35);
            btnReceivingRemaining.TabIndex = 1;
            btnReceivingRemaining.Text = "Receive Remaining";
            btnReceivingRemaining.Click += btnReceivingRemaining_Click;
            // 
            // btnRemoveRemainingFromPO
            // 
            btnRemoveRemainingFromPO.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnRemoveRemainingFromPO.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnRemoveRemainingFromPO.Appearance.Options.UseBackColor = true;
            btnRemoveRemainingFromPO.Appearance.Options.UseFont = true;
            btnRemoveRemainingFromPO.Location = new Point(4, 541);
            btnRemoveRemainingFromPO.Name = "btnRemoveRemainingFromPO";
            btnRemoveRemainingFromPO.Size = new Size(241, 35);
            btnRemoveRemainingFromPO.TabIndex = 7;
            btnRemoveRemainingFromPO.Text = "Remove Remaining From PO";
            btnRemoveRemainingFromPO.Click += btnRemoveRemainingFromPO_Click;
            // 
            // btnAbort
            // 
            btnAbort.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnAbort.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAbort.Appearance.Options.UseBackColor = true;
            btnAbort.Appearance.Options.UseFont = true;
            btnAbort.Location = new Point(4, 582);
            btnAbort.Name = "btnAbort";
            btnAbort.Size = new Size(241, 35);
            btnAbort.TabIndex = 3;
            btnAbort.Text = "Abort Receiving Document";
            btnAbort.Click += btnAbort_Click;
            // 
            // groupLabels
            // 
            groupLabels.AppearanceCaption.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            groupLabels.AppearanceCaption.Options.UseFont = true;
            groupLabels.Controls.Add(btnPrintLabels);
            groupLabels.Controls.Add(btnLabelSelectNone);
            groupLabels.Controls.Add(btnLabelSelectAll);
            groupLabels.Location = new Point(4, 623);
            groupLabels.Name = "groupLabels";
            groupLabels.Size = new Size(241, 98);
            groupLabels.TabIndex = 6;
            groupLabels.Text = "Labels";
            // 
            // btnPrintLabels
            // 
            btnPrintLabels.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnPrintLabels.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnPrintLabels.Appearance.Options.UseBackColor = true;
            btnPrintLabels.Appearance.Options.UseFont = true;
            btnPrintLabels.Location = new Point(2, 63);
            btnPrintLabels.Name = "btnPrintLabels";
            btnPrintLabels.Size = new Size(117, 30);
            btnPrintLabels.TabIndex = 5;
            btnPrintLabels.Text = "Print Selected";
            btnPrintLabels.Click += btnPrintLabels_Click;
            // 
            // btnLabelSelectNone
            // 
            btnLabelSelectNone.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnLabelSelectNone.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnLabelSelectNone.Appearance.Options.UseBackColor = true;
            btnLabelSelectNone.Appearance.Options.UseFont = true;
            btnLabelSelectNone.Location = new Point(122, 27);
            btnLabelSelectNone.Name = "btnLabelSelectNone";
            btnLabelSelectNone.Size = new Size(117, 30);
            btnLabelSelectNone.TabIndex = 4;
            btnLabelSelectNone.Text = "Select None";
            btnLabelSelectNone.Click += btnLabelSelectNone_Click;
            // 
            // btnLabelSelectAll
            // 
            btnLabelSelectAll.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnLabelSelectAll.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnLabelSelectAll.Appearance.Options.UseBackColor = true;
            btnLabelSelectAll.Appearance.Options.UseFont = true;
            btnLabelSelectAll.Location = new Point(2, 27);
            btnLabelSelectAll.Name = "btnLabelSelectAll";
            btnLabelSelectAll.Size = new Size(117, 30);
            btnLabelSelectAll.TabIndex = 3;
            btnLabelSelectAll.Text = "Select All";
            btnLabelSelectAll.Click += btnLabelSelectAll_Click;
            // 
            // progressPanel1
            // 
            progressPanel1.Appearance.BackColor = Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.Caption = "Please Wait";
            progressPanel1.Description = "Saving Receiving Document...";
            progressPanel1.Location = new Point(2, 727);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.Size = new Size(246, 51);
            progressPanel1.TabIndex = 4;
            progressPanel1.Text = "progressPanel1";
            progressPanel1.Visible = false;
            // 
            // progressPanelPODetails
            // 
            progressPanelPODetails.Appearance.BackColor = Color.Transparent;
            progressPanelPODetails.Appearance.Options.UseBackColor = true;
            progressPanelPODetails.Caption = "Please Wait";
            progressPanelPODetails.Description = "Fetching Purchase Order Details...";
            progressPanelPODetails.Location = new Point(3, 784);
            progressPanelPODetails.Name = "progressPanelPODetails";
            progressPanelPODetails.Size = new Size(244, 51);
            progressPanelPODetails.TabIndex = 5;
            progressPanelPODetails.Text = "progressPanel2";
            progressPanelPODetails.Visible = false;
            // 
            // groupControlItemList
            // 
            groupControlItemList.AppearanceCaption.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            groupControlItemList.AppearanceCaption.Options.UseFont = true;
            tablePanel1.SetColumn(groupControlItemList, 0);
            tablePanel1.SetColumnSpan(groupControlItemList, 3);
            groupControlItemList.Controls.Add(gcItemsToReceive);
            groupControlItemList.Dock = DockStyle.Fill;
            groupControlItemList.Location = new Point(3, 165);
            groupControlItemList.Name = "groupControlItemList";
            tablePanel1.SetRow(groupControlItemList, 1);
            groupControlItemList.Size = new Size(1349, 558);
            groupControlItemList.TabIndex = 13;
            groupControlItemList.Text = "Items To Receive - F12 to change cost on selected row";
            // 
            // gcItemsToReceive
            // 
            gcItemsToReceive.DataSource = bsPurchaseOrderDetails;
            gcItemsToReceive.Dock = DockStyle.Fill;
            gcItemsToReceive.Location = new Point(2, 28);
            gcItemsToReceive.MainView = gvItemsToReceive;
            gcItemsToReceive.Name = "gcItemsToReceive";
            gcItemsToReceive.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemMemoEdit1, repoRecQty, repositoryItemCaseQty });
            gcItemsToReceive.Size = new Size(1345, 528);
            gcItemsToReceive.TabIndex = 0;
            gcItemsToReceive.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvItemsToReceive });
            // 
            // bsPurchaseOrderDetails
            // 
            bsPurchaseOrderDetails.DataSource = typeof(EntityServices.ViewModels.ReceivingDetailViewModel);
            // 
            // gvItemsToReceive
            // 
            gvItemsToReceive.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colVendorItemNum, colSku, colSkuExtended, colDescription, colSize1, colSize2, colColor, colOrderQuantity, colPreviousReceived, colQuantityReceived, colRemaining, colPrintLebelx, colLastCost, colOrigCost, colEffectiveMarginPerc, colFreightSpreadPrint, colPreferedPrice, colPreferredMargin, colNewCostPrint, colNewCostExtPrint, colNewPrice, colDiscountSpreadPrint, colMfgPartNum, colDescription2, colDescription3, colDescription4, colUnitCostPrint, colUnitCostExtPrint, colNotes, colByPalletOnly, colQuantityReceived_Pallet });
            gvItemsToReceive.GridControl = gcItemsToReceive;
            gvItemsToReceive.Name = "gvItemsToReceive";
            gvItemsToReceive.OptionsCustomization.AllowGroup = false;
            gvItemsToReceive.OptionsView.ShowGroupPanel = false;
            gvItemsToReceive.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colPreviousReceived, DevExpress.Data.ColumnSortOrder.Ascending) });
            gvItemsToReceive.Tag = "gvItemsToReceive_POSReceive";
            gvItemsToReceive.ShowCustomizationForm += gvItemsToReceive_ShowCustomizationForm;
            gvItemsToReceive.ShownEditor += gvItemsToReceive_ShownEditor;
            gvItemsToReceive.FocusedRowChanged += gvItemsToReceive_FocusedRowChanged;
            gvItemsToReceive.CellValueChanged += gvItemsToReceive_CellValueChanged;
            // 
            // colVendorItemNum
            // 
            colVendorItemNum.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colVendorItemNum.AppearanceCell.Options.UseFont = true;
            colVendorItemNum.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colVendorItemNum.AppearanceHeader.Options.UseFont = true;
            colVendorItemNum.Caption = "VIN";
            colVendorItemNum.FieldName = "VendorItemNum";
            colVendorItemNum.MaxWidth = 120;
            colVendorItemNum.MinWidth = 50;
            colVendorItemNum.Name = "colVendorItemNum";
            colVendorItemNum.OptionsColumn.AllowEdit = false;
            colVendorItemNum.Visible = true;
            colVendorItemNum.VisibleIndex = 1;
            colVendorItemNum.Width = 84;
            // 
            // colSku
            // 
            colSku.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colSku.AppearanceCell.Options.UseFont = true;
            colSku.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colSku.AppearanceHeader.Options.UseFont = true;
            colSku.FieldName = "Sku";
            colSku.MaxWidth = 100;
            colSku.MinWidth = 50;
            colSku.Name = "colSku";
            colSku.OptionsColumn.AllowEdit = false;
            colSku.Width = 76;
            // 
            // colSkuExtended
            // 
            colSkuExtended.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colSkuExtended.AppearanceCell.Options.UseFont = true;
            colSkuExtended.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colSkuExtended.AppearanceHeader.Options.UseFont = true;
            colSkuExtended.Caption = "SkuExt";
            colSkuExtended.FieldName = "SkuExtended";
            colSkuExtended.MaxWidth = 150;
            colSkuExtended.MinWidth = 50;
            colSkuExtended.Name = "colSkuExtended";
            colSkuExtended.OptionsColumn.AllowEdit = false;
            colSkuExtended.Visible = true;
            colSkuExtended.VisibleIndex = 2;
            colSkuExtended.Width = 66;
            // 
            // colDescription
            // 
            colDescription.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDescription.AppearanceCell.Options.UseFont = true;
            colDescription.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDescription.AppearanceHeader.Options.UseFont = true;
            colDescription.Caption = "Desc";
            colDescription.FieldName = "Description";
            colDescription.MinWidth = 100;
            colDescription.Name = "colDescription";
            colDescription.OptionsColumn.AllowEdit = false;
            colDescription.Visible = true;
            colDescription.VisibleIndex = 3;
            colDescription.Width = 134;
            // 
            // colSize1
            // 
            colSize1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colSize1.AppearanceCell.Options.UseFont = true;
            colSize1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colSize1.AppearanceHeader.Options.UseFont = true;
            colSize1.FieldName = "Size1";
            colSize1.MaxWidth = 100;
            colSize1.MinWidth = 50;
            colSize1.Name = "colSize1";
            colSize1.OptionsColumn.AllowEdit = false;
            colSize1.Width = 66;
            // 
            // colSize2
            // 
            colSize2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colSize2.AppearanceCell.Options.UseFont = true;
            colSize2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colSize2.AppearanceHeader.Options.UseFont = true;
            colSize2.FieldName = "Size2";
            colSize2.MaxWidth = 100;
            colSize2.MinWidth = 50;
            colSize2.Name = "colSize2";
            colSize2.OptionsColumn.AllowEdit = false;
            colSize2.Width = 66;
            // 
            // colColor
            // 
            colColor.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colColor.AppearanceCell.Options.UseFont = true;
            colColor.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colColor.AppearanceHeader.Options.UseFont = true;
            colColor.FieldName = "Color";
            colColor.MaxWidth = 100;
            colColor.MinWidth = 50;
            colColor.Name = "colColor";
            colColor.OptionsColumn.AllowEdit = false;
            colColor.Width = 66;
            // 
            // colOrderQuantity
            // 
            colOrderQuantity.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colOrderQuantity.AppearanceCell.Options.UseFont = true;
            colOrderQuantity.AppearanceCell.Options.UseTextOptions = true;
            colOrderQuantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colOrderQuantity.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colOrderQuantity.AppearanceHeader.Options.UseFont = true;
            colOrderQuantity.AppearanceHeader.Options.UseTextOptions = true;
            colOrderQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colOrderQuantity.Caption = "Order Qty";
            colOrderQuantity.DisplayFormat.FormatString = "0.##";
            colOrderQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colOrderQuantity.FieldName = "OrderQuantity";
            colOrderQuantity.MaxWidth = 150;
            colOrderQuantity.MinWidth = 80;
            colOrderQuantity.Name = "colOrderQuantity";
            colOrderQuantity.OptionsColumn.AllowEdit = false;
            colOrderQuantity.Visible = true;
            colOrderQuantity.VisibleIndex = 11;
            colOrderQuantity.Width = 85;
            // 
            // colPreviousReceived
            // 
            colPreviousReceived.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colPreviousReceived.AppearanceCell.Options.UseFont = true;
            colPreviousReceived.AppearanceCell.Options.UseTextOptions = true;
            colPreviousReceived.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colPreviousReceived.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colPreviousReceived.AppearanceHeader.Options.UseFont = true;
            colPreviousReceived.AppearanceHeader.Options.UseTextOptions = true;
            colPreviousReceived.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colPreviousReceived.Caption = "Prev Rec";
            colPreviousReceived.DisplayFormat.FormatString = "0.##";
            colPreviousReceived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPreviousReceived.FieldName = "PreviousReceived";
            colPreviousReceived.MaxWidth = 100;
            colPreviousReceived.MinWidth = 50;
            colPreviousReceived.Name = "colPreviousReceived";
            colPreviousReceived.OptionsColumn.AllowEdit = false;
            colPreviousReceived.Visible = true;
            colPreviousReceived.VisibleIndex = 10;
            colPreviousReceived.Width = 88;
            // 
            // colQuantityReceived
            // 
            colQuantityReceived.AppearanceCell.BackColor = SystemColors.ActiveCaption;
            colQuantityReceived.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colQuantityReceived.AppearanceCell.Options.UseBackColor = true;
            colQuantityReceived.AppearanceCell.Options.UseFont = true;
            colQuantityReceived.AppearanceCell.Options.UseTextOptions = true;
            colQuantityReceived.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colQuantityReceived.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colQuantityReceived.AppearanceHeader.Options.UseFont = true;
            colQuantityReceived.AppearanceHeader.Options.UseTextOptions = true;
            colQuantityReceived.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colQuantityReceived.Caption = "Qty Rec";
            colQuantityReceived.ColumnEdit = repoRecQty;
            colQuantityReceived.DisplayFormat.FormatString = "0.##";
            colQuantityReceived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQuantityReceived.FieldName = "QuantityReceived";
            colQuantityReceived.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            colQuantityReceived.MaxWidth = 150;
            colQuantityReceived.MinWidth = 80;
            colQuantityReceived.Name = "colQuantityReceived";
            colQuantityReceived.Visible = true;
            colQuantityReceived.VisibleIndex = 13;
            colQuantityReceived.Width = 99;
            // 
            // repoRecQty
            // 
            repoRecQty.AutoHeight = false;
            repoRecQty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repoRecQty.EditValueChangedDelay = 500;
            repoRecQty.IsFloatValue = false;
            repoRecQty.MaskSettings.Set("mask", "N00");
            repoRecQty.Name = "repoRecQty";
            repoRecQty.EditValueChanged += repoRecQty_EditValueChanged;
            // 
            // colRemaining
            // 
            colRemaining.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colRemaining.AppearanceCell.Options.UseFont = true;
            colRemaining.AppearanceCell.Options.UseTextOptions = true;
            colRemaining.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colRemaining.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colRemaining.AppearanceHeader.Options.UseFont = true;
            colRemaining.AppearanceHeader.Options.UseTextOptions = true;
            colRemaining.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colRemaining.Caption = "Remaining";
            colRemaining.FieldName = "Remaining";
            colRemaining.MaxWidth = 150;
            colRemaining.MinWidth = 50;
            colRemaining.Name = "colRemaining";
            colRemaining.OptionsColumn.AllowEdit = false;
            colRemaining.Visible = true;
            colRemaining.VisibleIndex = 12;
            colRemaining.Width = 94;
            // 
            // colPrintLebelx
            // 
            colPrintLebelx.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colPrintLebelx.AppearanceCell.Options.UseFont = true;
            colPrintLebelx.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colPrintLebelx.AppearanceHeader.Options.UseFont = true;
            colPrintLebelx.Caption = "Print Labels";
            colPrintLebelx.FieldName = "PrintLabels";
            colPrintLebelx.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            colPrintLebelx.MaxWidth = 100;
            colPrintLebelx.Name = "colPrintLebelx";
            colPrintLebelx.Visible = true;
            colPrintLebelx.VisibleIndex = 15;
            colPrintLebelx.Width = 93;
            // 
            // colLastCost
            // 
            colLastCost.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colLastCost.AppearanceCell.Options.UseFont = true;
            colLastCost.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colLastCost.AppearanceHeader.Options.UseFont = true;
            colLastCost.FieldName = "LastCost";
            colLastCost.Name = "colLastCost";
            colLastCost.OptionsColumn.AllowEdit = false;
            colLastCost.Width = 74;
            // 
            // colOrigCost
            // 
            colOrigCost.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colOrigCost.AppearanceCell.Options.UseFont = true;
            colOrigCost.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colOrigCost.AppearanceHeader.Options.UseFont = true;
            colOrigCost.FieldName = "OrigCost";
            colOrigCost.Name = "colOrigCost";
            colOrigCost.OptionsColumn.AllowEdit = false;
            colOrigCost.Width = 78;
            // 
            // colEffectiveMarginPerc
            // 
            colEffectiveMarginPerc.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colEffectiveMarginPerc.AppearanceCell.Options.UseFont = true;
            colEffectiveMarginPerc.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colEffectiveMarginPerc.AppearanceHeader.Options.UseFont = true;
            colEffectiveMarginPerc.Caption = "Effective Margin %";
            colEffectiveMarginPerc.DisplayFormat.FormatString = "P";
            colEffectiveMarginPerc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colEffectiveMarginPerc.FieldName = "EffectiveMarginPerc";
            colEffectiveMarginPerc.MaxWidth = 100;
            colEffectiveMarginPerc.Name = "colEffectiveMarginPerc";
            colEffectiveMarginPerc.OptionsColumn.AllowEdit = false;
            // 
            // colFreightSpreadPrint
            // 
            colFreightSpreadPrint.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colFreightSpreadPrint.AppearanceCell.Options.UseFont = true;
            colFreightSpreadPrint.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colFreightSpreadPrint.AppearanceHeader.Options.UseFont = true;
            colFreightSpreadPrint.Caption = "Freight";
            colFreightSpreadPrint.FieldName = "FreightSpreadPrint";
            colFreightSpreadPrint.MaxWidth = 120;
            colFreightSpreadPrint.Name = "colFreightSpreadPrint";
            colFreightSpreadPrint.OptionsColumn.AllowEdit = false;
            colFreightSpreadPrint.Visible = true;
            colFreightSpreadPrint.VisibleIndex = 7;
            colFreightSpreadPrint.Width = 70;
            // 
            // colPreferedPrice
            // 
            colPreferedPrice.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colPreferedPrice.AppearanceCell.Options.UseFont = true;
            colPreferedPrice.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colPreferedPrice.AppearanceHeader.Options.UseFont = true;
            colPreferedPrice.FieldName = "PreferedPrice";
            colPreferedPrice.MaxWidth = 100;
            colPreferedPrice.Name = "colPreferedPrice";
            colPreferedPrice.OptionsColumn.AllowEdit = false;
            // 
            // colPreferredMargin
            // 
            colPreferredMargin.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colPreferredMargin.AppearanceCell.Options.UseFont = true;
            colPreferredMargin.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colPreferredMargin.AppearanceHeader.Options.UseFont = true;
            colPreferredMargin.DisplayFormat.FormatString = "P";
            colPreferredMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPreferredMargin.FieldName = "PreferredMargin";
            colPreferredMargin.MaxWidth = 100;
            colPreferredMargin.Name = "colPreferredMargin";
            colPreferredMargin.OptionsColumn.AllowEdit = false;
            // 
            // colNewCostPrint
            // 
            colNewCostPrint.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colNewCostPrint.AppearanceCell.Options.UseFont = true;
            colNewCostPrint.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colNewCostPrint.AppearanceHeader.Options.UseFont = true;
            colNewCostPrint.Caption = "New Cost";
            colNewCostPrint.FieldName = "NewCostPrint";
            colNewCostPrint.MaxWidth = 120;
            colNewCostPrint.Name = "colNewCostPrint";
            colNewCostPrint.OptionsColumn.AllowEdit = false;
            colNewCostPrint.Visible = true;
            colNewCostPrint.VisibleIndex = 8;
            colNewCostPrint.Width = 80;
            // 
            // colNewCostExtPrint
            // 
            colNewCostExtPrint.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colNewCostExtPrint.AppearanceCell.Options.UseFont = true;
            colNewCostExtPrint.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colNewCostExtPrint.AppearanceHeader.Options.UseFont = true;
            colNewCostExtPrint.Caption = "New Cost Ext";
            colNewCostExtPrint.FieldName = "NewCostExtPrint";
            colNewCostExtPrint.MaxWidth = 120;
            colNewCostExtPrint.Name = "colNewCostExtPrint";
            colNewCostExtPrint.OptionsColumn.AllowEdit = false;
            colNewCostExtPrint.Visible = true;
            colNewCostExtPrint.VisibleIndex = 9;
            colNewCostExtPrint.Width = 110;
            // 
            // colNewPrice
            // 
            colNewPrice.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colNewPrice.AppearanceCell.Options.UseFont = true;
            colNewPrice.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colNewPrice.AppearanceHeader.Options.UseFont = true;
            colNewPrice.FieldName = "NewPrice";
            colNewPrice.MaxWidth = 100;
            colNewPrice.Name = "colNewPrice";
            colNewPrice.OptionsColumn.AllowEdit = false;
            // 
            // colDiscountSpreadPrint
            // 
            colDiscountSpreadPrint.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDiscountSpreadPrint.AppearanceCell.Options.UseFont = true;
            colDiscountSpreadPrint.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDiscountSpreadPrint.AppearanceHeader.Options.UseFont = true;
            colDiscountSpreadPrint.Caption = "Discount";
            colDiscountSpreadPrint.FieldName = "DiscountSpreadPrint";
            colDiscountSpreadPrint.MaxWidth = 120;
            colDiscountSpreadPrint.Name = "colDiscountSpreadPrint";
            colDiscountSpreadPrint.OptionsColumn.AllowEdit = false;
            colDiscountSpreadPrint.Visible = true;
            colDiscountSpreadPrint.VisibleIndex = 6;
            colDiscountSpreadPrint.Width = 81;
            // 
            // colMfgPartNum
            // 
            colMfgPartNum.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colMfgPartNum.AppearanceCell.Options.UseFont = true;
            colMfgPartNum.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colMfgPartNum.AppearanceHeader.Options.UseFont = true;
            colMfgPartNum.Caption = "MFG Part #";
            colMfgPartNum.FieldName = "MfgPartNum";
            colMfgPartNum.Name = "colMfgPartNum";
            colMfgPartNum.OptionsColumn.AllowEdit = false;
            colMfgPartNum.Visible = true;
            colMfgPartNum.VisibleIndex = 0;
            colMfgPartNum.Width = 121;
            // 
            // colDescription2
            // 
            colDescription2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDescription2.AppearanceCell.Options.UseFont = true;
            colDescription2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDescription2.AppearanceHeader.Options.UseFont = true;
            colDescription2.Caption = "Desc2";
            colDescription2.FieldName = "Description2";
            colDescription2.Name = "colDescription2";
            colDescription2.OptionsColumn.AllowEdit = false;
            // 
            // colDescription3
            // 
            colDescription3.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDescription3.AppearanceCell.Options.UseFont = true;
            colDescription3.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDescription3.AppearanceHeader.Options.UseFont = true;
            colDescription3.Caption = "Desc3";
            colDescription3.FieldName = "Description3";
            colDescription3.Name = "colDescription3";
            colDescription3.OptionsColumn.AllowEdit = false;
            // 
            // colDescription4
            // 
            colDescription4.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDescription4.AppearanceCell.Options.UseFont = true;
            colDescription4.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colDescription4.AppearanceHeader.Options.UseFont = true;
            colDescription4.Caption = "Desc4";
            colDescription4.FieldName = "Description4";
            colDescription4.Name = "colDescription4";
            colDescription4.OptionsColumn.AllowEdit = false;
            // 
            // colUnitCostPrint
            // 
            colUnitCostPrint.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colUnitCostPrint.AppearanceCell.Options.UseFont = true;
            colUnitCostPrint.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colUnitCostPrint.AppearanceHeader.Options.UseFont = true;
            colUnitCostPrint.Caption = "Cost";
            colUnitCostPrint.FieldName = "UnitCostPrint";
            colUnitCostPrint.Name = "colUnitCostPrint";
            colUnitCostPrint.OptionsColumn.AllowEdit = false;
            colUnitCostPrint.Visible = true;
            colUnitCostPrint.VisibleIndex = 5;
            // 
            // colUnitCostExtPrint
            // 
            colUnitCostExtPrint.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colUnitCostExtPrint.AppearanceCell.Options.UseFont = true;
            colUnitCostExtPrint.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colUnitCostExtPrint.AppearanceHeader.Options.UseFont = true;
            colUnitCostExtPrint.Caption = "CostExt";
            colUnitCostExtPrint.FieldName = "UnitCostExtPrint";
            colUnitCostExtPrint.Name = "colUnitCostExtPrint";
            colUnitCostExtPrint.OptionsColumn.AllowEdit = false;
            // 
            // colNotes
            // 
            colNotes.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colNotes.AppearanceCell.Options.UseFont = true;
            colNotes.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colNotes.AppearanceHeader.Options.UseFont = true;
            colNotes.ColumnEdit = repositoryItemMemoEdit1;
            colNotes.FieldName = "Notes";
            colNotes.Name = "colNotes";
            colNotes.Visible = true;
            colNotes.VisibleIndex = 4;
            // 
            // repositoryItemMemoEdit1
            // 
            repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // colByPalletOnly
            // 
            colByPalletOnly.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colByPalletOnly.AppearanceCell.Options.UseFont = true;
            colByPalletOnly.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colByPalletOnly.AppearanceHeader.Options.UseFont = true;
            colByPalletOnly.Caption = "By Case Only";
            colByPalletOnly.FieldName = "ByPalletOnly";
            colByPalletOnly.Name = "colByPalletOnly";
            colByPalletOnly.OptionsColumn.AllowEdit = false;
            // 
            // colQuantityReceived_Pallet
            // 
            colQuantityReceived_Pallet.AppearanceCell.BackColor = SystemColors.ActiveCaption;
            colQuantityReceived_Pallet.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colQuantityReceived_Pallet.AppearanceCell.Options.UseBackColor = true;
            colQuantityReceived_Pallet.AppearanceCell.Options.UseFont = true;
            colQuantityReceived_Pallet.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            colQuantityReceived_Pallet.AppearanceHeader.Options.UseFont = true;
            colQuantityReceived_Pallet.Caption = "Rec Case Qty";
            colQuantityReceived_Pallet.ColumnEdit = repositoryItemCaseQty;
            colQuantityReceived_Pallet.FieldName = "QuantityReceived_Pallet";
            colQuantityReceived_Pallet.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            colQuantityReceived_Pallet.Name = "colQuantityReceived_Pallet";
            colQuantityReceived_Pallet.Visible = true;
            colQuantityReceived_Pallet.VisibleIndex = 14;
            // 
            // repositoryItemCaseQty
            // 
            repositoryItemCaseQty.AutoHeight = false;
            repositoryItemCaseQty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemCaseQty.MaskSettings.Set("mask", "");
            repositoryItemCaseQty.Name = "repositoryItemCaseQty";
            repositoryItemCaseQty.UseMaskAsDisplayFormat = true;
            repositoryItemCaseQty.EditValueChanged += repositoryItemCaseQty_EditValueChanged;
            repositoryItemCaseQty.EditValueChanging += repositoryItemCaseQty_EditValueChanging;
            // 
            // lblCalculatedTotal
            // 
            lblCalculatedTotal.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCalculatedTotal.Appearance.Options.UseFont = true;
            lblCalculatedTotal.Appearance.Options.UseTextOptions = true;
            lblCalculatedTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel2.SetColumn(lblCalculatedTotal, 1);
            lblCalculatedTotal.Dock = DockStyle.Fill;
            lblCalculatedTotal.Location = new Point(68, 102);
            lblCalculatedTotal.Name = "lblCalculatedTotal";
            tablePanel2.SetRow(lblCalculatedTotal, 3);
            lblCalculatedTotal.Size = new Size(334, 25);
            lblCalculatedTotal.TabIndex = 12;
            lblCalculatedTotal.Text = "$0.00";
            // 
            // lblStartDateTime
            // 
            lblStartDateTime.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblStartDateTime.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(lblStartDateTime, 1);
            lblStartDateTime.Location = new Point(89, 134);
            lblStartDateTime.Name = "lblStartDateTime";
            tablePanel3.SetRow(lblStartDateTime, 5);
            lblStartDateTime.Size = new Size(10, 17);
            lblStartDateTime.TabIndex = 8;
            lblStartDateTime.Text = "--";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl9.Appearance.Options.UseFont = true;
            tablePanel2.SetColumn(labelControl9, 0);
            labelControl9.Dock = DockStyle.Fill;
            labelControl9.Location = new Point(3, 102);
            labelControl9.Name = "labelControl9";
            tablePanel2.SetRow(labelControl9, 3);
            labelControl9.Size = new Size(59, 25);
            labelControl9.TabIndex = 4;
            labelControl9.Text = "Total:";
            // 
            // lblFreightCost
            // 
            lblFreightCost.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFreightCost.Appearance.Options.UseFont = true;
            lblFreightCost.Appearance.Options.UseTextOptions = true;
            lblFreightCost.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel2.SetColumn(lblFreightCost, 1);
            lblFreightCost.Dock = DockStyle.Fill;
            lblFreightCost.Location = new Point(68, 69);
            lblFreightCost.Name = "lblFreightCost";
            tablePanel2.SetRow(lblFreightCost, 2);
            lblFreightCost.Size = new Size(334, 27);
            lblFreightCost.TabIndex = 11;
            lblFreightCost.Text = "$0.00";
            // 
            // lblPONum
            // 
            lblPONum.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPONum.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(lblPONum, 1);
            lblPONum.Dock = DockStyle.Fill;
            lblPONum.Location = new Point(89, 107);
            lblPONum.Name = "lblPONum";
            tablePanel3.SetRow(lblPONum, 4);
            lblPONum.Size = new Size(248, 20);
            lblPONum.TabIndex = 7;
            lblPONum.Text = "--";
            // 
            // lblReceivingCost
            // 
            lblReceivingCost.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblReceivingCost.Appearance.Options.UseFont = true;
            lblReceivingCost.Appearance.Options.UseTextOptions = true;
            lblReceivingCost.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel2.SetColumn(lblReceivingCost, 1);
            lblReceivingCost.Dock = DockStyle.Fill;
            lblReceivingCost.Location = new Point(68, 3);
            lblReceivingCost.Name = "lblReceivingCost";
            tablePanel2.SetRow(lblReceivingCost, 0);
            lblReceivingCost.Size = new Size(334, 27);
            lblReceivingCost.TabIndex = 10;
            lblReceivingCost.Text = "$0.00";
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl5.Appearance.Options.UseFont = true;
            tablePanel2.SetColumn(labelControl5, 0);
            labelControl5.Dock = DockStyle.Fill;
            labelControl5.Location = new Point(3, 69);
            labelControl5.Name = "labelControl5";
            tablePanel2.SetRow(labelControl5, 2);
            labelControl5.Size = new Size(59, 27);
            labelControl5.TabIndex = 3;
            labelControl5.Text = "Freight:";
            // 
            // lblEmployee
            // 
            lblEmployee.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblEmployee.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(lblEmployee, 1);
            lblEmployee.Dock = DockStyle.Fill;
            lblEmployee.Location = new Point(89, 81);
            lblEmployee.Name = "lblEmployee";
            tablePanel3.SetRow(lblEmployee, 3);
            lblEmployee.Size = new Size(248, 20);
            lblEmployee.TabIndex = 6;
            lblEmployee.Text = "--";
            // 
            // lblReceivedQty
            // 
            lblReceivedQty.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblReceivedQty.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblReceivedQty.Appearance.Options.UseFont = true;
            lblReceivedQty.Location = new Point(104, 136);
            lblReceivedQty.Name = "lblReceivedQty";
            lblReceivedQty.Size = new Size(7, 17);
            lblReceivedQty.TabIndex = 9;
            lblReceivedQty.Text = "0";
            // 
            // lblWorkstation
            // 
            lblWorkstation.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblWorkstation.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(lblWorkstation, 1);
            lblWorkstation.Dock = DockStyle.Fill;
            lblWorkstation.Location = new Point(89, 55);
            lblWorkstation.Name = "lblWorkstation";
            tablePanel3.SetRow(lblWorkstation, 2);
            lblWorkstation.Size = new Size(248, 20);
            lblWorkstation.TabIndex = 5;
            lblWorkstation.Text = "--";
            // 
            // labelReceivingCost
            // 
            labelReceivingCost.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelReceivingCost.Appearance.Options.UseFont = true;
            tablePanel2.SetColumn(labelReceivingCost, 0);
            labelReceivingCost.Dock = DockStyle.Fill;
            labelReceivingCost.Location = new Point(3, 3);
            labelReceivingCost.Name = "labelReceivingCost";
            tablePanel2.SetRow(labelReceivingCost, 0);
            labelReceivingCost.Size = new Size(59, 27);
            labelReceivingCost.TabIndex = 2;
            labelReceivingCost.Text = "Cost:";
            // 
            // lblLocation
            // 
            lblLocation.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLocation.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(lblLocation, 1);
            lblLocation.Dock = DockStyle.Fill;
            lblLocation.Location = new Point(89, 29);
            lblLocation.Name = "lblLocation";
            tablePanel3.SetRow(lblLocation, 1);
            lblLocation.Size = new Size(248, 20);
            lblLocation.TabIndex = 4;
            lblLocation.Text = "--";
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl4.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(labelControl4, 0);
            labelControl4.Location = new Point(3, 134);
            labelControl4.Name = "labelControl4";
            tablePanel3.SetRow(labelControl4, 5);
            labelControl4.Size = new Size(70, 17);
            labelControl4.TabIndex = 3;
            labelControl4.Text = "Date/Time:";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl3.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(labelControl3, 0);
            labelControl3.Dock = DockStyle.Fill;
            labelControl3.Location = new Point(3, 81);
            labelControl3.Name = "labelControl3";
            tablePanel3.SetRow(labelControl3, 3);
            labelControl3.Size = new Size(80, 20);
            labelControl3.TabIndex = 2;
            labelControl3.Text = "Employee:";
            // 
            // labelControl7
            // 
            labelControl7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelControl7.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl7.Appearance.Options.UseFont = true;
            labelControl7.Location = new Point(3, 133);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new Size(89, 17);
            labelControl7.TabIndex = 1;
            labelControl7.Text = "Qty Receiving:";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl2.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(labelControl2, 0);
            labelControl2.Dock = DockStyle.Fill;
            labelControl2.Location = new Point(3, 55);
            labelControl2.Name = "labelControl2";
            tablePanel3.SetRow(labelControl2, 2);
            labelControl2.Size = new Size(80, 20);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Workstation:";
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl8.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(labelControl8, 0);
            labelControl8.Dock = DockStyle.Fill;
            labelControl8.Location = new Point(3, 107);
            labelControl8.Name = "labelControl8";
            tablePanel3.SetRow(labelControl8, 4);
            labelControl8.Size = new Size(80, 20);
            labelControl8.TabIndex = 0;
            labelControl8.Text = "PO #:";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl1.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(labelControl1, 0);
            labelControl1.Dock = DockStyle.Fill;
            labelControl1.Location = new Point(3, 29);
            labelControl1.Name = "labelControl1";
            tablePanel3.SetRow(labelControl1, 1);
            labelControl1.Size = new Size(80, 20);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Location:";
            // 
            // bgwLoadReceiving
            // 
            bgwLoadReceiving.DoWork += bgwLoadReceiving_DoWork;
            bgwLoadReceiving.RunWorkerCompleted += bgwLoadReceiving_RunWorkerCompleted;
            // 
            // bgwSaveReceiving
            // 
            bgwSaveReceiving.DoWork += bgwSaveReceiving_DoWork;
            bgwSaveReceiving.RunWorkerCompleted += bgwSaveReceiving_RunWorkerCompleted;
            // 
            // ReceivingIdleTimer
            // 
            ReceivingIdleTimer.Interval = 120000;
            ReceivingIdleTimer.Tick += ReceivingIdleTimer_Tick;
            // 
            // labelControl11
            // 
            labelControl11.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl11.Appearance.Options.UseFont = true;
            tablePanel2.SetColumn(labelControl11, 0);
            labelControl11.Dock = DockStyle.Fill;
            labelControl11.Location = new Point(3, 36);
            labelControl11.Name = "labelControl11";
            tablePanel2.SetRow(labelControl11, 1);
            labelControl11.Size = new Size(59, 27);
            labelControl11.TabIndex = 17;
            labelControl11.Text = "Discount:";
            // 
            // lblDiscountAmount
            // 
            lblDiscountAmount.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDiscountAmount.Appearance.Options.UseFont = true;
            lblDiscountAmount.Appearance.Options.UseTextOptions = true;
            lblDiscountAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel2.SetColumn(lblDiscountAmount, 1);
            lblDiscountAmount.Dock = DockStyle.Fill;
            lblDiscountAmount.Location = new Point(68, 36);
            lblDiscountAmount.Name = "lblDiscountAmount";
            tablePanel2.SetRow(lblDiscountAmount, 1);
            lblDiscountAmount.Size = new Size(334, 27);
            lblDiscountAmount.TabIndex = 18;
            lblDiscountAmount.Text = "$0.00";
            // 
            // bgwRemoveRemaining
            // 
            bgwRemoveRemaining.DoWork += bgwRemoveRemaining_DoWork;
            bgwRemoveRemaining.RunWorkerCompleted += bgwRemoveRemaining_RunWorkerCompleted;
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26.44F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 35F) });
            tablePanel1.Controls.Add(groupControl2);
            tablePanel1.Controls.Add(tablePanel3);
            tablePanel1.Controls.Add(panelControl3);
            tablePanel1.Controls.Add(groupControlItemList);
            tablePanel1.Dock = DockStyle.Fill;
            tablePanel1.Location = new Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 162F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F) });
            tablePanel1.Size = new Size(1355, 726);
            tablePanel1.TabIndex = 23;
            // 
            // groupControl2
            // 
            groupControl2.AppearanceCaption.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            groupControl2.AppearanceCaption.Options.UseFont = true;
            tablePanel1.SetColumn(groupControl2, 2);
            groupControl2.Controls.Add(tablePanel2);
            groupControl2.Dock = DockStyle.Fill;
            groupControl2.Location = new Point(943, 3);
            groupControl2.Name = "groupControl2";
            tablePanel1.SetRow(groupControl2, 0);
            groupControl2.Size = new Size(409, 156);
            groupControl2.TabIndex = 19;
            groupControl2.Text = "Receiving Info";
            // 
            // tablePanel2
            // 
            tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 22.82F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 37.18F) });
            tablePanel2.Controls.Add(lblCalculatedTotal);
            tablePanel2.Controls.Add(labelControl9);
            tablePanel2.Controls.Add(lblFreightCost);
            tablePanel2.Controls.Add(labelReceivingCost);
            tablePanel2.Controls.Add(lblDiscountAmount);
            tablePanel2.Controls.Add(labelControl5);
            tablePanel2.Controls.Add(lblReceivingCost);
            tablePanel2.Controls.Add(labelControl11);
            tablePanel2.Dock = DockStyle.Fill;
            tablePanel2.Location = new Point(2, 24);
            tablePanel2.Name = "tablePanel2";
            tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F) });
            tablePanel2.Size = new Size(405, 130);
            tablePanel2.TabIndex = 12;
            // 
            // tablePanel3
            // 
            tablePanel1.SetColumn(tablePanel3, 0);
            tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 55F) });
            tablePanel3.Controls.Add(lblVendorName);
            tablePanel3.Controls.Add(labelControl12);
            tablePanel3.Controls.Add(lblStartDateTime);
            tablePanel3.Controls.Add(labelControl4);
            tablePanel3.Controls.Add(lblPONum);
            tablePanel3.Controls.Add(lblEmployee);
            tablePanel3.Controls.Add(labelControl2);
            tablePanel3.Controls.Add(labelControl1);
            tablePanel3.Controls.Add(lblWorkstation);
            tablePanel3.Controls.Add(labelControl3);
            tablePanel3.Controls.Add(lblLocation);
            tablePanel3.Controls.Add(labelControl8);
            tablePanel3.Dock = DockStyle.Fill;
            tablePanel3.Location = new Point(3, 3);
            tablePanel3.Name = "tablePanel3";
            tablePanel1.SetRow(tablePanel3, 0);
            tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F) });
            tablePanel3.Size = new Size(340, 156);
            tablePanel3.TabIndex = 12;
            // 
            // lblVendorName
            // 
            lblVendorName.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblVendorName.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(lblVendorName, 1);
            lblVendorName.Dock = DockStyle.Fill;
            lblVendorName.Location = new Point(89, 3);
            lblVendorName.Name = "lblVendorName";
            tablePanel3.SetRow(lblVendorName, 0);
            lblVendorName.Size = new Size(248, 20);
            lblVendorName.TabIndex = 10;
            lblVendorName.Text = "--";
            // 
            // labelControl12
            // 
            labelControl12.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl12.Appearance.Options.UseFont = true;
            tablePanel3.SetColumn(labelControl12, 0);
            labelControl12.Dock = DockStyle.Fill;
            labelControl12.Location = new Point(3, 3);
            labelControl12.Name = "labelControl12";
            tablePanel3.SetRow(labelControl12, 0);
            labelControl12.Size = new Size(80, 20);
            labelControl12.TabIndex = 9;
            labelControl12.Text = "Vendor:";
            // 
            // panelControl3
            // 
            panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel1.SetColumn(panelControl3, 1);
            panelControl3.Controls.Add(splitContainerControl1);
            panelControl3.Dock = DockStyle.Fill;
            panelControl3.Location = new Point(349, 3);
            panelControl3.Name = "panelControl3";
            tablePanel1.SetRow(panelControl3, 0);
            panelControl3.Size = new Size(588, 156);
            panelControl3.TabIndex = 24;
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = DockStyle.Fill;
            splitContainerControl1.Location = new Point(0, 0);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(lblReferenceNum);
            splitContainerControl1.Panel1.Controls.Add(labelControl14);
            splitContainerControl1.Panel1.Controls.Add(labelControl10);
            splitContainerControl1.Panel1.Controls.Add(lblReceivedQty);
            splitContainerControl1.Panel1.Controls.Add(lblPOTotalProducts);
            splitContainerControl1.Panel1.Controls.Add(labelControl7);
            splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(groupControl1);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new Size(588, 156);
            splitContainerControl1.SplitterPosition = 222;
            splitContainerControl1.TabIndex = 20;
            // 
            // lblReferenceNum
            // 
            lblReferenceNum.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblReferenceNum.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblReferenceNum.Appearance.Options.UseFont = true;
            lblReferenceNum.Location = new Point(104, 90);
            lblReferenceNum.Name = "lblReferenceNum";
            lblReferenceNum.Size = new Size(10, 17);
            lblReferenceNum.TabIndex = 13;
            lblReferenceNum.Text = "--";
            // 
            // labelControl14
            // 
            labelControl14.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelControl14.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl14.Appearance.Options.UseFont = true;
            labelControl14.Location = new Point(3, 90);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new Size(76, 17);
            labelControl14.TabIndex = 12;
            labelControl14.Text = "Reference #:";
            // 
            // labelControl10
            // 
            labelControl10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelControl10.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl10.Appearance.Options.UseFont = true;
            labelControl10.Location = new Point(3, 113);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new Size(95, 17);
            labelControl10.TabIndex = 10;
            labelControl10.Text = "PO Item Count:";
            // 
            // lblPOTotalProducts
            // 
            lblPOTotalProducts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblPOTotalProducts.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPOTotalProducts.Appearance.Options.UseFont = true;
            lblPOTotalProducts.Location = new Point(104, 113);
            lblPOTotalProducts.Name = "lblPOTotalProducts";
            lblPOTotalProducts.Size = new Size(7, 17);
            lblPOTotalProducts.TabIndex = 11;
            lblPOTotalProducts.Text = "0";
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(stackPanel2);
            groupControl1.Controls.Add(btnViewNotes);
            groupControl1.Controls.Add(labelControl13);
            groupControl1.Controls.Add(txtReceivedOn);
            groupControl1.Controls.Add(labelControl6);
            groupControl1.Controls.Add(txtInvoiceNumber);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Location = new Point(0, 0);
            groupControl1.MinimumSize = new Size(268, 156);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(357, 156);
            groupControl1.TabIndex = 19;
            groupControl1.Text = "Invoice Info";
            // 
            // stackPanel2
            // 
            stackPanel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            stackPanel2.Controls.Add(btnCreatePOInvoice);
            stackPanel2.Controls.Add(btnUpdatePOInvoice);
            stackPanel2.Location = new Point(202, 101);
            stackPanel2.Name = "stackPanel2";
            stackPanel2.Size = new Size(150, 50);
            stackPanel2.TabIndex = 15;
            // 
            // btnCreatePOInvoice
            // 
            btnCreatePOInvoice.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            btnCreatePOInvoice.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnCreatePOInvoice.Appearance.Options.UseBackColor = true;
            btnCreatePOInvoice.Appearance.Options.UseFont = true;
            btnCreatePOInvoice.Location = new Point(3, 7);
            btnCreatePOInvoice.Name = "btnCreatePOInvoice";
            btnCreatePOInvoice.Size = new Size(142, 36);
            btnCreatePOInvoice.TabIndex = 14;
            btnCreatePOInvoice.Text = "Add POInvoice";
            btnCreatePOInvoice.Visible = false;
            btnCreatePOInvoice.Click += btnCreatePOInvoice_Click;
            // 
            // btnUpdatePOInvoice
            // 
            btnUpdatePOInvoice.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnUpdatePOInvoice.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnUpdatePOInvoice.Appearance.Options.UseBackColor = true;
            btnUpdatePOInvoice.Appearance.Options.UseFont = true;
            btnUpdatePOInvoice.Location = new Point(151, 7);
            btnUpdatePOInvoice.Name = "btnUpdatePOInvoice";
            btnUpdatePOInvoice.Size = new Size(145, 36);
            btnUpdatePOInvoice.TabIndex = 15;
            btnUpdatePOInvoice.Text = "Update POInvoice";
            btnUpdatePOInvoice.Visible = false;
            btnUpdatePOInvoice.Click += btnUpdatePOInvoice_Click;
            // 
            // btnViewNotes
            // 
            btnViewNotes.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnViewNotes.Appearance.Options.UseFont = true;
            btnViewNotes.Location = new Point(5, 113);
            btnViewNotes.Name = "btnViewNotes";
            btnViewNotes.Size = new Size(70, 17);
            btnViewNotes.TabIndex = 13;
            btnViewNotes.Text = "View Notes";
            btnViewNotes.Visible = false;
            btnViewNotes.Click += btnViewNotes_Click;
            // 
            // labelControl13
            // 
            labelControl13.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl13.Appearance.Options.UseFont = true;
            labelControl13.Location = new Point(7, 34);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new Size(80, 17);
            labelControl13.TabIndex = 11;
            labelControl13.Text = "Received On:";
            // 
            // txtReceivedOn
            // 
            txtReceivedOn.Anchor = AnchorStyles.Left;
            txtReceivedOn.Location = new Point(93, 25);
            txtReceivedOn.Name = "txtReceivedOn";
            txtReceivedOn.Properties.AllowFocused = false;
            txtReceivedOn.Properties.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            txtReceivedOn.Properties.Appearance.Options.UseFont = true;
            txtReceivedOn.Properties.ReadOnly = true;
            txtReceivedOn.Size = new Size(259, 36);
            txtReceivedOn.TabIndex = 12;
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl6.Appearance.Options.UseFont = true;
            labelControl6.Location = new Point(7, 72);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new Size(48, 17);
            labelControl6.TabIndex = 9;
            labelControl6.Text = "Invoice:";
            // 
            // txtInvoiceNumber
            // 
            txtInvoiceNumber.Anchor = AnchorStyles.Left;
            txtInvoiceNumber.Location = new Point(93, 63);
            txtInvoiceNumber.Name = "txtInvoiceNumber";
            txtInvoiceNumber.Properties.AllowFocused = false;
            txtInvoiceNumber.Properties.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            txtInvoiceNumber.Properties.Appearance.Options.UseFont = true;
            txtInvoiceNumber.Properties.ReadOnly = true;
            txtInvoiceNumber.Size = new Size(259, 36);
            txtInvoiceNumber.TabIndex = 10;
            // 
            // POSReceiving
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1605, 726);
            Controls.Add(tablePanel1);
            Controls.Add(stackPanel1);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            IconOptions.Icon = (Icon)resources.GetObject("POSReceiving.IconOptions.Icon");
            Name = "POSReceiving";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Receiving";
            WindowState = FormWindowState.Maximized;
            FormClosing += POSReceiving_FormClosing;
            Load += POSReceiving_Load;
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chkQuickScan.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)scanTextEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rtGroupClosable1).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupLabels).EndInit();
            groupLabels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControlItemList).EndInit();
            groupControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcItemsToReceive).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsPurchaseOrderDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvItemsToReceive).EndInit();
            ((System.ComponentModel.ISupportInitialize)repoRecQty).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCaseQty).EndInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel2).EndInit();
            tablePanel2.ResumeLayout(false);
            tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel3).EndInit();
            tablePanel3.ResumeLayout(false);
            tablePanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl3).EndInit();
            panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            splitContainerControl1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel2).EndInit();
            stackPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtReceivedOn.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtInvoiceNumber.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
