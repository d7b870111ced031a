/*
 * Builds an accounts-receivable audit record for one customer charge and/or payment, with the
 * balance before and after. Both overloads fill the same fields. The first reads workstation,
 * employee and inventory group from the GlobalPM singleton, and the second reads them from an
 * ArAuditParams object. Neither makes a save call. Any exception is logged and becomes a null
 * return, so callers must check for null before saving.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models;
using EntityServices.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models.Unmapped;
using Newtonsoft.Json;
using RT2_5.Models.Interfaces;

namespace POS2_5.Utilities
{
    public static class ArAuditUtility

    {
        #region Methods

        /// <summary>
        /// Requires transaction and customer to be non-null and GlobalPM to have a workstation and
        /// employee set. A null in any of these throws inside the try and yields null.
        /// </summary>
        public static ArAudit CreateArAuditRecord(Transaction transaction, Customer customer, decimal chargeAmount, decimal paymentAmount)
        {
            try
            {
                GlobalPM globalPm = GlobalPM.Instance;
                ArAudit arAudit = ArAudit.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, (ILoggingService)LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                arAudit.InitialBalance = customer.ARBalance;
                arAudit.ChargeAmount = chargeAmount;
                arAudit.PaymentAmount = paymentAmount;
                // Charges raise the balance and payments lower it: an initial balance of 100, a
                // charge of 25 and a payment of 40 give 85.
                arAudit.ResultingBalance = arAudit.InitialBalance + arAudit.ChargeAmount - arAudit.PaymentAmount;
                arAudit.InvGroupId = globalPm.InvGroupId;
                arAudit.WorkstationId = globalPm.Workstation.WorkstationId;
                arAudit.EmployeeId = globalPm.Employee.EmployeeId;
                arAudit.CustomerCode = customer.CustomerCode;
                arAudit.TransactionId = transaction.Id;
                arAudit.LocalTimeStamp = DateTime.Now;
                return arAudit;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return null;
        }

        /// <summary>
        /// The same record built from the values a caller gathers in ArAuditParams; returned
        /// unsaved, or null after logging a failure.
        /// </summary>
        public static ArAudit CreateArAuditRecord(ArAuditParams param)
        {
            try
            {
                // The persistence manager and logger come from the params, but company code and
                // logging level are still read from GlobalPM.
                ArAudit arAudit = ArAudit.Create(param.PersistenceManager, GlobalPM.Instance.CompanyCode, param.Logger, GlobalPM.Instance.LoggingLevel);
                arAudit.InitialBalance = param.ARBalance;
                arAudit.ChargeAmount = param.ChargeAmount;
                arAudit.PaymentAmount = param.PaymentAmount;
                arAudit.ResultingBalance = arAudit.InitialBalance + arAudit.ChargeAmount - arAudit.PaymentAmount;
                arAudit.InvGroupId = param.InvGroupId;
                arAudit.WorkstationId = param.WorkstationId;
                arAudit.EmployeeId = param.EmployeeId;
                arAudit.CustomerCode = param.Customer.CustomerCode;
                arAudit.TransactionId = param.TransactionId;
                arAudit.LocalTimeStamp = DateTime.Now;
                return arAudit;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, param.ExCoreInfo);
            }
            return null;
        }

        #endregion Methods
    }
}
