namespace POS2_5.Transfers
{
    partial class TransferEdit
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtTransferNum = new DevExpress.XtraEditors.LabelControl();
            this.lblStoreNameDestination = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblStoreNameSource = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsTransactionDetails = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblCurrentStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblReceiveDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblShipDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblStartDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancelTransfer = new DevExpress.XtraEditors.SimpleButton();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnShipTransfer = new DevExpress.XtraEditors.SimpleButton();
            this.btnReceiveTransfer = new DevExpress.XtraEditors.SimpleButton();
            this.colPrintLabels = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdleIntervalTimer = new System.Windows.Forms.Timer(this.components);
            this.bgwLoadData = new System.ComponentModel.BackgroundWorker();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.colQuantityRequested = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantityShipped = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantityReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barcodeQtyScan1 = new POS2_5.UserControls.Widgets.BarcodeQtyScan();
            this.btnSaveChanges = new RT_CoreUi.Controls.SimpleButton_Success();
            this.btnMarkRequested = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectProducts = new DevExpress.XtraEditors.SimpleButton();
            this.colSourceOnHandQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnViewComments = new RT_CoreUi.Controls.SimpleButton_Question();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.bgwImportCounts = new System.ComponentModel.BackgroundWorker();
            this.btnImportCounts = new RT_CoreUi.Controls.SimpleButton_Question();
            this.progressImportCounts = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwRequest = new System.ComponentModel.BackgroundWorker();
            this.bgwShip = new System.ComponentModel.BackgroundWorker();
            this.bgwReceive = new System.ComponentModel.BackgroundWorker();
            this.progressRequest = new DevExpress.XtraWaitForm.ProgressPanel();
            this.progressShip = new DevExpress.XtraWaitForm.ProgressPanel();
            this.progressReceive = new DevExpress.XtraWaitForm.ProgressPanel();
            this.SuspendLayout();
            // tablePanel1
            this.tablePanel1.Name = "tablePanel1";
            // btnClose
            this.btnClose.Text = "Close";
            this.btnClose.Size = new System.Drawing.Size(130, 36);
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += this.btnClose_Click;
            // labelControl1
            this.labelControl1.Text = "Transfer #:";
            this.labelControl1.Name = "labelControl1";
            // txtTransferNum
            this.txtTransferNum.Text = "";
            this.txtTransferNum.Name = "txtTransferNum";
            // lblStoreNameDestination
            this.lblStoreNameDestination.Text = "Store Name Destination";
            this.lblStoreNameDestination.Name = "lblStoreNameDestination";
            // labelControl3
            this.labelControl3.Text = "Destination:";
            this.labelControl3.Name = "labelControl3";
            // lblStoreNameSource
            this.lblStoreNameSource.Text = "Store Name Source";
            this.lblStoreNameSource.Name = "lblStoreNameSource";
            // labelControl2
            this.labelControl2.Text = "Source:";
            this.labelControl2.Name = "labelControl2";
            // gridControl1
            this.gridControl1.DataSource = this.bsTransactionDetails;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.Add(this.gridView1);
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Name = "gridControl1";
            // bsTransactionDetails
            // gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colSku, this.colSkuExtended, this.colDescription, this.colDescription2, this.colDescription3, this.colDescription4, this.colSize1, this.colSize2, this.colColor, this.colQuantity, this.colPrintLabels, this.colQuantityRequested, this.colQuantityShipped, this.colQuantityReceived, this.colSourceOnHandQty });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.CellValueChanged += this.gridView1_CellValueChanged;
            // colSku
            this.colSku.Caption = "Sku";
            this.colSku.FieldName = "Sku";
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 0;
            // colSkuExtended
            this.colSkuExtended.Caption = "Sku Extended";
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 1;
            // colDescription
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            // colDescription2
            this.colDescription2.Caption = "Description2";
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Visible = true;
            this.colDescription2.VisibleIndex = 3;
            // colDescription3
            this.colDescription3.Caption = "Description3";
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Visible = true;
            this.colDescription3.VisibleIndex = 4;
            // colDescription4
            this.colDescription4.Caption = "Description4";
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Visible = true;
            this.colDescription4.VisibleIndex = 5;
            // colSize1
            this.colSize1.Caption = "Size1";
            this.colSize1.FieldName = "Size1";
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 6;
            // colSize2
            this.colSize2.Caption = "Size2";
            this.colSize2.FieldName = "Size2";
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 7;
            // colColor
            this.colColor.Caption = "Color";
            this.colColor.FieldName = "Color";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 8;
            // colQuantity
            this.colQuantity.Caption = "Quantity";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 9;
            // lblCurrentStatus
            this.lblCurrentStatus.Text = "Current Status";
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            // labelControl4
            this.labelControl4.Text = "Status:";
            this.labelControl4.Name = "labelControl4";
            // lblReceiveDate
            this.lblReceiveDate.Text = "Receive Date";
            this.lblReceiveDate.Name = "lblReceiveDate";
            // labelControl7
            this.labelControl7.Text = "Receive Date:";
            this.labelControl7.Name = "labelControl7";
            // lblShipDate
            this.lblShipDate.Text = "Ship Date";
            this.lblShipDate.Name = "lblShipDate";
            // labelControl6
            this.labelControl6.Text = "Ship Date:";
            this.labelControl6.Name = "labelControl6";
            // lblStartDate
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.Name = "lblStartDate";
            // labelControl5
            this.labelControl5.Text = "Start Date:";
            this.labelControl5.Name = "labelControl5";
            // btnCancelTransfer
            this.btnCancelTransfer.Text = "Cancel Transfer";
            this.btnCancelTransfer.Size = new System.Drawing.Size(130, 36);
            this.btnCancelTransfer.Name = "btnCancelTransfer";
            this.btnCancelTransfer.Click += this.btnCancelTransfer_Click;
            // stackPanel1
            this.stackPanel1.Name = "stackPanel1";
            // btnShipTransfer
            this.btnShipTransfer.Text = "Ship Transfer";
            this.btnShipTransfer.Size = new System.Drawing.Size(130, 36);
            this.btnShipTransfer.Name = "btnShipTransfer";
            this.btnShipTransfer.Click += this.btnShipTransfer_Click;
            // btnReceiveTransfer
            this.btnReceiveTransfer.Text = "Receive Transfer";
            this.btnReceiveTransfer.Size = new System.Drawing.Size(130, 36);
            this.btnReceiveTransfer.Name = "btnReceiveTransfer";
            this.btnReceiveTransfer.Click += this.btnReceiveTransfer_Click;
            // colPrintLabels
            this.colPrintLabels.Caption = "Print Labels";
            this.colPrintLabels.FieldName = "PrintLabels";
            this.colPrintLabels.Visible = true;
            this.colPrintLabels.VisibleIndex = 10;
            // IdleIntervalTimer
            this.IdleIntervalTimer.Enabled = true;
            this.IdleIntervalTimer.Interval = 300000;
            this.IdleIntervalTimer.Tick += this.IdleIntervalTimer_Tick;
            // bgwLoadData
            this.bgwLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadData_DoWork);
            this.bgwLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadData_RunWorkerCompleted);
            // progressPanel1
            this.progressPanel1.Name = "progressPanel1";
            // colQuantityRequested
            this.colQuantityRequested.Caption = "Quantity Requested";
            this.colQuantityRequested.FieldName = "QuantityRequested";
            this.colQuantityRequested.Visible = true;
            this.colQuantityRequested.VisibleIndex = 11;
            // colQuantityShipped
            this.colQuantityShipped.Caption = "Quantity Shipped";
            this.colQuantityShipped.FieldName = "QuantityShipped";
            this.colQuantityShipped.Visible = true;
            this.colQuantityShipped.VisibleIndex = 12;
            // colQuantityReceived
            this.colQuantityReceived.Caption = "Quantity Received";
            this.colQuantityReceived.FieldName = "QuantityReceived";
            this.colQuantityReceived.Visible = true;
            this.colQuantityReceived.VisibleIndex = 13;
            // barcodeQtyScan1
            this.barcodeQtyScan1.Name = "barcodeQtyScan1";
            // btnSaveChanges
            this.btnSaveChanges.Text = "Save Changes";
            this.btnSaveChanges.Size = new System.Drawing.Size(130, 36);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Click += this.btnSaveChanges_Click;
            // btnMarkRequested
            this.btnMarkRequested.Text = "Mark Requested";
            this.btnMarkRequested.Size = new System.Drawing.Size(130, 36);
            this.btnMarkRequested.Name = "btnMarkRequested";
            this.btnMarkRequested.Click += this.btnMarkRequested_Click;
            // btnSelectProducts
            this.btnSelectProducts.Text = "Select Products";
            this.btnSelectProducts.Size = new System.Drawing.Size(130, 36);
            this.btnSelectProducts.Name = "btnSelectProducts";
            this.btnSelectProducts.Click += this.btnAddProducts_Click;
            // colSourceOnHandQty
            this.colSourceOnHandQty.Caption = "Source On Hand Qty";
            this.colSourceOnHandQty.FieldName = "SourceOnHandQty";
            this.colSourceOnHandQty.Visible = true;
            this.colSourceOnHandQty.VisibleIndex = 14;
            // btnViewComments
            this.btnViewComments.Text = "View Comments";
            this.btnViewComments.Size = new System.Drawing.Size(130, 36);
            this.btnViewComments.Name = "btnViewComments";
            this.btnViewComments.Click += this.btnViewComments_Click;
            // panelControl1
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Paint += this.panelControl1_Paint;
            // bgwImportCounts
            this.bgwImportCounts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwImportCounts_DoWork);
            this.bgwImportCounts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwImportCounts_RunWorkerCompleted);
            // btnImportCounts
            this.btnImportCounts.Text = "Import Counts";
            this.btnImportCounts.Size = new System.Drawing.Size(130, 36);
            this.btnImportCounts.Name = "btnImportCounts";
            this.btnImportCounts.Click += this.btnImportCounts_Click;
            // progressImportCounts
            this.progressImportCounts.Name = "progressImportCounts";
            // bgwRequest
            this.bgwRequest.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRequest_DoWork);
            this.bgwRequest.WorkerReportsProgress = true;
            this.bgwRequest.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwRequest_ProgressChanged);
            this.bgwRequest.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRequest_RunWorkerCompleted);
            // bgwShip
            this.bgwShip.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwShip_DoWork);
            this.bgwShip.WorkerReportsProgress = true;
            this.bgwShip.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwShip_ProgressChanged);
            this.bgwShip.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwShip_RunWorkerCompleted);
            // bgwReceive
            this.bgwReceive.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReceive_DoWork);
            this.bgwReceive.WorkerReportsProgress = true;
            this.bgwReceive.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwReceive_ProgressChanged);
            this.bgwReceive.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReceive_RunWorkerCompleted);
            // progressRequest
            this.progressRequest.Name = "progressRequest";
            // progressShip
            this.progressShip.Name = "progressShip";
            // progressReceive
            this.progressReceive.Name = "progressReceive";
            // layout: buttons along the bottom, the header fields in a table at the top, the grid fills the rest
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.stackPanel1.Height = 48;
            this.stackPanel1.Controls.Add(this.btnClose);
            this.stackPanel1.Controls.Add(this.btnCancelTransfer);
            this.stackPanel1.Controls.Add(this.btnShipTransfer);
            this.stackPanel1.Controls.Add(this.btnReceiveTransfer);
            this.stackPanel1.Controls.Add(this.btnSaveChanges);
            this.stackPanel1.Controls.Add(this.btnMarkRequested);
            this.stackPanel1.Controls.Add(this.btnSelectProducts);
            this.stackPanel1.Controls.Add(this.btnViewComments);
            this.stackPanel1.Controls.Add(this.btnImportCounts);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel1.Height = 104;
            for (int i = 0; i < 8; i++) this.tablePanel1.Columns.Add(new DevExpress.Utils.Layout.TablePanelColumn());
            for (int i = 0; i < 3; i++) this.tablePanel1.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 32F));
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.SetRow(this.labelControl1, 0);
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.tablePanel1.Controls.Add(this.txtTransferNum);
            this.tablePanel1.SetRow(this.txtTransferNum, 0);
            this.tablePanel1.SetColumn(this.txtTransferNum, 1);
            this.tablePanel1.Controls.Add(this.labelControl2);
            this.tablePanel1.SetRow(this.labelControl2, 0);
            this.tablePanel1.SetColumn(this.labelControl2, 2);
            this.tablePanel1.Controls.Add(this.lblStoreNameSource);
            this.tablePanel1.SetRow(this.lblStoreNameSource, 0);
            this.tablePanel1.SetColumn(this.lblStoreNameSource, 3);
            this.tablePanel1.Controls.Add(this.labelControl3);
            this.tablePanel1.SetRow(this.labelControl3, 0);
            this.tablePanel1.SetColumn(this.labelControl3, 4);
            this.tablePanel1.Controls.Add(this.lblStoreNameDestination);
            this.tablePanel1.SetRow(this.lblStoreNameDestination, 0);
            this.tablePanel1.SetColumn(this.lblStoreNameDestination, 5);
            this.tablePanel1.Controls.Add(this.labelControl4);
            this.tablePanel1.SetRow(this.labelControl4, 0);
            this.tablePanel1.SetColumn(this.labelControl4, 6);
            this.tablePanel1.Controls.Add(this.lblCurrentStatus);
            this.tablePanel1.SetRow(this.lblCurrentStatus, 0);
            this.tablePanel1.SetColumn(this.lblCurrentStatus, 7);
            this.tablePanel1.Controls.Add(this.labelControl5);
            this.tablePanel1.SetRow(this.labelControl5, 1);
            this.tablePanel1.SetColumn(this.labelControl5, 0);
            this.tablePanel1.Controls.Add(this.lblStartDate);
            this.tablePanel1.SetRow(this.lblStartDate, 1);
            this.tablePanel1.SetColumn(this.lblStartDate, 1);
            this.tablePanel1.Controls.Add(this.labelControl6);
            this.tablePanel1.SetRow(this.labelControl6, 1);
            this.tablePanel1.SetColumn(this.labelControl6, 2);
            this.tablePanel1.Controls.Add(this.lblShipDate);
            this.tablePanel1.SetRow(this.lblShipDate, 1);
            this.tablePanel1.SetColumn(this.lblShipDate, 3);
            this.tablePanel1.Controls.Add(this.labelControl7);
            this.tablePanel1.SetRow(this.labelControl7, 1);
            this.tablePanel1.SetColumn(this.labelControl7, 4);
            this.tablePanel1.Controls.Add(this.lblReceiveDate);
            this.tablePanel1.SetRow(this.lblReceiveDate, 1);
            this.tablePanel1.SetColumn(this.lblReceiveDate, 5);
            this.tablePanel1.Controls.Add(this.barcodeQtyScan1);
            this.tablePanel1.SetRow(this.barcodeQtyScan1, 1);
            this.tablePanel1.SetColumn(this.barcodeQtyScan1, 6);
            this.tablePanel1.Controls.Add(this.progressPanel1);
            this.tablePanel1.SetRow(this.progressPanel1, 1);
            this.tablePanel1.SetColumn(this.progressPanel1, 7);
            this.tablePanel1.Controls.Add(this.progressImportCounts);
            this.tablePanel1.SetRow(this.progressImportCounts, 2);
            this.tablePanel1.SetColumn(this.progressImportCounts, 0);
            this.tablePanel1.Controls.Add(this.progressRequest);
            this.tablePanel1.SetRow(this.progressRequest, 2);
            this.tablePanel1.SetColumn(this.progressRequest, 1);
            this.tablePanel1.Controls.Add(this.progressShip);
            this.tablePanel1.SetRow(this.progressShip, 2);
            this.tablePanel1.SetColumn(this.progressShip, 2);
            this.tablePanel1.Controls.Add(this.progressReceive);
            this.tablePanel1.SetRow(this.progressReceive, 2);
            this.tablePanel1.SetColumn(this.progressReceive, 3);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.stackPanel1);
            // TransferEdit
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Name = "TransferEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Transfer";
            this.FormClosing += this.TransferEdit_FormClosing;
            this.Load += this.TransferEdit_Load;
            this.ResumeLayout(false);
        }
    }
}
