/*
 * Computes a line discount and loads the store's active promotions for the sales screen. When
 * promotions are enabled, GetActivePromotionsForStore_View clears the shared _vm.Promotions
 * collection. It queries promotion detail rows that are active today for the company and inventory
 * group, builds one PromotionViewModel per promotion and refills the collection. It returns a
 * separate list copy, logging exceptions and the elapsed time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.ViewModels;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Utilities;
using POS2_5.UserControls;
using POS2_5.ViewModels;
using System.Device.Location;
using DevExpress.Utils;
using System.Media;
using EntityServices.Enums;

namespace POS2_5.UserControls
{
  public partial class PivotSalesScreen : DevExpress.XtraEditors.XtraUserControl
  {
    #region Discount
    private decimal GetDiscountAmount(decimal discountAmount, decimal discountPercent, decimal price)
    {
      // A zero fixed amount means the percent applies, and discountPercent is used as a fraction:
      // price 20 with 0.1 gives 2, and that result is not truncated. Any nonzero amount wins over
      // the percent and goes through DecimalTools.Truncate with 2.
      if (discountAmount == 0)
      {
        return price * (discountPercent);
      }
      else
        return DecimalTools.Truncate(discountAmount, 2);
    }

    #endregion

    #region Promotions
    private List<PromotionViewModel> GetActivePromotionsForStore_View()
    {

      // This stays empty when promotions are disabled or the load throws, so callers get an empty
      // list rather than null in those cases.
      var promotionViewModels = new List<PromotionViewModel>();
      var timingSw = Stopwatch.StartNew();
      var timingMsg = string.Empty;
      try
      {
        if (GlobalPM.Instance.EnablePromotions)
        {
          // Clearing first keeps repeated calls from duplicating promotions. If the query later
          // throws, the collection is left empty or partly filled.
          _vm.Promotions.Clear();
          // Get PromotionViewModels from  viewPromotionFullDetails

          using (var svc = new EntityServices.Services.viewPromotionFullDetailService())
          {
            var searchDto = new viewPromotionFullDetailSearchDTO
            {
              CompanyCode = GlobalPM.Instance.CompanyCode,
              InvGroupId = GlobalPM.Instance.InvGroupId,
              ExcludeInactive = true,
              StartBeforeDate = DateTime.Today,
              EndAfterDate = DateTime.Today
            };
            var quotePromotions = svc.SearchBy(GlobalPM.Instance.PersistenceManager,
              searchDto,
              EntityServices.Services.LoggingService.Instance,
              GlobalPM.Instance.GetQueryStrategy(),
              GlobalPM.Instance.LoggingLevel
            );

            // Each row pairs a promotion with one member, so rows sharing PkId form one promotion.
            // The first row supplies the promotion fields and all rows become its members.
            var quotePromotionGroupings = quotePromotions.GroupBy(qp => qp.PkId);
            foreach (var quotePromotionGroup in quotePromotionGroupings)
            {
              var rowPromotion = quotePromotionGroup.FirstOrDefault();
              var promoMembers = quotePromotionGroup.ToList();
              var viewVM = new PromotionViewModel(rowPromotion, promoMembers);
              if (viewVM.MaxApplyCount == 0)
              {
                // A stored zero is treated as "no limit" by substituting a large cap.
                viewVM.MaxApplyCount = 99999;
              }
              _vm.Promotions.Add(viewVM);
            }
          }
          // ToList gives callers a snapshot, so later clears of _vm.Promotions don't alter the
          // returned list.
          promotionViewModels = _vm.Promotions?.ToList();
        }
      }
      catch (Exception ex)
      {
        EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
      }
      // Timing is logged on every path, including the disabled and failed ones.
      timingMsg = EntityServices.LogLineUtil.Timing("GetActivePromotionsForStore", ref timingSw);
      EntityServices.Services.LoggingService.Instance.LogDebug(timingMsg, GlobalPM.Instance.LoggingLevel);
      return promotionViewModels;
    }
    #endregion

  }



}
