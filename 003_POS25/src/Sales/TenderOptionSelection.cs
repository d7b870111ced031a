/*
 * Shows an Exit tile plus only the reversal tile that matches a tender type, and returns the
 * choice as DialogResult: every action tile gives OK, Exit gives Cancel.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Sales;

public partial class TenderOptionSelection : XtraForm
{
    public TenderOptionSelection(string tenderType)
    {
        // Must run first, because the tiles set below are created here.
        InitializeComponent();
        // Matches are exact and case-sensitive, and no two conditions overlap, so at most one
        // action tile shows; an unknown type such as "cash" leaves only Exit.
        this.tileItemCancelCashEntry.Visible = tenderType == "CASH";
        this.tileVoidCardTransaction.Visible = tenderType == "CREDIT CARD" || tenderType == "CREDIT/DEBIT";
        this.tileItemCheck.Visible = tenderType == "CHECK";
        this.tileItemGiftCard.Visible = tenderType == "GIFT CARD";
        this.tileItemARCharge.Visible = tenderType == "AR CHARGE";
        this.tileItemStoreCredit.Visible = tenderType == "STORE CREDIT";
    }

    private void tileVoidCardTransaction_ItemClick(object sender, TileItemEventArgs e)
    {
        // Setting DialogResult closes a form shown with ShowDialog and returns this value to the
        // caller.
        this.DialogResult = DialogResult.OK;
    }

    private void tileItemCancelCashEntry_ItemClick(object sender, TileItemEventArgs e)
    {
        this.DialogResult = DialogResult.OK;
    }

    private void tileItemExit_ItemClick(object sender, TileItemEventArgs e)
    {
        // Cancel is the only non-OK result, since the form has no control box.
        this.DialogResult = DialogResult.Cancel;
    }

    private void tileItemCheck_ItemClick(object sender, TileItemEventArgs e)
    {
        this.DialogResult = DialogResult.OK;
    }

    private void tileItemARCharge_ItemClick(object sender, TileItemEventArgs e)
    {
        this.DialogResult = DialogResult.OK;
    }

    private void tileItemGiftCard_ItemClick(object sender, TileItemEventArgs e)
    {
        this.DialogResult = DialogResult.OK;
    }

    private void tileItemStoreCredit_ItemClick(object sender, TileItemEventArgs e)
    {
        this.DialogResult = DialogResult.OK;
    }
}
