using RT2_5;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace POS2_5.TenderScreens
{
    partial class TenderForm
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TenderForm));
            gvReceiptCharge = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCardHolderName = new DevExpress.XtraGrid.Columns.GridColumn();
            colCardType = new DevExpress.XtraGrid.Columns.GridColumn();
            colApprovalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colMaskedCardNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colTerminalId = new DevExpress.XtraGrid.Columns.GridColumn();
            colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colVoided = new DevExpress.XtraGrid.Columns.GridColumn();
            colToken = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransNum = new DevExpress.XtraGrid.Columns.GridColumn();
            colTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            colTimeStampUTC = new DevExpress.XtraGrid.Columns.GridColumn();
            colMerchantId = new DevExpress.XtraGrid.Columns.GridColumn();
            colTextResponse = new DevExpress.XtraGrid.Columns.GridColumn();
            colAcqRefData = new DevExpress.XtraGrid.Columns.GridColumn();
            colAid = new DevExpress.XtraGrid.Columns.GridColumn();
            colAppLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            colArc = new DevExpress.XtraGrid.Columns.GridColumn();
            gcPayments = new DevExpress.XtraGrid.GridControl();
            bsPayments = new System.Windows.Forms.BindingSource(components);
            gvPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            colOrderIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            colTenderType = new DevExpress.XtraGrid.Columns.GridColumn();
            colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            btnAccept = new DevExpress.XtraEditors.SimpleButton();
            btnRemoveSelected = new DevExpress.XtraEditors.SimpleButton();
            btnExit = new DevExpress.XtraEditors.SimpleButton();
            tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            lblCashAdvantage = new DevExpress.XtraEditors.LabelControl();
            lblCashAdvantageLabel = new DevExpress.XtraEditors.LabelControl();
            lblDepositLabel = new DevExpress.XtraEditors.LabelControl();
            lblChangeDue = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            lblBalanceDue = new DevExpress.XtraEditors.LabelControl();
            lblDeposits = new DevExpress.XtraEditors.LabelControl();
            lblAmountPaid = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            groupPaymentDetails = new DevExpress.XtraEditors.GroupControl();
            groupTotalBreakout = new DevExpress.XtraEditors.GroupControl();
            tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            lblMinDeposit = new DevExpress.XtraEditors.LabelControl();
            lblTotalDue = new DevExpress.XtraEditors.LabelControl();
            lblDiscounts = new DevExpress.XtraEditors.LabelControl();
            lblTaxes = new DevExpress.XtraEditors.LabelControl();
            lblMinDepositVal = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            lblSubTotal = new DevExpress.XtraEditors.LabelControl();
            groupCustomerData = new DevExpress.XtraEditors.GroupControl();
            lblStoreCredit = new DevExpress.XtraEditors.LabelControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            lblAddress = new DevExpress.XtraEditors.LabelControl();
            lblPhone = new DevExpress.XtraEditors.LabelControl();
            lblEmail = new DevExpress.XtraEditors.LabelControl();
            lblName = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            btnCash = new DevExpress.XtraEditors.SimpleButton();
            btnCreditDebt = new DevExpress.XtraEditors.SimpleButton();
            btnCreditToken = new DevExpress.XtraEditors.SimpleButton();
            btnCheck = new DevExpress.XtraEditors.SimpleButton();
            btnGiftCard = new DevExpress.XtraEditors.SimpleButton();
            btnStoreCredit = new DevExpress.XtraEditors.SimpleButton();
            btnArCharge = new DevExpress.XtraEditors.SimpleButton();
            btnCustomTender = new DevExpress.XtraEditors.SimpleButton();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            ((System.ComponentModel.ISupportInitialize)gvReceiptCharge).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcPayments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsPayments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvPayments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel2).BeginInit();
            stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel5).BeginInit();
            tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel2).BeginInit();
            tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupPaymentDetails).BeginInit();
            groupPaymentDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupTotalBreakout).BeginInit();
            groupTotalBreakout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel3).BeginInit();
            tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupCustomerData).BeginInit();
            groupCustomerData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel6).BeginInit();
            SuspendLayout();
            // 
            // gvReceiptCharge
            // 
            gvReceiptCharge.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCardHolderName, colCardType, colApprovalCode, colInvoiceNumber, colMaskedCardNumber, colTerminalId, colTime, colDate, colVoided, colToken, colTransNum, colTimeStamp, colTimeStampUTC, colMerchantId, colTextResponse, colAcqRefData, colAid, colAppLabel, colArc });
            gvReceiptCharge.GridControl = gcPayments;
            gvReceiptCharge.Name = "gvReceiptCharge";
            gvReceiptCharge.OptionsBehavior.Editable = false;
            gvReceiptCharge.OptionsCustomization.AllowFilter = false;
            gvReceiptCharge.OptionsCustomization.AllowGroup = false;
            gvReceiptCharge.OptionsCustomization.AllowSort = false;
            gvReceiptCharge.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvReceiptCharge.OptionsView.ShowGroupPanel = false;
            // 
            // colCardHolderName
            // 
            colCardHolderName.FieldName = "CardHolderName";
            colCardHolderName.Name = "colCardHolderName";
            colCardHolderName.Visible = true;
            colCardHolderName.VisibleIndex = 0;
            colCardHolderName.Width = 170;
            // 
            // colCardType
            // 
            colCardType.FieldName = "CardType";
            colCardType.Name = "colCardType";
            colCardType.Visible = true;
            colCardType.VisibleIndex = 1;
            colCardType.Width = 113;
            // 
            // colApprovalCode
            // 
            colApprovalCode.FieldName = "ApprovalCode";
            colApprovalCode.Name = "colApprovalCode";
            colApprovalCode.Width = 103;
            // 
            // colInvoiceNumber
            // 
            colInvoiceNumber.FieldName = "InvoiceNumber";
            colInvoiceNumber.Name = "colInvoiceNumber";
            colInvoiceNumber.Visible = true;
            colInvoiceNumber.VisibleIndex = 2;
            colInvoiceNumber.Width = 134;
            // 
            // colMaskedCardNumber
            // 
            colMaskedCardNumber.FieldName = "MaskedCardNumber";
            colMaskedCardNumber.Name = "colMaskedCardNumber";
            colMaskedCardNumber.Visible = true;
            colMaskedCardNumber.VisibleIndex = 3;
            colMaskedCardNumber.Width = 180;
            // 
            // colTerminalId
            // 
            colTerminalId.FieldName = "TerminalId";
            colTerminalId.Name = "colTerminalId";
            colTerminalId.Visible = true;
            colTerminalId.VisibleIndex = 4;
            colTerminalId.Width = 166;
            // 
            // colTime
            // 
            colTime.FieldName = "Time";
            colTime.Name = "colTime";
            colTime.Visible = true;
            colTime.VisibleIndex = 5;
            colTime.Width = 82;
            // 
            // colDate
            // 
            colDate.FieldName = "Date";
            colDate.Name = "colDate";
            colDate.Visible = true;
            colDate.VisibleIndex = 6;
            colDate.Width = 70;
            // 
            // colVoided
            // 
            colVoided.FieldName = "Voided";
            colVoided.Name = "colVoided";
            colVoided.Visible = true;
            colVoided.VisibleIndex = 7;
            colVoided.Width = 103;
            // 
            // colToken
            // 
            colToken.FieldName = "Token";
            colToken.Name = "colToken";
            colToken.Width = 103;
            // 
            // colTransNum
            // 
            colTransNum.FieldName = "TransNum";
            colTransNum.Name = "colTransNum";
            colTransNum.Width = 119;
            // 
            // colTimeStamp
            // 
            colTimeStamp.FieldName = "TimeStamp";
            colTimeStamp.Name = "colTimeStamp";
            colTimeStamp.Visible = true;
            colTimeStamp.VisibleIndex = 8;
            colTimeStamp.Width = 85;
            // 
            // colTimeStampUTC
            // 
            colTimeStampUTC.FieldName = "TimeStampUTC";
            colTimeStampUTC.Name = "colTimeStampUTC";
            colTimeStampUTC.Width = 23;
            // 
            // colMerchantId
            // 
            colMerchantId.FieldName = "MerchantId";
            colMerchantId.Name = "colMerchantId";
            colMerchantId.Width = 23;
            // 
            // colTextResponse
            // 
            colTextResponse.FieldName = "TextResponse";
            colTextResponse.Name = "colTextResponse";
            colTextResponse.Width = 23;
            // 
            // colAcqRefData
            // 
            colAcqRefData.FieldName = "AcqRefData";
            colAcqRefData.Name = "colAcqRefData";
            colAcqRefData.Width = 23;
            // 
            // colAid
            // 
            colAid.FieldName = "Aid";
            colAid.Name = "colAid";
            colAid.Width = 23;
            // 
            // colAppLabel
            // 
            colAppLabel.FieldName = "AppLabel";
            colAppLabel.Name = "colAppLabel";
            colAppLabel.Width = 23;
            // 
            // colArc
            // 
            colArc.FieldName = "Arc";
            colArc.Name = "colArc";
            colArc.Width = 33;
            // 
            // gcPayments
            // 
            gcPayments.DataSource = bsPayments;
            gcPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = gvReceiptCharge;
            gridLevelNode1.RelationName = "ReceiptChargeDetail";
            gcPayments.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            gcPayments.Location = new System.Drawing.Point(2, 24);
            gcPayments.MainView = gvPayments;
            gcPayments.Name = "gcPayments";
            gcPayments.Size = new System.Drawing.Size(616, 301);
            gcPayments.TabIndex = 0;
            gcPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvPayments, gvReceiptCharge });
            gcPayments.Click += gcPayments_Click;
            // 
            // bsPayments
            // 
            bsPayments.DataSource = typeof(ViewModels.PaymentViewModel);
            // 
            // gvPayments
            // 
            gvPayments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colOrderIndex, colTenderType, colAmount });
            gvPayments.GridControl = gcPayments;
            gvPayments.Name = "gvPayments";
            gvPayments.OptionsBehavior.Editable = false;
            gvPayments.OptionsCustomization.AllowFilter = false;
            gvPayments.OptionsCustomization.AllowGroup = false;
            gvPayments.OptionsCustomization.AllowSort = false;
            gvPayments.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvPayments.OptionsView.ShowGroupPanel = false;
            gvPayments.FocusedRowChanged += gvPayments_FocusedRowChanged;
            // 
            // colOrderIndex
            // 
            colOrderIndex.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colOrderIndex.AppearanceCell.Options.UseFont = true;
            colOrderIndex.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colOrderIndex.AppearanceHeader.Options.UseFont = true;
            colOrderIndex.FieldName = "OrderIndex";
            colOrderIndex.Name = "colOrderIndex";
            // 
            // colTenderType
            // 
            colTenderType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colTenderType.AppearanceCell.Options.UseFont = true;
            colTenderType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colTenderType.AppearanceHeader.Options.UseFont = true;
            colTenderType.FieldName = "TenderType";
            colTenderType.Name = "colTenderType";
            colTenderType.Visible = true;
            colTenderType.VisibleIndex = 0;
            colTenderType.Width = 878;
            // 
            // colAmount
            // 
            colAmount.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colAmount.AppearanceCell.Options.UseFont = true;
            colAmount.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colAmount.AppearanceHeader.Options.UseFont = true;
            colAmount.FieldName = "Amount";
            colAmount.Name = "colAmount";
            colAmount.Visible = true;
            colAmount.VisibleIndex = 1;
            colAmount.Width = 395;
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 73.61F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 32.78F) });
            tablePanel1.Controls.Add(stackPanel2);
            tablePanel1.Controls.Add(tablePanel5);
            tablePanel1.Controls.Add(stackPanel1);
            tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 224F) });
            tablePanel1.Size = new System.Drawing.Size(896, 857);
            tablePanel1.TabIndex = 0;
            // 
            // stackPanel2
            // 
            stackPanel2.AutoSize = true;
            tablePanel1.SetColumn(stackPanel2, 1);
            stackPanel2.Controls.Add(btnAccept);
            stackPanel2.Controls.Add(btnRemoveSelected);
            stackPanel2.Controls.Add(btnExit);
            stackPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            stackPanel2.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel2.Location = new System.Drawing.Point(635, 640);
            stackPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            stackPanel2.Name = "stackPanel2";
            tablePanel1.SetRow(stackPanel2, 1);
            stackPanel2.Size = new System.Drawing.Size(258, 213);
            stackPanel2.TabIndex = 7;
            // 
            // btnAccept
            // 
            btnAccept.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            btnAccept.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnAccept.Appearance.Options.UseBackColor = true;
            btnAccept.Appearance.Options.UseFont = true;
            btnAccept.Location = new System.Drawing.Point(3, 3);
            btnAccept.MaximumSize = new System.Drawing.Size(252, 65);
            btnAccept.MinimumSize = new System.Drawing.Size(252, 65);
            btnAccept.Name = "btnAccept";
            btnAccept.Size = new System.Drawing.Size(252, 65);
            btnAccept.TabIndex = 4;
            btnAccept.Text = "ACCEPT";
            btnAccept.Visible = false;
            btnAccept.Click += btnAccept_Click;
            // 
            // btnRemoveSelected
            // 
            btnRemoveSelected.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnRemoveSelected.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnRemoveSelected.Appearance.Options.UseBackColor = true;
            btnRemoveSelected.Appearance.Options.UseFont = true;
            btnRemoveSelected.Location = new System.Drawing.Point(3, 74);
            btnRemoveSelected.MaximumSize = new System.Drawing.Size(252, 65);
            btnRemoveSelected.MinimumSize = new System.Drawing.Size(252, 65);
            btnRemoveSelected.Name = "btnRemoveSelected";
            btnRemoveSelected.Size = new System.Drawing.Size(252, 65);
            btnRemoveSelected.TabIndex = 7;
            btnRemoveSelected.Text = "REMOVE SELECTED";
            btnRemoveSelected.Click += btnRemoveSelected_Click;
            // 
            // btnExit
            // 
            btnExit.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnExit.Appearance.Options.UseBackColor = true;
            btnExit.Appearance.Options.UseFont = true;
            btnExit.Location = new System.Drawing.Point(3, 145);
            btnExit.MaximumSize = new System.Drawing.Size(252, 65);
            btnExit.MinimumSize = new System.Drawing.Size(252, 65);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(252, 65);
            btnExit.TabIndex = 6;
            btnExit.Text = "EXIT";
            btnExit.Click += btnExit_Click;
            // 
            // tablePanel5
            // 
            tablePanel1.SetColumn(tablePanel5, 0);
            tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F) });
            tablePanel5.Controls.Add(groupControl1);
            tablePanel5.Controls.Add(groupPaymentDetails);
            tablePanel5.Controls.Add(groupTotalBreakout);
            tablePanel5.Controls.Add(groupCustomerData);
            tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel5.Location = new System.Drawing.Point(3, 3);
            tablePanel5.Name = "tablePanel5";
            tablePanel1.SetRow(tablePanel5, 0);
            tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 148F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F) });
            tablePanel1.SetRowSpan(tablePanel5, 2);
            tablePanel5.Size = new System.Drawing.Size(626, 851);
            tablePanel5.TabIndex = 6;
            // 
            // groupControl1
            // 
            groupControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupControl1.Appearance.Options.UseFont = true;
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            tablePanel5.SetColumn(groupControl1, 0);
            groupControl1.Controls.Add(tablePanel2);
            groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl1.Location = new System.Drawing.Point(3, 648);
            groupControl1.Name = "groupControl1";
            tablePanel5.SetRow(groupControl1, 3);
            groupControl1.Size = new System.Drawing.Size(620, 200);
            groupControl1.TabIndex = 3;
            groupControl1.Text = "Results";
            groupControl1.Paint += groupControl1_Paint;
            // 
            // tablePanel2
            // 
            tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 55F) });
            tablePanel2.Controls.Add(lblCashAdvantage);
            tablePanel2.Controls.Add(lblCashAdvantageLabel);
            tablePanel2.Controls.Add(lblDepositLabel);
            tablePanel2.Controls.Add(lblChangeDue);
            tablePanel2.Controls.Add(labelControl10);
            tablePanel2.Controls.Add(lblBalanceDue);
            tablePanel2.Controls.Add(lblDeposits);
            tablePanel2.Controls.Add(lblAmountPaid);
            tablePanel2.Controls.Add(labelControl6);
            tablePanel2.Controls.Add(labelControl1);
            tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel2.Location = new System.Drawing.Point(2, 24);
            tablePanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tablePanel2.Name = "tablePanel2";
            tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F) });
            tablePanel2.Size = new System.Drawing.Size(616, 174);
            tablePanel2.TabIndex = 18;
            // 
            // lblCashAdvantage
            // 
            lblCashAdvantage.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            lblCashAdvantage.Appearance.Options.UseFont = true;
            lblCashAdvantage.Appearance.Options.UseTextOptions = true;
            lblCashAdvantage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(lblCashAdvantage, 2);
            lblCashAdvantage.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCashAdvantage.Location = new System.Drawing.Point(564, 3);
            lblCashAdvantage.Name = "lblCashAdvantage";
            tablePanel2.SetRow(lblCashAdvantage, 0);
            lblCashAdvantage.Size = new System.Drawing.Size(49, 25);
            lblCashAdvantage.TabIndex = 19;
            lblCashAdvantage.Text = "$0.00";
            lblCashAdvantage.Visible = false;
            // 
            // lblCashAdvantageLabel
            // 
            lblCashAdvantageLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            lblCashAdvantageLabel.Appearance.Options.UseFont = true;
            lblCashAdvantageLabel.Appearance.Options.UseTextOptions = true;
            lblCashAdvantageLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(lblCashAdvantageLabel, 1);
            lblCashAdvantageLabel.Location = new System.Drawing.Point(397, 3);
            lblCashAdvantageLabel.Name = "lblCashAdvantageLabel";
            tablePanel2.SetRow(lblCashAdvantageLabel, 0);
            lblCashAdvantageLabel.Size = new System.Drawing.Size(161, 25);
            lblCashAdvantageLabel.TabIndex = 18;
            lblCashAdvantageLabel.Text = "Non-Cash Charge:";
            lblCashAdvantageLabel.Visible = false;
            // 
            // lblDepositLabel
            // 
            lblDepositLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            lblDepositLabel.Appearance.Options.UseFont = true;
            lblDepositLabel.Appearance.Options.UseTextOptions = true;
            lblDepositLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(lblDepositLabel, 1);
            lblDepositLabel.Location = new System.Drawing.Point(397, 34);
            lblDepositLabel.Name = "lblDepositLabel";
            tablePanel2.SetRow(lblDepositLabel, 1);
            lblDepositLabel.Size = new System.Drawing.Size(123, 25);
            lblDepositLabel.TabIndex = 9;
            lblDepositLabel.Text = "Past Deposits:";
            // 
            // lblChangeDue
            // 
            lblChangeDue.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            lblChangeDue.Appearance.Options.UseFont = true;
            lblChangeDue.Appearance.Options.UseTextOptions = true;
            lblChangeDue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(lblChangeDue, 2);
            lblChangeDue.Dock = System.Windows.Forms.DockStyle.Fill;
            lblChangeDue.Location = new System.Drawing.Point(564, 127);
            lblChangeDue.Name = "lblChangeDue";
            tablePanel2.SetRow(lblChangeDue, 4);
            lblChangeDue.Size = new System.Drawing.Size(49, 44);
            lblChangeDue.TabIndex = 17;
            lblChangeDue.Text = "$0.00";
            // 
            // labelControl10
            // 
            labelControl10.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            labelControl10.Appearance.Options.UseFont = true;
            labelControl10.Appearance.Options.UseTextOptions = true;
            labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(labelControl10, 1);
            labelControl10.Location = new System.Drawing.Point(397, 65);
            labelControl10.Name = "labelControl10";
            tablePanel2.SetRow(labelControl10, 2);
            labelControl10.Size = new System.Drawing.Size(126, 25);
            labelControl10.TabIndex = 0;
            labelControl10.Text = "Total Tenders:";
            // 
            // lblBalanceDue
            // 
            lblBalanceDue.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            lblBalanceDue.Appearance.Options.UseFont = true;
            lblBalanceDue.Appearance.Options.UseTextOptions = true;
            lblBalanceDue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(lblBalanceDue, 2);
            lblBalanceDue.Dock = System.Windows.Forms.DockStyle.Fill;
            lblBalanceDue.Location = new System.Drawing.Point(564, 96);
            lblBalanceDue.Name = "lblBalanceDue";
            tablePanel2.SetRow(lblBalanceDue, 3);
            lblBalanceDue.Size = new System.Drawing.Size(49, 25);
            lblBalanceDue.TabIndex = 16;
            lblBalanceDue.Text = "$0.00";
            // 
            // lblDeposits
            // 
            lblDeposits.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            lblDeposits.Appearance.Options.UseFont = true;
            lblDeposits.Appearance.Options.UseTextOptions = true;
            lblDeposits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(lblDeposits, 2);
            lblDeposits.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDeposits.Location = new System.Drawing.Point(564, 34);
            lblDeposits.Name = "lblDeposits";
            tablePanel2.SetRow(lblDeposits, 1);
            lblDeposits.Size = new System.Drawing.Size(49, 25);
            lblDeposits.TabIndex = 10;
            lblDeposits.Text = "$0.00";
            // 
            // lblAmountPaid
            // 
            lblAmountPaid.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            lblAmountPaid.Appearance.Options.UseFont = true;
            lblAmountPaid.Appearance.Options.UseTextOptions = true;
            lblAmountPaid.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(lblAmountPaid, 2);
            lblAmountPaid.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAmountPaid.Location = new System.Drawing.Point(564, 65);
            lblAmountPaid.Name = "lblAmountPaid";
            tablePanel2.SetRow(lblAmountPaid, 2);
            lblAmountPaid.Size = new System.Drawing.Size(49, 25);
            lblAmountPaid.TabIndex = 15;
            lblAmountPaid.Text = "$0.00";
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            labelControl6.Appearance.Options.UseFont = true;
            labelControl6.Appearance.Options.UseTextOptions = true;
            labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(labelControl6, 1);
            labelControl6.Location = new System.Drawing.Point(397, 96);
            labelControl6.Name = "labelControl6";
            tablePanel2.SetRow(labelControl6, 3);
            labelControl6.Size = new System.Drawing.Size(100, 25);
            labelControl6.TabIndex = 1;
            labelControl6.Text = "Remaining:";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel2.SetColumn(labelControl1, 1);
            labelControl1.Location = new System.Drawing.Point(397, 136);
            labelControl1.Name = "labelControl1";
            tablePanel2.SetRow(labelControl1, 4);
            labelControl1.Size = new System.Drawing.Size(113, 25);
            labelControl1.TabIndex = 6;
            labelControl1.Text = "Change Due:";
            // 
            // groupPaymentDetails
            // 
            groupPaymentDetails.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupPaymentDetails.Appearance.Options.UseFont = true;
            groupPaymentDetails.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupPaymentDetails.AppearanceCaption.Options.UseFont = true;
            tablePanel5.SetColumn(groupPaymentDetails, 0);
            groupPaymentDetails.Controls.Add(gcPayments);
            groupPaymentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            groupPaymentDetails.Location = new System.Drawing.Point(3, 315);
            groupPaymentDetails.Name = "groupPaymentDetails";
            tablePanel5.SetRow(groupPaymentDetails, 2);
            groupPaymentDetails.Size = new System.Drawing.Size(620, 327);
            groupPaymentDetails.TabIndex = 2;
            groupPaymentDetails.Text = "Payment Details";
            // 
            // groupTotalBreakout
            // 
            groupTotalBreakout.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupTotalBreakout.Appearance.Options.UseFont = true;
            groupTotalBreakout.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupTotalBreakout.AppearanceCaption.Options.UseFont = true;
            groupTotalBreakout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tablePanel5.SetColumn(groupTotalBreakout, 0);
            groupTotalBreakout.Controls.Add(tablePanel3);
            groupTotalBreakout.Dock = System.Windows.Forms.DockStyle.Fill;
            groupTotalBreakout.Location = new System.Drawing.Point(3, 171);
            groupTotalBreakout.Name = "groupTotalBreakout";
            tablePanel5.SetRow(groupTotalBreakout, 1);
            groupTotalBreakout.Size = new System.Drawing.Size(620, 138);
            groupTotalBreakout.TabIndex = 1;
            groupTotalBreakout.Text = "Purchase Details";
            // 
            // tablePanel3
            // 
            tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F) });
            tablePanel3.Controls.Add(lblMinDeposit);
            tablePanel3.Controls.Add(lblTotalDue);
            tablePanel3.Controls.Add(lblDiscounts);
            tablePanel3.Controls.Add(lblTaxes);
            tablePanel3.Controls.Add(lblMinDepositVal);
            tablePanel3.Controls.Add(labelControl9);
            tablePanel3.Controls.Add(labelControl12);
            tablePanel3.Controls.Add(labelControl8);
            tablePanel3.Controls.Add(labelControl7);
            tablePanel3.Controls.Add(lblSubTotal);
            tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel3.Location = new System.Drawing.Point(2, 24);
            tablePanel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tablePanel3.Name = "tablePanel3";
            tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F) });
            tablePanel3.Size = new System.Drawing.Size(616, 112);
            tablePanel3.TabIndex = 17;
            // 
            // lblMinDeposit
            // 
            lblMinDeposit.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblMinDeposit.Appearance.Options.UseFont = true;
            lblMinDeposit.Appearance.Options.UseTextOptions = true;
            lblMinDeposit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel3.SetColumn(lblMinDeposit, 0);
            lblMinDeposit.Location = new System.Drawing.Point(3, 3);
            lblMinDeposit.Name = "lblMinDeposit";
            tablePanel3.SetRow(lblMinDeposit, 0);
            lblMinDeposit.Size = new System.Drawing.Size(97, 20);
            lblMinDeposit.TabIndex = 7;
            lblMinDeposit.Text = "Min Deposit:";
            lblMinDeposit.Visible = false;
            // 
            // lblTotalDue
            // 
            lblTotalDue.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblTotalDue.Appearance.Options.UseFont = true;
            lblTotalDue.Appearance.Options.UseTextOptions = true;
            lblTotalDue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel3.SetColumn(lblTotalDue, 3);
            lblTotalDue.Dock = System.Windows.Forms.DockStyle.Top;
            lblTotalDue.Location = new System.Drawing.Point(573, 81);
            lblTotalDue.Name = "lblTotalDue";
            tablePanel3.SetRow(lblTotalDue, 3);
            lblTotalDue.Size = new System.Drawing.Size(40, 21);
            lblTotalDue.TabIndex = 14;
            lblTotalDue.Text = "$0.00";
            // 
            // lblDiscounts
            // 
            lblDiscounts.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblDiscounts.Appearance.Options.UseFont = true;
            lblDiscounts.Appearance.Options.UseTextOptions = true;
            lblDiscounts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel3.SetColumn(lblDiscounts, 3);
            lblDiscounts.Dock = System.Windows.Forms.DockStyle.Top;
            lblDiscounts.Location = new System.Drawing.Point(573, 3);
            lblDiscounts.Name = "lblDiscounts";
            tablePanel3.SetRow(lblDiscounts, 0);
            lblDiscounts.Size = new System.Drawing.Size(40, 20);
            lblDiscounts.TabIndex = 16;
            lblDiscounts.Text = "$0.00";
            // 
            // lblTaxes
            // 
            lblTaxes.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblTaxes.Appearance.Options.UseFont = true;
            lblTaxes.Appearance.Options.UseTextOptions = true;
            lblTaxes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel3.SetColumn(lblTaxes, 3);
            lblTaxes.Dock = System.Windows.Forms.DockStyle.Top;
            lblTaxes.Location = new System.Drawing.Point(573, 55);
            lblTaxes.Name = "lblTaxes";
            tablePanel3.SetRow(lblTaxes, 2);
            lblTaxes.Size = new System.Drawing.Size(40, 20);
            lblTaxes.TabIndex = 13;
            lblTaxes.Text = "$0.00";
            // 
            // lblMinDepositVal
            // 
            lblMinDepositVal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblMinDepositVal.Appearance.Options.UseFont = true;
            lblMinDepositVal.Appearance.Options.UseTextOptions = true;
            lblMinDepositVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lblMinDepositVal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            tablePanel3.SetColumn(lblMinDepositVal, 1);
            lblMinDepositVal.Location = new System.Drawing.Point(106, 3);
            lblMinDepositVal.Name = "lblMinDepositVal";
            tablePanel3.SetRow(lblMinDepositVal, 0);
            lblMinDepositVal.Size = new System.Drawing.Size(126, 20);
            lblMinDepositVal.TabIndex = 11;
            lblMinDepositVal.Text = "$0.00";
            lblMinDepositVal.Visible = false;
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            labelControl9.Appearance.Options.UseFont = true;
            labelControl9.Appearance.Options.UseTextOptions = true;
            labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel3.SetColumn(labelControl9, 2);
            labelControl9.Dock = System.Windows.Forms.DockStyle.Top;
            labelControl9.Location = new System.Drawing.Point(488, 81);
            labelControl9.Name = "labelControl9";
            tablePanel3.SetRow(labelControl9, 3);
            labelControl9.Size = new System.Drawing.Size(79, 21);
            labelControl9.TabIndex = 2;
            labelControl9.Text = "Total:";
            // 
            // labelControl12
            // 
            labelControl12.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            labelControl12.Appearance.Options.UseFont = true;
            labelControl12.Appearance.Options.UseTextOptions = true;
            labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel3.SetColumn(labelControl12, 2);
            labelControl12.Dock = System.Windows.Forms.DockStyle.Top;
            labelControl12.Location = new System.Drawing.Point(488, 3);
            labelControl12.Name = "labelControl12";
            tablePanel3.SetRow(labelControl12, 0);
            labelControl12.Size = new System.Drawing.Size(79, 20);
            labelControl12.TabIndex = 15;
            labelControl12.Text = "Discounts:";
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            labelControl8.Appearance.Options.UseFont = true;
            labelControl8.Appearance.Options.UseTextOptions = true;
            labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel3.SetColumn(labelControl8, 2);
            labelControl8.Dock = System.Windows.Forms.DockStyle.Top;
            labelControl8.Location = new System.Drawing.Point(488, 55);
            labelControl8.Name = "labelControl8";
            tablePanel3.SetRow(labelControl8, 2);
            labelControl8.Size = new System.Drawing.Size(79, 20);
            labelControl8.TabIndex = 1;
            labelControl8.Text = "Taxes:";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            labelControl7.Appearance.Options.UseFont = true;
            labelControl7.Appearance.Options.UseTextOptions = true;
            labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel3.SetColumn(labelControl7, 2);
            labelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            labelControl7.Location = new System.Drawing.Point(488, 29);
            labelControl7.Name = "labelControl7";
            tablePanel3.SetRow(labelControl7, 1);
            labelControl7.Size = new System.Drawing.Size(79, 20);
            labelControl7.TabIndex = 0;
            labelControl7.Text = "SubTotal:";
            // 
            // lblSubTotal
            // 
            lblSubTotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblSubTotal.Appearance.Options.UseFont = true;
            lblSubTotal.Appearance.Options.UseTextOptions = true;
            lblSubTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel3.SetColumn(lblSubTotal, 3);
            lblSubTotal.Dock = System.Windows.Forms.DockStyle.Top;
            lblSubTotal.Location = new System.Drawing.Point(573, 29);
            lblSubTotal.Name = "lblSubTotal";
            tablePanel3.SetRow(lblSubTotal, 1);
            lblSubTotal.Size = new System.Drawing.Size(40, 20);
            lblSubTotal.TabIndex = 12;
            lblSubTotal.Text = "$0.00";
            // 
            // groupCustomerData
            // 
            groupCustomerData.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupCustomerData.Appearance.Options.UseFont = true;
            groupCustomerData.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupCustomerData.AppearanceCaption.Options.UseFont = true;
            tablePanel5.SetColumn(groupCustomerData, 0);
            groupCustomerData.Controls.Add(lblStoreCredit);
            groupCustomerData.Controls.Add(labelControl13);
            groupCustomerData.Controls.Add(lblAddress);
            groupCustomerData.Controls.Add(lblPhone);
            groupCustomerData.Controls.Add(lblEmail);
            groupCustomerData.Controls.Add(lblName);
            groupCustomerData.Controls.Add(labelControl5);
            groupCustomerData.Controls.Add(labelControl2);
            groupCustomerData.Controls.Add(labelControl3);
            groupCustomerData.Controls.Add(labelControl4);
            groupCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            groupCustomerData.Location = new System.Drawing.Point(3, 3);
            groupCustomerData.Name = "groupCustomerData";
            tablePanel5.SetRow(groupCustomerData, 0);
            groupCustomerData.Size = new System.Drawing.Size(620, 162);
            groupCustomerData.TabIndex = 0;
            groupCustomerData.Text = "Customer Information";
            // 
            // lblStoreCredit
            // 
            lblStoreCredit.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            lblStoreCredit.Appearance.Options.UseFont = true;
            lblStoreCredit.Location = new System.Drawing.Point(97, 127);
            lblStoreCredit.Name = "lblStoreCredit";
            lblStoreCredit.Size = new System.Drawing.Size(8, 13);
            lblStoreCredit.TabIndex = 9;
            lblStoreCredit.Text = "--";
            // 
            // labelControl13
            // 
            labelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl13.Appearance.Options.UseFont = true;
            labelControl13.Location = new System.Drawing.Point(8, 127);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(64, 13);
            labelControl13.TabIndex = 8;
            labelControl13.Text = "Store Credit:";
            // 
            // lblAddress
            // 
            lblAddress.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            lblAddress.Appearance.Options.UseFont = true;
            lblAddress.Location = new System.Drawing.Point(96, 105);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(8, 13);
            lblAddress.TabIndex = 7;
            lblAddress.Text = "--";
            // 
            // lblPhone
            // 
            lblPhone.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            lblPhone.Appearance.Options.UseFont = true;
            lblPhone.Location = new System.Drawing.Point(96, 83);
            lblPhone.Name = "lblPhone";
            lblPhone.Size = new System.Drawing.Size(75, 13);
            lblPhone.TabIndex = 6;
            lblPhone.Text = "(000) 000-0000";
            // 
            // lblEmail
            // 
            lblEmail.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            lblEmail.Appearance.Options.UseFont = true;
            lblEmail.Location = new System.Drawing.Point(96, 58);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new System.Drawing.Size(8, 13);
            lblEmail.TabIndex = 5;
            lblEmail.Text = "--";
            // 
            // lblName
            // 
            lblName.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            lblName.Appearance.Options.UseFont = true;
            lblName.Location = new System.Drawing.Point(96, 36);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(8, 13);
            lblName.TabIndex = 4;
            lblName.Text = "--";
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl5.Appearance.Options.UseFont = true;
            labelControl5.Location = new System.Drawing.Point(27, 105);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(45, 13);
            labelControl5.TabIndex = 3;
            labelControl5.Text = "Address:";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(38, 36);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(34, 13);
            labelControl2.TabIndex = 0;
            labelControl2.Text = "Name:";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.Location = new System.Drawing.Point(41, 58);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(31, 13);
            labelControl3.TabIndex = 1;
            labelControl3.Text = "Email:";
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Location = new System.Drawing.Point(35, 83);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(37, 13);
            labelControl4.TabIndex = 2;
            labelControl4.Text = "Phone:";
            // 
            // stackPanel1
            // 
            stackPanel1.AutoSize = true;
            stackPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            tablePanel1.SetColumn(stackPanel1, 1);
            stackPanel1.Controls.Add(btnCash);
            stackPanel1.Controls.Add(btnCreditDebt);
            stackPanel1.Controls.Add(btnCreditToken);
            stackPanel1.Controls.Add(btnCheck);
            stackPanel1.Controls.Add(btnGiftCard);
            stackPanel1.Controls.Add(btnStoreCredit);
            stackPanel1.Controls.Add(btnArCharge);
            stackPanel1.Controls.Add(btnCustomTender);
            stackPanel1.Controls.Add(progressPanel1);
            stackPanel1.Controls.Add(tablePanel6);
            stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new System.Drawing.Point(635, 3);
            stackPanel1.Name = "stackPanel1";
            tablePanel1.SetRow(stackPanel1, 0);
            stackPanel1.Size = new System.Drawing.Size(258, 630);
            stackPanel1.TabIndex = 4;
            // btnCash
            // 
            btnCash.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnCash.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnCash.Appearance.Options.UseBackColor = true;
            btnCash.Appearance.Options.UseFont = true;
            btnCash.Location = new System.Drawing.Point(3, 3);
            btnCash.Name = "btnCash";
            btnCash.Size = new System.Drawing.Size(252, 59);
            btnCash.TabIndex = 0;
            btnCash.Text = "CASH";
            btnCash.Click += btnCash_Click;
            // 
            // btnCreditDebt
            // 
            btnCreditDebt.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnCreditDebt.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnCreditDebt.Appearance.Options.UseBackColor = true;
            btnCreditDebt.Appearance.Options.UseFont = true;
            btnCreditDebt.Location = new System.Drawing.Point(3, 68);
            btnCreditDebt.Name = "btnCreditDebt";
            btnCreditDebt.Size = new System.Drawing.Size(252, 59);
            btnCreditDebt.TabIndex = 1;
            btnCreditDebt.Text = "CREDIT CARD";
            btnCreditDebt.Click += btnCreditDebt_Click;
            // 
            // btnCreditToken
            // 
            btnCreditToken.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnCreditToken.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnCreditToken.Appearance.Options.UseBackColor = true;
            btnCreditToken.Appearance.Options.UseFont = true;
            btnCreditToken.Location = new System.Drawing.Point(3, 133);
            btnCreditToken.Name = "btnCreditToken";
            btnCreditToken.Size = new System.Drawing.Size(252, 59);
            btnCreditToken.TabIndex = 10;
            btnCreditToken.Text = "USE SAVED CARD";
            btnCreditToken.Visible = false;
            btnCreditToken.Click += btnCreditToken_Click;
            // 
            // btnCheck
            // 
            btnCheck.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnCheck.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnCheck.Appearance.Options.UseBackColor = true;
            btnCheck.Appearance.Options.UseFont = true;
            btnCheck.Location = new System.Drawing.Point(3, 198);
            btnCheck.Name = "btnCheck";
            btnCheck.Size = new System.Drawing.Size(252, 59);
            btnCheck.TabIndex = 2;
            btnCheck.Text = "CHECK";
            btnCheck.Click += btnCheck_Click;
            // 
            // btnGiftCard
            // 
            btnGiftCard.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnGiftCard.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnGiftCard.Appearance.Options.UseBackColor = true;
            btnGiftCard.Appearance.Options.UseFont = true;
            btnGiftCard.Location = new System.Drawing.Point(3, 263);
            btnGiftCard.Name = "btnGiftCard";
            btnGiftCard.Size = new System.Drawing.Size(252, 59);
            btnGiftCard.TabIndex = 7;
            btnGiftCard.Text = "GIFT CARD";
            btnGiftCard.Click += btnGiftCard_Click;
            // 
            // btnStoreCredit
            // 
            btnStoreCredit.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnStoreCredit.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnStoreCredit.Appearance.Options.UseBackColor = true;
            btnStoreCredit.Appearance.Options.UseFont = true;
            btnStoreCredit.Appearance.Options.UseTextOptions = true;
            btnStoreCredit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            btnStoreCredit.Location = new System.Drawing.Point(3, 328);
            btnStoreCredit.Name = "btnStoreCredit";
            btnStoreCredit.Size = new System.Drawing.Size(252, 59);
            btnStoreCredit.TabIndex = 3;
            btnStoreCredit.Text = "STORE CREDIT";
            btnStoreCredit.Click += btnStoreCredit_Click;
            // 
            // btnArCharge
            // 
            btnArCharge.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnArCharge.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnArCharge.Appearance.Options.UseBackColor = true;
            btnArCharge.Appearance.Options.UseFont = true;
            btnArCharge.Location = new System.Drawing.Point(3, 393);
            btnArCharge.Name = "btnArCharge";
            btnArCharge.Size = new System.Drawing.Size(252, 59);
            btnArCharge.TabIndex = 8;
            btnArCharge.Text = "AR CHARGE";
            btnArCharge.Click += btnArCharge_Click;
            // 
            // btnCustomTender
            // 
            btnCustomTender.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnCustomTender.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            btnCustomTender.Appearance.Options.UseBackColor = true;
            btnCustomTender.Appearance.Options.UseFont = true;
            btnCustomTender.Location = new System.Drawing.Point(3, 458);
            btnCustomTender.Name = "btnCustomTender";
            btnCustomTender.Size = new System.Drawing.Size(252, 59);
            btnCustomTender.TabIndex = 5;
            btnCustomTender.Text = "CUSTOM TENDERS";
            btnCustomTender.Click += btnCustomTender_Click;
            // 
            // progressPanel1
            // 
            progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.Caption = "Please Wait";
            progressPanel1.Description = "Generating Receipt";
            progressPanel1.Location = new System.Drawing.Point(13, 523);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.Size = new System.Drawing.Size(232, 65);
            progressPanel1.TabIndex = 6;
            progressPanel1.Text = "progressPanel1";
            progressPanel1.Visible = false;
            // 
            // tablePanel6
            // 
            tablePanel6.AutoSize = true;
            tablePanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F) });
            tablePanel6.Location = new System.Drawing.Point(129, 594);
            tablePanel6.Name = "tablePanel6";
            tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F) });
            tablePanel6.Size = new System.Drawing.Size(0, 0);
            tablePanel6.TabIndex = 7;
            // 
            // TenderForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(896, 857);
            ControlBox = false;
            Controls.Add(tablePanel1);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("TenderForm.IconOptions.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TenderForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Tenders";
            FormClosing += TenderForm_FormClosing;
            Load += TenderForm_Load;
            ((System.ComponentModel.ISupportInitialize)gvReceiptCharge).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcPayments).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsPayments).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvPayments).EndInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel2).EndInit();
            stackPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel5).EndInit();
            tablePanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel2).EndInit();
            tablePanel2.ResumeLayout(false);
            tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupPaymentDetails).EndInit();
            groupPaymentDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupTotalBreakout).EndInit();
            groupTotalBreakout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel3).EndInit();
            tablePanel3.ResumeLayout(false);
            tablePanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupCustomerData).EndInit();
            groupCustomerData.ResumeLayout(false);
            groupCustomerData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            stackPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel6).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
