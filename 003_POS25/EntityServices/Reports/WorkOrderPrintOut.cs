using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using DevExpress.XtraReports.UI;
using RT2_5.Models;

namespace EntityServices.Reports
{
    /// <summary>
    /// The printed work order: the store's logo and the work order's header, customer, serviced item, lines and notes,
    /// bound to a list of PrintableWorkOrderViewModel. The print setting's disclaimer prints at the end.
    /// </summary>
    public class WorkOrderPrintOut : XtraReport
    {
        private readonly XRPictureBox _logo = new XRPictureBox();

        public WorkOrderPrintOut(WorkOrderPrintSetting printSetting)
            : this(printSetting, 800)
        {
        }

        protected WorkOrderPrintOut(WorkOrderPrintSetting printSetting, float width)
        {
            PrintSetting = printSetting;
            PageWidth = (int)width + 50;
            var header = new ReportHeaderBand { HeightF = 110 };
            _logo.BoundsF = new RectangleF(0, 0, Math.Min(200, width / 2), 100);
            header.Controls.Add(_logo);
            Bands.Add(header);
            var detail = new DetailBand();
            float y = 0;
            foreach (var field in new[] { "CompanyName", "InvGroupName", "InvGroupAddress", "InvGroupPhone", "WorkOrderNumber", "WorkOrderStatus", "StartDate",
                "CustomerName", "CustomerCompany", "CustomerPhone", "CustomerEmail", "ServicedItemIdNumber", "ServicedItemDescription1", "WoDetails", "Properties",
                "WorkOrderNotes", "UserDefinedDetails", "WorkOrderDisclaimer" })
            {
                var label = new XRLabel { Name = "lbl" + field, BoundsF = new RectangleF(0, y, width, 20), CanGrow = true, Multiline = true };
                label.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + field + "]"));
                detail.Controls.Add(label);
                y += 22;
            }
            detail.HeightF = y;
            Bands.Add(detail);
        }

        public WorkOrderPrintSetting PrintSetting { get; }

        public bool ImagesHidden { get; private set; }

        /// <summary>Leaves the work order images off the print.</summary>
        public void HideImages()
        {
            ImagesHidden = true;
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
