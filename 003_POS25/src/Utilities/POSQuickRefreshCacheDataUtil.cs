/*
 * Refreshes cached data on the shared GlobalPM object: company info with its label and settings,
 * the sales-order minimum deposit, the location tax rate and the workstation. Each method queries
 * through the instance's persistence manager with its query strategy and writes the results
 * straight onto the instance. LoadInvGroup reads CompanyInfo and InvGroup, so it needs those
 * loaded first. Only PersistenceServerException is caught and logged; other exceptions pass to the
 * caller.
 */
using System.Linq;
using EntityServices.Services;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.Utilities
{
  public static class POSQuickRefreshCacheDataUtil
  {
    public static void LoadCompanyInfo(GlobalPM instance, long companyCode)
    {
      try
      {
        using (CompanyInfoService service = new CompanyInfoService())
        {
          var entityList = service.GetByCompanyCode(instance.PersistenceManager, companyCode, EntityServices.Services.LoggingService.Instance, instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
          // When no company matches, none of the instance's cached values change.
          if (entityList != null && entityList.Any())
          {
            instance.CompanyInfo = entityList.FirstOrDefault();
            // Takes the first label, or null when there are none.
            instance.CompanyLabel = instance.CompanyInfo?.CompanyLabels?.FirstOrDefault();
            //in some scenarios the CompanySettings does not already exist for the given CompanyCode. 
            if (instance.CompanyInfo?.CompanySettingses?.Count == 0)
            {
              EntityServices.Services.LoggingService.Instance.LogInfo("CompanySettings does not exist for  " + instance.CompanyInfo.CompanyName + ".\r\nCreating now.", GlobalPM.Instance.LoggingLevel);
              // The new settings use the instance's CompanyCode, not the companyCode argument.
              // They are saved at once so later loads find them.
              instance.CompanySettings = CompanySettings.Create(instance.PersistenceManager, instance.CompanyCode, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
              instance.SaveChanges();
            }
            else
            {
              instance.CompanySettings = instance.CompanyInfo?.CompanySettingses?.FirstOrDefault();
            }
          }
        }
      }
      catch (IdeaBlade.Persistence.PersistenceServerException ex)
      {
        EntityServices.Services.LoggingService.Instance.LogException(ex, instance.ExCoreInfo);
      }
    }
    /// <summary>
    /// Loads the Location tax rate for each usage.
    /// </summary>
    public static void LoadInvGroup(GlobalPM instance)
    {
      try
      {

        long companyId = instance.CompanyCode;
        // The deposit percentage is copied from the already loaded CompanyInfo.
        instance.SalesOrderMinDepositPerc = instance.CompanyInfo.SOMinDeposit;


        var trQuery = new RdbQuery(typeof(TaxRate));
        // The tax rate must match the company, the inventory group's state and its zip exactly.
        trQuery.AddClause(TaxRateDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, companyId);
        trQuery.AddClause(TaxRateDataRow.StateEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, instance.InvGroup.State);
        trQuery.AddClause(TaxRateDataRow.ZipCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, instance.InvGroup.Zip);
        instance.CurrentLocationTaxRate = instance.PersistenceManager.GetEntity<TaxRate>(trQuery, instance.GetQueryStrategy());

      }
      catch (IdeaBlade.Persistence.PersistenceServerException ex)
      {
        EntityServices.Services.LoggingService.Instance.LogException(ex, instance.ExCoreInfo);
      }
    }

    internal static void LoadWorkstation(GlobalPM instance, string name)
    {
      try
      {
        long companyId = instance.CompanyCode;
        //retrieve Workstation using name.
        var wsQuery = new RdbQuery(typeof(Workstation));
        wsQuery.AddClause(WorkstationDataRow.WorkstationNameEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, name);
        //added for multiple inv groups filtering
        wsQuery.AddClause(WorkstationDataRow.InvGroupIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, instance.InvGroupId);
        instance.Workstation = instance.PersistenceManager.GetEntity<Workstation>(wsQuery, instance.GetQueryStrategy());
      }
      catch (IdeaBlade.Persistence.PersistenceServerException ex)
      {
        EntityServices.Services.LoggingService.Instance.LogException(ex, instance.ExCoreInfo);
      }
    }
  }
}
