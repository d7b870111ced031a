/*
 * Shows the result of a card response in a small top-most dialog and builds its receipt report in
 * the background. On load, the labels are bound to the response, the auto-close timer starts, and
 * the worker begins building the report. Closing waits for the worker. If the worker is still busy
 * when the timer fires or a close is requested, the close is cancelled and the flag is set. The
 * worker's completion handler then publishes the report through ReportData and closes the form.
 */
using EntityServices.Services;
using EntityServices.ViewModels;
using DevExpress.XtraEditors;
using POS2_5.Common.Utils;
using POS2_5.EpsClasses.DataCapClasses;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using IdeaBlade.Persistence;
using DevExpress.Utils.Layout;

namespace POS2_5.EpsClasses
{
    public partial class EpsResponseFormCreateTender : XtraForm
    {
        private EpsCardResponse _response, _responseBG; //_responseBG is used for the printJobs because the pointer to the Global EpsResponse can be replaced if other EPS jobs are active.
        private Transaction _transaction;
        /// <summary>
        /// Set once the auto-close timer has fired or a close was requested, so the worker's
        /// completion handler knows it may close the form.
        /// </summary>
        private bool _timerDone = false;
        private ReportPrintData _report;
        /// <summary>
        /// Reset to an empty ReportPrintData on load, then replaced by _report when the worker
        /// completes. It can end up null when no report was built.
        /// </summary>
        public ReportPrintData ReportData;
        
        /// <summary>
        /// Only stores the arguments. The bindings, timer and worker all start in the Load handler.
        /// </summary>
        public EpsResponseFormCreateTender(EpsCardResponse response, Transaction transaction)
        {
            InitializeComponent();
            _response = response;
            _transaction = transaction;
        }
        
        private void EpsResponseForm_Load(object sender, EventArgs e)
        {
            lblCmdStatus.DataBindings.Add("Text", _response, "CmdStatus");
            lblReasonText.DataBindings.Add("Text", _response, "ReasonText_label");
            lblCardLast4.DataBindings.Add("Text", _response, "CardLast4_label");
            lblTimeStamp.DataBindings.Add("Text", _response, "TimeStamp_label");
            lblTransNum.DataBindings.Add("Text", _response, "TransNum_label");
            
            timerAutoClose.Start();
            // Assigned before RunWorkerAsync so that the worker reads the response captured at
            // load time.
            _responseBG = _response;
            ReportData = new ReportPrintData();
            // Started after the timer, so both run at once. Whichever of the timer tick or worker
            // completion comes last performs the close.
            bgwPrintJob.RunWorkerAsync();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void timerAutoClose_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick runs only once.
            timerAutoClose.Stop();
            _timerDone = true;
            // While the worker is busy, the close is left to bgwPrintJob_RunWorkerCompleted, which
            // checks _timerDone.
            if (!bgwPrintJob.IsBusy)
            {
                Close();
            }
        }

        private void EpsResponseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerAutoClose.Stop();
            if (bgwPrintJob.IsBusy)
            {
                _timerDone = true;
                // Keeps the form open until the completion handler calls Close again. By then the
                // worker no longer reports busy, so that second close goes through.
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// Builds the report into _report without printing it and runs on the worker thread. With
        /// itemized receipts and no merchant-copy suppression, it builds a full "Merchant Copy"
        /// receipt from a view model. With itemized receipts and suppression, it builds nothing.
        /// Otherwise, it builds the EPS receipt from the response.
        /// </summary>
        private void PrintReceipt(int retryCount = 3)
        {
            try
            {
                if (DataCapParams.Credit_PrintItemizedReceipt)
                {
                    if (!DataCapParams.Credit_SuppressMerchantCopy)
                    {
                        // Used only to log how long building the view model took.
                        var startTime = DateTime.Now;
                        var layout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(_transaction.TransactionTypeId);
                        var rvm = new TransactionViewModel(_transaction, layout, GlobalPM.Instance.InvGroup.ConsolidateReceiptItems, true, false);
                        rvm.ShowArBalanceOnReceipt = GlobalPM.Instance.CompanySettings.ShowARBalanceOnReceipt;
                        rvm.HideTotalDiscounts = GlobalPM.Instance.InvGroup.HideTotalDiscount; 
                        rvm.EndDate = DateTime.Now;
                        rvm.CashAdvantageAmt = _responseBG.CashAdvantageAmt;
                        rvm.PrintUsernameOnReceipt = GlobalPM.Instance.CompanyInfo.PrintUsernameOnReceipt;
                        LoggingService.Instance.LogTrace("EPS Trace", $"Build Basic TransactionViewModel Total Milliseconds: {(DateTime.Now.Subtract(startTime).TotalMilliseconds)}", GlobalPM.Instance.LoggingLevel);
                        _report = ReceiptPrinterTools.BuildReceipt(new List<TransactionViewModel> { rvm }, GlobalPM.Instance.CompanyInfo.PrintStoreNameOnReceipt, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, GlobalPM.Instance.CompanyLabel, "Merchant Copy");
                        if (_report == null) return;
                    }
                }
                else
                {
                    _report = ReceiptPrinterTools.BuildEpsReceipt(_responseBG, _transaction, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, DataCapParams.Credit_SuppressMerchantCopy);
                }
            }
            catch (PersistenceServerException ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                // Retries only when the message mentions "Connection". Starting from 3, the count
                // goes 3→2→1→0, giving at most four attempts. Any other persistence error is only
                // logged.
                if (retryCount > 0 && ex.Message.Contains("Connection"))
                {
                    retryCount--;
                    GlobalPM.Instance.ConnectedToPM();
                    PrintReceipt(retryCount);
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the worker still completes normally with _report left
                // as it was.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void bgwPrintJob_DoWork(object sender, DoWorkEventArgs e)
        {
            PrintReceipt(3);
        }

        private void bgwPrintJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, which makes it safe to touch form state and call Close here.
            ReportData = _report;
            // If the timer has not fired yet, its tick handler will close the form instead.
            if (_timerDone)
            {
                Close();
            }
        }
    }
}
