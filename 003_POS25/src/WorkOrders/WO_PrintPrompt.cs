/*
 * Shows a column of print choices. Each print button stores its option in Result and sets
 * DialogResult to OK, which closes a modally shown form. Cancel closes with Cancel through its
 * designer DialogResult and leaves Result unchanged.
 */
using System;
using System.Windows.Forms;

namespace POS2_5.WorkOrders
{
    public partial class WO_PrintPrompt : DevExpress.XtraEditors.XtraForm
    {
        public WO_PrintPrompt()
        {
            InitializeComponent(); 
            
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Result = WOPrintOptionEnums.FullWODoc;
            // Result is set before DialogResult, so a caller sees the choice once ShowDialog
            // returns OK.
            DialogResult = DialogResult.OK;
        }

        private void btnBuildPrintout_Click(object sender, EventArgs e)
        {
            Result = WOPrintOptionEnums.WOItemTag;
            DialogResult = DialogResult.OK;
        }

        private void btnPrintTSR_Click(object sender, EventArgs e)
        {
            Result = WOPrintOptionEnums.TechServiceRequest;
            DialogResult = DialogResult.OK;
        }

        private void btnWOCHIT_Click(object sender, EventArgs e)
        {
            Result = WOPrintOptionEnums.WOChit;
            DialogResult = DialogResult.OK;
        }
    }
}
