using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;
using RT2_5.Models;

namespace EntityServices.Reports
{
    /// <summary>
    /// The printed work order: the store's logo and the work order's header, customer and serviced item, its lines and
    /// properties each in a detail band of their own, its images, then the notes and the print setting's disclaimer;
    /// bound to a list of PrintableWorkOrderViewModel.
    /// </summary>
    public class WorkOrderPrintOut : XtraReport
    {
        private readonly XRPictureBox _logo = new XRPictureBox();
        private readonly DetailReportBand _images = new DetailReportBand { DataMember = "Images" };

        public WorkOrderPrintOut(WorkOrderPrintSetting printSetting)
            : this(printSetting, 800)
        {
        }

        protected WorkOrderPrintOut(WorkOrderPrintSetting printSetting, float width)
        {
            PrintSetting = printSetting;
            PageWidth = (int)width + 50;
            Margins = new DevExpress.Drawing.DXMargins(25, 25, 25, 25);
            var header = new ReportHeaderBand { HeightF = 110 };
            _logo.BoundsF = new RectangleF(0, 0, Math.Min(200, width / 2), 100);
            header.Controls.Add(_logo);
            Bands.Add(header);
            Bands.Add(Labels(new DetailBand(), width, "CompanyName", "InvGroupName", "InvGroupAddress", "InvGroupPhone", "WorkOrderNumber", "WorkOrderStatus",
                "StartDate", "CustomerName", "CustomerCompany", "CustomerPhone", "CustomerEmail", "ServicedItemIdNumber", "ServicedItemDescription1"));
            Bands.Add(List("WoDetails", width, new[] { "Qty", "SKU", "Description", "Technician", "Notes", "Price" },
                new[] { "Quantity", "SkuPrint", "Description", "Technician", "Notes", "Price" }));
            Bands.Add(List("Properties", width, new[] { "Property", "Value" }, new[] { "PropertyName", "PropertyValue" }));
            var picture = new XRPictureBox { BoundsF = new RectangleF(0, 0, Math.Min(300, width), 225), Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage };
            picture.ExpressionBindings.Add(new ExpressionBinding("Image", "[Image]"));
            _images.Bands.Add(new DetailBand { HeightF = 235, Controls = { picture } });
            Bands.Add(_images);
            Bands.Add(Labels(new ReportFooterBand(), width, "WorkOrderNotes", "UserDefinedDetails", "WorkOrderDisclaimer"));
        }

        public WorkOrderPrintSetting PrintSetting { get; }

        /// <summary>The band with one growing label a field, one under the other.</summary>
        private static Band Labels(Band band, float width, params string[] fields)
        {
            float y = 0;
            foreach (var field in fields)
            {
                var label = new XRLabel { Name = "lbl" + field, BoundsF = new RectangleF(0, y, width, 20), CanGrow = true, Multiline = true };
                label.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + field + "]"));
                band.Controls.Add(label);
                y += 22;
            }
            band.HeightF = y;
            return band;
        }

        /// <summary>A detail band for the rows of the work order's list member: a row of captions, then a table row for each.</summary>
        private static DetailReportBand List(string member, float width, string[] captions, string[] fields)
        {
            var band = new DetailReportBand { DataMember = member };
            band.Bands.Add(new ReportHeaderBand { HeightF = 22, Controls = { Row(width, captions.Select(c => "'" + c + "'").ToList()) } });
            band.Bands.Add(new DetailBand { HeightF = 20, Controls = { Row(width, fields.Select(f => "[" + f + "]").ToList()) } });
            return band;
        }

        private static XRTable Row(float width, List<string> expressions)
        {
            var row = new XRTableRow();
            foreach (var expression in expressions)
            {
                var cell = new XRTableCell { WidthF = width / expressions.Count, CanGrow = true };
                cell.ExpressionBindings.Add(new ExpressionBinding("Text", expression));
                row.Cells.Add(cell);
            }
            var table = new XRTable { BoundsF = new RectangleF(0, 0, width, 20) };
            table.Rows.Add(row);
            return table;
        }

        /// <summary>Leaves the work order images off the print.</summary>
        public void HideImages()
        {
            _images.Visible = false;
        }

        /// <summary>Puts the store's logo on the print: the image file appSettings "LogoFile" names, when there is one.</summary>
        public void LoadLogo()
        {
            var file = ConfigurationManager.AppSettings["LogoFile"];
            if (!string.IsNullOrWhiteSpace(file) && File.Exists(file))
                _logo.Image = Image.FromFile(file);
            _logo.Visible = _logo.Image != null;
        }
    }

    /// <summary>The work order on a 40-column receipt printer roll.</summary>
    public class WorkOrderPrintOut_40Col : WorkOrderPrintOut
    {
        public WorkOrderPrintOut_40Col(WorkOrderPrintSetting printSetting)
            : base(printSetting, 280)
        {
            RollPaper = true;
        }
    }
}
