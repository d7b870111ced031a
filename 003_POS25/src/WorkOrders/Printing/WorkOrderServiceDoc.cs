/*
 * Builds a service sheet from the first bound ServicePrintJobViewModel. The header labels take
 * their text from bound expressions. Just before the header prints, its BeforePrint handler writes
 * the product list and rebuilds the footer's picture boxes from the job's images. A caller can
 * hide the footer or swap the technician line for the department line before printing. The detail
 * band holds no controls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraReports.UI;
using POS2_5.ViewModels;

namespace POS2_5.WorkOrders.Printing
{
    /// <summary>
    /// Technician service request: the store and work order heading, the technician (or the
    /// service department when there is none), the notes, the selected products one per line and
    /// the selected images.
    /// </summary>
    public class WorkOrderServiceDoc : XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private XRLabel lblCompany;
        private XRLabel lblStore;
        private XRLabel lblWorkOrderNumber;
        private XRLabel lblTechnician;
        private XRLabel lblServiceDepartment;
        private XRLabel lblNotes;
        private XRLabel lblProducts;
        private System.ComponentModel.IContainer components = null;

        public WorkOrderServiceDoc()
        {
            InitializeComponent();
        }

        /// <summary>Leaves the images out of the sheet.</summary>
        public void TurnOffImages()
        {
            ReportFooter.Visible = false;
        }

        /// <summary>Shows the service department in place of the technician.</summary>
        public void TurnTechDept()
        {
            // The technician and department labels share the same spot, so swapping which one is
            // visible changes nothing else on the sheet.
            lblTechnician.Visible = false;
            lblServiceDepartment.Visible = true;
        }

        /// <summary>
        /// The product lines and image boxes are built from the bound job when the sheet prints.
        /// </summary>
        private void ReportHeader_BeforePrint(object sender, CancelEventArgs e)
        {
            // Only the first job in the data source is read. If the source is not that type or is
            // empty, the products label and the footer keep whatever they held before.
            var job = (DataSource as IEnumerable<ServicePrintJobViewModel>)?.FirstOrDefault();
            if (job == null)
            {
                return;
            }
            // The "0.##" format drops trailing zeros: a quantity of 2 prints as "2", 1.5 as "1.5"
            // and 0.125 as "0.13".
            lblProducts.Text = string.Join(System.Environment.NewLine, job.Products.Select(p => $"{p.Quantity:0.##}  {p.SkuExtended}  {p.Description}  {p.Notes}"));
            // Each product takes one 20-high line, with one line kept when the list is empty. For
            // example, three products give a height of 60.
            lblProducts.HeightF = 20F * System.Math.Max(1, job.Products.Count);
            // Clearing first means that printing the same report again does not stack a second set
            // of picture boxes.
            ReportFooter.Controls.Clear();
            float top = 0F;
            foreach (var image in job.Images)
            {
                ReportFooter.Controls.Add(new XRPictureBox { Image = image.Image, LocationFloat = new DevExpress.Utils.PointFloat(0F, top), SizeF = new System.Drawing.SizeF(300F, 225F), Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage });
                // Each box is 225 high with a 10 gap, so it steps 235. Two images leave the footer
                // 470 high, and no images leave it at 0.
                top += 235F;
            }
            ReportFooter.HeightF = top;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private XRLabel NewLabel(string name, string expression, float top, float height)
        {
            // Every label spans 650 and is multiline, so the newline-joined product text shows one
            // product per line.
            var label = new XRLabel { Name = name, LocationFloat = new DevExpress.Utils.PointFloat(0F, top), SizeF = new System.Drawing.SizeF(650F, height), Multiline = true };
            // A null expression leaves the label unbound, which is how the products label gets its
            // text from code instead.
            if (expression != null)
            {
                label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
            }
            return label;
        }

        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand { Name = "TopMargin", HeightF = 40F };
            this.BottomMargin = new BottomMarginBand { Name = "BottomMargin", HeightF = 40F };
            this.ReportHeader = new ReportHeaderBand { Name = "ReportHeader", HeightF = 190F };
            this.Detail = new DetailBand { Name = "Detail", HeightF = 20F };
            this.ReportFooter = new ReportFooterBand { Name = "ReportFooter", HeightF = 0F };
            this.lblCompany = NewLabel("lblCompany", "[CompanyName]", 0F, 24F);
            this.lblCompany.Font = new DevExpress.Drawing.DXFont("Calibri", 14F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblStore = NewLabel("lblStore", "[StoreName] + '  ' + [PhoneNumber]", 26F, 20F);
            this.lblWorkOrderNumber = NewLabel("lblWorkOrderNumber", "'Work Order: ' + [WorkOrderNumber]", 50F, 20F);
            this.lblTechnician = NewLabel("lblTechnician", "'Technician: ' + [Technician]", 74F, 20F);
            this.lblServiceDepartment = NewLabel("lblServiceDepartment", "'Department: ' + [ServiceDepartment]", 74F, 20F);
            this.lblServiceDepartment.Visible = false;
            this.lblNotes = NewLabel("lblNotes", "'Notes: ' + [Notes]", 98F, 60F);
            this.lblProducts = NewLabel("lblProducts", null, 162F, 20F);
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.lblCompany, this.lblStore, this.lblWorkOrderNumber, this.lblTechnician, this.lblServiceDepartment, this.lblNotes, this.lblProducts });
            this.ReportHeader.BeforePrint += this.ReportHeader_BeforePrint;
            this.Bands.AddRange(new Band[] { this.TopMargin, this.ReportHeader, this.Detail, this.ReportFooter, this.BottomMargin });
        }
    }
}
