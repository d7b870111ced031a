/*
 * Configures read-only grid columns, master-detail levels and bound data sources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;

namespace POS2_5.Customers
{
  public partial class AddOrUpdateCustomer : XtraForm
  {
    /// <summary>
    /// All column and grid fields must already exist before this runs.
    /// </summary>
    private void InitializeComponentPart2()
    {
      DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
      colProductSize21.AppearanceCell.Options.UseFont = true;
      colProductSize21.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductSize21.AppearanceHeader.Options.UseFont = true;
      colProductSize21.Caption = "Size 2";
      colProductSize21.FieldName = "ProductSize2";
      colProductSize21.Name = "colProductSize21";
      colProductSize21.OptionsColumn.AllowEdit = false;
      colProductSize21.Width = 146;
      colProductColor.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductColor.AppearanceCell.Options.UseFont = true;
      colProductColor.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductColor.AppearanceHeader.Options.UseFont = true;
      colProductColor.Caption = "Color";
      colProductColor.FieldName = "ProductColor";
      colProductColor.Name = "colProductColor";
      colProductColor.OptionsColumn.AllowEdit = false;
      colProductColor.Width = 146;
      colQuantity1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colQuantity1.AppearanceCell.Options.UseFont = true;
      colQuantity1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colQuantity1.AppearanceHeader.Options.UseFont = true;
      colQuantity1.FieldName = "Quantity";
      colQuantity1.Name = "colQuantity1";
      colQuantity1.OptionsColumn.AllowEdit = false;
      colQuantity1.Visible = true;
      colQuantity1.VisibleIndex = 6;
      colQuantity1.Width = 227;
      colUnitPrice1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUnitPrice1.AppearanceCell.Options.UseFont = true;
      colUnitPrice1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUnitPrice1.AppearanceHeader.Options.UseFont = true;
      colUnitPrice1.FieldName = "UnitPrice";
      colUnitPrice1.Name = "colUnitPrice1";
      colUnitPrice1.OptionsColumn.AllowEdit = false;
      colUnitPrice1.Visible = true;
      colUnitPrice1.VisibleIndex = 3;
      colUnitPrice1.Width = 227;
      colExtPrice1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colExtPrice1.AppearanceCell.Options.UseFont = true;
      colExtPrice1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colExtPrice1.AppearanceHeader.Options.UseFont = true;
      colExtPrice1.FieldName = "ExtPrice";
      colExtPrice1.Name = "colExtPrice1";
      colExtPrice1.OptionsColumn.AllowEdit = false;
      colExtPrice1.Visible = true;
      colExtPrice1.VisibleIndex = 7;
      colExtPrice1.Width = 266;
      colBarcode1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colBarcode1.AppearanceCell.Options.UseFont = true;
      colBarcode1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colBarcode1.AppearanceHeader.Options.UseFont = true;
      colBarcode1.FieldName = "Barcode";
      colBarcode1.Name = "colBarcode1";
      colBarcode1.OptionsColumn.AllowEdit = false;
      colCategory1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colCategory1.AppearanceCell.Options.UseFont = true;
      colCategory1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colCategory1.AppearanceHeader.Options.UseFont = true;
      colCategory1.FieldName = "Category";
      colCategory1.Name = "colCategory1";
      colCategory1.OptionsColumn.AllowEdit = false;
      colDepartment1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colDepartment1.AppearanceCell.Options.UseFont = true;
      colDepartment1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colDepartment1.AppearanceHeader.Options.UseFont = true;
      colDepartment1.FieldName = "Department";
      colDepartment1.Name = "colDepartment1";
      colDepartment1.OptionsColumn.AllowEdit = false;
      colNotes5.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes5.AppearanceCell.Options.UseFont = true;
      colNotes5.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes5.AppearanceHeader.Options.UseFont = true;
      colNotes5.FieldName = "Notes";
      colNotes5.Name = "colNotes5";
      colNotes5.OptionsColumn.AllowEdit = false;
      colNotes5.Visible = true;
      colNotes5.VisibleIndex = 4;
      colNotes5.Width = 227;
      colSkuPrint1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colSkuPrint1.AppearanceCell.Options.UseFont = true;
      colSkuPrint1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colSkuPrint1.AppearanceHeader.Options.UseFont = true;
      colSkuPrint1.Caption = "Sku";
      colSkuPrint1.FieldName = "SkuPrint";
      colSkuPrint1.Name = "colSkuPrint1";
      colSkuPrint1.OptionsColumn.AllowEdit = false;
      colSkuPrint1.Visible = true;
      colSkuPrint1.VisibleIndex = 0;
      colSkuPrint1.Width = 59;
      colProductDescription22.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDescription22.AppearanceCell.Options.UseFont = true;
      colProductDescription22.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDescription22.AppearanceHeader.Options.UseFont = true;
      colProductDescription22.Caption = "Description2";
      colProductDescription22.FieldName = "ProductDescription2";
      colProductDescription22.Name = "colProductDescription22";
      colProductDescription22.OptionsColumn.AllowEdit = false;
      colProductDescription31.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDescription31.AppearanceCell.Options.UseFont = true;
      colProductDescription31.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDescription31.AppearanceHeader.Options.UseFont = true;
      colProductDescription31.Caption = "Description3";
      colProductDescription31.FieldName = "ProductDescription3";
      colProductDescription31.Name = "colProductDescription31";
      colProductDescription31.OptionsColumn.AllowEdit = false;
      colProductDescription41.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDescription41.AppearanceCell.Options.UseFont = true;
      colProductDescription41.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDescription41.AppearanceHeader.Options.UseFont = true;
      colProductDescription41.Caption = "Description4";
      colProductDescription41.FieldName = "ProductDescription4";
      colProductDescription41.Name = "colProductDescription41";
      colProductDescription41.OptionsColumn.AllowEdit = false;
      colLineItemCustomerPrint.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colLineItemCustomerPrint.AppearanceCell.Options.UseFont = true;
      colLineItemCustomerPrint.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colLineItemCustomerPrint.AppearanceHeader.Options.UseFont = true;
      colLineItemCustomerPrint.Caption = "Line Item Customer";
      colLineItemCustomerPrint.FieldName = "LineItemCustomerPrint";
      colLineItemCustomerPrint.Name = "colLineItemCustomerPrint";
      colLineItemCustomerPrint.OptionsColumn.AllowEdit = false;
      colLineItemCustomerPrint.Visible = true;
      colLineItemCustomerPrint.VisibleIndex = 5;
      colLineItemCustomerPrint.Width = 227;
      colDescriptionPrint1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colDescriptionPrint1.AppearanceCell.Options.UseFont = true;
      colDescriptionPrint1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colDescriptionPrint1.AppearanceHeader.Options.UseFont = true;
      colDescriptionPrint1.Caption = "Full Product Description";
      colDescriptionPrint1.FieldName = "DescriptionPrint";
      colDescriptionPrint1.Name = "colDescriptionPrint1";
      colDescriptionPrint1.OptionsColumn.AllowEdit = false;
      colDescriptionPrint1.Visible = true;
      colDescriptionPrint1.VisibleIndex = 2;
      colDescriptionPrint1.Width = 202;
      gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
      colTransactionDate,
      colTenderType,
      colAmount,
      colCashAdvantageAmt,
      colEpsSurchargeAmt});
      gridView3.GridControl = gcProductSales;
      gridView3.Name = "gridView3";
      colTransactionDate.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionDate.AppearanceCell.Options.UseFont = true;
      colTransactionDate.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionDate.AppearanceHeader.Options.UseFont = true;
      colTransactionDate.DisplayFormat.FormatString = "G";
      colTransactionDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      colTransactionDate.FieldName = "TransactionDate";
      colTransactionDate.Name = "colTransactionDate";
      colTransactionDate.OptionsColumn.AllowEdit = false;
      colTransactionDate.Visible = true;
      colTransactionDate.VisibleIndex = 0;
      colTenderType.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTenderType.AppearanceCell.Options.UseFont = true;
      colTenderType.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTenderType.AppearanceHeader.Options.UseFont = true;
      colTenderType.DisplayFormat.FormatString = "G";
      colTenderType.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      colTenderType.FieldName = "TenderType";
      colTenderType.Name = "colTenderType";
      colTenderType.OptionsColumn.AllowEdit = false;
      colTenderType.Visible = true;
      colTenderType.VisibleIndex = 1;
      colAmount.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colAmount.AppearanceCell.Options.UseFont = true;
      colAmount.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colAmount.AppearanceHeader.Options.UseFont = true;
      colAmount.DisplayFormat.FormatString = "G";
      colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      colAmount.FieldName = "Amount";
      colAmount.Name = "colAmount";
      colAmount.OptionsColumn.AllowEdit = false;
      colAmount.Visible = true;
      colAmount.VisibleIndex = 4;
      colCashAdvantageAmt.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colCashAdvantageAmt.AppearanceCell.Options.UseFont = true;
      colCashAdvantageAmt.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colCashAdvantageAmt.AppearanceHeader.Options.UseFont = true;
      colCashAdvantageAmt.FieldName = "CashAdvantageAmt";
      colCashAdvantageAmt.Name = "colCashAdvantageAmt";
      colCashAdvantageAmt.OptionsColumn.AllowEdit = false;
      colCashAdvantageAmt.Visible = true;
      colCashAdvantageAmt.VisibleIndex = 2;
      colEpsSurchargeAmt.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colEpsSurchargeAmt.AppearanceCell.Options.UseFont = true;
      colEpsSurchargeAmt.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colEpsSurchargeAmt.AppearanceHeader.Options.UseFont = true;
      colEpsSurchargeAmt.FieldName = "EpsSurchargeAmt";
      colEpsSurchargeAmt.Name = "colEpsSurchargeAmt";
      colEpsSurchargeAmt.OptionsColumn.AllowEdit = false;
      colEpsSurchargeAmt.Visible = true;
      colEpsSurchargeAmt.VisibleIndex = 3;
      gvProductSales.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
      colInvGroupName,
      colWorkstationName,
      colTransactionNumber,
      colStartDate,
      colEndDate,
      colTransactionType,
      colCashierUsername_Print,
      colCustomerNotes,
      colNotes1,
      colNotes2,
      colNotes3,
      colNotes4,
      colNotesLong,
      colTransactionStatus});
      gvProductSales.GridControl = gcProductSales;
      gvProductSales.Name = "gvProductSales";
      gvProductSales.OptionsCustomization.AllowGroup = false;
      gvProductSales.OptionsView.ShowAutoFilterRow = true;
      gvProductSales.OptionsView.ShowGroupPanel = false;
      colInvGroupName.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colInvGroupName.AppearanceCell.Options.UseFont = true;
      colInvGroupName.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colInvGroupName.AppearanceHeader.Options.UseFont = true;
      colInvGroupName.Caption = "Store Name";
      colInvGroupName.FieldName = "InvGroupName";
      colInvGroupName.Name = "colInvGroupName";
      colInvGroupName.OptionsColumn.AllowEdit = false;
      colInvGroupName.Visible = true;
      colInvGroupName.VisibleIndex = 0;
      colInvGroupName.Width = 104;
      colWorkstationName.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colWorkstationName.AppearanceCell.Options.UseFont = true;
      colWorkstationName.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colWorkstationName.AppearanceHeader.Options.UseFont = true;
      colWorkstationName.Caption = "Workstation";
      colWorkstationName.FieldName = "WorkstationName";
      colWorkstationName.Name = "colWorkstationName";
      colWorkstationName.OptionsColumn.AllowEdit = false;
      colWorkstationName.Visible = true;
      colWorkstationName.VisibleIndex = 1;
      colWorkstationName.Width = 98;
      colTransactionNumber.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionNumber.AppearanceCell.Options.UseFont = true;
      colTransactionNumber.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionNumber.AppearanceHeader.Options.UseFont = true;
      colTransactionNumber.FieldName = "TransactionNumber";
      colTransactionNumber.Name = "colTransactionNumber";
      colTransactionNumber.OptionsColumn.AllowEdit = false;
      colTransactionNumber.Visible = true;
      colTransactionNumber.VisibleIndex = 3;
      colTransactionNumber.Width = 147;
      colStartDate.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colStartDate.AppearanceCell.Options.UseFont = true;
      colStartDate.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colStartDate.AppearanceHeader.Options.UseFont = true;
      colStartDate.FieldName = "StartDate";
      colStartDate.Name = "colStartDate";
      colStartDate.OptionsColumn.AllowEdit = false;
      colStartDate.Visible = true;
      colStartDate.VisibleIndex = 5;
      colStartDate.Width = 174;
      colEndDate.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colEndDate.AppearanceCell.Options.UseFont = true;
      colEndDate.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colEndDate.AppearanceHeader.Options.UseFont = true;
      colEndDate.FieldName = "EndDate";
      colEndDate.Name = "colEndDate";
      colEndDate.OptionsColumn.AllowEdit = false;
      colEndDate.Visible = true;
      colEndDate.VisibleIndex = 6;
      colEndDate.Width = 181;
      colTransactionType.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionType.AppearanceCell.Options.UseFont = true;
      colTransactionType.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionType.AppearanceHeader.Options.UseFont = true;
      colTransactionType.FieldName = "TransactionType";
      colTransactionType.Name = "colTransactionType";
      colTransactionType.OptionsColumn.AllowEdit = false;
      colTransactionType.Visible = true;
      colTransactionType.VisibleIndex = 7;
      colTransactionType.Width = 139;
      colCashierUsername_Print.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colCashierUsername_Print.AppearanceCell.Options.UseFont = true;
      colCashierUsername_Print.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colCashierUsername_Print.AppearanceHeader.Options.UseFont = true;
      colCashierUsername_Print.Caption = "Cashier";
      colCashierUsername_Print.FieldName = "CashierUsername_Print";
      colCashierUsername_Print.Name = "colCashierUsername_Print";
      colCashierUsername_Print.OptionsColumn.AllowEdit = false;
      colCashierUsername_Print.Visible = true;
      colCashierUsername_Print.VisibleIndex = 2;
      colCashierUsername_Print.Width = 90;
      colCustomerNotes.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colCustomerNotes.AppearanceCell.Options.UseFont = true;
      colCustomerNotes.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colCustomerNotes.AppearanceHeader.Options.UseFont = true;
      colCustomerNotes.Caption = "Customer Notes";
      colCustomerNotes.FieldName = "CustomerNotes";
      colCustomerNotes.Name = "colCustomerNotes";
      colCustomerNotes.OptionsColumn.AllowEdit = false;
      colCustomerNotes.Visible = true;
      colCustomerNotes.VisibleIndex = 8;
      colCustomerNotes.Width = 493;
      colNotes1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes1.AppearanceCell.Options.UseFont = true;
      colNotes1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes1.AppearanceHeader.Options.UseFont = true;
      colNotes1.FieldName = "Notes1";
      colNotes1.Name = "colNotes1";
      colNotes1.OptionsColumn.AllowEdit = false;
      colNotes2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes2.AppearanceCell.Options.UseFont = true;
      colNotes2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes2.AppearanceHeader.Options.UseFont = true;
      colNotes2.FieldName = "Notes2";
      colNotes2.Name = "colNotes2";
      colNotes2.OptionsColumn.AllowEdit = false;
      colNotes3.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes3.AppearanceCell.Options.UseFont = true;
      colNotes3.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes3.AppearanceHeader.Options.UseFont = true;
      colNotes3.FieldName = "Notes3";
      colNotes3.Name = "colNotes3";
      colNotes3.OptionsColumn.AllowEdit = false;
      colNotes4.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes4.AppearanceCell.Options.UseFont = true;
      colNotes4.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes4.AppearanceHeader.Options.UseFont = true;
      colNotes4.FieldName = "Notes4";
      colNotes4.Name = "colNotes4";
      colNotes4.OptionsColumn.AllowEdit = false;
      colNotesLong.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotesLong.AppearanceCell.Options.UseFont = true;
      colNotesLong.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotesLong.AppearanceHeader.Options.UseFont = true;
      colNotesLong.Caption = "Notes Long";
      colNotesLong.FieldName = "NotesLong";
      colNotesLong.Name = "colNotesLong";
      colNotesLong.OptionsColumn.AllowEdit = false;
      colTransactionStatus.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionStatus.AppearanceCell.Options.UseFont = true;
      colTransactionStatus.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionStatus.AppearanceHeader.Options.UseFont = true;
      colTransactionStatus.FieldName = "TransactionStatus";
      colTransactionStatus.Name = "colTransactionStatus";
      colTransactionStatus.OptionsColumn.AllowEdit = false;
      colTransactionStatus.Visible = true;
      colTransactionStatus.VisibleIndex = 4;
      colTransactionStatus.Width = 150;
      gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
      colInvGroupName1,
      colWorkstationName1,
      colTransactionNumber1,
      colEndDate1,
      colQuantity3,
      colTransactionType2});
      gridView1.GridControl = gcProducts;
      gridView1.Name = "gridView1";
      colInvGroupName1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colInvGroupName1.AppearanceCell.Options.UseFont = true;
      colInvGroupName1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colInvGroupName1.AppearanceHeader.Options.UseFont = true;
      colInvGroupName1.Caption = "Store Name";
      colInvGroupName1.FieldName = "InvGroupName";
      colInvGroupName1.Name = "colInvGroupName1";
      colInvGroupName1.OptionsColumn.AllowEdit = false;
      colInvGroupName1.Visible = true;
      colInvGroupName1.VisibleIndex = 0;
      colInvGroupName1.Width = 199;
      colWorkstationName1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colWorkstationName1.AppearanceCell.Options.UseFont = true;
      colWorkstationName1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colWorkstationName1.AppearanceHeader.Options.UseFont = true;
      colWorkstationName1.FieldName = "WorkstationName";
      colWorkstationName1.Name = "colWorkstationName1";
      colWorkstationName1.OptionsColumn.AllowEdit = false;
      colWorkstationName1.Visible = true;
      colWorkstationName1.VisibleIndex = 1;
      colWorkstationName1.Width = 199;
      colTransactionNumber1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionNumber1.AppearanceCell.Options.UseFont = true;
      colTransactionNumber1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionNumber1.AppearanceHeader.Options.UseFont = true;
      colTransactionNumber1.FieldName = "TransactionNumber";
      colTransactionNumber1.Name = "colTransactionNumber1";
      colTransactionNumber1.OptionsColumn.AllowEdit = false;
      colTransactionNumber1.Visible = true;
      colTransactionNumber1.VisibleIndex = 2;
      colTransactionNumber1.Width = 199;
      colEndDate1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colEndDate1.AppearanceCell.Options.UseFont = true;
      colEndDate1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colEndDate1.AppearanceHeader.Options.UseFont = true;
      colEndDate1.FieldName = "EndDate";
      colEndDate1.Name = "colEndDate1";
      colEndDate1.OptionsColumn.AllowEdit = false;
      colEndDate1.Visible = true;
      colEndDate1.VisibleIndex = 4;
      colEndDate1.Width = 234;
      colQuantity3.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colQuantity3.AppearanceCell.Options.UseFont = true;
      colQuantity3.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colQuantity3.AppearanceHeader.Options.UseFont = true;
      colQuantity3.FieldName = "Quantity";
      colQuantity3.Name = "colQuantity3";
      colQuantity3.OptionsColumn.AllowEdit = false;
      colQuantity3.Visible = true;
      colQuantity3.VisibleIndex = 5;
      colQuantity3.Width = 236;
      colTransactionType2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionType2.AppearanceCell.Options.UseFont = true;
      colTransactionType2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colTransactionType2.AppearanceHeader.Options.UseFont = true;
      colTransactionType2.FieldName = "TransactionType";
      colTransactionType2.MinWidth = 128;
      colTransactionType2.Name = "colTransactionType2";
      colTransactionType2.OptionsColumn.AllowEdit = false;
      colTransactionType2.Visible = true;
      colTransactionType2.VisibleIndex = 3;
      colTransactionType2.Width = 128;
      tablePanel5.SetColumn(gcProducts, 0);
      gcProducts.DataSource = bsPurchasedProducts;
      gcProducts.Dock = DockStyle.Fill;
      gridLevelNode1.LevelTemplate = gridView1;
      gridLevelNode1.RelationName = "Transactions";
      gcProducts.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
      gridLevelNode1});
      gcProducts.Location = new Point(3, 3);
      gcProducts.MainView = gvProducts;
      gcProducts.Name = "gcProducts";
      gcProducts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
      repoCheckAvailability});
      tablePanel5.SetRow(gcProducts, 0);
      gcProducts.ShowOnlyPredefinedDetails = true;
      gcProducts.Size = new Size(847, 575);
      gcProducts.TabIndex = 0;
      gcProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
      gvProducts,
      gridView1});
      bsPurchasedProducts.DataSource = typeof(PurchasedProductsViewModel);
      gvProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
      colCheckAvailability,
      colProductSku2,
      colProductSkuExtended2,
      colProductDescription1,
      colProductDesc2,
      colProductDesc3,
      colProductDesc4,
      colProductSize12,
      colProductSize22,
      colProductColor2,
      colUdf1,
      colUdf2,
      colUdf3,
      colUdf4,
      colUdf5,
      colUdf6,
      colUdf7,
      colUdf8,
      colQuantity2,
      colNotes6,
      colUnitPrice2});
      gvProducts.GridControl = gcProducts;
      gvProducts.Name = "gvProducts";
      gvProducts.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(gvProducts_MasterRowExpanded);
      gvProducts.MasterRowCollapsed += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(gvProducts_MasterRowCollapsed);
      gvProducts.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvProducts_FocusedRowChanged);
      colCheckAvailability.ColumnEdit = repoCheckAvailability;
      colCheckAvailability.FieldName = "colCheckAvailability";
      colCheckAvailability.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
      colCheckAvailability.MaxWidth = 140;
      colCheckAvailability.MinWidth = 140;
      colCheckAvailability.Name = "colCheckAvailability";
      colCheckAvailability.OptionsColumn.ShowCaption = false;
      colCheckAvailability.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
      colCheckAvailability.UnboundDataType = typeof(object);
      colCheckAvailability.Visible = true;
      colCheckAvailability.VisibleIndex = 0;
      colCheckAvailability.Width = 159;
      repoCheckAvailability.AutoHeight = false;
      repoCheckAvailability.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Check Availability", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject7, serializableAppearanceObject8, serializableAppearanceObject9, serializableAppearanceObject10, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
      repoCheckAvailability.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      repoCheckAvailability.Name = "repoCheckAvailability";
      repoCheckAvailability.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      repoCheckAvailability.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(repoCheckAvailability_ButtonClick);
      colProductSku2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductSku2.AppearanceCell.Options.UseFont = true;
      colProductSku2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductSku2.AppearanceHeader.Options.UseFont = true;
      colProductSku2.Caption = "Sku";
      colProductSku2.FieldName = "ProductSku";
      colProductSku2.Name = "colProductSku2";
      colProductSku2.OptionsColumn.AllowEdit = false;
      colProductSku2.Visible = true;
      colProductSku2.VisibleIndex = 1;
      colProductSku2.Width = 70;
      colProductSkuExtended2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductSkuExtended2.AppearanceCell.Options.UseFont = true;
      colProductSkuExtended2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductSkuExtended2.AppearanceHeader.Options.UseFont = true;
      colProductSkuExtended2.Caption = "Sku Extended";
      colProductSkuExtended2.FieldName = "ProductSkuExtended";
      colProductSkuExtended2.Name = "colProductSkuExtended2";
      colProductSkuExtended2.OptionsColumn.AllowEdit = false;
      colProductSkuExtended2.Visible = true;
      colProductSkuExtended2.VisibleIndex = 2;
      colProductSkuExtended2.Width = 70;
      colProductDescription1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDescription1.AppearanceCell.Options.UseFont = true;
      colProductDescription1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDescription1.AppearanceHeader.Options.UseFont = true;
      colProductDescription1.Caption = "Description";
      colProductDescription1.FieldName = "ProductDescription";
      colProductDescription1.Name = "colProductDescription1";
      colProductDescription1.OptionsColumn.AllowEdit = false;
      colProductDescription1.Visible = true;
      colProductDescription1.VisibleIndex = 3;
      colProductDescription1.Width = 70;
      colProductDesc2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDesc2.AppearanceCell.Options.UseFont = true;
      colProductDesc2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDesc2.AppearanceHeader.Options.UseFont = true;
      colProductDesc2.Caption = "Description 2";
      colProductDesc2.FieldName = "ProductDescription2";
      colProductDesc2.Name = "colProductDesc2";
      colProductDesc2.OptionsColumn.AllowEdit = false;
      colProductDesc3.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDesc3.AppearanceCell.Options.UseFont = true;
      colProductDesc3.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDesc3.AppearanceHeader.Options.UseFont = true;
      colProductDesc3.Caption = "Description 3";
      colProductDesc3.FieldName = "ProductDescription3";
      colProductDesc3.Name = "colProductDesc3";
      colProductDesc3.OptionsColumn.AllowEdit = false;
      colProductDesc4.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDesc4.AppearanceCell.Options.UseFont = true;
      colProductDesc4.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductDesc4.AppearanceHeader.Options.UseFont = true;
      colProductDesc4.Caption = "Description 4";
      colProductDesc4.FieldName = "ProductDescription4";
      colProductDesc4.Name = "colProductDesc4";
      colProductDesc4.OptionsColumn.AllowEdit = false;
      colProductSize12.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductSize12.AppearanceCell.Options.UseFont = true;
      colProductSize12.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductSize12.AppearanceHeader.Options.UseFont = true;
      colProductSize12.Caption = "Size 1";
      colProductSize12.FieldName = "ProductSize1";
      colProductSize12.Name = "colProductSize12";
      colProductSize12.OptionsColumn.AllowEdit = false;
      colProductSize12.Visible = true;
      colProductSize12.VisibleIndex = 4;
      colProductSize12.Width = 70;
      colProductSize22.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductSize22.AppearanceCell.Options.UseFont = true;
      colProductSize22.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductSize22.AppearanceHeader.Options.UseFont = true;
      colProductSize22.Caption = "Size 2";
      colProductSize22.FieldName = "ProductSize2";
      colProductSize22.Name = "colProductSize22";
      colProductSize22.OptionsColumn.AllowEdit = false;
      colProductSize22.Visible = true;
      colProductSize22.VisibleIndex = 5;
      colProductSize22.Width = 70;
      colProductColor2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductColor2.AppearanceCell.Options.UseFont = true;
      colProductColor2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colProductColor2.AppearanceHeader.Options.UseFont = true;
      colProductColor2.Caption = "Color";
      colProductColor2.FieldName = "ProductColor";
      colProductColor2.Name = "colProductColor2";
      colProductColor2.OptionsColumn.AllowEdit = false;
      colProductColor2.Visible = true;
      colProductColor2.VisibleIndex = 6;
      colProductColor2.Width = 70;
      colUdf1.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf1.AppearanceCell.Options.UseFont = true;
      colUdf1.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf1.AppearanceHeader.Options.UseFont = true;
      colUdf1.Caption = "Udf1";
      colUdf1.FieldName = "Udf1";
      colUdf1.Name = "colUdf1";
      colUdf1.OptionsColumn.AllowEdit = false;
      colUdf2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf2.AppearanceCell.Options.UseFont = true;
      colUdf2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf2.AppearanceHeader.Options.UseFont = true;
      colUdf2.Caption = "Udf2";
      colUdf2.FieldName = "Udf2";
      colUdf2.Name = "colUdf2";
      colUdf2.OptionsColumn.AllowEdit = false;
      colUdf3.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf3.AppearanceCell.Options.UseFont = true;
      colUdf3.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf3.AppearanceHeader.Options.UseFont = true;
      colUdf3.Caption = "Udf3";
      colUdf3.FieldName = "Udf3";
      colUdf3.Name = "colUdf3";
      colUdf3.OptionsColumn.AllowEdit = false;
      colUdf4.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf4.AppearanceCell.Options.UseFont = true;
      colUdf4.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf4.AppearanceHeader.Options.UseFont = true;
      colUdf4.Caption = "Udf4";
      colUdf4.FieldName = "Udf4";
      colUdf4.Name = "colUdf4";
      colUdf4.OptionsColumn.AllowEdit = false;
      colUdf5.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf5.AppearanceCell.Options.UseFont = true;
      colUdf5.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf5.AppearanceHeader.Options.UseFont = true;
      colUdf5.Caption = "Udf5";
      colUdf5.FieldName = "Udf5";
      colUdf5.Name = "colUdf5";
      colUdf5.OptionsColumn.AllowEdit = false;
      colUdf6.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf6.AppearanceCell.Options.UseFont = true;
      colUdf6.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf6.AppearanceHeader.Options.UseFont = true;
      colUdf6.Caption = "Udf6";
      colUdf6.FieldName = "Udf6";
      colUdf6.Name = "colUdf6";
      colUdf6.OptionsColumn.AllowEdit = false;
      colUdf7.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf7.AppearanceCell.Options.UseFont = true;
      colUdf7.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf7.AppearanceHeader.Options.UseFont = true;
      colUdf7.Caption = "Udf7";
      colUdf7.FieldName = "Udf7";
      colUdf7.Name = "colUdf7";
      colUdf7.OptionsColumn.AllowEdit = false;
      colUdf8.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf8.AppearanceCell.Options.UseFont = true;
      colUdf8.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUdf8.AppearanceHeader.Options.UseFont = true;
      colUdf8.Caption = "Udf8";
      colUdf8.FieldName = "Udf8";
      colUdf8.Name = "colUdf8";
      colUdf8.OptionsColumn.AllowEdit = false;
      colQuantity2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colQuantity2.AppearanceCell.Options.UseFont = true;
      colQuantity2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colQuantity2.AppearanceHeader.Options.UseFont = true;
      colQuantity2.Caption = "Total Quantity";
      colQuantity2.FieldName = "Quantity";
      colQuantity2.Name = "colQuantity2";
      colQuantity2.OptionsColumn.AllowEdit = false;
      colQuantity2.Visible = true;
      colQuantity2.VisibleIndex = 9;
      colQuantity2.Width = 101;
      colNotes6.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes6.AppearanceCell.Options.UseFont = true;
      colNotes6.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colNotes6.AppearanceHeader.Options.UseFont = true;
      colNotes6.FieldName = "Notes";
      colNotes6.Name = "colNotes6";
      colNotes6.OptionsColumn.AllowEdit = false;
      colNotes6.Visible = true;
      colNotes6.VisibleIndex = 8;
      colNotes6.Width = 70;
      colUnitPrice2.AppearanceCell.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUnitPrice2.AppearanceCell.Options.UseFont = true;
      colUnitPrice2.AppearanceHeader.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      colUnitPrice2.AppearanceHeader.Options.UseFont = true;
      colUnitPrice2.FieldName = "UnitPrice";
      colUnitPrice2.Name = "colUnitPrice2";
      colUnitPrice2.OptionsColumn.AllowEdit = false;
      colUnitPrice2.Visible = true;
      colUnitPrice2.VisibleIndex = 7;
      colUnitPrice2.Width = 70;
      gvWODetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
      colSku1,
      colSkuExtended1,
      colDescription1,
      colSize11,
      colSize21,
      colColor1,
      colUnitPrice4,
      colQuantity4,
      colTotalLineItemPrice1,
      colLineItemCustomerName,
      colLineItemCustomerPhone,
      colLineItemCustomerEmail,
      colTechnician});
      gvWODetails.GridControl = gcWOHistory;
      gvWODetails.Name = "gvWODetails";
      colSku1.FieldName = "Sku";
      colSku1.Name = "colSku1";
      colSku1.OptionsColumn.AllowEdit = false;
      colSku1.Visible = true;
      colSku1.VisibleIndex = 0;
      colSkuExtended1.FieldName = "SkuExtended";
      colSkuExtended1.Name = "colSkuExtended1";
      colSkuExtended1.OptionsColumn.AllowEdit = false;
      colSkuExtended1.Visible = true;
      colSkuExtended1.VisibleIndex = 1;
      colDescription1.FieldName = "Description";
      colDescription1.Name = "colDescription1";
      colDescription1.OptionsColumn.AllowEdit = false;
      colDescription1.Visible = true;
      colDescription1.VisibleIndex = 2;
      colSize11.FieldName = "Size1";
      colSize11.Name = "colSize11";
      colSize11.OptionsColumn.AllowEdit = false;
      colSize11.Visible = true;
      colSize11.VisibleIndex = 3;
      colSize21.FieldName = "Size2";
      colSize21.Name = "colSize21";
      colSize21.OptionsColumn.AllowEdit = false;
      colSize21.Visible = true;
      colSize21.VisibleIndex = 4;
      colColor1.FieldName = "Color";
      colColor1.Name = "colColor1";
      colColor1.OptionsColumn.AllowEdit = false;
      colColor1.Visible = true;
      colColor1.VisibleIndex = 5;
      colUnitPrice4.FieldName = "UnitPrice";
      colUnitPrice4.Name = "colUnitPrice4";
      colUnitPrice4.OptionsColumn.AllowEdit = false;
      colUnitPrice4.Visible = true;
      colUnitPrice4.VisibleIndex = 6;
      colQuantity4.FieldName = "Quantity";
      colQuantity4.Name = "colQuantity4";
      colQuantity4.OptionsColumn.AllowEdit = false;
      colQuantity4.Visible = true;
      colQuantity4.VisibleIndex = 7;
      colTotalLineItemPrice1.FieldName = "TotalLineItemPrice";
      colTotalLineItemPrice1.Name = "colTotalLineItemPrice1";
      colTotalLineItemPrice1.OptionsColumn.AllowEdit = false;
      colTotalLineItemPrice1.Visible = true;
      colTotalLineItemPrice1.VisibleIndex = 8;
      colLineItemCustomerName.FieldName = "LineItemCustomerName";
      colLineItemCustomerName.Name = "colLineItemCustomerName";
      colLineItemCustomerName.OptionsColumn.AllowEdit = false;
      colLineItemCustomerName.Visible = true;
      colLineItemCustomerName.VisibleIndex = 9;
      colLineItemCustomerPhone.FieldName = "LineItemCustomerPhone";
      colLineItemCustomerPhone.Name = "colLineItemCustomerPhone";
      colLineItemCustomerPhone.OptionsColumn.AllowEdit = false;
      colLineItemCustomerPhone.Visible = true;
      colLineItemCustomerPhone.VisibleIndex = 10;
      colLineItemCustomerEmail.FieldName = "LineItemCustomerEmail";
      colLineItemCustomerEmail.Name = "colLineItemCustomerEmail";
      colLineItemCustomerEmail.OptionsColumn.AllowEdit = false;
      colLineItemCustomerEmail.Visible = true;
      colLineItemCustomerEmail.VisibleIndex = 11;
      colTechnician.FieldName = "Technician";
      colTechnician.Name = "colTechnician";
      colTechnician.OptionsColumn.AllowEdit = false;
      colTechnician.Visible = true;
      colTechnician.VisibleIndex = 12;
      tablePanel10.SetColumn(gcWOHistory, 0);
      gcWOHistory.DataSource = bsWorkOrderDetails;
      gcWOHistory.Dock = DockStyle.Fill;
      gridLevelNode2.LevelTemplate = gvWODetails;
      gridLevelNode2.RelationName = "WorkOrderDetails";
      gcWOHistory.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
      gridLevelNode2});
      gcWOHistory.Location = new Point(3, 3);
      gcWOHistory.MainView = gvWOHistory;
      gcWOHistory.Name = "gcWOHistory";
      tablePanel10.SetRow(gcWOHistory, 0);
      gcWOHistory.Size = new Size(847, 575);
      gcWOHistory.TabIndex = 6;
      gcWOHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
      gvWOHistory,
      gvWODetails});
      bsWorkOrderDetails.DataSource = typeof(WorkOrderHistoryViewModel);
      gvWOHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
      colWorkOrderNumber,
      colWorkOrderStatus,
      colWO_Notes,
      colWO_CustomerName,
      colWO_CustomerPhone,
      colWO_CustomerEmail,
      colWO_CustomerCompany,
      colWO_StartDate,
      colWO_DueDate,
      colSubTotal});
      gvWOHistory.GridControl = gcWOHistory;
      gvWOHistory.Name = "gvWOHistory";
      gvWOHistory.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvWOHistory_FocusedRowChanged);
      colWorkOrderNumber.FieldName = "WorkOrderNumber";
      colWorkOrderNumber.Name = "colWorkOrderNumber";
      colWorkOrderNumber.OptionsColumn.AllowEdit = false;
      colWorkOrderNumber.Visible = true;
      colWorkOrderNumber.VisibleIndex = 0;
      colWorkOrderStatus.FieldName = "WorkOrderStatus";
      colWorkOrderStatus.Name = "colWorkOrderStatus";
      colWorkOrderStatus.OptionsColumn.AllowEdit = false;
      colWorkOrderStatus.Visible = true;
      colWorkOrderStatus.VisibleIndex = 1;
      colWO_Notes.FieldName = "WO_Notes";
      colWO_Notes.Name = "colWO_Notes";
      colWO_Notes.OptionsColumn.AllowEdit = false;
      colWO_Notes.Visible = true;
      colWO_Notes.VisibleIndex = 2;
      colWO_CustomerName.FieldName = "WO_CustomerName";
      colWO_CustomerName.Name = "colWO_CustomerName";
      colWO_CustomerName.OptionsColumn.AllowEdit = false;
      colWO_CustomerName.Visible = true;
      colWO_CustomerName.VisibleIndex = 3;
      colWO_CustomerPhone.FieldName = "WO_CustomerPhone";
      colWO_CustomerPhone.Name = "colWO_CustomerPhone";
      colWO_CustomerPhone.OptionsColumn.AllowEdit = false;
      colWO_CustomerPhone.Visible = true;
      colWO_CustomerPhone.VisibleIndex = 4;
      colWO_CustomerEmail.FieldName = "WO_CustomerEmail";
      colWO_CustomerEmail.Name = "colWO_CustomerEmail";
      colWO_CustomerEmail.OptionsColumn.AllowEdit = false;
      colWO_CustomerEmail.Visible = true;
      colWO_CustomerEmail.VisibleIndex = 5;
      colWO_CustomerCompany.FieldName = "WO_CustomerCompany";
      colWO_CustomerCompany.Name = "colWO_CustomerCompany";
      colWO_CustomerCompany.OptionsColumn.AllowEdit = false;
      colWO_CustomerCompany.Visible = true;
      colWO_CustomerCompany.VisibleIndex = 6;
      colWO_StartDate.FieldName = "WO_StartDate";
      colWO_StartDate.Name = "colWO_StartDate";
      colWO_StartDate.OptionsColumn.AllowEdit = false;
      colWO_StartDate.Visible = true;
      colWO_StartDate.VisibleIndex = 7;
      colWO_DueDate.FieldName = "WO_DueDate";
      colWO_DueDate.Name = "colWO_DueDate";
      colWO_DueDate.OptionsColumn.AllowEdit = false;
      colWO_DueDate.Visible = true;
      colWO_DueDate.VisibleIndex = 8;
      colSubTotal.FieldName = "SubTotal";
      colSubTotal.Name = "colSubTotal";
      colSubTotal.OptionsColumn.AllowEdit = false;
      colSubTotal.Visible = true;
      colSubTotal.VisibleIndex = 9;
      colRemove.Caption = "Remove";
      colRemove.ColumnEdit = repositoryItemRemove;
      colRemove.FieldName = "Remove";
      colRemove.Name = "colRemove";
      colRemove.Visible = true;
      colRemove.VisibleIndex = 10;
      colRemove.Width = 38;
      repositoryItemRemove.AutoHeight = false;
      repositoryItemRemove.Name = "repositoryItemRemove";
      tablePanel6.SetColumn(gcTransactionHistory, 0);
      gcTransactionHistory.DataSource = bsTransactionHistory;
      gcTransactionHistory.Dock = DockStyle.Fill;
    }
  }
}
