/*
 * Defines a roll-paper report, 275 units wide, that prints a work order item tag. The header shows
 * the company name, a fixed title and a Code 39 Extended barcode of the work order number. The
 * detail band stacks customer name, phone and start date. Values come from an object data source
 * typed to WorkOrderPrintableTagViewModel and are bound by expressions evaluated at BeforePrint.
 * The constructor builds the whole layout through InitializeComponent.
 */
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using POS2_5.ViewModels;

namespace POS2_5.WorkOrders.Printing
{
    public class WorkOrderItemTag : XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        /// <summary>
        /// The three detail labels sit at 0, 17.58 and 35.17, each 17.58 high, filling the 52.75
        /// band height, and KeepTogether keeps them on one page.
        /// </summary>
        private DetailBand Detail;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private XRControlStyle Title;
        private XRControlStyle DetailCaption1;
        private XRControlStyle DetailData1;
        private XRControlStyle DetailCaption2;
        /// <summary>
        /// The detail labels name DetailData1 but turn off every StylePriority flag for the
        /// properties it sets, so their own values apply.
        /// </summary>
        private XRControlStyle DetailData2;
        private XRControlStyle DetailData3_Odd;
        private XRControlStyle PageInfo;
        /// <summary>
        /// Checksum is off and the width matches the page width of 275.
        /// </summary>
        private XRBarCode xrBarCode1;
        private XRLabel xrLabel7;
        private XRLabel xrLabel8;
        private XRLabel xrLabel6;
        private XRLabel label1;
        private XRLabel xrLabel1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public WorkOrderItemTag()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns objectDataSource1, so disposing it also releases the data source.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraPrinting.BarCode.Code39ExtendedGenerator code39ExtendedGenerator1 = new DevExpress.XtraPrinting.BarCode.Code39ExtendedGenerator();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrBarCode1 = new DevExpress.XtraReports.UI.XRBarCode();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            Title = new DevExpress.XtraReports.UI.XRControlStyle();
            DetailCaption1 = new DevExpress.XtraReports.UI.XRControlStyle();
            DetailData1 = new DevExpress.XtraReports.UI.XRControlStyle();
            DetailCaption2 = new DevExpress.XtraReports.UI.XRControlStyle();
            DetailData2 = new DevExpress.XtraReports.UI.XRControlStyle();
            DetailData3_Odd = new DevExpress.XtraReports.UI.XRControlStyle();
            PageInfo = new DevExpress.XtraReports.UI.XRControlStyle();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            label1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(objectDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 16.58333F;
            TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 10.59732F;
            BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel7, xrBarCode1, label1 });
            ReportHeader.HeightF = 78.52766F;
            ReportHeader.Name = "ReportHeader";
            // 
            // xrBarCode1
            // 
            xrBarCode1.AutoModule = true;
            xrBarCode1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[WorkOrderNum]") });
            xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 41.77767F);
            xrBarCode1.Name = "xrBarCode1";
            xrBarCode1.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
            xrBarCode1.SizeF = new System.Drawing.SizeF(275F, 36.75F);
            xrBarCode1.StylePriority.UseTextAlignment = false;
            code39ExtendedGenerator1.CalcCheckSum = false;
            code39ExtendedGenerator1.WideNarrowRatio = 3F;
            xrBarCode1.Symbology = code39ExtendedGenerator1;
            xrBarCode1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel1, xrLabel6, xrLabel8 });
            Detail.HeightF = 52.75002F;
            Detail.KeepTogether = true;
            Detail.Name = "Detail";
            // 
            // xrLabel7
            // 
            xrLabel7.BorderColor = System.Drawing.Color.Transparent;
            xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel7.BorderWidth = 2F;
            xrLabel7.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CompanyName]") });
            xrLabel7.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            xrLabel7.ForeColor = System.Drawing.Color.Black;
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            xrLabel7.SizeF = new System.Drawing.SizeF(274F, 17.58334F);
            xrLabel7.StyleName = "DetailData1";
            xrLabel7.StylePriority.UseBorderColor = false;
            xrLabel7.StylePriority.UseBorders = false;
            xrLabel7.StylePriority.UseBorderWidth = false;
            xrLabel7.StylePriority.UseFont = false;
            xrLabel7.StylePriority.UseForeColor = false;
            xrLabel7.StylePriority.UsePadding = false;
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel8
            // 
            xrLabel8.BorderColor = System.Drawing.Color.Transparent;
            xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel8.BorderWidth = 2F;
            xrLabel8.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerPhone]") });
            xrLabel8.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            xrLabel8.ForeColor = System.Drawing.Color.Black;
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(0F, 17.58333F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            xrLabel8.SizeF = new System.Drawing.SizeF(274F, 17.58334F);
            xrLabel8.StyleName = "DetailData1";
            xrLabel8.StylePriority.UseBorderColor = false;
            xrLabel8.StylePriority.UseBorders = false;
            xrLabel8.StylePriority.UseBorderWidth = false;
            xrLabel8.StylePriority.UseFont = false;
            xrLabel8.StylePriority.UseForeColor = false;
            xrLabel8.StylePriority.UsePadding = false;
            xrLabel8.StylePriority.UseTextAlignment = false;
            xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // Title
            // 
            Title.BackColor = System.Drawing.Color.Transparent;
            Title.BorderColor = System.Drawing.Color.Black;
            Title.Borders = DevExpress.XtraPrinting.BorderSide.None;
            Title.BorderWidth = 1F;
            Title.Font = new DevExpress.Drawing.DXFont("Calibri", 14.25F);
            Title.ForeColor = System.Drawing.Color.FromArgb(((int)(75)), ((int)(75)), ((int)(75)));
            Title.Name = "Title";
            Title.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            // 
            // DetailCaption1
            // 
            DetailCaption1.BackColor = System.Drawing.Color.FromArgb(((int)(75)), ((int)(75)), ((int)(75)));
            DetailCaption1.BorderColor = System.Drawing.Color.White;
            DetailCaption1.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            DetailCaption1.BorderWidth = 2F;
            DetailCaption1.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            DetailCaption1.ForeColor = System.Drawing.Color.White;
            DetailCaption1.Name = "DetailCaption1";
            DetailCaption1.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            DetailCaption1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // DetailData1
            // 
            DetailData1.BorderColor = System.Drawing.Color.Transparent;
            DetailData1.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            DetailData1.BorderWidth = 2F;
            DetailData1.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            DetailData1.ForeColor = System.Drawing.Color.Black;
            DetailData1.Name = "DetailData1";
            DetailData1.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            DetailData1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // DetailCaption2
            // 
            DetailCaption2.BackColor = System.Drawing.Color.FromArgb(((int)(111)), ((int)(111)), ((int)(111)));
            DetailCaption2.BorderColor = System.Drawing.Color.White;
            DetailCaption2.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            DetailCaption2.BorderWidth = 2F;
            DetailCaption2.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            DetailCaption2.ForeColor = System.Drawing.Color.White;
            DetailCaption2.Name = "DetailCaption2";
            DetailCaption2.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            DetailCaption2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // DetailData2
            // 
            DetailData2.BorderColor = System.Drawing.Color.Transparent;
            DetailData2.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            DetailData2.BorderWidth = 2F;
            DetailData2.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            DetailData2.ForeColor = System.Drawing.Color.Black;
            DetailData2.Name = "DetailData2";
            DetailData2.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            DetailData2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // DetailData3_Odd
            // 
            DetailData3_Odd.BackColor = System.Drawing.Color.FromArgb(((int)(231)), ((int)(231)), ((int)(231)));
            DetailData3_Odd.BorderColor = System.Drawing.Color.Transparent;
            DetailData3_Odd.Borders = DevExpress.XtraPrinting.BorderSide.None;
            DetailData3_Odd.BorderWidth = 1F;
            DetailData3_Odd.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            DetailData3_Odd.ForeColor = System.Drawing.Color.Black;
            DetailData3_Odd.Name = "DetailData3_Odd";
            DetailData3_Odd.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            DetailData3_Odd.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageInfo
            // 
            PageInfo.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            PageInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(75)), ((int)(75)), ((int)(75)));
            PageInfo.Name = "PageInfo";
            PageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            // 
            // xrLabel6
            // 
            xrLabel6.BorderColor = System.Drawing.Color.Transparent;
            xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel6.BorderWidth = 2F;
            xrLabel6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StartDate]") });
            xrLabel6.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            xrLabel6.ForeColor = System.Drawing.Color.Black;
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 35.16668F);
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            xrLabel6.SizeF = new System.Drawing.SizeF(274F, 17.58334F);
            xrLabel6.StyleName = "DetailData1";
            xrLabel6.StylePriority.UseBorderColor = false;
            xrLabel6.StylePriority.UseBorders = false;
            xrLabel6.StylePriority.UseBorderWidth = false;
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.StylePriority.UseForeColor = false;
            xrLabel6.StylePriority.UsePadding = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // objectDataSource1
            // 
            objectDataSource1.DataSource = typeof(WorkOrderPrintableTagViewModel);
            objectDataSource1.Name = "objectDataSource1";
            // 
            // label1
            // 
            label1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 17.58334F);
            label1.Name = "label1";
            label1.SizeF = new System.Drawing.SizeF(274F, 24.19433F);
            label1.StyleName = "Title";
            label1.StylePriority.UseTextAlignment = false;
            label1.Text = "WORK ORDER ITEM TAG";
            label1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel1
            // 
            xrLabel1.BorderColor = System.Drawing.Color.Transparent;
            xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel1.BorderWidth = 2F;
            xrLabel1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerName]") });
            xrLabel1.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            xrLabel1.ForeColor = System.Drawing.Color.Black;
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0.9999695F, 0F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 6, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(274F, 17.58334F);
            xrLabel1.StyleName = "DetailData1";
            xrLabel1.StylePriority.UseBorderColor = false;
            xrLabel1.StylePriority.UseBorders = false;
            xrLabel1.StylePriority.UseBorderWidth = false;
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseForeColor = false;
            xrLabel1.StylePriority.UsePadding = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // WorkOrderItemTag
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, BottomMargin, ReportHeader, Detail });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F);
            Margins = new DevExpress.Drawing.DXMargins(0F, 0F, 17F, 11F);
            PageWidth = 275;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            RollPaper = true;
            StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] { Title, DetailCaption1, DetailData1, DetailCaption2, DetailData2, DetailData3_Odd, PageInfo });
            Version = "22.1";
            ((System.ComponentModel.ISupportInitialize)(objectDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
