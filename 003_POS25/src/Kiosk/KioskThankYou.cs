/*
 * A maximized "Payment Received! Thank you!" screen without a control box.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace POS2_5.Kiosk
{
    public partial class KioskThankYou : XtraForm
    {
        public KioskThankYou()
        {
            InitializeComponent();


        }
    }
}
