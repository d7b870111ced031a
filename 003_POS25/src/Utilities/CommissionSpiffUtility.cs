/*
 * Builds commission and spiff records for each line of a completed transaction, using the current
 * cashier and the shared settings object GlobalPM.Instance. A line gets a commission entity only
 * when commissions are enabled and the workstation, the cashier and the line all qualify. It gets
 * a spiff entity when spiffs are enabled and it carries a positive spiff amount, so one line can
 * yield both. The entities are created through the persistence manager and returned in the result
 * list rather than saved here, so the caller decides when to persist them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Unmapped;

namespace POS2_5.Utilities
{
    public static class CommissionSpiffUtility
    {
        public static MethodResult<Entity> ProcessComplete(ref Transaction transaction)
        {
            MethodResult<Entity> result = new MethodResult<Entity>();
            result.ResultList = new List<Entity>();
            // Log starts empty and nothing here writes to it; failures go to the logging service
            // instead.
            result.Log = string.Empty;
            try
            {
              var cashier = GlobalPM.Instance.CurrentCashier;
              // If TransactionDetails is null, the foreach throws, the catch logs it, and an empty
              // result list is returned.
              var tdList = transaction.TransactionDetails?.ToList();

              foreach (TransactionDetail td in tdList)
                {
                    //calculate commission
                    if (GlobalPM.Instance.EnableCommissions)
                    {
                        //Only save commission amont for lines that aren't:
                        // 1. AR payments
                        // 2. Labor
                        // 3. non-commissionable Products
                        // 4. Employee.CommissionEnabled = false
                        // 5. Workstation.CashierIsDefaultCommission = false
                        if (GlobalPM.Instance.Workstation.CashierIsDefaultCommission
                            && GlobalPM.Instance.CurrentCashier.CommissionEnabled
                            && (!td.IsArPayment)
                            && (!td.IsLabor)
                            && (!td.Product.NonCommission)
                            )
                        {
                            // A positive cashier rate wins; otherwise the company default applies.
                            // For example, a cashier rate of 0 with a default of 0.05 gives 0.05.
                            decimal usedCommissionRate = cashier.CommissionRate > 0 ? cashier.CommissionRate : GlobalPM.Instance.CompanyInfo.DefaultCommissionRate;
                            // The whole line goes to this cashier with a split of 1.0. The
                            // quantity passed is Quantity plus UOMQty.
                            var viewModel = new CommissionViewModel(cashier, usedCommissionRate, td.ProductId, td.TotalLineItemPrice, 1.0m, td.Quantity + td.UOMQty);
                            // The creating employee comes from GlobalPM.Instance.Employee, while
                            // the earning employee comes from the view model built from the
                            // cashier.
                            TransactionCommission transactionCommission = TransactionCommission.Create(
                                  GlobalPM.Instance.PersistenceManager
                                , GlobalPM.Instance.CompanyCode
                                , GlobalPM.Instance.Employee.EmployeeId
                                , td.Id
                                , viewModel.CommissionAmount
                                , viewModel.CommissionRate
                                , viewModel.EmployeeId
                                , viewModel.SplitPercent
                                , viewModel.UnitPrice
                                , EntityServices.Services.LoggingService.Instance
                                , GlobalPM.Instance.LoggingLevel);
                            result.ResultList.Add(transactionCommission);
                        }
                    }
                    //calculate spiff
                    if (GlobalPM.Instance.EnableSpiffs && td.SpiffAmount > 0)
                    {
                        var viewModel = new POS2_5.ViewModels.SpiffViewModel();
                        viewModel.EmployeeId = cashier.EmployeeId;
                        viewModel.SpiffAmount = td.SpiffAmount;

                        TransactionDetailSpiff tSpiff = TransactionDetailSpiff.Create(
                              GlobalPM.Instance.PersistenceManager
                            , GlobalPM.Instance.CompanyCode
                            , td.Id
                            , viewModel.EmployeeId
                            , viewModel.SpiffAmount
                         , EntityServices.Services.LoggingService.Instance
                                , GlobalPM.Instance.LoggingLevel);
                        result.ResultList.Add(tSpiff);
                    }
                }

            }
            catch (Exception ex)
            {
              // Entities added before the exception stay in ResultList and are still returned.
              LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return result;
        }

    }
}
