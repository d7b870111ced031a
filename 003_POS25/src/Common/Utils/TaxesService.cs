/*
 * Looks up the tax rate for the current inventory group's state and zip code. It returns the first
 * match, or null when the search returns no list, returns no rows or throws. Exceptions are logged
 * through the given logger with the global ExCoreInfo.
 */
using EntityServices.DTO;
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Linq;

namespace POS2_5.Common.Utils
{
    public static class TaxesService
    {
        public static TaxRate GetTaxRate(GlobalPM instance, ILoggingService logger, string loggingLevel)
        {
            try
            {
                using (TaxRateService svc = new TaxRateService())
                {
                    EntityList<TaxRate> results = svc.SearchBy(instance.PersistenceManager, new EntityServices.DTO.TaxRateSearchDTO(instance.InvGroup.State, instance.InvGroup.Zip), logger, instance.GetQueryStrategy(), loggingLevel);

                    if (results != null)
                    {
                        // With several matching rates, the first in result order is used.
                        return results.FirstOrDefault();
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return null;
            }
        }
    }
}  // end namespace
