/*
 * Runs card payments, prepaid and loyalty operations, and EMV pad commands through one shared
 * DataCapSwitch kept in mProcessor. Each Process_* method prompts where needed and stores the
 * account source in DataCapParams.AcctNo. It then builds a TStream, serializes it with TStreamXml,
 * sends it, parses the reply into an RStream with RStreamObject, and maps that onto an
 * EpsCardResponse. Invoice numbers come from GetInvoiceNum, which uses the one-shot aReceiptNum
 * when set and otherwise advances DataCapParams.InvoiceNo; a Timeout reply moves the counter back
 * by one. EMV requests echo EmvSequenceNo, which every reply carrying a non-empty SequenceNo
 * replaces. The Process_* methods catch their own exceptions and return an EpsCardResponse
 * instead.
 */
using System;
using System.Data;
using System.Net;
using POS2_5.Common.Utils;
using POS2_5.Common;
using POS2_5.ZalvatiaClasses.DataCapClasses;
using RT2_5.Models;
using DevExpress.XtraEditors;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Deployment.Application;

namespace POS2_5.EpsClasses.DataCapClasses
{
    /// <summary>
    /// No member takes a lock. Interleaved calls would share mProcessor, DataCapParams.AcctNo,
    /// aReceiptNum, EmvSequenceNo and the invoice counter, and each flow reads back shared values
    /// it set moments earlier. That only holds while calls do not overlap.
    /// </summary>
    public static class DataCapProcessor
    {
        #region ====== Fields =================================================


        /// <summary>
        /// Created once by Initialize and reused by every request. Process_EMVPadReset,
        /// Process_EMVParamDownload, Process_EMVSale and Process_GetDevicesInfo call Initialize
        /// first. The other Process_* methods only test the field and return an unfilled
        /// EpsCardResponse, without prompting, when it is null. GetScanCardSwipe, GetSignature and
        /// GetSignature_Test use it without a test, so a null field ends in their empty catch
        /// blocks. TestIpAddressValid also needs it for host names.
        /// </summary>
        public static DataCapSwitch mProcessor;

        //EMV Transaction Codes used in requests
        private const string tranCode_GetSignature = "GetSignature";
        /// <summary>
        /// Used as the TranCode of credit and prepaid return requests, and passed as the TranCode
        /// for parsed credit and prepaid return results.
        /// </summary>
        private const string tranCode_Return = "Return";
        /// <summary>
        /// Sale is used both for credit/debit sales and for prepaid sales; only the TranType set by
        /// the base builder tells them apart.
        /// </summary>
        private const string tranCode_Sale = "Sale";
        private const string tranCode_VoidSale = "VoidSale";
        private const string tranCode_VoidSaleByRecordNo = "VoidSaleByRecordNo";
        private const string tranCode_VoidReturn = "VoidReturn";
        private const string tranCode_VoidReturnBeRecordNo = "VoidReturnBeRecordNo";
        /// <summary>
        /// Sent by Process_EMVPadReset, which the EMV sale, void and return flows call once before
        /// and once after their own request.
        /// </summary>
        private const string tranCode_EMVPadReset = "EMVPadReset";
        private const string tranCode_EMVSale = "EMVSale";
        private const string tranCode_EMVVoidSale = "EMVVoidSale";
        private const string tranCode_EMVReturn = "EMVReturn";
        /// <summary>
        /// The value has no EMV prefix, unlike its neighbours. Both the token path of
        /// BuildTrans_EMVVoidSale and the token path of BuildTrans_EMVReturn switch their TranCode
        /// to this value.
        /// </summary>
        private const string tranCode_EMVReturnByRecordNo = "ReturnByRecordNo";
        private const string tranCode_EMVVoidReturn = "EMVVoidReturn";
        private const string tranCode_EMVVoiceAuth = "EMVVoiceAuth";
        private const string tranCode_EMVZeroAuth = "EMVZeroAuth";
        private const string tranCode_EMVParamDownload = "EMVParamDownload";
        /// <summary>
        /// Sent by BuildGetDevicesInfo.
        /// </summary>
        private const string tranCode_GetDevicesInfo = "GetDevicesInfo";

        //Used to pass a sequence number to the eps datacap
        //processor, that needs to be the same from transaction
        //to transaction when using EMV.
        public static long? aReceiptNum;

        /// <summary>
        /// Chosen per call from the isDebit flag the prompt form returns. The selected word becomes
        /// the TStream TranType. The credit sale and credit void sale also pass it to
        /// ProcessResponse, so the parsed result's TranCode holds Credit or Debit rather than a
        /// transaction code.
        /// </summary>
        private static string tranType_Credit = "Credit";
        private static string tranType_Debit = "Debit";


        #endregion

        #region ====== Initialization/Disposing ==============================

        /// <summary>
        /// Lazily creates the shared processor; once mProcessor is set, later calls do nothing. The
        /// field is assigned before its own Initialize runs, so an exception inside that call still
        /// leaves mProcessor non-null, and later calls neither retry nor see null. Errors are shown
        /// in a message box and traced, not rethrown, so callers test mProcessor afterwards rather
        /// than relying on an exception.
        /// </summary>
        public static void Initialize()
        {
            try
            {
                // Only the first successful construction counts; repeated calls from the EMV
                // methods cost a null check.
                if (mProcessor == null)
                {
                    mProcessor = new DataCapSwitch();
                    mProcessor.Initialize();
                }
            }
            catch (Exception ex)
            {
                string msg = "Error initializing DataCap Controls. ";
                msg = msg + Environment.NewLine + "DataCap Controls may not be installed.";
                msg = msg + Environment.NewLine + "DataCap Controls may be downloaded at http://www.datacapepay.com/obdera.htm.";
                XtraMessageBox.Show(msg);
                string disMessage = Environment.NewLine + "Datacap Exception Message: " + ex.Message;
                // WriteLineIf with a constant true condition always writes the exception text to
                // the trace, independent of any switch.
                IdeaBlade.Util.TraceFns.WriteLineIf(true, disMessage);
            }
        }

        #endregion

        #region === Credit Processing =========================================================

        /// <summary>
        /// Prompts for the amount and the card choices with DataCapAmountPrompt, then sends a Sale
        /// whose TranType is Credit or Debit. The operator may change the amount:
        /// dcGetAmount.Amount replaces the argument before the request is built. A cancelled prompt
        /// or a missing processor yields an unfilled response. An exception yields CmdStatus Error
        /// with the exception message as ReasonText. A non-null response is returned in every case.
        /// </summary>
        public static EpsCardResponse Process_CreditSale(decimal amount, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            // Set before prompting so that GetInvoiceNum, called while the request is built, uses
            // the receipt number as InvoiceNo and RefNo. If the prompt is cancelled the value is
            // not consumed. It then stays pending for whichever request draws an invoice number
            // next.
            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    DataCapGetAmount dcGetAmount = DataCapAmountPrompt.ShowForm(amount, true);
                    if (dcGetAmount.Proceed)
                    {
                        // Logging starts only after the operator confirmed the prompt, so
                        // cancelled attempts leave no starting entry.
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        // The edited amount from the form wins over the caller's value, e.g. 20.00
                        // passed in and 15.00 confirmed sends Purchase 15.00.
                        amount = dcGetAmount.Amount;

                        string tran = tranType_Credit;
                        if (dcGetAmount.isDebit)
                            tran = tranType_Debit;

                        // AcctNo here is not a card number but one of two fixed words. It is
                        // SecureDevice when the prompt reported a swipe and Prompt otherwise.
                        // BuildTransaction_Credit copies it into Account.AcctNo.
                        string createAccountResult = "Prompt";
                        if (dcGetAmount.isSwipe)
                            createAccountResult = "SecureDevice";

                        if (createAccountResult != "**Cancel**")
                        {
                            // Must be assigned before BuildTransaction_CreditSale runs, because
                            // the builder reads the shared DataCapParams.AcctNo rather than taking
                            // it as a parameter.
                            DataCapParams.AcctNo = createAccountResult;

                            string request = BuildTransaction_CreditSale(amount, tran);
                            EpsLogging.WriteRawRequest(request);
                            // The request XML, fixed literal arguments and the configured
                            // SecureDeviceId go to the processor. The returned string is logged
                            // raw before any parsing, so the log keeps replies that fail to parse.
                            string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, true);
                            EpsLogging.WriteRawResult(result);
                            // RStreamObject returns null for a null, empty or malformed reply.
                            // That case is logged as Result was blank and produces an unfilled
                            // response rather than an error.
                            RStream rstream = RStreamObject(result);
                            if (rstream != null)
                            {
                                resultResponse = ProcessResponse(rstream, tran);
                            }
                            else
                            {
                                EpsLogging.WriteLogEntry("Result was blank");
                                resultResponse = new EpsCardResponse();
                            }
                        }
                        else
                        {
                            resultResponse = new EpsCardResponse();
                        }
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = new EpsCardResponse();
                resultResponse.CmdStatus = "Error";
                resultResponse.ReasonText = ex.Message;
            }
            // Runs on every path, including cancellation. There CmdStatus is whatever a fresh
            // EpsCardResponse holds, so the log shows that value rather than Error.
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }

        /// <summary>
        /// Reads the account source from DataCapPrompt.ShowForm(false) and sends a Credit Return
        /// for the given amount. origRefNum is handed to BuildTransaction_CreditReturn's token
        /// parameter. The RefNo actually sent is therefore the number from GetInvoiceNum, which is
        /// pReceiptNum when one was given. The result's TranCode is tranCode_Return.
        /// </summary>
        public static EpsCardResponse Process_CreditReturn(decimal amount, long? pReceiptNum, string origRefNum = "")
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {

                    // The form returns either the cancel sentinel or the account value that is
                    // stored in DataCapParams.AcctNo.
                    string createAccountResult = DataCapPrompt.ShowForm(false);
                    if (createAccountResult != "**Cancel**")
                    {
                        // Unlike most methods here, the receipt is logged through the string
                        // overload. A null receipt is written as 0 because GetValueOrDefault is
                        // used.
                        EpsLogging.WriteStartingTransaction(pReceiptNum.GetValueOrDefault().ToString());

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_CreditReturn(amount, origRefNum);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, true);
                        EpsLogging.WriteRawResult(result);
                        RStream rstream = RStreamObject(result);
                        if (rstream != null)
                        {
                            resultResponse = ProcessResponse(rstream, tranCode_Return);
                            // Marks the refund as negative by prefixing a minus sign to the text,
                            // so an authorized 12.50 becomes -12.50. An empty Amount, as
                            // ExceptionResponse produces, becomes a lone minus sign.
                            resultResponse.Amount = "-" + resultResponse.Amount;
                        }
                        else
                        {
                            resultResponse = new EpsCardResponse();
                        }
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = new EpsCardResponse();
                resultResponse.CmdStatus = "Error";
                resultResponse.ReasonText = ex.Message;
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }

        /// <summary>
        /// Voids an earlier sale identified by refNo and authCode. ShowForm2 returns a
        /// DataCapGetAmount whose Amount is not read here, so the caller's amount goes into the
        /// request unchanged. Only its Proceed, isDebit and isSwipe flags are used. InvoiceNo still
        /// comes from GetInvoiceNum, while the builder replaces RefNo with the original reference.
        /// </summary>
        public static EpsCardResponse Process_CreditVoidSale(decimal amount, string refNo, string authCode, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    DataCapGetAmount dcGetAmount = DataCapPrompt.ShowForm2();
                    if (dcGetAmount.Proceed)
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        string tran = tranType_Credit;
                        if (dcGetAmount.isDebit)
                            tran = tranType_Debit;

                        string createAccountResult = "Prompt";
                        if (dcGetAmount.isSwipe)
                            createAccountResult = "SecureDevice";

                        // There is no cancel test at this point; Proceed already covered
                        // cancellation, and AcctNo is one of the two fixed words.
                        DataCapParams.AcctNo = createAccountResult;

                        // refNo and authCode are trimmed inside the builder. A null value for
                        // either throws there and ends in the catch below as an Error response.
                        string request = BuildTransaction_CreditVoidSale(amount, refNo, authCode, tran);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, true);
                        EpsLogging.WriteRawResult(result);
                        RStream rstream = RStreamObject(result);
                        if (rstream != null)
                        {
                            resultResponse = ProcessResponse(rstream, tran);
                        }
                        else
                        {
                            resultResponse = new EpsCardResponse();
                        }
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = new EpsCardResponse();
                resultResponse.CmdStatus = "Error";
                resultResponse.ReasonText = ex.Message;
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }

        /// <summary>
        /// Prompts for the account like Process_CreditReturn and sends a Credit VoidReturn. Its
        /// RefNo is refNo trimmed, and no AuthCode element is added to this request. The parsed
        /// result's TranCode is tranCode_VoidReturn.
        /// </summary>
        public static EpsCardResponse Process_CreditVoidReturn(decimal amount, string refNo, string authCode, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(false);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_CreditVoidReturn(amount, refNo);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, true);
                        EpsLogging.WriteRawResult(result);
                        RStream rstream = RStreamObject(result);
                        if (rstream != null)
                        {
                            resultResponse = ProcessResponse(rstream, tranCode_VoidReturn);
                        }
                        else
                        {
                            resultResponse = new EpsCardResponse();
                        }
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = new EpsCardResponse();
                resultResponse.CmdStatus = "Error";
                resultResponse.ReasonText = ex.Message;
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }
        #endregion

        #region === PrePaid Methods ===========================================

        /// <summary>
        /// Prepaid flow shared by every method in this region. DataCapPrompt.ShowForm(true) returns
        /// an account value or the cancel sentinel, and the value goes into DataCapParams.AcctNo. A
        /// PrePaid TStream is built and sent through ProcessTransaction_PrePaid, and HandleResponse
        /// parses the reply with the given TranCode. A cancelled prompt or a null processor returns
        /// an unfilled EpsCardResponse. Exceptions become ExceptionResponse with Code 3.
        /// </summary>
        public static EpsCardResponse Process_PrePaidIssue(decimal amount, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidIssue(amount);
                        EpsLogging.WriteRawRequest(request);
                        // Unlike the credit calls, the device id is not among these arguments. The
                        // request itself carries the SecureDevice value chosen by
                        // BuildTransaction_PrePaid, and a loopback address literal is passed
                        // instead.
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        // HandleResponse never returns null: an unparsable reply gives an unfilled
                        // response, and a mapping failure gives ExceptionResponse.
                        resultResponse = HandleResponse(result, "Issue");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            // Issue and Balance log through the overload that takes the whole response. The other
            // prepaid methods pass only CmdStatus.
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        /// <summary>
        /// The aReceiptNum assigned first is overwritten inside BuildTransaction_PrePaidVoidIssue.
        /// It takes refNo when refNo is numeric and null otherwise, so pReceiptNum only reaches the
        /// start log here. authCode goes into TranInfo.AuthCode.
        /// </summary>
        public static EpsCardResponse Process_PrePaidVoidIssue(decimal amount, string refNo, string authCode, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidVoidIssue(amount, refNo, authCode);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "VoidIssue");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }
        /// <summary>
        /// Prepaid sale: Purchase is the amount formatted with two decimals, and the result's
        /// TranCode is tranCode_Sale.
        /// </summary>
        public static EpsCardResponse Process_PrePaidSale(decimal amount, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidSale(amount);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, tranCode_Sale);
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }
        /// <summary>
        /// Prepaid return with a positive Purchase. No sign is applied to the result, unlike
        /// Process_CreditReturn.
        /// </summary>
        public static EpsCardResponse Process_PrePaidReturn(decimal amount, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidReturn(amount);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, tranCode_Return);
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }
        /// <summary>
        /// refNo is trimmed into RefNo and authCode into TranInfo.AuthCode. InvoiceNo still comes
        /// from GetInvoiceNum, so it is pReceiptNum when one was given.
        /// </summary>
        public static EpsCardResponse Process_PrePaidVoidSale(decimal amount, string refNo, string authCode, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidVoidSale(amount, refNo, authCode);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, tranCode_VoidSale);
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }
        /// <summary>
        /// Same shape as Process_PrePaidVoidSale, with TranCode tranCode_VoidReturn both in the
        /// request and in the parsed result.
        /// </summary>
        public static EpsCardResponse Process_PrePaidVoidReturn(decimal amount, string refNo, string authCode, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidVoidReturn(amount, refNo, authCode);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, tranCode_VoidReturn);
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }
        /// <summary>
        /// Reload sends the amount as Purchase with TranCode Reload, and passes the same word to
        /// HandleResponse.
        /// </summary>
        public static EpsCardResponse Process_PrePaidReload(decimal amount, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidReload(amount);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "Reload");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }
        /// <summary>
        /// The reload to undo is identified by refNo in RefNo and authCode in TranInfo.AuthCode,
        /// both trimmed in the builder.
        /// </summary>
        public static EpsCardResponse Process_PrePaidVoidReload(decimal amount, string refNo, string authCode, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidVoidReload(amount, refNo, authCode);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "VoidReload");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }
        /// <summary>
        /// Takes no amount. The builder sends Purchase 0.00, and the reply's Balance text is what
        /// the response's Balance field carries.
        /// </summary>
        public static EpsCardResponse Process_PrePaidBalance(long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidBalance();
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "Balance");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        /// <summary>
        /// Sends the amount with TranCode NoNSFSale; otherwise identical to Process_PrePaidSale.
        /// </summary>
        public static EpsCardResponse Process_PrePaidNoNSFSale(decimal amount, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidNoNSFSale(amount);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "NoNSFSale");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }
        /// <summary>
        /// Takes no amount. The builder sends Purchase 0.00 with TranCode CashOut.
        /// </summary>
        public static EpsCardResponse Process_PrePaidCashOut(long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_PrePaidCashOut();
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_PrePaid(request, 0, null, "123456", "127.0.0.1");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "CashOut");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse.CmdStatus);
            return resultResponse;
        }

        #endregion

        #region === EMV Methods ===============================================

        /// <summary>
        /// Sends a pad reset to the EMV device. It calls Initialize itself, so it works before any
        /// other call. When the processor is missing or an exception occurs, it shows a message box
        /// instead of returning an error status. It draws no invoice number, so a pending
        /// aReceiptNum survives it for the request that follows.
        /// </summary>
        public static EpsCardResponse Process_EMVPadReset()
        {
            EpsCardResponse resultResponse = null;
            try
            {
                Initialize();
                if (mProcessor == null)
                {
                    resultResponse = new EpsCardResponse();
                    DevExpress.XtraEditors.XtraMessageBox.Show("Processor not properly configured. Please check your settings and try again.");
                    return resultResponse;
                }
                string request = BuildTrans_EMVPadReset();

                // The raw request and reply are not logged for resets, unlike the transaction
                // calls.
                string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, false);

                RStream rstream = RStreamObject(result);
                if (rstream != null)
                {
                    // Keeps the device's latest sequence number. An empty one leaves EmvSequenceNo
                    // unchanged, so the next request repeats the previous value.
                    if (rstream.CmdResponse.SequenceNo != "")
                        EmvSequenceNo = rstream.CmdResponse.SequenceNo;
                    resultResponse = ProcessResponse_EMV(rstream);
                }
                else
                {

                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                // Only this path writes to the shared logging service; the missing-processor path
                // above shows the same message without logging.
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                resultResponse = new EpsCardResponse();
                DevExpress.XtraEditors.XtraMessageBox.Show("Processor not properly configured. Please check your settings and try again.");
            }

            return resultResponse;
        }
        /// <summary>
        /// Same flow as Process_EMVPadReset, but the request uses an Admin element instead of a
        /// Transaction element, and the raw request and reply are logged.
        /// </summary>
        public static EpsCardResponse Process_EMVParamDownload()
        {
            EpsCardResponse resultResponse = null;
            try
            {
                Initialize();
                if (mProcessor == null)
                {
                    resultResponse = new EpsCardResponse();
                    DevExpress.XtraEditors.XtraMessageBox.Show("Processor not properly configured. Please check your settings and try again.");
                    return resultResponse;
                }
                string request = BuildTrans_EMVParamDownload();
                EpsLogging.WriteRawRequest(request);

                string result = mProcessor.ProcessTransaction(request, (short)0, null, "1234356", DataCapParams.SecureDeviceId, false);
                EpsLogging.WriteRawResult(result);

                RStream rstream = RStreamObject(result);
                if (rstream != null)
                {
                    if (rstream.CmdResponse.SequenceNo != "")
                        EmvSequenceNo = rstream.CmdResponse.SequenceNo;
                    resultResponse = ProcessResponse_EMV(rstream);
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                resultResponse = new EpsCardResponse();
                DevExpress.XtraEditors.XtraMessageBox.Show("Processor not properly configured. Please check your settings and try again.");
            }

            return resultResponse;
        }
        
        /// <summary>
        /// The order of steps is Initialize, amount prompt, pad reset, request, parse, pad reset.
        /// The second reset runs whether the reply was approved, declined or unparsable. An
        /// exception that leaves the try block skips it. The debit flag from the prompt is not
        /// read; the request comes from BuildTrans_EMVBase with TranCode EMVSale.
        /// </summary>
        public static EpsCardResponse Process_EMVSale(decimal amount, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                Initialize();
                if (mProcessor != null)
                {
                    DataCapGetAmount dcGetAmount = DataCapAmountPrompt.ShowForm(amount, true);
                    if (dcGetAmount.Proceed)
                    {

                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        amount = dcGetAmount.Amount;

                        string createAccountResult = "Prompt";
                        if (dcGetAmount.isSwipe)
                            createAccountResult = "SecureDevice";

                        if (createAccountResult != "**Cancel**")
                        {
                            // The pad is reset before the request is built. BuildTrans_EMVPadReset
                            // reads neither AcctNo nor aReceiptNum, so both values still reach
                            // BuildTrans_EMVSale unchanged.
                            Process_EMVPadReset();

                            DataCapParams.AcctNo = createAccountResult;

                            string request = BuildTrans_EMVSale(amount);
                            EpsLogging.WriteRawRequest(request);
                            // The final flag is true here, as in the credit sale, while the EMV
                            // void calls pass false.
                            string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, true);
                            EpsLogging.WriteRawResult(result);
                            RStream rstream = RStreamObject(result);
                            if (rstream != null)
                            {
                                if (rstream.CmdResponse.SequenceNo != "")
                                    EmvSequenceNo = rstream.CmdResponse.SequenceNo;
                                resultResponse = ProcessResponse_EMV(rstream);
                            }
                            else
                            {
                                EpsLogging.WriteLogEntry("Result was blank");
                                resultResponse = new EpsCardResponse();
                            }
                            // The result of this reset is ignored, so a failed reset does not
                            // change the sale's response; a failure only shows a message box.
                            Process_EMVPadReset();
                        }
                        else
                        {
                            EpsLogging.WriteLogEntry("Transaction Cancelled");
                            resultResponse = new EpsCardResponse();
                        }
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = new EpsCardResponse();
                resultResponse.CmdStatus = "Error";
                resultResponse.ReasonText = ex.Message;
            }

            return resultResponse;
        }
        /// <summary>
        /// Voids an EMV sale using the refNum, authCode, acqRefData and processData of the original
        /// response. With a token, no prompt is shown and a swiped credit choice is assumed.
        /// BuildTrans_EMVVoidSale then sends a ReturnByRecordNo with the token as RecordNo when
        /// EPSRequestToken is on, and a normal EMVVoidSale otherwise.
        /// </summary>
        public static EpsCardResponse Process_EMVVoidSale(decimal amount, long? pReceiptNum, string refNum, string authCode, string acqRefData, string processData, string token = "")
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    // Token voids will pass the authcode as null. 
                    //  The swipe will not be required but does need proccessed through EMV logic to determine account type.
                    DataCapGetAmount dcGetAmount = new DataCapGetAmount();
                    if (string.IsNullOrWhiteSpace(token))
                    {
                        dcGetAmount = DataCapPrompt.ShowForm2();
                    }
                    else
                    {
                        // These three flags reproduce what ShowForm2 would return for a swiped
                        // credit card, so the shared path below picks SecureDevice.
                        dcGetAmount.isSwipe = true;
                        dcGetAmount.isDebit = false;
                        dcGetAmount.Proceed = true;
                    }
                    if (dcGetAmount.Proceed)
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        string createAccountResult = "Prompt";
                        if (dcGetAmount.isSwipe)
                            createAccountResult = "SecureDevice";

                        if (createAccountResult != "**Cancel**")
                        {
                            Process_EMVPadReset();

                            DataCapParams.AcctNo = createAccountResult;

                            string request = BuildTrans_EMVVoidSale(amount, refNum, authCode, acqRefData, processData, token);
                            EpsLogging.WriteRawRequest(request);
                            // The final flag is false for EMV voids, unlike the sale.
                            string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, false);
                            EpsLogging.WriteRawResult(result);
                            RStream rstream = RStreamObject(result);
                            if (rstream != null)
                            {
                                if (rstream.CmdResponse.SequenceNo != "")
                                    EmvSequenceNo = rstream.CmdResponse.SequenceNo;
                                resultResponse = ProcessResponse_EMV(rstream);
                            }
                            else
                            {
                                EpsLogging.WriteLogEntry("Result was blank");
                                resultResponse = new EpsCardResponse();
                            }
                            Process_EMVPadReset();
                        }
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = new EpsCardResponse();
                resultResponse.CmdStatus = "Error";
                resultResponse.ReasonText = ex.Message;
            }

            return resultResponse;
        }
        /// <summary>
        /// Refunds to a card. Without a token the account comes from DataCapPrompt.ShowForm(false);
        /// with one, SecureDevice is used and no prompt appears. The amount sent is never negative.
        /// When the caller passes a negative amount, the reply's Amount is negated again so the
        /// result keeps the caller's sign.
        /// </summary>
        public static EpsCardResponse Process_EMVReturn(decimal amount, long? pReceiptNum, string token = "")
        {
            EpsCardResponse resultResponse = null;
            
            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = "SecureDevice";
                    if (string.IsNullOrWhiteSpace(token))
                    {
                        createAccountResult = DataCapPrompt.ShowForm(false);
                    }
                    if (createAccountResult != "**Cancel**")
                    {
                        // The receipt is logged as text, so a null receipt is written as 0.
                        EpsLogging.WriteStartingTransaction(pReceiptNum.GetValueOrDefault().ToString());

                        DataCapParams.AcctNo = createAccountResult;

                        Process_EMVPadReset();

                        DataCapParams.AcctNo = createAccountResult;

                        // Example: -25.00 is sent as 25.00. An amount of 0 sends no Amount element
                        // at all, because BuildTrans_EMVBase adds it only for non-zero amounts.
                        decimal absAmount = amount;
                        if (absAmount < 0)
                            absAmount = 0 - absAmount;

                        string request = BuildTrans_EMVReturn(absAmount, token);
                        EpsLogging.WriteRawRequest(request);
                        // The final flag is true only on the prompted path, that is when no token
                        // was supplied.
                        string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, string.IsNullOrWhiteSpace(token));
                        EpsLogging.WriteRawResult(result);
                        RStream rstream = RStreamObject(result);
                        if (rstream != null)
                        {
                            if (rstream.CmdResponse.SequenceNo != "")
                                EmvSequenceNo = rstream.CmdResponse.SequenceNo;
                            resultResponse = ProcessResponse_EMV(rstream);
                            // Re-applies the sign, so a reply Amount of 25.00 becomes -25.00. A
                            // reply that parses to zero or fails to parse under the current
                            // culture is left as the reply gave it, since only a positive value is
                            // negated.
                            if (amount < 0)
                            {
                                bool isDec = decimal.TryParse(resultResponse.Amount, out decimal outputAmt);
                                if (!isDec) outputAmt = 0;
                                absAmount = outputAmt;
                                if (absAmount > 0)
                                    resultResponse.Amount = (0 - absAmount).ToString();
                            }
                        }
                        else
                        {
                            EpsLogging.WriteLogEntry("Result was blank");
                            resultResponse = new EpsCardResponse();
                        }
                        Process_EMVPadReset();
                    }
                    else
                    {
                        EpsLogging.WriteLogEntry("Transaction Cancelled");
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = new EpsCardResponse();
                resultResponse.CmdStatus = "Error";
                resultResponse.ReasonText = ex.Message;
            }
            return resultResponse;
        }
        /// <summary>
        /// Mirrors Process_EMVVoidSale without the token path. ShowForm2 decides between swipe and
        /// prompt. The sign handling of the amount matches Process_EMVReturn: the request never
        /// carries a negative amount, and a negative input gets a negative result Amount back.
        /// </summary>
        public static EpsCardResponse Process_EMVVoidReturn(decimal amount, long? pReceiptNum, string refNum, string authCode, string acqRefData, string processData)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    DataCapGetAmount dcGetAmount = DataCapPrompt.ShowForm2();
                    if (dcGetAmount.Proceed)
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        string createAccountResult = "Prompt";
                        if (dcGetAmount.isSwipe)
                            createAccountResult = "SecureDevice";

                        if (createAccountResult != "**Cancel**")
                        {
                            Process_EMVPadReset();

                            DataCapParams.AcctNo = createAccountResult;

                            decimal absAmount = amount;
                            if (absAmount < 0) absAmount = 0 - absAmount;

                            string request = BuildTrans_EMVVoidReturn(absAmount, refNum, authCode, acqRefData, processData);
                            EpsLogging.WriteRawRequest(request);
                            // The final flag is false, matching the EMV void sale.
                            string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, false);
                            EpsLogging.WriteRawResult(result);
                            RStream rstream = RStreamObject(result);
                            if (rstream != null)
                            {
                                if (rstream.CmdResponse.SequenceNo != "")
                                    EmvSequenceNo = rstream.CmdResponse.SequenceNo;
                                resultResponse = ProcessResponse_EMV(rstream);
                                if (amount < 0)
                                {
                                    bool isDec = decimal.TryParse(resultResponse.Amount, out decimal outputAmt);
                                    if (!isDec) outputAmt = 0;
                                    absAmount = outputAmt;
                                    if (absAmount > 0)
                                        resultResponse.Amount = (0 - absAmount).ToString();
                                }
                            }
                            else
                            {
                                EpsLogging.WriteLogEntry("Result was blank");
                                resultResponse = new EpsCardResponse();
                            }
                            Process_EMVPadReset();
                        }
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = new EpsCardResponse();
                resultResponse.CmdStatus = "Error";
                resultResponse.ReasonText = ex.Message;
            }
            return resultResponse;
        }
        #endregion

        #region === Loyalty ===========================================================

        #region === Loyalty Methods ===========================================

        /// <summary>
        /// Loyalty flow: prompt for an account, build through BuildTransaction_Loyalty with format
        /// 1, send through ProcessTransaction_Loyalty, and parse with HandleResponse. aReceiptNum
        /// is not set here. InvoiceNo therefore comes from the counter, unless a value left by an
        /// earlier, unconsumed call is still pending. pReceiptNum is only logged.
        /// </summary>
        public static EpsCardResponse Process_LoyaltyAdd(decimal amount, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_LoyaltyAdd(amount);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_Loyalty(request, 0, null, "123456");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "Add");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        /// <summary>
        /// Takes the account directly instead of prompting. The cancel sentinel is still honoured,
        /// so a prompt result passed through unchanged cancels as before.
        /// </summary>
        public static EpsCardResponse Process_LoyaltyAdd(decimal amount, long? pReceiptNum, string acctNo)
        {
            EpsCardResponse resultResponse = null;
            try
            {
                if (mProcessor != null)
                {
                    if (acctNo != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = acctNo;

                        string request = BuildTransaction_LoyaltyAdd(amount);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_Loyalty(request, 0, null, "123456");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "Add");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        /// <summary>
        /// The only loyalty method that sets aReceiptNum, so its InvoiceNo is pReceiptNum when one
        /// is given. The prompt shows a loyalty-specific header, and the builder sends a fixed
        /// amount of 1.
        /// </summary>
        public static EpsCardResponse Process_LoyaltyBalance(long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;

            aReceiptNum = pReceiptNum;
            
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true, "Swipe Loyalty Card");
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_LoyaltyBalance();
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_Loyalty(request, 0, null, "123456");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "Balance");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        /// <summary>
        /// Issue with the loyalty header on the prompt. The amount becomes Purchase, whole Points
        /// and Price through BuildTransaction_Loyalty.
        /// </summary>
        public static EpsCardResponse Process_LoyaltyIssue(decimal amount, long? pReceiptNum)
        {
            EpsCardResponse resultResponse = null;
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true, "Swipe Loyalty Card");
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_LoyaltyIssue(amount);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_Loyalty(request, 0, null, "123456");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "Issue");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        /// <summary>
        /// Account supplied by the caller, as in the Process_LoyaltyAdd overload. The cancel
        /// sentinel still short-circuits to an unfilled response.
        /// </summary>
        public static EpsCardResponse Process_LoyaltyIssue(decimal amount, long? pReceiptNum, string acctNo)
        {
            EpsCardResponse resultResponse = null;
            try
            {
                if (mProcessor != null)
                {
                    if (acctNo != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = acctNo;

                        string request = BuildTransaction_LoyaltyIssue(amount);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_Loyalty(request, 0, null, "123456");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "Issue");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }

        /// <summary>
        /// headerText lets callers change the prompt caption. The amount is sent as in the other
        /// loyalty requests, with TranCode Subtract.
        /// </summary>
        public static EpsCardResponse Process_LoyaltySubtract(decimal amount, long? pReceiptNum, string headerText = "Swipe Loyalty Card")
        {
            EpsCardResponse resultResponse = null;
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true, headerText);
                    if (createAccountResult != "**Cancel**")
                    {
                        EpsLogging.WriteStartingTransaction(pReceiptNum);

                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_LoyaltySubtract(amount);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_Loyalty(request, 0, null, "123456");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "Subtract");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        /// <summary>
        /// Void loyalty methods write no starting-transaction entry and do not set aReceiptNum.
        /// Here InvoiceNo keeps the counter value, while refNo and authCode, trimmed, become RefNo
        /// and TranInfo.AuthCode.
        /// </summary>
        public static EpsCardResponse Process_LoyaltyVoidAdd(decimal amount, string refNo, string authCode)
        {
            EpsCardResponse resultResponse = null;
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_LoyaltyVoidAdd(amount, refNo, authCode);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_Loyalty(request, 0, null, "123456");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "VoidAdd");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        /// <summary>
        /// headerText defaults to a void-specific caption. The builder sets aReceiptNum from refNo,
        /// so a numeric refNo also becomes InvoiceNo.
        /// </summary>
        public static EpsCardResponse Process_LoyaltyVoidIssue(decimal amount, string refNo, string authCode, string headerText = "Swipe Loyalty Card For Void")
        {
            EpsCardResponse resultResponse = null;
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true, headerText);
                    if (createAccountResult != "**Cancel**")
                    {
                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_LoyaltyVoidIssue(amount, refNo, authCode);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_Loyalty(request, 0, null, "123456");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "VoidIssue");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        /// <summary>
        /// Same shape as Process_LoyaltyVoidAdd with TranCode VoidSubtract.
        /// </summary>
        public static EpsCardResponse Process_LoyaltyVoidSubtract(decimal amount, string refNo, string authCode)
        {
            EpsCardResponse resultResponse = null;
            try
            {
                if (mProcessor != null)
                {
                    string createAccountResult = DataCapPrompt.ShowForm(true);
                    if (createAccountResult != "**Cancel**")
                    {
                        DataCapParams.AcctNo = createAccountResult;

                        string request = BuildTransaction_LoyaltyVoidSubtract(amount, refNo, authCode);
                        EpsLogging.WriteRawRequest(request);
                        string result = mProcessor.ProcessTransaction_Loyalty(request, 0, null, "123456");
                        EpsLogging.WriteRawResult(result);
                        resultResponse = HandleResponse(result, "VoidSubtract");
                    }
                    else
                    {
                        resultResponse = new EpsCardResponse();
                    }
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                resultResponse = ExceptionResponse(ex.Message);
            }
            EpsLogging.WriteResultCmdStatus(resultResponse);
            return resultResponse;
        }
        #endregion

        #endregion

        #region === Misc Processing ============================================================

        /// <summary>
        /// Asks the device for its information using the pad-reset pattern: Initialize first, a
        /// message box on failure, and no raw logging. The reply is mapped with
        /// ProcessResponse_EMV, so any PrintData becomes PrintDataString.
        /// </summary>
        public static EpsCardResponse Process_GetDevicesInfo()
        {
            EpsCardResponse resultResponse = null;
            try
            {
                Initialize();

                if (mProcessor == null)
                {
                    resultResponse = new EpsCardResponse();
                    DevExpress.XtraEditors.XtraMessageBox.Show("Processor not properly configured. Please check your settings and try again.");
                    return resultResponse;
                }
                
                string request = BuildGetDevicesInfo();
                string result = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, false);
                RStream rstream = RStreamObject(result);
                if (rstream != null)
                {
                    // Device-info replies also update the sequence number, so the next EMV request
                    // echoes it.
                    if (rstream.CmdResponse.SequenceNo != "")
                        EmvSequenceNo = rstream.CmdResponse.SequenceNo;
                    resultResponse = ProcessResponse_EMV(rstream);
                }
                else
                {
                    resultResponse = new EpsCardResponse();
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                resultResponse = new EpsCardResponse();
                DevExpress.XtraEditors.XtraMessageBox.Show("Processor not properly configured. Please check your settings and try again.");
            }

            return resultResponse;
        }

        /// <summary>
        /// Parses a raw reply and maps it with ProcessResponse, passing tranType through as the
        /// result's TranCode. When the reply cannot be parsed it returns a new, unfilled
        /// EpsCardResponse, so the result is never null.
        /// </summary>
        public static EpsCardResponse HandleResponse(string pResponse, string tranType)
        {
            EpsCardResponse myResults = null;
            RStream rstream = RStreamObject(pResponse);
            if (rstream != null)
            {
                myResults = ProcessResponse(rstream, tranType);
            }
            else
            {
                myResults = new EpsCardResponse();
            }
            return myResults;
        }
        /// <summary>
        /// Maps a non-EMV reply onto EpsCardResponse. Amount is Authorize when that is not empty
        /// and Purchase otherwise. Balance is copied, and when the Amount element is missing,
        /// Amount, Balance and FullAmount all become 0.00. CmdStatus maps to Code: Approved and
        /// Success give 1, Declined 2, Error 3, and any other status leaves Code unset. A mapping
        /// exception is logged and yields ExceptionResponse.
        /// </summary>
        private static EpsCardResponse ProcessResponse(RStream pResponse, string tranCode)
        {
            EpsCardResponse myResponse = new EpsCardResponse();
            try
            {
                myResponse.AcqRefData = "";
                if (pResponse.TranResponse != null)
                {
                    if (pResponse.TranResponse.Amount != null)
                    {
                        // Example: Authorize 8.00 with Purchase 10.00 gives Amount 8.00, while an
                        // empty Authorize with Purchase 10.00 gives 10.00.
                        if(pResponse.TranResponse.Amount.Authorize != "")
                            myResponse.Amount = pResponse.TranResponse.Amount.Authorize;
                        else
                            myResponse.Amount = pResponse.TranResponse.Amount.Purchase;
                        myResponse.Balance = pResponse.TranResponse.Amount.Balance;
                        myResponse.FullAmount = pResponse.TranResponse.Amount.Purchase;
                    }
                    else
                    {
                        myResponse.Amount = "0.00";
                        myResponse.Balance = "0.00";
                        myResponse.FullAmount = "0.00";
                    }
                    myResponse.AuthCode = pResponse.TranResponse.AuthCode;
                    myResponse.CardNum = pResponse.TranResponse.AcctNo;
                    myResponse.CardType = pResponse.TranResponse.CardType;
                    myResponse.TranCode = tranCode;
                    myResponse.InvoiceNumber = pResponse.TranResponse.InvoiceNo;
                    myResponse.RefNum = pResponse.TranResponse.RefNo;
                    // TransId and RefNum both receive the reply's RefNo.
                    myResponse.TransId = pResponse.TranResponse.RefNo;
                    // PointsBalance is copied only when the reply carries Items, as loyalty
                    // replies built from format 1 requests may.
                    if (pResponse.TranResponse.Items != null)
                        myResponse.PointsBalance = pResponse.TranResponse.Items.PointsBalance;
                }
                if (pResponse.CmdResponse != null)
                {
                    myResponse.CmdStatus = pResponse.CmdResponse.CmdStatus;
                    if (pResponse.CmdResponse.CmdStatus == "Approved")
                        myResponse.Code = "1";
                    else if (pResponse.CmdResponse.CmdStatus == "Declined")
                        myResponse.Code = "2";
                    else if (pResponse.CmdResponse.CmdStatus == "Error")
                        myResponse.Code = "3";
                    else if (pResponse.CmdResponse.CmdStatus == "Success")
                        myResponse.Code = "1";
                    myResponse.ReasonCode = pResponse.CmdResponse.DSIXReturnCode;
                    myResponse.ReasonText = pResponse.CmdResponse.TextResponse;

                    // Gives back the invoice number drawn for this request. With InvoiceNo 41,
                    // GetInvoiceNum issued 42 and stored it. A reply reading exactly Timeout sets
                    // the counter back to 41, so the next request gets 42 again.
                    if (myResponse.ReasonText == "Timeout")
                        DataCapParams.InvoiceNo--;
                }
                myResponse.CardHolderName = "";
                // Overwrites the Purchase value copied above, so a successfully mapped reply
                // reaches callers with FullAmount empty. CardHolderName and ProcessData are
                // blanked the same way.
                myResponse.FullAmount = "";
                myResponse.GatewayRspCode = 0;
                myResponse.ProcessData = "";
                // The reply's RecordNo becomes Token, or an empty string when the reply has no
                // TranResponse or no RecordNo.
                myResponse.Token = pResponse?.TranResponse?.RecordNo ?? string.Empty;
            }
            catch (Exception ex)
            {
                EpsLogging.WriteLogEntry("EPS Exception------ Message: " + ex.Message + "------ StackTrace: " + ex.StackTrace);
                myResponse = ExceptionResponse(ex.Message);
            }
            return myResponse;
        }
        /// <summary>
        /// EMV counterpart of ProcessResponse with the same amount rules, Code mapping and Timeout
        /// rollback. It also copies cardholder name, AcqRefData, ProcessData, entry method, date,
        /// time and the chip fields as text, and joins receipt lines through ProcessPrintData.
        /// AcqRefData and ProcessData are the values Process_EMVVoidSale and Process_EMVVoidReturn
        /// accept and place into void requests. No TranCode is set.
        /// </summary>
        private static EpsCardResponse ProcessResponse_EMV(RStream pResponse)
        {
            EpsCardResponse myResponse = new EpsCardResponse();
            try
            {
                if (pResponse.TranResponse != null)
                {
                    if (pResponse.TranResponse.Amount != null)
                    {
                        if (pResponse.TranResponse.Amount.Authorize != "")
                            myResponse.Amount = pResponse.TranResponse.Amount.Authorize;
                        else
                            myResponse.Amount = pResponse.TranResponse.Amount.Purchase;
                        myResponse.Balance = pResponse.TranResponse.Amount.Balance;
                        myResponse.FullAmount = pResponse.TranResponse.Amount.Purchase;
                    }
                    else
                    {
                        myResponse.Amount = "0.00";
                        myResponse.Balance = "0.00";
                        myResponse.FullAmount = "0.00";
                    }
                    myResponse.CardHolderName = pResponse.TranResponse.CardholderName;
                    myResponse.AuthCode = pResponse.TranResponse.AuthCode;
                    myResponse.CardNum = pResponse.TranResponse.AcctNo;
                    myResponse.CardType = pResponse.TranResponse.CardType;
                    myResponse.InvoiceNumber = pResponse.TranResponse.InvoiceNo;
                    myResponse.RefNum = pResponse.TranResponse.RefNo;
                    myResponse.TransId = pResponse.TranResponse.RefNo;
                    myResponse.AcqRefData = pResponse.TranResponse.AcqRefData;
                    myResponse.ProcessData = pResponse.TranResponse.ProcessData;
                    myResponse.EntryMethod = pResponse.TranResponse.EntryMethod;
                    myResponse.Date = pResponse.TranResponse.Date;
                    myResponse.Time = pResponse.TranResponse.Time;
                    myResponse.ApplicationLabel = pResponse.TranResponse.ApplicationLabel;
                    myResponse.AID = pResponse.TranResponse.AID;
                    myResponse.TVR = pResponse.TranResponse.TVR;
                    myResponse.IAD = pResponse.TranResponse.IAD;
                    myResponse.TSI = pResponse.TranResponse.TSI;
                    myResponse.ARC = pResponse.TranResponse.ARC;
                    myResponse.CVM = pResponse.TranResponse.CVM;
                }
                if (pResponse.CmdResponse != null)
                {
                    myResponse.CmdStatus = pResponse.CmdResponse.CmdStatus;
                    if (pResponse.CmdResponse.CmdStatus == "Approved")
                        myResponse.Code = "1";
                    else if (pResponse.CmdResponse.CmdStatus == "Declined")
                        myResponse.Code = "2";
                    else if (pResponse.CmdResponse.CmdStatus == "Error")
                        myResponse.Code = "3";
                    else if (pResponse.CmdResponse.CmdStatus == "Success")
                        myResponse.Code = "1";
                    myResponse.ReasonCode = pResponse.CmdResponse.DSIXReturnCode;
                    myResponse.ReasonText = pResponse.CmdResponse.TextResponse;

                    // Same rollback as in ProcessResponse: the invoice counter steps back by one
                    // so the next request reuses the number.
                    if (myResponse.ReasonText == "Timeout")
                        DataCapParams.InvoiceNo--;
                }
                // Only EMV replies carry PrintData here; it is flattened to one string with line
                // breaks.
                if (pResponse.PrintData != null)
                    myResponse.PrintDataString = ProcessPrintData(pResponse.PrintData);
                // FullAmount is cleared after being copied, as in ProcessResponse, but
                // CardHolderName and ProcessData are kept for EMV replies.
                myResponse.FullAmount = "";
                myResponse.GatewayRspCode = 0;
                myResponse.Token = pResponse?.TranResponse?.RecordNo ?? string.Empty;
            }
            catch (Exception ex)
            {
                EpsLogging.WriteLogEntry("EPS Exception------ Message: " + ex.Message + "------ StackTrace: " + ex.StackTrace);
                myResponse = ExceptionResponse(ex.Message);
            }
            return myResponse;
        }
        /// <summary>
        /// Walks Line1 through Line50 in order, appending each through ProcessPrintDataLine, so
        /// lines keep their receipt order. A null printData gives an empty string.
        /// </summary>
        private static string ProcessPrintData(RStreamPrintData printData)
        {
            string resultString = "";
            if (printData != null)
            {
                resultString = ProcessPrintDataLine(resultString, printData.Line1);
                resultString = ProcessPrintDataLine(resultString, printData.Line2);
                resultString = ProcessPrintDataLine(resultString, printData.Line3);
                resultString = ProcessPrintDataLine(resultString, printData.Line4);
                resultString = ProcessPrintDataLine(resultString, printData.Line5);
                resultString = ProcessPrintDataLine(resultString, printData.Line6);
                resultString = ProcessPrintDataLine(resultString, printData.Line7);
                resultString = ProcessPrintDataLine(resultString, printData.Line8);
                resultString = ProcessPrintDataLine(resultString, printData.Line9);
                resultString = ProcessPrintDataLine(resultString, printData.Line10);
                resultString = ProcessPrintDataLine(resultString, printData.Line11);
                resultString = ProcessPrintDataLine(resultString, printData.Line12);
                resultString = ProcessPrintDataLine(resultString, printData.Line13);
                resultString = ProcessPrintDataLine(resultString, printData.Line14);
                resultString = ProcessPrintDataLine(resultString, printData.Line15);
                resultString = ProcessPrintDataLine(resultString, printData.Line16);
                resultString = ProcessPrintDataLine(resultString, printData.Line17);
                resultString = ProcessPrintDataLine(resultString, printData.Line18);
                resultString = ProcessPrintDataLine(resultString, printData.Line19);
                resultString = ProcessPrintDataLine(resultString, printData.Line20);
                resultString = ProcessPrintDataLine(resultString, printData.Line21);
                resultString = ProcessPrintDataLine(resultString, printData.Line22);
                resultString = ProcessPrintDataLine(resultString, printData.Line23);
                resultString = ProcessPrintDataLine(resultString, printData.Line24);
                resultString = ProcessPrintDataLine(resultString, printData.Line25);
                resultString = ProcessPrintDataLine(resultString, printData.Line26);
                resultString = ProcessPrintDataLine(resultString, printData.Line27);
                resultString = ProcessPrintDataLine(resultString, printData.Line28);
                resultString = ProcessPrintDataLine(resultString, printData.Line29);
                resultString = ProcessPrintDataLine(resultString, printData.Line30);
                resultString = ProcessPrintDataLine(resultString, printData.Line31);
                resultString = ProcessPrintDataLine(resultString, printData.Line32);
                resultString = ProcessPrintDataLine(resultString, printData.Line33);
                resultString = ProcessPrintDataLine(resultString, printData.Line34);
                resultString = ProcessPrintDataLine(resultString, printData.Line35);
                resultString = ProcessPrintDataLine(resultString, printData.Line36);
                resultString = ProcessPrintDataLine(resultString, printData.Line37);
                resultString = ProcessPrintDataLine(resultString, printData.Line38);
                resultString = ProcessPrintDataLine(resultString, printData.Line39);
                resultString = ProcessPrintDataLine(resultString, printData.Line40);
                resultString = ProcessPrintDataLine(resultString, printData.Line41);
                resultString = ProcessPrintDataLine(resultString, printData.Line42);
                resultString = ProcessPrintDataLine(resultString, printData.Line43);
                resultString = ProcessPrintDataLine(resultString, printData.Line44);
                resultString = ProcessPrintDataLine(resultString, printData.Line45);
                resultString = ProcessPrintDataLine(resultString, printData.Line46);
                resultString = ProcessPrintDataLine(resultString, printData.Line47);
                resultString = ProcessPrintDataLine(resultString, printData.Line48);
                resultString = ProcessPrintDataLine(resultString, printData.Line49);
                resultString = ProcessPrintDataLine(resultString, printData.Line50);
            }
            return resultString;
        }
        /// <summary>
        /// Only lines starting with a dot are printed, without the dot. A lone dot is an empty
        /// line, and null lines or lines without a leading dot are dropped. Lines are joined with
        /// Environment.NewLine, and nothing is added while the text is still empty, so leading
        /// blank lines vanish. Example: .TOTAL, ., null, ABC gives TOTAL followed by one newline.
        /// </summary>
        private static string ProcessPrintDataLine(string printString, string printDataLine)
        {
            string printLine = null;
            if (printDataLine == null) printLine = null;
            else if (printDataLine.Equals(".")) printLine = "";
            else if (printDataLine.StartsWith(".")) printLine = printDataLine.Substring(1);
            if (printLine != null)
            {
                if (printString != "") printString += Environment.NewLine;
                printString += printLine;
            }
            return printString;
        }
        /// <summary>
        /// Builds an error response with CmdStatus Error, Code 3 and the message as ReasonText. The
        /// text fields it assigns are empty and the amount fields 0.00, so those fields are
        /// non-null for callers such as Process_CreditReturn that prefix or parse them.
        /// </summary>
        public static EpsCardResponse ExceptionResponse(string pMessage)
        {
            EpsCardResponse myResponse = new EpsCardResponse();
            myResponse.CmdStatus = "Error";
            myResponse.ReasonText = pMessage;
            myResponse.TransId = "";
            myResponse.AuthCode = "";
            myResponse.AcqRefData = "0.00";
            myResponse.Amount = "";
            myResponse.Balance = "0.00";
            myResponse.CardHolderName = "";
            myResponse.CardNum = "";
            myResponse.CardType = "";
            myResponse.Code = "3";
            myResponse.FullAmount = "0.00";
            myResponse.GatewayRspCode = 0;
            myResponse.InvoiceNumber = "";
            myResponse.ProcessData = "";
            myResponse.ReasonCode = "";
            myResponse.RefNum = "";
            myResponse.Token = "";
            return myResponse;
        }

        #endregion

        #region === Building Requests =========================================

        /// <summary>
        /// Defaults the TranType to Credit. Returns and void returns use this overload, so they
        /// never send Debit.
        /// </summary>
        private static TStream BuildTransaction_Credit(decimal amount)
        {
            return BuildTransaction_Credit(amount, tranType_Credit);
        }

        /// <summary>
        /// Common credit and debit request. InvoiceNo and RefNo both take the next number from
        /// GetInvoiceNum, and AcctNo comes from the shared DataCapParams.AcctNo. Purchase is the
        /// amount formatted with F, so 12.5 becomes 12.50 under a two-decimal culture. OKAmount is
        /// always Disallow here, and PartialAuth and LaneID are added only when their settings are
        /// on. Callers set TranCode afterwards.
        /// </summary>
        private static TStream BuildTransaction_Credit(decimal amount, string tranType)
        {
            // Consumes aReceiptNum when it is set, so this call must come after the Process_*
            // method has stored the receipt number.
            long invoiceNum = GetInvoiceNum();

            DateTime timeStamp = DateTime.Now;
            TStream tranStream = new TStream();
            tranStream.Transaction = new TStreamTransaction();
            tranStream.Transaction.IpPort = DataCapParams.IpPort.ToString();
            tranStream.Transaction.MerchantID = DataCapParams.MerchantId;
            tranStream.Transaction.OperatorID = StringUtils.Trunc(GlobalPM.Instance.Employee.UserName, 10);
            tranStream.Transaction.TranType = tranType;
            tranStream.Transaction.SecureDevice = DataCapParams.SecureDeviceId;
            tranStream.Transaction.ComPort = DataCapParams.ComPort.ToString();
            tranStream.Transaction.InvoiceNo = invoiceNum.ToString();
            tranStream.Transaction.RefNo = invoiceNum.ToString();
            tranStream.Transaction.Account = new TStreamTransactionAccount();
            tranStream.Transaction.Account.AcctNo = DataCapParams.AcctNo;
            tranStream.Transaction.Amount = new TStreamTransactionAmount();
            tranStream.Transaction.Amount.Purchase = amount.ToString("F");
            tranStream.Transaction.Memo = Memo;
            tranStream.Transaction.OKAmount = "Disallow";
            if (DataCapParams.PartialAuthAllow)
                tranStream.Transaction.PartialAuth = "Allow";
            if (DataCapParams.useLaneId)
                tranStream.Transaction.LaneID = DataCapParams.LaneId;

            return tranStream;
        }

        /// <summary>
        /// Adds TranCode Sale to the base request; tranType is Credit or Debit from the prompt.
        /// </summary>
        private static string BuildTransaction_CreditSale(decimal amount, string tranType)
        {
            TStream tranStream = BuildTransaction_Credit(amount, tranType);

            tranStream.Transaction.TranCode = tranCode_Sale;

            string result = TStreamXml(tranStream);
            return result;

        }

        /// <summary>
        /// Return is sent as a Credit TranType with tranCode_Return as the TranCode. The token
        /// parameter is ignored.
        /// </summary>
        private static string BuildTransaction_CreditReturn(decimal amount, string token = "")
        {
            TStream tranStream = BuildTransaction_Credit(amount);

            tranStream.Transaction.TranCode = tranCode_Return;

            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// RefNo replaces the invoice-based value with the original reference, trimmed. TranInfo is
        /// created on demand to hold the trimmed AuthCode.
        /// </summary>
        private static string BuildTransaction_CreditVoidSale(decimal amount, string refNo, string authCode, string tranType)
        {
            TStream tranStream = BuildTransaction_Credit(amount, tranType);

            tranStream.Transaction.TranCode = tranCode_VoidSale;
            tranStream.Transaction.RefNo = refNo.Trim();
            if (tranStream.Transaction.TranInfo == null)
                tranStream.Transaction.TranInfo = new TStreamTransactionTranInfo();
            tranStream.Transaction.TranInfo.AuthCode = authCode.Trim();
            string result = TStreamXml(tranStream);
            return result;

        }

        private static string BuildTransaction_CreditVoidSaleByRecordNo(decimal amount, string refNo, string recordNo)
        {
            TStream tranStream = BuildTransaction_Credit(amount);

            tranStream.Transaction.TranCode = tranCode_VoidSaleByRecordNo;
            tranStream.Transaction.RefNo = refNo.Trim();
            tranStream.Transaction.RecordNo = recordNo.Trim();

            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// Only RefNo is overridden; the request keeps TranType Credit and has no TranInfo element.
        /// </summary>
        private static string BuildTransaction_CreditVoidReturn(decimal amount, string refNo)
        {
            TStream tranStream = BuildTransaction_Credit(amount);

            tranStream.Transaction.TranCode = tranCode_VoidReturn;
            tranStream.Transaction.RefNo = refNo.Trim();
            string result = TStreamXml(tranStream);
            return result;
        }

        private static string BuildTransaction_CreditVoidReturnByRecordNo(decimal amount, string refNo, string recordNo)
        {
            TStream tranStream = BuildTransaction_Credit(amount);

            tranStream.Transaction.TranCode = tranCode_VoidReturnBeRecordNo;
            tranStream.Transaction.RefNo = refNo.Trim();
            tranStream.Transaction.RecordNo = recordNo.Trim();

            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// Common prepaid request with its own merchant, port, device and terminal settings.
        /// InvoiceNo and RefNo come from GetInvoiceNum, and Purchase is the amount with two
        /// decimals. OKAmount is Disallow only when Prepaid_BypassPinAmtConfirm is on, unlike the
        /// credit base where it always is. TerminalID is added only when PrePaid_TermId is not
        /// blank.
        /// </summary>
        private static TStream BuildTransaction_PrePaid(decimal amount)
        {
            long invoiceNum = GetInvoiceNum();
            DateTime timeStamp = DateTime.Now;

            string tpdPad = DataCapParams.PrePaid_SecureDeviceId;
            // The prepaid device id decides which address field is filled. An EMV-capable device
            // gets IpAddress, resolved through TestIpAddressValid; any other device gets HostOrIP.
            bool isEMV = DataCapSecureDevice.isEMV(tpdPad);

            TStream tranStream = new TStream();
            tranStream.Transaction = new TStreamTransaction();
            if (isEMV)
            {
                //Transaction.IpAddress is for EMV devices.
                tranStream.Transaction.IpAddress = TestIpAddressValid(DataCapParams.PrePaid_Server1);
            }
            else
            {
                //Transaction.HostOrIP is for non-EMV devices.
                tranStream.Transaction.HostOrIP = DataCapParams.HostOrIP_PrePaid;
            }
            tranStream.Transaction.IpPort = DataCapParams.PrePaid_IpPort.ToString();
            tranStream.Transaction.MerchantID = DataCapParams.PrePaid_MerchantId;
            tranStream.Transaction.OperatorID = StringUtils.Trunc(GlobalPM.Instance.Employee.UserName, 10);
            tranStream.Transaction.TranType = "PrePaid";
            // When the account source is Prompt, SecureDevice is sent as NONE; any other AcctNo
            // value sends the prepaid device id.
            tranStream.Transaction.SecureDevice = DataCapParams.AcctNo.Equals("Prompt") ? "NONE" : tpdPad;
            tranStream.Transaction.ComPort = DataCapParams.PrePaid_ComPort.ToString();
            tranStream.Transaction.InvoiceNo = invoiceNum.ToString();
            tranStream.Transaction.RefNo = invoiceNum.ToString();
            tranStream.Transaction.Account = new TStreamTransactionAccount();
            tranStream.Transaction.Account.AcctNo = DataCapParams.AcctNo;
            tranStream.Transaction.Amount = new TStreamTransactionAmount();
            tranStream.Transaction.Amount.Purchase = amount.ToString("F");
            tranStream.Transaction.Memo = Memo;
            if (DataCapParams.Prepaid_BypassPinAmtConfirm)
            {
                tranStream.Transaction.OKAmount = "Disallow";
            }
            if (!string.IsNullOrWhiteSpace(DataCapParams.PrePaid_TermId))
            {
                tranStream.Transaction.TerminalID = DataCapParams.PrePaid_TermId;
            }
            if (DataCapParams.PartialAuthAllow)
                tranStream.Transaction.PartialAuth = "Allow";
            if (DataCapParams.useLaneId)
                tranStream.Transaction.LaneID = DataCapParams.LaneId;

            return tranStream;
        }

        private static string BuildTransaction_PrePaidIssue(decimal amount)
        {
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = "Issue";

            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// refNo is turned into the pending receipt number before the base is built, so
        /// GetInvoiceNum returns it. refNo 1057 gives InvoiceNo and RefNo 1057, while a non-numeric
        /// refNo falls back to the counter for both. RefNo is not overwritten afterwards.
        /// </summary>
        private static string BuildTransaction_PrePaidVoidIssue(decimal amount, string refNo, string authCode)
        {
            bool tryParse = long.TryParse(refNo, out long resultNum);
            if (tryParse) aReceiptNum = resultNum; else aReceiptNum = null;

            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = "VoidIssue";
            if (tranStream.Transaction.TranInfo == null)
                tranStream.Transaction.TranInfo = new TStreamTransactionTranInfo();
            tranStream.Transaction.TranInfo.AuthCode = authCode.Trim();
            string result = TStreamXml(tranStream);
            return result;

        }

        private static string BuildTransaction_PrePaidSale(decimal amount)
        {
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = tranCode_Sale;

            string result = TStreamXml(tranStream);
            return result;

        }

        private static string BuildTransaction_PrePaidReturn(decimal amount)
        {
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = tranCode_Return;

            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// RefNo is the original reference, trimmed. InvoiceNo keeps the number from GetInvoiceNum,
        /// and authCode, trimmed, goes into TranInfo.
        /// </summary>
        private static string BuildTransaction_PrePaidVoidSale(decimal amount, string refNo, string authCode)
        {
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = tranCode_VoidSale;
            tranStream.Transaction.RefNo = refNo.Trim();
            if (tranStream.Transaction.TranInfo == null)
                tranStream.Transaction.TranInfo = new TStreamTransactionTranInfo();
            tranStream.Transaction.TranInfo.AuthCode = authCode.Trim();
            string result = TStreamXml(tranStream);
            return result;

        }

        private static string BuildTransaction_PrePaidVoidReturn(decimal amount, string refNo, string authCode)
        {
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = tranCode_VoidReturn;
            tranStream.Transaction.RefNo = refNo.Trim();
            if (tranStream.Transaction.TranInfo == null)
                tranStream.Transaction.TranInfo = new TStreamTransactionTranInfo();
            tranStream.Transaction.TranInfo.AuthCode = authCode.Trim();
            string result = TStreamXml(tranStream);
            return result;

        }

        private static string BuildTransaction_PrePaidReload(decimal amount)
        {
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = "Reload";

            string result = TStreamXml(tranStream);
            return result;

        }

        private static string BuildTransaction_PrePaidVoidReload(decimal amount, string refNo, string authCode)
        {
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = "VoidReload";
            tranStream.Transaction.RefNo = refNo.Trim();
            if (tranStream.Transaction.TranInfo == null)
                tranStream.Transaction.TranInfo = new TStreamTransactionTranInfo();
            tranStream.Transaction.TranInfo.AuthCode = authCode.Trim();
            string result = TStreamXml(tranStream);
            return result;

        }

        /// <summary>
        /// Zero amount gives Purchase 0.00; the same base builder is reused so every other field
        /// matches a prepaid sale.
        /// </summary>
        private static string BuildTransaction_PrePaidBalance()
        {
            decimal amount = 0;
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = "Balance";

            string result = TStreamXml(tranStream);
            return result;

        }

        private static string BuildTransaction_PrePaidNoNSFSale(decimal amount)
        {
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = "NoNSFSale";

            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// Zero amount as for Balance, with TranCode CashOut.
        /// </summary>
        private static string BuildTransaction_PrePaidCashOut()
        {
            decimal amount = 0;
            TStream tranStream = BuildTransaction_PrePaid(amount);

            tranStream.Transaction.TranCode = "CashOut";

            string result = TStreamXml(tranStream);
            return result;

        }

        /// <summary>
        /// Common EMV request. refNo empty means the invoice number doubles as RefNo. TerminalID is
        /// sent only when no lane id is used. The Account element appears only for a non-empty
        /// AcctNo, and the Amount element and PartialAuth only for a non-zero amount. SequenceNo
        /// echoes EmvSequenceNo. With EPSRequestToken on, RecordNo and Frequency ask for a token,
        /// which the parsers copy from RecordNo into Token.
        /// </summary>
        private static TStream BuildTrans_EMVBase(string tranCode, decimal amount, string refNo)
        {
            long invoiceNum = GetInvoiceNum();
            // Example: with InvoiceNo 41 and no pending receipt, refNo empty gives InvoiceNo 42
            // and RefNo 42. refNo 880 gives InvoiceNo 42 and RefNo 880.
            if (refNo == "") refNo = invoiceNum.ToString();

            TStream tranStream = new TStream();
            tranStream.Transaction = new TStreamTransaction();

            tranStream.Transaction.HostOrIP = DataCapParams.HostOrIP;
            tranStream.Transaction.IpPort = DataCapParams.IpPort.ToString();
            tranStream.Transaction.MerchantID = DataCapParams.MerchantId;
            if (DataCapParams.useLaneId) tranStream.Transaction.LaneID = DataCapParams.LaneId; else tranStream.Transaction.TerminalID = DataCapParams.TerminalId;
            tranStream.Transaction.OperatorID = StringUtils.Trunc(GlobalPM.Instance.Employee.UserName, 10);
            tranStream.Transaction.UserTrace = "RealTimePOS_v2.5";
            tranStream.Transaction.TranCode = tranCode;
            tranStream.Transaction.SecureDevice = DataCapParams.SecureDeviceId;
            tranStream.Transaction.ComPort = DataCapParams.ComPort.ToString();
            // The non-short-circuit & evaluates both sides, which is harmless here. A null AcctNo
            // compares unequal to empty without being dereferenced, so Account is added only for
            // non-null, non-empty values.
            if (DataCapParams.AcctNo != null & DataCapParams.AcctNo != "")
            {
                tranStream.Transaction.Account = new TStreamTransactionAccount();
                tranStream.Transaction.Account.AcctNo = DataCapParams.AcctNo;
            }
            tranStream.Transaction.InvoiceNo = invoiceNum.ToString();
            tranStream.Transaction.RefNo = refNo;
            // OKAmount follows Credit_BypassPinAmtConfirm here rather than being fixed as in the
            // credit base.
            if (DataCapParams.Credit_BypassPinAmtConfirm)
            {
                tranStream.Transaction.OKAmount = "Disallow";
            }
            if (amount != 0)
            {
                tranStream.Transaction.Amount = new TStreamTransactionAmount();
                tranStream.Transaction.Amount.Purchase = amount.ToString("F");
            }
            if (DataCapParams.useLaneId)
                tranStream.Transaction.LaneID = DataCapParams.LaneId;

            // Uses a fixed seed sequence until a reply has supplied one; every later reply with a
            // non-empty SequenceNo replaces it.
            if (string.IsNullOrWhiteSpace(EmvSequenceNo)) EmvSequenceNo = "0010010010";

            tranStream.Transaction.SequenceNo = EmvSequenceNo;
            if (GlobalPM.Instance.CompanyInfo.EPSRequestToken)
            {
                tranStream.Transaction.RecordNo = "RecordNumberRequested";
                tranStream.Transaction.Frequency = "Recurring";
            }
            // PartialAuth is allowed for every non-zero EMV amount, independent of
            // DataCapParams.PartialAuthAllow, which the credit and prepaid builders consult.
            if (amount != 0)
            {
                tranStream.Transaction.PartialAuth = "Allow";
            }
            return tranStream;
        }

        /// <summary>
        /// Minimal request with no invoice number, amount, account or IpPort. It does not touch
        /// aReceiptNum or the invoice counter, which is why it can run between a flow's setup and
        /// its real request.
        /// </summary>
        private static string BuildTrans_EMVPadReset()
        {
            TStream tranStream = new TStream();
            tranStream.Transaction = new TStreamTransaction();

            tranStream.Transaction.HostOrIP = DataCapParams.HostOrIP;
            tranStream.Transaction.MerchantID = DataCapParams.MerchantId;
            tranStream.Transaction.OperatorID = StringUtils.Trunc(GlobalPM.Instance.Employee.UserName, 10);
            if (DataCapParams.useLaneId) tranStream.Transaction.LaneID = DataCapParams.LaneId; else tranStream.Transaction.TerminalID = DataCapParams.TerminalId;
            tranStream.Transaction.TranCode = tranCode_EMVPadReset;
            tranStream.Transaction.SecureDevice = DataCapParams.SecureDeviceId;
            tranStream.Transaction.ComPort = DataCapParams.ComPort.ToString();
            // Only the empty string triggers the seed here, while BuildTrans_EMVBase also treats
            // null and whitespace that way.
            if (EmvSequenceNo == "") EmvSequenceNo = "0010010010";
            tranStream.Transaction.SequenceNo = EmvSequenceNo;
            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// Uses an Admin element rather than Transaction. OperatorID is the full user name, whereas
        /// the other builders pass it through StringUtils.Trunc with 10.
        /// </summary>
        private static string BuildTrans_EMVParamDownload()
        {
            TStream tranStream = new TStream();
            tranStream.Admin = new TStreamAdmin();

            tranStream.Admin.HostOrIP = DataCapParams.HostOrIP;
            tranStream.Admin.MerchantID = DataCapParams.MerchantId;            
            if (DataCapParams.useLaneId) tranStream.Admin.LaneID = DataCapParams.LaneId; else tranStream.Admin.TerminalID = DataCapParams.TerminalId;
            tranStream.Admin.OperatorID = GlobalPM.Instance.Employee.UserName;
            tranStream.Admin.TranCode = tranCode_EMVParamDownload;
            tranStream.Admin.SecureDevice = DataCapParams.SecureDeviceId;
            tranStream.Admin.ComPort = DataCapParams.ComPort.ToString();
            if (EmvSequenceNo == "") EmvSequenceNo = "0010010010";
            tranStream.Admin.SequenceNo = EmvSequenceNo;
            string result = TStreamXml(tranStream);
            return result;

        }

        /// <summary>
        /// An empty refNo lets the invoice number double as RefNo.
        /// </summary>
        private static string BuildTrans_EMVSale(decimal amount)
        {
            TStream tranStream = BuildTrans_EMVBase(tranCode_EMVSale, amount, "");

            string result = TStreamXml(tranStream);
            return result;

        }

        /// <summary>
        /// refNum identifies the sale to void, and an empty authCode leaves AuthCode out.
        /// AcqRefData and ProcessData are copied as given. With a token and EPSRequestToken on, the
        /// request is rewritten into a credit ReturnByRecordNo: Account is removed and the token
        /// becomes RecordNo, while amount, RefNo and sequence stay from the base.
        /// </summary>
        private static string BuildTrans_EMVVoidSale(decimal amount, string refNum, string authCode, string acqRefData, string processData, string token = "")
        {
            TStream tranStream = BuildTrans_EMVBase(tranCode_EMVVoidSale, amount, refNum);

            if (authCode != "")
            {
                tranStream.Transaction.AuthCode = authCode;
            }

            tranStream.Transaction.AcqRefData = acqRefData;
            tranStream.Transaction.ProcessData = processData;
            if (!string.IsNullOrWhiteSpace(token) && GlobalPM.Instance.CompanyInfo.EPSRequestToken)
            {
                // Account is dropped so the request carries the token as RecordNo and no AcctNo.
                tranStream.Transaction.Account = null;
                tranStream.Transaction.POSPackageID = "RealTimePOS:2.5";
                tranStream.Transaction.TranCode = tranCode_EMVReturnByRecordNo;
                tranStream.Transaction.TranType = "Credit";
                tranStream.Transaction.RecordNo = token;
                tranStream.Transaction.Frequency = "Recurring";
            }
            string result = TStreamXml(tranStream);
            return result;

        }

        /// <summary>
        /// Without a token, or with EPSRequestToken off, this is a plain EMVReturn. Otherwise it is
        /// rewritten exactly as in the token path of BuildTrans_EMVVoidSale.
        /// </summary>
        private static string BuildTrans_EMVReturn(decimal amount, string token = "")
        {
            TStream tranStream = BuildTrans_EMVBase(tranCode_EMVReturn, amount, "");
            if (!string.IsNullOrWhiteSpace(token) && GlobalPM.Instance.CompanyInfo.EPSRequestToken)
            {
                tranStream.Transaction.Account = null;
                tranStream.Transaction.POSPackageID = "RealTimePOS:2.5";
                tranStream.Transaction.TranCode = tranCode_EMVReturnByRecordNo;
                tranStream.Transaction.TranType = "Credit";
                tranStream.Transaction.RecordNo = token;
                tranStream.Transaction.Frequency = "Recurring";
            }
            string result = TStreamXml(tranStream);
            return result;

        }

        /// <summary>
        /// refNum identifies the return being voided; an empty authCode leaves AuthCode out. There
        /// is no token path here.
        /// </summary>
        private static string BuildTrans_EMVVoidReturn(decimal amount, string refNum, string authCode, string acqRefData, string processData)
        {
            TStream tranStream = BuildTrans_EMVBase(tranCode_EMVVoidReturn, amount, refNum);

            if (authCode != "")
            {
                tranStream.Transaction.AuthCode = authCode;
            }

            tranStream.Transaction.AcqRefData = acqRefData;
            tranStream.Transaction.ProcessData = processData;

            string result = TStreamXml(tranStream);
            return result;

        }

        private static TStream BuildTransaction_Loyalty(decimal amount)
        {
            long invoiceNum = GetInvoiceNum();
            DateTime timeStamp = DateTime.Now;
            TStream tranStream = new TStream();
            tranStream.Transaction = new TStreamTransaction();

            //Transaction.IpAddress is for EMV devices.
            if (DataCapParams.Loyalty_Server1 != DataCapParams.Server1) tranStream.Transaction.IpAddress = TestIpAddressValid(DataCapParams.Loyalty_Server1);

            tranStream.Transaction.IpPort = DataCapParams.Loyalty_IpPort.ToString();
            tranStream.Transaction.MerchantID = DataCapParams.Loyalty_MerchantId;
            tranStream.Transaction.OperatorID = StringUtils.Trunc(GlobalPM.Instance.Employee.UserName, 10);
            tranStream.Transaction.TranType = "Loyalty";
            tranStream.Transaction.SecureDevice = DataCapParams.Loyalty_SecureDeviceId;
            tranStream.Transaction.ComPort = DataCapParams.Loyalty_ComPort.ToString();
            tranStream.Transaction.InvoiceNo = invoiceNum.ToString();
            tranStream.Transaction.RefNo = invoiceNum.ToString();
            tranStream.Transaction.Account = new TStreamTransactionAccount();
            tranStream.Transaction.Account.AcctNo = DataCapParams.AcctNo;
            tranStream.Transaction.Amount = new TStreamTransactionAmount();
            tranStream.Transaction.Amount.Purchase = amount.ToString("F");
            tranStream.Transaction.Memo = Memo;
            if (DataCapParams.Loyalty_UseLaneId)
                tranStream.Transaction.LaneID = DataCapParams.Loyalty_LaneId;

            return tranStream;
        }

        /// <summary>
        /// Loyalty request used by every loyalty builder, all with format 1. It sets TerminalID,
        /// Format and Items but neither OperatorID nor LaneID. TranCode starts empty and is always
        /// replaced by the caller. OKAmount is Disallow only when Loyalty_BypassPinAmtConfirm is
        /// on.
        /// </summary>
        private static TStream BuildTransaction_Loyalty(decimal amount, string format)
        {
            long invoiceNum = GetInvoiceNum();
            DateTime timeStamp = DateTime.Now;
            TStream tranStream = new TStream();
            tranStream.Transaction = new TStreamTransaction();

            //Transaction.IpAddress is for EMV devices.
            if (DataCapParams.Loyalty_Server1 != DataCapParams.Server1) tranStream.Transaction.IpAddress = TestIpAddressValid(DataCapParams.Loyalty_Server1);
            tranStream.Transaction.IpPort = DataCapParams.Loyalty_IpPort.ToString();
            tranStream.Transaction.MerchantID = DataCapParams.Loyalty_MerchantId;
            tranStream.Transaction.TerminalID = DataCapParams.Loyalty_TermId;
            tranStream.Transaction.TranType = "Loyalty";
            tranStream.Transaction.Format = format;
            tranStream.Transaction.TranCode = "";
            tranStream.Transaction.SecureDevice = DataCapParams.Loyalty_SecureDeviceId;
            tranStream.Transaction.ComPort = DataCapParams.Loyalty_ComPort.ToString();
            tranStream.Transaction.InvoiceNo = invoiceNum.ToString();
            tranStream.Transaction.RefNo = invoiceNum.ToString();
            tranStream.Transaction.Account = new TStreamTransactionAccount();
            tranStream.Transaction.Account.AcctNo = DataCapParams.AcctNo;
            tranStream.Transaction.Amount = new TStreamTransactionAmount();
            tranStream.Transaction.Amount.Purchase = amount.ToString("F");
            tranStream.Transaction.Memo = Memo;
            tranStream.Transaction.Items = new TStreamTransactionItems();
            // Points drops the fraction, so 12.75 gives 12. Price rounds to two places with the
            // default to-even rule, so 12.755 gives 12.76 and 12.745 gives 12.74. Price is not
            // padded: 12.5 stays 12.5 while Purchase shows 12.50.
            tranStream.Transaction.Items.Points = decimal.Truncate(amount).ToString();
            tranStream.Transaction.Items.Units = "1";
            tranStream.Transaction.Items.Price = decimal.Round(amount, 2).ToString();
            tranStream.Transaction.Items.PromoID = "1";
            if (DataCapParams.Loyalty_BypassPinAmtConfirm)
            {
                tranStream.Transaction.OKAmount = "Disallow";
            }
            return tranStream;
        }

        /// <summary>
        /// TranCode Issue on the common loyalty request; InvoiceNo uses a pending receipt number if
        /// one is set.
        /// </summary>
        private static string BuildTransaction_LoyaltyIssue(decimal amount)
        {
            TStream tranStream = BuildTransaction_Loyalty(amount, "1");

            tranStream.Transaction.TranCode = "Issue";

            string result = TStreamXml(tranStream);
            return result;
        }

        private static string BuildTransaction_LoyaltyVoidIssue(decimal amount, string refNo, string authCode)
        {
            // aReceiptNum is set from refNo before the base is built, so InvoiceNo uses refNo
            // when it is numeric. A non-numeric refNo falls back to the counter. RefNo is always
            // the original refNo.
            bool tryParse = long.TryParse(refNo, out long resultNum);
            if (tryParse) aReceiptNum = resultNum; else aReceiptNum = null;

            TStream tranStream = BuildTransaction_Loyalty(amount, "1");

            tranStream.Transaction.TranCode = "VoidIssue";
            tranStream.Transaction.RefNo = refNo.Trim();
            if (tranStream.Transaction.TranInfo == null)
                tranStream.Transaction.TranInfo = new TStreamTransactionTranInfo();
            tranStream.Transaction.TranInfo.AuthCode = authCode.Trim();
            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// TranCode Add on the common loyalty request.
        /// </summary>
        private static string BuildTransaction_LoyaltyAdd(decimal amount)
        {
            TStream tranStream = BuildTransaction_Loyalty(amount, "1");

            tranStream.Transaction.TranCode = "Add";

            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// TranCode Subtract on the common loyalty request.
        /// </summary>
        private static string BuildTransaction_LoyaltySubtract(decimal amount)
        {
            TStream tranStream = BuildTransaction_Loyalty(amount, "1");

            tranStream.Transaction.TranCode = "Subtract";

            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// RefNo is replaced with the original reference and AuthCode goes into TranInfo, both
        /// trimmed. InvoiceNo stays the counter value, unlike BuildTransaction_LoyaltyVoidIssue.
        /// </summary>
        private static string BuildTransaction_LoyaltyVoidAdd(decimal amount, string refNo, string authCode)
        {
            TStream tranStream = BuildTransaction_Loyalty(amount, "1");

            tranStream.Transaction.TranCode = "VoidAdd";
            tranStream.Transaction.RefNo = refNo.Trim();
            if (tranStream.Transaction.TranInfo == null)
                tranStream.Transaction.TranInfo = new TStreamTransactionTranInfo();
            tranStream.Transaction.TranInfo.AuthCode = authCode.Trim();
            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// Same as BuildTransaction_LoyaltyVoidAdd with TranCode VoidSubtract.
        /// </summary>
        private static string BuildTransaction_LoyaltyVoidSubtract(decimal amount, string refNo, string authCode)
        {
            TStream tranStream = BuildTransaction_Loyalty(amount, "1");

            tranStream.Transaction.TranCode = "VoidSubtract";
            tranStream.Transaction.RefNo = refNo.Trim();
            if (tranStream.Transaction.TranInfo == null)
                tranStream.Transaction.TranInfo = new TStreamTransactionTranInfo();
            tranStream.Transaction.TranInfo.AuthCode = authCode.Trim();
            string result = TStreamXml(tranStream);

            return result;

        }

        /// <summary>
        /// A fixed amount of 1 produces Purchase 1.00, Points 1 and Price 1 in the balance request.
        /// </summary>
        private static string BuildTransaction_LoyaltyBalance()
        {
            decimal amount = 1;
            TStream tranStream = BuildTransaction_Loyalty(amount, "1");

            tranStream.Transaction.TranCode = "Balance";

            string result = TStreamXml(tranStream);
            return result;
        }

        /// <summary>
        /// Same minimal shape as BuildTrans_EMVPadReset: no invoice number, amount or account, and
        /// the same empty-string seed rule for SequenceNo.
        /// </summary>
        private static string BuildGetDevicesInfo()
        {
            TStream tranStream = new TStream();
            tranStream.Transaction = new TStreamTransaction();

            tranStream.Transaction.HostOrIP = DataCapParams.HostOrIP;
            tranStream.Transaction.MerchantID = DataCapParams.MerchantId;
            tranStream.Transaction.OperatorID = StringUtils.Trunc(GlobalPM.Instance.Employee.UserName, 10);
            if (DataCapParams.useLaneId) tranStream.Transaction.LaneID = DataCapParams.LaneId; else tranStream.Transaction.TerminalID = DataCapParams.TerminalId;
            //Does not respond with TranCode.
            //   It passes something and is ignored.
            tranStream.Transaction.TranCode = tranCode_GetDevicesInfo;
            tranStream.Transaction.SecureDevice = DataCapParams.SecureDeviceId;
            tranStream.Transaction.ComPort = DataCapParams.ComPort.ToString();
            if (EmvSequenceNo == "") EmvSequenceNo = "0010010010";
            tranStream.Transaction.SequenceNo = EmvSequenceNo;
            string result = TStreamXml(tranStream);
            return result;

        }

        /// <summary>
        /// Asks the pad for a prepaid stripe read. An Error status returns the reply's text, and
        /// Success returns the track with a fixed three-character prefix. Any other status, a
        /// missing CmdResponse or an unparsable reply returns an empty string, and every exception
        /// is swallowed. Callers cannot tell an error text from a track except by that prefix.
        /// </summary>
        public static string GetScanCardSwipe()
        {
            string result = "";
            try
            {
                string request = BuildCardSwipeRequest();
                EpsLogging.WriteLogEntry("ScanCard Request. Raw Request: " + request);
                string response = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, true);
                EpsLogging.WriteLogEntry("ScanCard Result received.");
                RStream rstream = RStreamObject(response);
                if (rstream != null)
                {
                    if (rstream.CmdResponse != null)
                        if (rstream.CmdResponse.CmdStatus == "Error")
                            result = rstream.CmdResponse.TextResponse;
                        else if (rstream.CmdResponse.CmdStatus == "Success")
                        {
                            // A missing GetPrePaidStripe element throws before the assignment, and
                            // the empty catch leaves the result empty.
                            result = "%&*" + rstream.GetPrePaidStripe.PrePaidTrack2;
                        }
                }
            }
            catch{}
            return result;
        }

        /// <summary>
        /// Returns the parsed signature reply, or null when parsing fails or any exception occurs.
        /// The request is not logged raw here, unlike GetSignature_Test.
        /// </summary>
        public static RStream GetSignature()
        {
            RStream result = null;
            try
            {
                EpsLogging.WriteLogEntry("Get Customer Signature");
                string request = BuildGetSignatureRequest();
  
                string response = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, false);
                RStream rstream = RStreamObject(response);
                result = rstream;

            }
            catch { }
            return result;
        }

        /// <summary>
        /// Returns a status word instead of an object. It gives the error text for Error, Success
        /// for any other status, No CmdResoponse when the reply has no CmdResponse, and Build
        /// RStream Object Failed when parsing fails. An exception before any of these leaves the
        /// result empty.
        /// </summary>
        public static string GetSignature_Test()
        {
            string result = "";
            try
            {
                string request = BuildGetSignatureRequest();
                EpsLogging.WriteLogEntry("GetSignature Request. Raw Request: " + request);
                string response = mProcessor.ProcessTransaction(request, (short)0, null, "123456", DataCapParams.SecureDeviceId, false);
                EpsLogging.WriteLogEntry("GetSignature Result. Raw Result: " + response);
                RStream rstream = RStreamObject(response);
                if (rstream != null)
                {
                    if (rstream.CmdResponse != null)
                        if (rstream.CmdResponse.CmdStatus == "Error")
                            result = rstream.CmdResponse.TextResponse;
                        else
                        {
                            try
                            {
                                // The image is built and discarded; a failure here is ignored and
                                // the result is still Success.
                                Bitmap gotSign = DataCapGetSignature.BuildGetSignatureImage(rstream);
                            }
                            catch { }

                            result = "Success";
                        }
                    else
                        result = "No CmdResoponse";
                }
                else
                    result = "Build RStream Object Failed";
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Advances DataCapParams.InvoiceNo directly instead of calling GetInvoiceNum, so a pending
        /// aReceiptNum is neither used nor cleared. With InvoiceNo 41, the request carries 42 and
        /// the counter becomes 42.
        /// </summary>
        private static string BuildCardSwipeRequest()
        {
            long invoiceNum = DataCapParams.InvoiceNo + 1;
            DataCapParams.InvoiceNo = invoiceNum;

            TStream tranStream = new TStream();
            tranStream.Transaction = new TStreamTransaction();
            tranStream.Transaction.IpPort = DataCapParams.IpPort.ToString();
            tranStream.Transaction.MerchantID = DataCapParams.MerchantId;
            //POSPackageID : do not populate.
            tranStream.Transaction.OperatorID = StringUtils.Trunc(GlobalPM.Instance.Employee.UserName, 10);
            tranStream.Transaction.TranCode = "GetPrePaidStripe";
            tranStream.Transaction.InvoiceNo = invoiceNum.ToString();
            tranStream.Transaction.RefNo = invoiceNum.ToString();
            tranStream.Transaction.SecureDevice = DataCapParams.SecureDeviceId;
            tranStream.Transaction.ComPort = DataCapParams.ComPort.ToString();
            tranStream.Transaction.Account = new TStreamTransactionAccount();
            tranStream.Transaction.Account.AcctNo = DataCapParams.AcctNo;
            //GetPrePaidStripe: This is needed to get data by there swipe
            tranStream.Transaction.MinLen = "0";
            tranStream.Transaction.MaxLen = "20";
            tranStream.Transaction.PrePaidStripeTimeout = "30";

            string result = TStreamXml(tranStream);
            return result;
        }


        /// <summary>
        /// Numbers the request the same way as BuildCardSwipeRequest, with the counter advanced
        /// directly and aReceiptNum left untouched.
        /// </summary>
        private static string BuildGetSignatureRequest()
        {
            long invoiceNum = DataCapParams.InvoiceNo + 1;
            DataCapParams.InvoiceNo = invoiceNum;

            TStream tranStream = new TStream();
            tranStream.Transaction = new TStreamTransaction();
            tranStream.Transaction.IpPort = DataCapParams.IpPort.ToString();
            tranStream.Transaction.MerchantID = DataCapParams.MerchantId;
            tranStream.Transaction.OperatorID = StringUtils.Trunc(GlobalPM.Instance.Employee.UserName, 10);
            tranStream.Transaction.TranCode = tranCode_GetSignature;
            tranStream.Transaction.InvoiceNo = invoiceNum.ToString();
            tranStream.Transaction.RefNo = invoiceNum.ToString();
            tranStream.Transaction.SecureDevice = DataCapParams.SecureDeviceId; ;
            tranStream.Transaction.ComPort = DataCapParams.ComPort.ToString();
            tranStream.Transaction.Account = new TStreamTransactionAccount();
            tranStream.Transaction.Account.AcctNo = DataCapParams.AcctNo;

            string result = TStreamXml(tranStream);
            return result;
        }

        #endregion

        #region === Parsing Tstream For XML TAG ===============================

        /// <summary>
        /// Deserializes a reply into an RStream. Any failure, including a null or empty string, is
        /// logged and returns null, which every caller treats as an unparsable reply. Both readers
        /// are closed in finally whether parsing succeeded or not.
        /// </summary>
        private static RStream RStreamObject(string xml)
        {
            StringReader stringReader = null;
            XmlTextReader reader = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RStream));
                stringReader = new StringReader(xml);
                reader = new XmlTextReader(stringReader);
                // With no resolver, DTDs and external entities referenced in the reply are not
                // fetched while reading.
                reader.XmlResolver = null;
                return (RStream)serializer.Deserialize(reader);
            }
            catch (Exception ex)
            {
                string errMessage = ex.Message;
                EpsLogging.WriteLogEntry("Cannot Parse EPS Result. Message: " + errMessage);
                return null;
            }
            finally
            {
                if (stringReader != null) stringReader.Close();
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// Serializes the request through a UTF-16 StreamWriter into memory, reads the bytes back,
        /// and decodes them with UnicodeEncoding before trimming. On failure it logs and returns an
        /// empty string, which the callers then pass on as the request. Both streams are closed in
        /// finally.
        /// </summary>
        public static string TStreamXml(TStream emp)
        {
            MemoryStream memStream = null;
            TextWriter writer = null;
            try
            {
                memStream = new System.IO.MemoryStream();
                writer = new System.IO.StreamWriter(memStream, System.Text.Encoding.Unicode);
                XmlSerializer serializer = new XmlSerializer(typeof(TStream));
                serializer.Serialize(writer, emp);
                int count = (int)memStream.Length;
                byte[] arr = new byte[count];
                memStream.Seek(0, SeekOrigin.Begin);
                memStream.Read(arr, 0, count);
                System.Text.UnicodeEncoding utf = new System.Text.UnicodeEncoding();
                return utf.GetString(arr).Trim();
            }
            catch (Exception ex)
            {
                EpsLogging.WriteLogEntry("Cannot Parse TStream. Message: " + ex.Message);
                return string.Empty;
            }
            finally
            {
                if (memStream != null) memStream.Close();
                if (writer != null) writer.Close();
            }
        }

        #endregion

        #region === Testing Server Functions ==================================

        /// <summary>
        /// True only when the fixed controls folder exists and contains obdeRa.ocx; any exception
        /// while checking also yields false. No message is shown or logged.
        /// </summary>
        public static bool CheckControlsSilent
        {
            get
            {
                bool valid = false;
                try
                {
                    string strtPath = Application.StartupPath;
                    // Installation counts only when the fixed folder exists and contains
                    // obdeRa.ocx. The startup path is read but not used.
                    if (Directory.Exists(@"C:\WINDOWS\DatacapControls"))
                    {
                        if (!File.Exists(@"C:\WINDOWS\DatacapControls\obdeRa.ocx"))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    valid = true;
                }
                catch
                {
                    string msg = @"Datacap controls not found at C:\WINDOWS\DatacapControls." + Environment.NewLine;
                    msg = msg + "Cannot copy from program data folder." + Environment.NewLine;
                    msg = msg + "Please ensure that these controls are installed." + Environment.NewLine + Environment.NewLine;
                    msg += "Datacap controls can be downloaded from http://www.datacapepay.com/dsiclient.htm";
                }
                return valid;
            }
        }

        /// <summary>
        /// An empty string means the controls were found, and any other value is a message to show.
        /// A 64-bit operating system returns its own message before the file system is checked. A
        /// missing folder, a missing file or an exception returns the not-found message.
        /// </summary>
        public static string CheckControlsString
        {
            get
            {
                
                string msg;
                string validMessage;

                if (Wow.Is64BitOperatingSystem)
                {
                    msg = "Datacap controls currently do not work on " + Environment.NewLine;
                    msg += "64-bit systems. Please choose another processor.";
                    return msg;
                }

                msg = @"Datacap controls not found at C:\WINDOWS\DatacapControls." + Environment.NewLine;
                msg = msg + "Cannot copy from program data folder." + Environment.NewLine;
                msg = msg + "Please ensure that these controls are installed." + Environment.NewLine + Environment.NewLine;
                msg += "Datacap controls can be downloaded from http://www.datacapepay.com/obdera.htm";
                validMessage="";

                try
                {
                    string strtPath = Application.StartupPath;
                    if (Directory.Exists(@"C:\WINDOWS\DatacapControls"))
                    {
                        if (!File.Exists(@"C:\WINDOWS\DatacapControls\obdeRa.ocx"))
                        {
                            return msg;
                        }
                    }
                    else
                    {
                        return msg;
                    }
                    validMessage = "";
                }
                catch
                {
                    return msg;
                }
                return validMessage;
            }
        }

        /// <summary>
        /// An IPv4 or IPv6 literal is returned unchanged. Anything else is resolved by
        /// mProcessor.GetIPAddressFromHostName, so host names need Initialize to have run. Whatever
        /// that call returns is passed through without further checking.
        /// </summary>
        public static string TestIpAddressValid(string pAddress)
        {
            string resAddress = "";
            IPAddress ip;

            bool validIp = IPAddress.TryParse(pAddress, out ip);
            if (validIp)
            {
                resAddress = pAddress;
            }
            else
            {
                resAddress = mProcessor.GetIPAddressFromHostName(pAddress,1);
            }

            return resAddress;
        }
        #endregion

        #region === Additional Helper Methods =================================

        /// <summary>
        /// Fixed memo sent in credit, prepaid and loyalty requests; the EMV builders do not set
        /// Memo.
        /// </summary>
        private static string Memo
        {
            get
            {
                return "RealTimePos, 1.0";
            }
        }

        /// <summary>
        /// A pending aReceiptNum wins once and is then cleared, leaving the counter unchanged.
        /// Example with InvoiceNo 41: aReceiptNum 1057 returns 1057 and InvoiceNo stays 41; the
        /// next call, with nothing pending, returns 42 and stores 42. Every credit, prepaid,
        /// loyalty and EMV base builder calls this exactly once per request.
        /// </summary>
        public static long GetInvoiceNum()
        {
            long invoiceNum = DataCapParams.InvoiceNo + 1;
            if (aReceiptNum != null)
            {
                invoiceNum = (long)aReceiptNum;
                aReceiptNum = null;
            }
            else
                DataCapParams.InvoiceNo = invoiceNum;
            return invoiceNum;
        }
        #endregion
        /// <summary>
        /// Last sequence number received from the EMV device. BuildTrans_EMVBase,
        /// BuildTrans_EMVPadReset, BuildTrans_EMVParamDownload and BuildGetDevicesInfo copy it into
        /// SequenceNo. Each EMV and device-info reply with a non-empty SequenceNo replaces it.
        /// </summary>
        public static string EmvSequenceNo = "";
    }
}
