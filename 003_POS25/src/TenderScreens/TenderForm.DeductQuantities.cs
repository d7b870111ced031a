/*
 * Adds to the tender form one helper that passes the current transaction's id, the global
 * persistence manager, the logging service and the core info to a shared utility, and returns the
 * utility's result.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IdeaBlade.Persistence;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using DevExpress.XtraSplashScreen;
using ComboBox = System.Windows.Forms.ComboBox;

namespace POS2_5.TenderScreens
{
    public partial class TenderForm : XtraForm
    {
        /// <summary>
        /// The utility's MethodResult is returned unchanged. _transaction must be set before this
        /// is called, because its Id is read directly.
        /// </summary>
        private MethodResult<Entity> DeductQuantitiesFromStore() => EntityServices.Utilities.InvStoreQtyUtil.DeductQuantitiesFromStore_RPC(GlobalPM.Instance.PersistenceManager, _transaction.Id, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
    }
}
