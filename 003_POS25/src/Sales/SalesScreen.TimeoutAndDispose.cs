/*
 * Reacts to a POS inactivity timeout on the sales screen by reading the configured receipt action
 * from company info and then doing nothing, abandoning the transaction, or holding the cart. The
 * caller learns from ContinueOn whether the cart was acted on. Disposal releases the
 * designer-created components container before the base control's own cleanup.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using POS2_5.ViewModels;



namespace POS2_5.Sales
{
    public partial class SalesScreen : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Exceptions from any action are logged and swallowed, so the caller still gets a result,
        /// with ContinueOn as last set or as the new MethodResult left it.
        /// </summary>
        public MethodResult<Entity> TimeoutTriggered()
        {
            MethodResult<Entity> result = new MethodResult<Entity>();
            try
            {
                var timeoutActionNum = GlobalPM.Instance.CompanyInfo.PosTimeoutReceiptAction;

                // The cast does not validate, so a stored number outside the enum falls to the
                // default branch and leaves ContinueOn untouched.
                TimeoutActionEnum timeoutActionEnum = (TimeoutActionEnum)timeoutActionNum;

                switch (timeoutActionEnum)
                {
                    case TimeoutActionEnum.Nothing:
                        result.ContinueOn = false;
                        break;
                    case TimeoutActionEnum.AbandonCart:
                        AbandonTransaction();
                        result.ContinueOn = true;
                        break;
                    case TimeoutActionEnum.SaveCart:
                    // SaveCart holds a non-empty cart, and only an empty cart is abandoned.
                        if (_vm.CartItems.Count() > 0)
                        {
                            // The pole display is set to await the next action before Hold(true)
                            // runs.
                            UpdatePoleDisplay(PoleDisplayActionEnums.AwaitNextAction, null);
                            Hold(true);
                        }
                        else
                        {
                            AbandonTransaction();
                        }
                        result.ContinueOn = true;
                        break;
                    default:
                        break;
                }

                // Logging comes after the switch, so it is skipped if AbandonTransaction or Hold
                // throws.
                LoggingService.Instance.LogInfo("Timeout Triggered and message received by Sales Screen. Timeout Action: " + timeoutActionEnum.ToString(), GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components only on the disposing path keeps managed cleanup out of
            // finalizer calls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
