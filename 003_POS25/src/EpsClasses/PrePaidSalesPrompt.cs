using DevExpress.XtraEditors;
using POS2_5.Enums;
using POS2_5.TenderScreens;
using System;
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

        /// <summary>
        /// The gift card options on the prepaid processor: a card issued or reloaded for the amount the clerk keys, or
        /// a card's balance. An approved issue or reload goes to addLine with its line's description ("Gift Card Issue
        /// " or "Gift Card Reload " and the card's last four), the amount approved and the card's response, with the id
        /// of the company's gift card product that the line sells, so the sale takes the money.
        /// </summary>
        public static void ProcessOptions(string docName, Action<long, string, decimal, EpsCardResponse> addLine)
        {
            using (var prompt = new PrePaidSalesPrompt())
            {
                var option = prompt.ShowDialog() == DialogResult.OK ? prompt.SelectedOption : PrePaidOptionsEnum.Close;
                EpsCardResponse card = null;
                switch (option)
                {
                    case PrePaidOptionsEnum.Issue:
                        card = EpsTransaction.Instance.PrepaidIssue(AskAmount(), docName, null);
                        break;
                    case PrePaidOptionsEnum.Reload:
                        card = EpsTransaction.Instance.PrepaidReload(AskAmount(), docName, null);
                        break;
                    case PrePaidOptionsEnum.Balance:
                        EpsTransaction.Instance.PrePaidBalance(null);
                        break;
                }
                if (card?.Code == "1" && decimal.TryParse(card.Amount, out var amount))
                {
                    var gpm = GlobalPM.Instance;
                    var giftCard = EntityServices.Utilities.TechnicianFunctions.ConfirmDefaultGiftCardProduct(gpm.PersistenceManager, gpm.CompanyCode, gpm.Employee.EmployeeId,
                        gpm.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance, gpm.ExCoreInfo);
                    addLine(giftCard.Id, $"Gift Card {option} {card.CardNumLast4}", amount, card);
                }
            }
        }

        /// <summary>
        /// The amount keyed for a gift card; 0 when cancelled, which the processor does not send.
        /// </summary>
        private static decimal AskAmount()
        {
            using (var form = new CheckTenderForm(new TenderScreens.Models.OpenAmountParams { TenderName = "Gift Card", ShowCheckNumber = false }))
            {
                return form.ShowDialog() == DialogResult.OK ? form.rAmount.Amount : 0m;
            }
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
