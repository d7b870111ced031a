using System.Collections.Generic;
using System.Linq;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.ViewModels;
using RT2_5.Models;

namespace POS2_5.WebOrderForms.OctopusOrders
{
    /// <summary>
    /// The online store orders of the company that OctopusOrdersControl lists, and the one focused in its grid.
    /// </summary>
    public class OctopusOrdersControlViewModel
    {
        public List<OctopusOrderViewModel> Orders { get; private set; } = new List<OctopusOrderViewModel>();

        public OctopusOrderViewModel SelectedOrder { get; set; }

        /// <summary>
        /// Reads the company's online store orders; a failure is logged and leaves the list empty.
        /// </summary>
        public void GetAllOctopusOrders()
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(OctopusOrder));
                query.AddClause(OctopusOrderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                Orders = GlobalPM.Instance.PersistenceManager.GetEntities<OctopusOrder>(query, GlobalPM.Instance.GetQueryStrategy())
                    .Select(o => new OctopusOrderViewModel(o))
                    .ToList();
            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, backgroundThread: true);
                Orders = new List<OctopusOrderViewModel>();
            }
        }
    }
}
