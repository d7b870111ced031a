using DevExpress.XtraEditors;
using POS2_5.Enums;
using System.Windows.Forms;

namespace POS2_5.EpsClasses
{
    public partial class PrePaidSalesPrompt : XtraForm
    {
        public PrePaidOptionsEnum SelectedOption;
        public PrePaidSalesPrompt()
        {
            InitializeComponent();
            // Default so the dialog reports Close if it ends any way other than a tile click,
            // matching the Cancel result of the Close tile.
            SelectedOption = PrePaidOptionsEnum.Close;
        }

        private void tileClose_ItemClick(object sender, TileItemEventArgs e)
        {
            SelectedOption = PrePaidOptionsEnum.Close;
            // Setting DialogResult ends a modal ShowDialog; Close returns Cancel, the other three
            // tiles return OK.
            this.DialogResult = DialogResult.Cancel;
        }

        private void tileIssue_ItemClick(object sender, TileItemEventArgs e)
        {
            SelectedOption = PrePaidOptionsEnum.Issue;
            this.DialogResult = DialogResult.OK;
        }

        private void tileReload_ItemClick(object sender, TileItemEventArgs e)
        {
            SelectedOption = PrePaidOptionsEnum.Reload;
            this.DialogResult = DialogResult.OK;
        }

        private void tileBalance_ItemClick(object sender, TileItemEventArgs e)
        {
            SelectedOption = PrePaidOptionsEnum.Balance;
            this.DialogResult = DialogResult.OK;
        }
    }
}
