/*
 * Turns point-of-sale card actions into gateway calls and maps each gateway reply onto an
 * EpsCardResponse. Credit sale and refund may first show an amount dialog, then write the final
 * amount and a timeout onto the caller's Shift4TransInfo before calling Shift4_Transactions. Void
 * and the prepaid methods call Shift4_Transactions or Shift4_GiftCards directly. Only the first
 * result item of a reply is used, passed through ProcessResponse, while a reply that carries only
 * an error message becomes an Error response. Every method returning EpsCardResponse catches
 * exceptions, never returns null and records CmdStatus through EpsLogging before returning, while
 * Process_TokenStore_Add returns a token string instead.
 */
using System;
using System.Linq;
using EntityServices;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Shift4Classes;
using EntityServices.Shift4Classes.Models;
using POS2_5.Common;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.TenderScreens;
using POS2_5.TenderScreens.Models;
using RT2_5.Models;

namespace POS2_5.EpsClasses.Shift4Classes
{
    /// <summary>
    /// Stateless static helpers: every method works only on its arguments and the GlobalPM and
    /// DataCapParams settings, so calls do not depend on one another and need no set order.
    /// </summary>
    public class Shift4_Processor
    {
        /// <summary>
        /// Prompts for the amount, with a surcharge prompt when cash advantage is on, then sends a
        /// sale. When allowAmountChange is false no prompt is shown and the given amount is sent.
        /// A cancelled prompt, an empty reply or an exception each still return a response, never
        /// null.
        /// </summary>
        public static EpsCardResponse Process_CreditSale(decimal amount, Shift4TransInfo transInfo,
            long? pReceiptNum, int secondsToWaitToRetry = 5, bool allowAmountChange = true)
        {
            // The stopwatch is passed by ref into every LogLineUtil.Timing call, and the text
            // those calls append to tracer is written as one trace entry after the try/catch,
            // under the "Shift4" category.
            System.Diagnostics.Stopwatch swTotal = System.Diagnostics.Stopwatch.StartNew();
            string tracer = "Process_CreditSale Trace";
            string loggerCategory = "Shift4";
            // Stays null until a branch sets it; the null check after the branches turns every
            // path that set nothing into a blank response.
            EpsCardResponse result = null;
            try
            {
                CheckGetAmount inputAmountResult = null;
                bool allowCashAdv = GlobalPM.Instance.CompanyInfo.CashAdvantageEnabled;
                // The company setting is a whole-number percentage, so 3.5 becomes 0.035 here;
                // this method uses it only as a greater-than-zero test to choose which dialog to
                // show.
                decimal cashAdvPercReal = allowCashAdv
                    ? GlobalPM.Instance.CompanyInfo.CashAdvantagePerc / 100
                    : 0;
                // toggle for when not wanting to allow edit amount
                if (!allowAmountChange)
                {
                    // Skips every dialog and sends the passed amount unchanged; CashAdvantageAmt
                    // is left at its default, so this path adds no surcharge of its own.
                    inputAmountResult = new CheckGetAmount { Amount = amount };
                }
                else if (allowCashAdv && cashAdvPercReal > 0)
                {
                    tracer += LogLineUtil.Timing(Environment.NewLine + "Showing Cash Adv Prompt", ref swTotal, true);

                    // The cash-advantage form returns both the base amount and the surcharge in
                    // rAmount, and both are used below.
                    using (EpsCashAdvTenderForm clForm = new EpsCashAdvTenderForm(amount, "CREDIT CARD", false, true))
                    {
                        if (clForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            tracer += LogLineUtil.Timing(Environment.NewLine + "Prompt Closed (Requires User Input), User Entered Amount", ref swTotal, true);
                            inputAmountResult = clForm.rAmount;
                        }
                        else
                        {
                            tracer += LogLineUtil.Timing(Environment.NewLine + "Prompt Closed (Requires User Input), User Cancelled", ref swTotal, true);
                            // Marks a cancel explicitly so callers can tell it from a decline;
                            // inputAmountResult stays null, so no sale is sent.
                            result = new EpsCardResponse { Code = "cancelled" };
                        }
                    }

                    tracer += LogLineUtil.Timing(Environment.NewLine + "Finished Showing Cash Adv Prompt", ref swTotal, true);
                }
                else
                {
                    tracer += LogLineUtil.Timing(Environment.NewLine + "Showing Amount Prompt", ref swTotal, true);

                    using (EpsTenderForm enterAmount = new EpsTenderForm(amount, "CREDIT CARD", false, true))
                    {
                        if (enterAmount.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            inputAmountResult = enterAmount.rAmount;
                            tracer += LogLineUtil.Timing(Environment.NewLine + "Prompt Closed (Requires User Input), User Entered Amount", ref swTotal, true);
                        }
                        else
                        {
                            // Unlike the cash-advantage branch, a cancel here sets no Code, so the
                            // caller later gets the blank response built in the result == null
                            // check.
                            tracer += LogLineUtil.Timing(Environment.NewLine + "Prompt Closed (Requires User Input), User Cancelled", ref swTotal, true);
                        }
                    }

                    tracer += LogLineUtil.Timing(Environment.NewLine + "Finished Showing Amount Prompt", ref swTotal, true);
                }

                // Only an entered or preset amount reaches the gateway; a cancelled dialog skips
                // straight to the null-result fallback.
                if (inputAmountResult != null)
                {
                    tracer += LogLineUtil.Timing(Environment.NewLine + "Amount Valid", ref swTotal, true);

                    EpsLogging.WriteStartingTransaction(pReceiptNum);

                    // When the entered amount differs from the ticket total, tax is scaled by the
                    // same ratio, e.g. Total 100.00, Tax 8.00, entered 50.00 gives rate 0.5 and
                    // tax 4.00. The Total > 0 test keeps the division from dividing by zero.
                    if (transInfo.Total != inputAmountResult.Amount && transInfo.Total > 0)
                    {
                        // This block must run before Total is overwritten below, because the ratio
                        // reads the old Total.
                        var oldTax = transInfo.Tax;
                        var newRate = inputAmountResult.Amount / transInfo.Total;
                        var newTax = oldTax * newRate;
                        transInfo.Tax = Math.Round(newTax, 2);
                    }

                    // The surcharge is added only now, so tax above was scaled on the base amount
                    // alone: entered 50.00 with a 1.75 surcharge sends Total 51.75.
                    transInfo.Total = inputAmountResult.Amount + inputAmountResult.CashAdvantageAmt;
                    // The timeout comes from the DataCap settings, shared with that processor's
                    // credit calls.
                    transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                    tracer += LogLineUtil.Timing(Environment.NewLine + "Sending To Shift4", ref swTotal, true);

                    // secondsToWaitToRetry is passed through only for sales; refund and void calls
                    // take no such value.
                    var results = Shift4_Transactions.Sale(
                        GlobalPM.Instance.PersistenceManager,
                        transInfo,
						EntityServices.Services.LoggingService.Instance,
                        GlobalPM.Instance.ExCoreInfo,
                        secondsToWaitToRetry);

                    tracer += LogLineUtil.Timing(Environment.NewLine + "Returned From Shift4", ref swTotal, true);

                    // A reply with items takes priority over its ErrorMessage; only when the list
                    // is missing or empty is the message looked at.
                    if (results != null && results.result != null && results.result.Count > 0)
                    {
                        var resultItem = results.result.FirstOrDefault();
                        if (resultItem != null)
                        {
                            tracer += LogLineUtil.Timing(Environment.NewLine + "Processing Response", ref swTotal, true);

                            // ProcessResponse knows nothing of the surcharge, so the amount chosen
                            // in the dialog is copied onto its response on the next line.
                            result = ProcessResponse(resultItem, "Sale");
                            result.CashAdvantageAmt = inputAmountResult.CashAdvantageAmt;
                        }
                        else
                        {
                            tracer += LogLineUtil.Timing(Environment.NewLine + "Invalid Response", ref swTotal, true);

                            // An item list whose first entry is null gives a blank response
                            // flagged so a chit still prints for the non-approval.
                            result = new EpsCardResponse();
                            result.PrintEpsChitOnNonApprove = true;
                        }
                    }
                    else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                    {
                        tracer += LogLineUtil.Timing(Environment.NewLine + "Response Is Error Message", ref swTotal, true);

                        // The invoice number is taken from transInfo so the error response can
                        // still be matched to the transaction.
                        result = ExceptionResponse(results.ErrorMessage, transInfo.InvoiceNum);
                        result.PrintEpsChitOnNonApprove = true;
                    }
                }

                if (result == null)
                {
                    tracer += LogLineUtil.Timing(Environment.NewLine + "Response Is Null", ref swTotal, true);

                    // Reached after a cancel in the plain amount dialog, or when the gateway
                    // returned neither items nor a message; no chit is printed in that case.
                    result = new EpsCardResponse { PrintEpsChitOnNonApprove = false };
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, and the response carries CmdStatus "Error" and the
                // message but leaves Code unset, unlike ExceptionResponse which sets Code "3".
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            // result is non-null here on every path, because the try block ends with the null
            // fallback and the catch builds a new response.
            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            swTotal.Stop();
            // The trace is written once, after the stopwatch stops, even when an exception was
            // caught.
            LoggingService.Instance.LogTrace(loggerCategory, tracer, GlobalPM.Instance.LoggingLevel);

            return result;
        }

        /// <summary>
        /// Refund variant: shows a check-style amount form with overpay prevention, sends the
        /// amount as a positive total, and does not rescale tax or add a surcharge.
        /// </summary>
        public static EpsCardResponse Process_CreditRefund(decimal amount, Shift4TransInfo transInfo,
            long? pReceiptNum, bool allowAmountChange = true)
        {
            EpsCardResponse result = null;
            try
            {
                var oParams = new OpenAmountParams
                {
                    Amount = amount,
                    TenderName = "CREDIT CARD",
                    ShowCheckNumber = false,
                    PreventOverpay = true
                };

                // The form is built even when no dialog is shown, because its rAmount object
                // carries the amount in both branches.
                using (CheckTenderForm enterAmount = new CheckTenderForm(oParams))
                {
                    // Defaults to Cancel so that only an OK from the dialog, or the no-edit
                    // branch, leads to a refund.
                    System.Windows.Forms.DialogResult dr = System.Windows.Forms.DialogResult.Cancel;

                    // toggle for when not wanting to allow edit amount
                    if (allowAmountChange)
                    {
                        dr = enterAmount.ShowDialog();
                    }
                    else
                    {
                        dr = System.Windows.Forms.DialogResult.OK;
                        // Writes straight into the form's rAmount, so that object must already
                        // exist once the form is constructed.
                        enterAmount.rAmount.Amount = amount;
                    }

                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        var inputAmountResult = enterAmount.rAmount;
                        decimal inputAmt = inputAmountResult.Amount;
                        // A refund amount entered as negative is flipped, e.g. -25.00 becomes
                        // 25.00, so the gateway always gets a non-negative total.
                        if (inputAmt < 0)
                        {
                            inputAmt = 0 - inputAmt;
                        }

                        transInfo.Total = inputAmt;
                        transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                        // The refund call takes a query strategy from GlobalPM in place of the
                        // sale's retry delay.
                        var results = Shift4_Transactions.Refund(
                            GlobalPM.Instance.PersistenceManager,
                            transInfo,
							EntityServices.Services.LoggingService.Instance,
                            GlobalPM.Instance.GetQueryStrategy(),
                            GlobalPM.Instance.ExCoreInfo);

                        if (results != null && results.result != null && results.result.Count > 0)
                        {
                            var resultItem = results.result.FirstOrDefault();
                            if (resultItem != null)
                            {
                                // Refund replies are tagged with tran code "Return".
                                result = ProcessResponse(resultItem, "Return");
                            }
                        }
                        else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                        {
                            result = ExceptionResponse(results.ErrorMessage, transInfo.InvoiceNum);
                        }
                    }

                    // Covers a cancelled dialog, an empty reply, and a reply list whose first
                    // entry is null.
                    if (result == null)
                    {
                        result = new EpsCardResponse();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; unlike the sale path, the exception is not handed to
                // LoggingService here.
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Voids by invoice number alone; no Shift4TransInfo is involved, and the timeout is passed
        /// directly from the DataCap settings.
        /// </summary>
        public static EpsCardResponse Process_CreditVoid(string invoiceNum)
        {
            EpsCardResponse result = null;
            try
            {
                var results = Shift4_Transactions.Void(
                    invoiceNum,
                    DataCapParams.Credit_TimeoutSeconds,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                if (results != null && results.result != null && results.result.Count > 0)
                {
                    var resultItem = results.result.FirstOrDefault();
                    if (resultItem != null)
                    {
                        result = ProcessResponse(resultItem, "Void");
                    }
                }
                else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                {
                    result = ExceptionResponse(results.ErrorMessage, invoiceNum);
                }

                if (result == null)
                {
                    result = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Returns the stored card token's value, or an empty string when the reply has no items,
        /// no card, no token, a blank token, or the call throws.
        /// </summary>
        public static string Process_TokenStore_Add(Shift4TransInfo transInfo)
        {
            try
            {
                var results = Shift4_Tokens.Add(
                    GlobalPM.Instance.PersistenceManager,
                    transInfo,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                // results itself is not checked for null; if it is null the NullReferenceException
                // is caught below, logged, and an empty string is returned.
                if (results.result?.Count > 0)
                {
                    // As in the other methods, only the first result item is looked at.
                    var resultItem = results.result[0];
                    if (resultItem.card?.token != null)
                    {
                        if (!string.IsNullOrWhiteSpace(resultItem.card.token.value))
                        {
                            return resultItem.card.token.value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return string.Empty;
        }

        /// <summary>
        /// Gift card calls set CmdStatus "Error" and the gateway message directly, without
        /// ExceptionResponse, so Code stays unset on those errors. An empty reply with no message
        /// gives a blank response with CmdStatus unset.
        /// </summary>
        public static EpsCardResponse Process_PrepaidActivate(decimal amount, Shift4TransInfo transInfo)
        {
            EpsCardResponse result = null;
            try
            {
                // Amount and timeout are written onto the caller's transInfo before the call, so
                // the caller sees these values changed afterwards.
                transInfo.Total = amount;
                transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                // Pre-set to a blank response so an empty reply with no message still returns a
                // non-null object.
                result = new EpsCardResponse();
                var results = Shift4_GiftCards.Activate(
                    GlobalPM.Instance.PersistenceManager,
                    transInfo,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                if (results != null && results.result != null && results.result.Count > 0)
                {
                    var resultItem = results.result.FirstOrDefault();
                    if (resultItem != null)
                    {
                        // Activation replies are tagged with tran code "Issue", the same tag used
                        // for allocate and reactivate.
                        result = ProcessResponse(resultItem, "Issue");
                    }
                }
                else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                {
                    result = new EpsCardResponse();
                    result.CmdStatus = "Error";
                    result.ReasonText = results.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Same flow as activation, but calls Shift4_GiftCards.Allocate.
        /// </summary>
        public static EpsCardResponse Process_PrepaidAllocate(decimal amount, Shift4TransInfo transInfo)
        {
            EpsCardResponse result = null;
            try
            {
                transInfo.Total = amount;
                transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                result = new EpsCardResponse();
                var results = Shift4_GiftCards.Allocate(
                    GlobalPM.Instance.PersistenceManager,
                    transInfo,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                if (results != null && results.result != null && results.result.Count > 0)
                {
                    var resultItem = results.result.FirstOrDefault();
                    if (resultItem != null)
                    {
                        // Allocation replies are also tagged "Issue".
                        result = ProcessResponse(resultItem, "Issue");
                    }
                }
                else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                {
                    result = new EpsCardResponse();
                    result.CmdStatus = "Error";
                    result.ReasonText = results.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Balance inquiry sets only the timeout; Total is left as the caller set it.
        /// </summary>
        public static EpsCardResponse Process_PrepaidBalance(Shift4TransInfo transInfo)
        {
            EpsCardResponse result = null;
            try
            {
                transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                result = new EpsCardResponse();
                var results = Shift4_GiftCards.Balance(
                    GlobalPM.Instance.PersistenceManager,
                    transInfo,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                if (results != null && results.result != null && results.result.Count > 0)
                {
                    var resultItem = results.result.FirstOrDefault();
                    if (resultItem != null)
                    {
                        // Tagged "Balance"; the card balance itself is read by ProcessResponse
                        // from card.balance.
                        result = ProcessResponse(resultItem, "Balance");
                    }
                }
                else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                {
                    result = new EpsCardResponse();
                    result.CmdStatus = "Error";
                    result.ReasonText = results.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Cancels using the given token, and unlike the other gift-card calls this one is not
        /// given the persistence manager.
        /// </summary>
        public static EpsCardResponse Process_PrepaidCancel(Shift4TransInfo transInfo, string token)
        {
            EpsCardResponse result = null;
            try
            {
                transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                result = new EpsCardResponse();
                var results = Shift4_GiftCards.Cancel(
                    transInfo,
                    token,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                if (results != null && results.result != null && results.result.Count > 0)
                {
                    var resultItem = results.result.FirstOrDefault();
                    if (resultItem != null)
                    {
                        // Cancel replies are tagged "Cancel".
                        result = ProcessResponse(resultItem, "Cancel");
                    }
                }
                else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                {
                    result = new EpsCardResponse();
                    result.CmdStatus = "Error";
                    result.ReasonText = results.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Cashout sends the amount together with deactivateReason to Shift4_GiftCards.Cashout.
        /// </summary>
        public static EpsCardResponse Process_PrepaidCashout(decimal amount, string deactivateReason,
            Shift4TransInfo transInfo)
        {
            EpsCardResponse result = null;
            try
            {
                transInfo.Total = amount;
                transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                result = new EpsCardResponse();
                var results = Shift4_GiftCards.Cashout(
                    GlobalPM.Instance.PersistenceManager,
                    transInfo,
                    deactivateReason,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                if (results != null && results.result != null && results.result.Count > 0)
                {
                    var resultItem = results.result.FirstOrDefault();
                    if (resultItem != null)
                    {
                        // Cashout replies are tagged "CashOut".
                        result = ProcessResponse(resultItem, "CashOut");
                    }
                }
                else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                {
                    result = new EpsCardResponse();
                    result.CmdStatus = "Error";
                    result.ReasonText = results.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Deactivation sends the amount and deactivateReason to Shift4_GiftCards.Deactivate.
        /// </summary>
        public static EpsCardResponse Process_PrepaidDeacivate(decimal amount, string deactivateReason,
            Shift4TransInfo transInfo)
        {
            EpsCardResponse result = null;
            try
            {
                transInfo.Total = amount;
                transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                result = new EpsCardResponse();
                var results = Shift4_GiftCards.Deactivate(
                    GlobalPM.Instance.PersistenceManager,
                    transInfo,
                    deactivateReason,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                if (results != null && results.result != null && results.result.Count > 0)
                {
                    var resultItem = results.result.FirstOrDefault();
                    if (resultItem != null)
                    {
                        // Deactivation replies are tagged "CashOut" as well, so callers that look
                        // at TranCode cannot tell them from cashouts.
                        result = ProcessResponse(resultItem, "CashOut");
                    }
                }
                else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                {
                    result = new EpsCardResponse();
                    result.CmdStatus = "Error";
                    result.ReasonText = results.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Reactivation sets Total and timeout, then calls Shift4_GiftCards.Reactivate.
        /// </summary>
        public static EpsCardResponse Process_PrepaidReactivate(decimal amount, Shift4TransInfo transInfo)
        {
            EpsCardResponse result = null;
            try
            {
                transInfo.Total = amount;
                transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                result = new EpsCardResponse();
                var results = Shift4_GiftCards.Reactivate(
                    GlobalPM.Instance.PersistenceManager,
                    transInfo,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                if (results != null && results.result != null && results.result.Count > 0)
                {
                    var resultItem = results.result.FirstOrDefault();
                    if (resultItem != null)
                    {
                        // Reactivation replies are tagged "Issue".
                        result = ProcessResponse(resultItem, "Issue");
                    }
                }
                else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                {
                    result = new EpsCardResponse();
                    result.CmdStatus = "Error";
                    result.ReasonText = results.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Reload sets Total to the amount being added, then calls Shift4_GiftCards.Reload.
        /// </summary>
        public static EpsCardResponse Process_PrepaidReload(decimal amount, Shift4TransInfo transInfo)
        {
            EpsCardResponse result = null;
            try
            {
                transInfo.Total = amount;
                transInfo.TimeoutSeconds = DataCapParams.Credit_TimeoutSeconds;

                result = new EpsCardResponse();
                var results = Shift4_GiftCards.Reload(
                    GlobalPM.Instance.PersistenceManager,
                    transInfo,
					EntityServices.Services.LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo);

                if (results != null && results.result != null && results.result.Count > 0)
                {
                    var resultItem = results.result.FirstOrDefault();
                    if (resultItem != null)
                    {
                        // Reload replies are tagged "Reload".
                        result = ProcessResponse(resultItem, "Reload");
                    }
                }
                else if (results != null && !string.IsNullOrWhiteSpace(results.ErrorMessage))
                {
                    result = new EpsCardResponse();
                    result.CmdStatus = "Error";
                    result.ReasonText = results.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                result = new EpsCardResponse();
                result.CmdStatus = "Error";
                result.ReasonText = ex.Message;
            }

            EpsLogging.WriteResultCmdStatus(result.CmdStatus);

            return result;
        }

        /// <summary>
        /// Copies one gateway result item onto a new EpsCardResponse, filling only the sections
        /// present, so fields of a missing amount, card or transaction section keep their defaults.
        /// </summary>
        private static EpsCardResponse ProcessResponse(result result, string tranCode)
        {
            EpsCardResponse oRsp = new EpsCardResponse();

            try
            {
                // AcqRefData, PointsBalance, ProcessData and GatewayRspCode are always fixed
                // values here; the gateway reply does not fill them.
                oRsp.AcqRefData = "";
                oRsp.TranCode = tranCode;
                oRsp.PointsBalance = string.Empty;

                if (result.amount != null)
                {
                    // Amount and FullAmount are both set from the same total, so a partial
                    // approval is not shown as two different figures.
                    oRsp.Amount = result.amount.total.ToString();
                    oRsp.FullAmount = result.amount.total.ToString();
                }

                if (result.card != null)
                {
                    // A card without a balance section gives an empty Balance instead of null.
                    oRsp.Balance = result.card.balance?.amount.ToString() ?? string.Empty;
                    oRsp.CardNum = result.card.number ?? string.Empty;
                    // Unknown or missing type codes map to an empty CardType.
                    oRsp.CardType = ResolveCardTypeReply(result.card.type);
                    if (result.card.token != null)
                    {
                        oRsp.Token = result.card.token.value;
                    }
                    oRsp.ExpDate = result.card.expirationDate?.ToString() ?? string.Empty;
                    // A missing entry mode is passed as empty, which the resolver returns
                    // unchanged.
                    oRsp.EntryMethod = ResolveEntryMethod(result.card.entryMode ?? string.Empty);
                }

                if (result.transaction != null)
                {
                    oRsp.AuthCode = result.transaction.authorizationCode ?? string.Empty;
                    // The gateway invoice fills InvoiceNumber, RefNum and TransId alike;
                    // Process_CreditVoid later takes an invoice number to void.
                    oRsp.InvoiceNumber = result.transaction.invoice;
                    oRsp.RefNum = result.transaction.invoice;
                    oRsp.TransId = result.transaction.invoice;
                    // A missing response code defaults to "e", which falls into the Error case
                    // below.
                    oRsp.ReasonCode = result.transaction.responseCode ?? "e";
                    // Maps the one-letter code to Code and CmdStatus: A, C and P give "1"
                    // Approved; D and R give "2" Declined; e, f and X give "3" Error. Matching is
                    // case-sensitive, and any other code leaves Code and CmdStatus unset with
                    // ReasonCode holding the raw letter.
                    switch (oRsp.ReasonCode)
                    {
                        case "A":
                            oRsp.Code = "1";
                            oRsp.CmdStatus = "Approved";
                            oRsp.ReasonCode = "Approved";
                            break;
                        case "C":
                            oRsp.Code = "1";
                            oRsp.CmdStatus = "Approved";
                            oRsp.ReasonCode = "Approved";
                            break;
                        case "D":
                            oRsp.Code = "2";
                            oRsp.CmdStatus = "Declined";
                            oRsp.ReasonCode = "Declined";
                            break;
                        case "e":
                            oRsp.Code = "3";
                            oRsp.CmdStatus = "Error";
                            oRsp.ReasonCode = "Error";
                            break;
                        case "f":
                            oRsp.Code = "3";
                            oRsp.CmdStatus = "Error";
                            oRsp.ReasonCode = "Error";
                            break;
                        case "P":
                            oRsp.Code = "1";
                            oRsp.CmdStatus = "Approved";
                            oRsp.ReasonCode = "Approved";
                            break;
                        case "R":
                            oRsp.Code = "2";
                            oRsp.CmdStatus = "Declined";
                            oRsp.ReasonCode = "Declined";
                            break;
                        case "X":
                            oRsp.Code = "3";
                            oRsp.CmdStatus = "Error";
                            oRsp.ReasonCode = "Error";
                            break;
                    }
                    // ReasonText comes only from the host response; without it ReasonText stays
                    // unset even on a decline.
                    if (result.transaction.hostResponse != null)
                    {
                        oRsp.ReasonText = result.transaction.hostResponse.reasonDescription ?? string.Empty;
                    }
                }

                if (result.customer != null)
                {
                    // Missing name parts become empty, so a customer with neither name gives a
                    // single space, not an empty string.
                    oRsp.CardHolderName = $"{result.customer.firstName ?? string.Empty} {result.customer.lastName ?? string.Empty}";
                }
                else
                {
                    oRsp.CardHolderName = "";
                }

                // JsonData is always created, so callers can read it without a null check; receipt
                // lines are copied only when the reply has any.
                oRsp.JsonData = new ReceiptEmvJson();
                if (result.receipt != null && result.receipt.Count > 0)
                {
                    oRsp.JsonData.receipt = result.receipt.ToList();
                }

                oRsp.GatewayRspCode = 0;

                oRsp.ProcessData = "";
            }
            catch (Exception ex)
            {
                EpsLogging.WriteLogEntry("EPS Exception" + "------ " + "Message: " + ex.Message + "------ " + "StackTrace: " + ex.StackTrace);
                // On a mapping failure, the partly filled response is replaced by an error
                // response, with the invoice number kept when the item still has one.
                oRsp = ExceptionResponse(ex.Message, result?.transaction?.invoice ?? string.Empty);
            }

            return oRsp;
        }

        /// <summary>
        /// Builds the standard error response: Code "3", CmdStatus "Error", the message in both
        /// ReasonText and CardHolderName, zeroed amount strings, and the invoice number in TransId
        /// and InvoiceNumber. TranCode is not set.
        /// </summary>
        private static EpsCardResponse ExceptionResponse(string pMessage, string invoiceNum)
        {
            EpsCardResponse exRsp = new EpsCardResponse();

            exRsp.CmdStatus = "Error";
            exRsp.ReasonText = pMessage;
            exRsp.TransId = invoiceNum;
            exRsp.AuthCode = "";
            exRsp.AcqRefData = "0.00";
            exRsp.Amount = "0.00";
            exRsp.Balance = "0.00";
            exRsp.CardHolderName = pMessage;
            exRsp.CardNum = "";
            exRsp.CardType = "";
            exRsp.Code = "3";
            exRsp.FullAmount = "0.00";
            exRsp.GatewayRspCode = 0;
            exRsp.InvoiceNumber = invoiceNum;
            exRsp.ProcessData = "";
            exRsp.ReasonCode = "";
            exRsp.RefNum = "";
            exRsp.Token = "";

            return exRsp;
        }

        /// <summary>
        /// Maps the gateway's two-letter card type code to a display name; a null or unknown code
        /// returns an empty string.
        /// </summary>
        private static string ResolveCardTypeReply(string type)
        {
            string result = string.Empty;

            switch (type)
            {
                case "AX":
                    result = "Amex";
                    break;
                case "AP":
                    result = "Alipay";
                    break;
                case "BC":
                    result = "Backed Card";
                    break;
                case "CI":
                    result = "Citgo";
                    break;
                case "DB":
                    result = "Debit Card";
                    break;
                case "GC":
                    result = "Gift Card";
                    break;
                case "JC":
                    result = "JCB";
                    break;
                case "MC":
                    result = "Mastercard";
                    break;
                case "NS":
                    result = "Discover";
                    break;
                case "PL":
                    result = "Private Label";
                    break;
                case "SC":
                    result = "Sears Canada";
                    break;
                case "VS":
                    result = "Visa";
                    break;
                case "WP":
                    result = "WeChat Pay";
                    break;
                case "YC":
                    result = "IT'S YOUR CARD";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Maps the entry mode code to text; unlike the card type lookup, an unknown code is
        /// returned as given instead of being blanked.
        /// </summary>
        private static string ResolveEntryMethod(string entryMode)
        {
            string result = string.Empty;

            //Entry Mode Value	Description
            //1 Track 1 or Dual Track
            //2 Track 2 Only
            //C EMV Contactless
            //E EMV Chip
            //M Manual Entry
            //Q QR Code
            //R Contactless MSD
            switch (entryMode) 
            {
                case "1":
                    result = "Track 1 or Dual Track";
                    break;
                case "2":
                    result = "Track 2 Only";
                    break;
                case "C":
                    result = "EMV Contactless";
                    break;
                case "E":
                    result = "EMV Chip";
                    break;
                case "M":
                    result = "Manual Entry";
                    break;
                case "Q":
                    result = "QR Code";
                    break;
                case "R":
                    result = "Contactless MSD";
                    break;
                default:
                    // Passes unknown codes through unchanged, so the receipt still shows something
                    // for new codes, and an empty input stays empty.
                    result = entryMode;
                    break;
            }

            return result;
        }
    }
}
