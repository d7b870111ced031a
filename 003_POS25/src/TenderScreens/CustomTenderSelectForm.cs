/*
 * Lets the user pick one tender type from a list. On Load each supplied TenderTypeViewModel
 * becomes a wide tile, placed after the designer's Close tile, with the view model kept in its
 * Tag. Clicking a tender tile stores it in CustomTender and closes the dialog with OK. Close
 * returns Cancel and leaves CustomTender as it was.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;
using POS2_5.ViewModels;

namespace POS2_5.TenderScreens;

public partial class CustomTenderSelectForm : XtraForm
{
    private List<TenderTypeViewModel> _customTenders;

    public TenderTypeViewModel CustomTender;
    public CustomTenderSelectForm(List<TenderTypeViewModel> tenderTypes)
    {
        InitializeComponent();
        // A shallow copy, so later changes to the caller's list don't add or remove tiles.
        _customTenders = new List<TenderTypeViewModel>(tenderTypes);
    }

    private void CustomTenderSelectForm_Load(object sender, EventArgs e)
    {
        foreach (TenderTypeViewModel tenderType in _customTenders)
        {
            string buttonTitle = tenderType.TenderType;
            TileItem tile = new TileItem();
            tile.ItemSize = TileItemSize.Wide;
            tile.Text = buttonTitle;
            tile.ItemClick += TileTender_ItemClick;
            tile.Tag = tenderType;
            tileGroupTenders.Items.Add(tile);
        }
    }

    private void TileTender_ItemClick(object sender, TileItemEventArgs e)
    {
        if (e.Item.Tag == null)
        {
            CustomTender = null;
        }
        else
        {
            CustomTender = (TenderTypeViewModel)e.Item.Tag;
        }
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void tileClose_ItemClick(object sender, TileItemEventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }
}
