using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using DevExpress.XtraReports.UI;
using EntityServices.Enums;
using RT2_5.Models;

namespace EntityServices.Reports
{
    /// <summary>
    /// A printed receipt of a TransactionViewModel (its DataSource): the store's logo and name, the transaction's header,
    /// its lines and totals, and, when loaded, the card slips and the shipping details. The roll (40-column) and letter
    /// forms differ in width only.
    /// </summary>
    public abstract class ReceiptReportBase : XtraReport
    {
        private readonly XRPictureBox _logo = new XRPictureBox();
        private readonly XRLabel _title = new XRLabel { Name = "lblTitle" };
        private readonly XRLabel _barcode = new XRLabel { Name = "lblBarcode" };
        private readonly DetailBand _detail = new DetailBand();
        private float _y;

        protected ReceiptReportBase(float width, bool showStoreName, bool consolidate, bool pickTicket = false)
        {
            Width = width;
            ShowStoreName = showStoreName;
            Consolidate = consolidate;
            RollPaper = width < 400;
            PageWidth = (int)width + 50;
            Margins = new DevExpress.Drawing.DXMargins(25, 25, 25, 25);
            var header = new ReportHeaderBand { HeightF = 130 };
            _logo.BoundsF = new RectangleF(0, 0, Math.Min(200, width / 2), 80);
            _title.BoundsF = new RectangleF(0, 84, width, 22);
            _title.Text = "Receipt";
            header.Controls.Add(_logo);
            header.Controls.Add(_title);
            if (showStoreName)
                header.Controls.Add(Bound("StoreName", 0, 108, width));
            Bands.Add(header);
            // A pick ticket is dated by its order's start; every receipt lists its lines in a band of their own.
            foreach (var field in new[] { "TransactionNumber", pickTicket ? "StartDate" : "EndDate", "CustomerName", "Subtotal", "TotalDiscounts", "Taxes", "Total",
                "TotalPayments", "AmountDue", "Notes" })
                AddLine(field);
            _barcode.ExpressionBindings.Add(new ExpressionBinding("Text", "[TransactionNumber]"));
            _barcode.BoundsF = new RectangleF(0, _y, width, 22);
            _detail.Controls.Add(_barcode);
            _y += 24;
            _detail.HeightF = _y;
            Bands.Add(_detail);
            Bands.Add(Lines(consolidate ? "TransactionDetailsConsolidated" : "TransactionDetails", width, "Product"));
        }

        protected float Width { get; }

        public bool ShowStoreName { get; }

        /// <summary>Equal lines are printed as one line with their quantities added.</summary>
        public bool Consolidate { get; }

        public bool IsReturn { get; private set; }

        public bool IsSalesOrder { get; private set; }

        public IList EpsResponses { get; private set; }

        public IList ShippingDetails { get; private set; }

        private static XRLabel Bound(string field, float x, float y, float width)
        {
            var label = new XRLabel { Name = "lbl" + field, BoundsF = new RectangleF(x, y, width, 20), CanGrow = true, Multiline = true };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + field + "]"));
            return label;
        }

        /// <summary>The rows of the list member, one a line under the captions: SKU, description and quantity (the product's fields under the prefix).</summary>
        internal static DetailReportBand Lines(string member, float width, string prefix = "")
        {
            var band = new DetailReportBand { DataMember = member };
            band.Bands.Add(new ReportHeaderBand { HeightF = 22, Controls = { Cell("'SKU'", 0, width / 4), Cell("'Description'", width / 4, width / 2), Cell("'Qty'", width * 3 / 4, width / 4) } });
            band.Bands.Add(new DetailBand { HeightF = 22, Controls = { Cell($"[{prefix}Sku] + ' ' + [{prefix}SkuExtended]", 0, width / 4), Cell($"[{prefix}Description]", width / 4, width / 2),
                Cell("[Quantity]", width * 3 / 4, width / 4) } });
            return band;
        }

        private static XRLabel Cell(string expression, float x, float width)
        {
            var label = new XRLabel { BoundsF = new RectangleF(x, 0, width, 20), CanGrow = true, Multiline = true };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", expression));
            return label;
        }

        protected void AddLine(string field)
        {
            _detail.Controls.Add(Bound(field, 0, _y, Width));
            _y += 22;
            _detail.HeightF = _y;
        }

        protected void SetTitle(string title)
        {
            _title.Text = title;
        }

        /// <summary>Puts the store's logo on the receipt: the image file appSettings "LogoFile" names, when there is one.</summary>
        public void LoadLogo()
        {
            var file = ConfigurationManager.AppSettings["LogoFile"];
            if (!string.IsNullOrWhiteSpace(file) && File.Exists(file))
                _logo.Image = Image.FromFile(file);
            _logo.Visible = _logo.Image != null;
        }

        public void HideBarcode()
        {
            _barcode.Visible = false;
        }

        public void SetAsReturn()
        {
            IsReturn = true;
            SetTitle("Return");
        }

        public void SetSalesOrder()
        {
            IsSalesOrder = true;
            SetTitle("Sales Order");
        }

        /// <summary>The card slips (CardResponseBase rows) printed under the receipt.</summary>
        public void LoadEpsResponses(IList responses)
        {
            EpsResponses = responses;
            if (responses != null && responses.Count > 0)
                Bands.Add(new DetailReportBand { DataMember = "EpsResponses", Bands = { new DetailBand { HeightF = 22, Controls = {
                    Cell("[CopyLabel] + ': ' + [CardType] + ' ' + [CardNumLast4] + ' ' + [AuthCode]", 0, Width * 3 / 4), Cell("[Amount]", Width * 3 / 4, Width / 4) } } } });
        }

        public void LoadEpsSubReport(IList responses)
        {
            LoadEpsResponses(responses);
        }

        /// <summary>The shipping details (TransactionShippingDetailViewModel rows) printed under the receipt.</summary>
        public void LoadShippingDetailReport(IList shippingDetails)
        {
            ShippingDetails = shippingDetails;
            if (shippingDetails != null && shippingDetails.Count > 0)
                AddLine("ShippingDetails");
        }
    }

    /// <summary>How a roll receipt is printed: the layout and what the company shows or hides.</summary>
    public class ReceiptPrintParams
    {
        public PrinterLayout PrinterLayout { get; set; }

        public bool ShowStoreName { get; set; }

        public bool HideLineDiscounts { get; set; }

        public bool HideTotalDiscounts { get; set; }

        public bool ShowConsolidated { get; set; }

        public ReceiptSortFieldEnum ReceiptSortFieldEnum { get; set; }

        public bool ReceiptSortAscending { get; set; } = true;

        public bool HideLoyalty { get; set; }

        public bool HideStoreCredit { get; set; }

        public string HeaderUDF1Label { get; set; }

        public string HeaderUDF2Label { get; set; }

        public bool ShowHeaderUdf1 { get; set; }

        public bool ShowHeaderUdf2 { get; set; }
    }

    /// <summary>The receipt on a 40-column roll printer.</summary>
    public class ReceiptReport : ReceiptReportBase
    {
        public ReceiptReport(ReceiptPrintParams printParams, CompanyLabel companyLabel)
            : base(280, printParams?.ShowStoreName ?? true, printParams?.ShowConsolidated ?? false)
        {
            PrintParams = printParams ?? new ReceiptPrintParams();
            CompanyLabel = companyLabel;
            if (PrintParams.ShowHeaderUdf1)
                AddLine("UDF1");
            if (PrintParams.ShowHeaderUdf2)
                AddLine("UDF2");
        }

        public ReceiptPrintParams PrintParams { get; }

        public CompanyLabel CompanyLabel { get; }
    }

    /// <summary>The receipt on letter paper.</summary>
    public class ReceiptLetterReport : ReceiptReportBase
    {
        public ReceiptLetterReport(PrinterLayout layout, bool showStoreName, bool consolidate)
            : base(750, showStoreName, consolidate)
        {
            PrinterLayout = layout;
        }

        public PrinterLayout PrinterLayout { get; }
    }

    /// <summary>A gift receipt (no prices) on a roll printer.</summary>
    public class GiftReceiptReport : ReceiptReportBase
    {
        public GiftReceiptReport(bool showStoreName, bool consolidate)
            : base(280, showStoreName, consolidate)
        {
            SetTitle("Gift Receipt");
        }
    }

    /// <summary>A gift receipt (no prices) on letter paper.</summary>
    public class GiftReceiptLetterReport : ReceiptReportBase
    {
        public GiftReceiptLetterReport(bool showStoreName, bool consolidate)
            : base(750, showStoreName, consolidate)
        {
            SetTitle("Gift Receipt");
        }
    }

    /// <summary>The pick ticket of a sales order on a roll printer.</summary>
    public class ReceiptPickTicketReport : ReceiptReportBase
    {
        public ReceiptPickTicketReport(bool consolidate)
            : base(280, true, consolidate, true)
        {
            SetTitle("Pick Ticket");
        }
    }

    /// <summary>The pick ticket of a sales order on letter paper.</summary>
    public class ReceiptPickTicketLetterReport : ReceiptReportBase
    {
        public ReceiptPickTicketLetterReport(bool consolidate)
            : base(750, true, consolidate, true)
        {
            SetTitle("Pick Ticket");
        }
    }

    /// <summary>The receipt of a web order on letter paper.</summary>
    public class WebOrderReceiptLetterReport : ReceiptReportBase
    {
        public WebOrderReceiptLetterReport(bool consolidate)
            : base(750, true, consolidate)
        {
            SetTitle("Web Order");
        }
    }

    /// <summary>The transfer document: its number, stores, date and lines.</summary>
    public class TransferPrintout : XtraReport
    {
        public TransferPrintout()
        {
            var detail = new DetailBand();
            float y = 0;
            foreach (var field in new[] { "TransferNum", "SourceInvGroupName", "DestinationInvGroupName", "StartDate" })
            {
                var label = new XRLabel { Name = "lbl" + field, BoundsF = new RectangleF(0, y, 750, 20), CanGrow = true, Multiline = true };
                label.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + field + "]"));
                detail.Controls.Add(label);
                y += 22;
            }
            detail.HeightF = y;
            Bands.Add(detail);
            Bands.Add(ReceiptReportBase.Lines("TransferDetails", 750));
        }
    }

}

namespace EntityServices.Reports.Labels
{
    /// <summary>The 4x6 shipping label of a transfer.</summary>
    public class TransferLabel4x6 : XtraReport
    {
        public TransferLabel4x6()
        {
            PageWidth = 400;
            PageHeight = 600;
            var detail = new DetailBand();
            float y = 0;
            foreach (var field in new[] { "TransferNum", "SourceInvGroupName", "DestinationInvGroupName" })
            {
                var label = new XRLabel { Name = "lbl" + field, BoundsF = new RectangleF(0, y, 380, 30), CanGrow = true };
                label.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + field + "]"));
                detail.Controls.Add(label);
                y += 32;
            }
            detail.HeightF = y;
            Bands.Add(detail);
        }
    }
}
