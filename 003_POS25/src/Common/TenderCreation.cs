using EntityServices.Services;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using POS2_5.EpsClasses;
using RT2_5.Models;
using System;

namespace POS2_5.Common
{
    /// <summary>
    /// Builds the receipt tenders (and card charges) that pay a transaction, for the current
    /// store, workstation and employee. Nothing is saved here: the callers save what they get.
    /// </summary>
    public static class TenderCreation
    {
        public static TenderType GetTenderType(string tenderType)
        {
            return GlobalPM.Instance.GetTenderType(tenderType);
        }

        public static ReceiptTender CreateReceiptTender(long transactionId, TenderType tenderType, decimal amount, decimal cashAdvantageAmt)
        {
            return Create(transactionId, tenderType.Id, tenderType.TenderType, amount, cashAdvantageAmt, string.Empty);
        }

        public static ReceiptTender CreateReceiptTenderCheck(long transactionId, decimal amount, string checkNumber)
        {
            var tenderType = GetTenderType("CHECK");
            return Create(transactionId, tenderType.Id, tenderType.TenderType, amount, 0, checkNumber);
        }

        public static ReceiptTender CreateReceiptTenderArCharge(Transaction transaction, decimal amount)
        {
            return CreateReceiptTender(transaction.Id, GetTenderType("AR CHARGE"), amount, 0);
        }

        /// <summary>A tender of one of the store's own tender types; its check number is kept when the type asks for one.</summary>
        public static ReceiptTender CreateReceiptTenderCustom(long transactionId, POS2_5.ViewModels.TenderTypeViewModel customTender, decimal amount, string checkNumber)
        {
            return Create(transactionId, customTender.Id, customTender.TenderType, amount, 0, customTender.UseCheckNumber ? checkNumber : string.Empty);
        }

        /// <summary>A gift card taken without the card service.</summary>
        public static ReceiptTender CreateReceiptTenderOfflineGiftCard(long transactionId, decimal amount)
        {
            return CreateReceiptTender(transactionId, GetTenderType("GIFT CARD"), amount, 0);
        }

        /// <summary>A credit card taken without the card service: the tender and a charge that records the card type.</summary>
        public static EntityList<Entity> CreateReceiptTenderOfflineCredit_CardType(long transactionId, decimal amount, string offlineCardType, decimal cashAdvantageAmt)
        {
            var g = GlobalPM.Instance;
            var tender = CreateReceiptTender(transactionId, GetTenderType("CREDIT CARD"), amount, cashAdvantageAmt);
            var charge = ReceiptCharge.Create(g.PersistenceManager, g.CompanyCode, g.Workstation.WorkstationId, tender.Id, string.Empty, LoggingService.Instance, g.LoggingLevel);
            charge.CardType = offlineCardType;
            charge.TimeStamp = DateTime.Now;
            charge.TimeStampUTC = DateTime.UtcNow;
            return new EntityList<Entity> { tender, charge };
        }

        /// <summary>A card tender the card service approved (a credit card unless another tender type is named): the tender for the response's amount and a charge with the card and approval data.</summary>
        public static EntityList<Entity> CreateReceiptTenderEps(long transactionId, EpsCardResponse response, string provider, string tenderType = "CREDIT CARD")
        {
            var g = GlobalPM.Instance;
            decimal.TryParse(response.Amount, out decimal amount);
            var tender = CreateReceiptTender(transactionId, GetTenderType(tenderType), amount, 0);
            var charge = ReceiptCharge.Create(g.PersistenceManager, g.CompanyCode, g.Workstation.WorkstationId, tender.Id, provider, LoggingService.Instance, g.LoggingLevel);
            charge.CardType = response.CardType;
            charge.MaskedCardNumber = response.CardNumLast4;
            charge.CardHolderName = response.CardHolderName;
            charge.ApprovalCode = response.AuthCode;
            charge.TransNum = response.TransId;
            charge.Token = response.Token;
            charge.ExpDate = response.ExpDate;
            charge.TextResponse = response.ReasonText;
            charge.AcqRefData = response.AcqRefData;
            charge.ProcessData = response.ProcessData;
            charge.InvoiceNumber = response.InvoiceNumber;
            charge.EntryMethod = response.EntryMethod;
            charge.AppLabel = response.ApplicationLabel;
            charge.Aid = response.AID;
            charge.Tvr = response.TVR;
            charge.Iad = response.IAD;
            charge.Tsi = response.TSI;
            charge.Cvm = response.CVM;
            charge.Date = response.Date;
            charge.Time = response.Time;
            charge.Arc = response.ARC;
            charge.MerchantId = string.Empty;
            charge.TerminalId = string.Empty;
            charge.EmvJson = response.JsonData != null ? JsonConvert.SerializeObject(response.JsonData) : string.Empty;
            charge.TimeStamp = DateTime.Now;
            charge.TimeStampUTC = DateTime.UtcNow;
            return new EntityList<Entity> { tender, charge };
        }

        private static ReceiptTender Create(long transactionId, long tenderId, string tenderType, decimal amount, decimal cashAdvantageAmt, string checkNumber)
        {
            var g = GlobalPM.Instance;
            var tender = ReceiptTender.Create(g.PersistenceManager, g.CompanyCode, g.InvGroupId, g.Workstation.WorkstationId, g.Employee.EmployeeId,
                transactionId, tenderId, tenderType, amount, LoggingService.Instance, g.ExCoreInfo);
            tender.TenderTimeStamp = DateTime.Now;
            tender.Reason = string.Empty;
            tender.CheckNumber = checkNumber ?? string.Empty;
            tender.CashAdvantageAmt = cashAdvantageAmt;
            return tender;
        }
    }
}
