/*
 * An empty user control whose whole layout comes from InitializeComponent.
 */
using System.Windows.Forms;

namespace POS2_5.VAT
{
    public partial class VATSalesControl : DevExpress.XtraEditors.XtraUserControl
    {
        public VATSalesControl()
        {
            InitializeComponent();
        }
    }
}
