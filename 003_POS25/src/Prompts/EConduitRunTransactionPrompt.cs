/*
 * Runs one card transaction against the payment service on a background worker while the modal
 * prompt shows how long it has waited, then turns an approved reply into receipt or work-order
 * deposit records. The constructor stores the inputs and starts bgwRunTransaction; its DoWork
 * builds the request and journal, and RunWorkerCompleted reads Result on the UI thread to pick the
 * outcome. A one-second timer updates the wait display and, from 60 seconds on, offers a status
 * check that runs on a second worker through CheckStatus. The fields act as shared state between
 * the UI thread and both workers, and _transactionApproved stops the timer once an approval has
 * been handled.
 */
using DevExpress.XtraEditors;
using EntityServices.EConduit;
using EntityServices.Services;
using EntityServices.Utilities;
using Newtonsoft.Json;
using POS2_5.EConduit;
using POS2_5.EpsClasses;
using RT2_5.Models;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace POS2_5.Prompts
{
    public partial class EConduitRunTransactionPrompt : XtraForm
    {
        /// <summary>
        /// Compared as the literal strings "Sale" and "Void" below and passed to the service
        /// unchanged, so the casing must match exactly.
        /// </summary>
        string _transactionType;
        decimal _amount;
        long _transactionId;

        long? _workOrderId;
        bool _isWorkOrderDeposit;
        EConduitSettings _eConduitSettings;
        DateTime _initialRequestTime;
        long? _customerCode;
        /// <summary>
        /// Shared by the run and status paths; the status check can only work with a refId that is
        /// not blank, so for a Sale it depends on DoWork having replaced this value first.
        /// </summary>
        string _refId;
        long _invoice;
        string _journalEntry;
        /// <summary>
        /// Set only on the worker thread and shown later in RunWorkerCompleted, because a message
        /// box cannot be raised from the worker.
        /// </summary>
        Exception _backGroundException;
        /// <summary>
        /// Starts at DateTime.MinValue, so the ten-second spacing test in the timer passes at once;
        /// the 60-second test is what holds the button back before then.
        /// </summary>
        DateTime _lastCheckStatus;
        CheckStatus _checkStatusResult;
        /// <summary>
        /// Written by CheckStatus on the status worker and read by the timer on the UI thread to
        /// keep the button from reappearing while a check is in flight.
        /// </summary>
        bool _checkingStatus;
        /// <summary>
        /// Once true, the timer neither re-enables the status button nor schedules itself again.
        /// </summary>
        bool _transactionApproved;

        public EConduitRunTransactionPrompt(EConduitSettings eConduitSettings, long transactionId, string transactionType, decimal amount, bool isWorkOrderDeposit, long? workOrderId = null, long? customerCode = null, string refId = "")
        {
            try
            {
                InitializeComponent();

                _refId = refId;
                _transactionType = transactionType;
                _amount = amount;
                _transactionId = transactionId;
                _workOrderId = workOrderId;
                _isWorkOrderDeposit = isWorkOrderDeposit;
                _eConduitSettings = eConduitSettings;

                // The request starts inside the constructor, so it is already under way before the
                // form is shown; the stopwatch counts from the time taken just after this call.
                bgwRunTransaction.RunWorkerAsync();

                _initialRequestTime = DateTime.Now;
                _customerCode = customerCode;
                timerStopwatch.Start();
            }
            catch (Exception ex)
            {
                // On a setup failure the error is logged and shown, and the caller sees Abort as
                // the dialog result.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
                DialogResult = DialogResult.Abort;
            }
        }

        #region Public Properties

        /// <summary>
        /// Filled only for an approved non-Void transaction that is not a work-order deposit;
        /// otherwise it stays null.
        /// </summary>
        public ReceiptTender ReceiptTender { get; set; }

        public ReceiptCharge ReceiptCharge { get; set; }

        /// <summary>
        /// Filled only for an approved non-Void work-order deposit, together with
        /// WorkOrderDepositCharge.
        /// </summary>
        public WorkOrderDeposit WorkOrderDeposit { get; set; }

        public WorkOrderDepositCharge WorkOrderDepositCharge { get; set; }

        /// <summary>
        /// Assigned on the worker thread; it stays null if building the request or the service call
        /// throws, which the completion handler treats as a failed run.
        /// </summary>
        public RunTransactionResponse Result { get; set; }

        #endregion Public Properties

        #region Events

        private void bgwRunTransaction_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The journal text builds up across the steps and is written to disk only after a
                // reply has been received.
                _journalEntry = string.Format("Beginning Runtransaction2 Proceedure. DateTime:{0:G}", DateTime.Now);

                // A Sale always gets a fresh GUID as its refId, replacing any value passed in;
                // other types keep the refId given to the constructor.
                if (_transactionType.Equals("Sale"))
                {
                    _refId = Guid.NewGuid().ToString();
                }

                _journalEntry += string.Format("\r\nTransactionType:{0} RefId:{1}", _transactionType, _refId);

                // The invoice number is taken and incremented before the request is sent, so a run
                // that fails afterwards still uses up a number.
                _invoice = EConduitUtility.GetNextAndIncrementInvoiceNumber(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy() , LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
              
                _journalEntry += string.Format("\r\nInvoiceNumber:{0}", _invoice);

                var param = new RunTransactionParams()
                {
                    ApiBaseUrl = GlobalPM.Instance.CompanyInfo.PayrocApiBaseUrl,
                    ApiKey = _eConduitSettings.ApiKey,
                    ApiPassword = _eConduitSettings.ApiPassword,
                    RefId = _refId,
                    Amount = _amount,
                    ExpDate = string.Empty,
                    MerchantId = string.Empty,
                    TerminalId = _eConduitSettings.TerminalId.ToString(),
                    Token = string.Empty,
                    InvoiceNumber = _invoice.ToString(),
                    TransactionType = _transactionType
                };

                // Blocks this worker thread until the service replies or fails; the UI stays
                // responsive because only the timer and labels run on the UI thread meanwhile.
                Result = EConduitUtility.RunTransaction(param, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                _journalEntry += "\r\n" + Result.CreateJournalData();

                // Reached only after a reply; if RunTransaction throws, control jumps to the catch
                // and no journal file is written.
                WriteJournal();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                _backGroundException = ex;
            }
        }

        private void WriteJournal()
        {
            try
            {
                // ToFileTimeUtc counts 100-nanosecond intervals since 1601 UTC, so two journals of
                // the same type get distinct names unless written within the same tick, for
                // example Sale_133500000000000000.txt.
                var filename = string.Format("{0}_{1}.txt", _transactionType, DateTime.Now.ToFileTimeUtc());
                var journalDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DaldaRix", "POS2_5", "JournalData");

                if (!Directory.Exists(journalDataFolder))
                {
                    Directory.CreateDirectory(journalDataFolder);
                }

                // Write failures are logged and swallowed so a journal problem never affects the
                // transaction outcome.
                File.WriteAllText(Path.Combine(journalDataFolder, filename), _journalEntry);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Creates the deposit and its charge through the persistence manager, copies the reply
        /// fields onto the charge, and returns both wrapped in an EpsCardResponse; on any exception
        /// it shows the message and returns null.
        /// </summary>
        private EpsCardResponse CreateWorkOrderDepositEConduit(EConduitResponse eConduitResponse, string epsType, long workOrderId)
        {
            try
            {

                var tenderType = GlobalPM.Instance.GetTenderType(epsType);

                var gpm = GlobalPM.Instance;

                // The deposit must exist first, because its Id is needed to create the charge that
                // hangs off it.
                this.WorkOrderDeposit = WorkOrderDeposit.Create(gpm.PersistenceManager, _customerCode, gpm.Workstation.WorkstationId, workOrderId, epsType, _amount, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                this.WorkOrderDeposit.TenderTimeStamp = DateTime.Now;

                this.WorkOrderDeposit.CheckNumber = string.Empty;

                this.WorkOrderDeposit.EmployeeId = GlobalPM.Instance.Employee.EmployeeId;

                this.WorkOrderDepositCharge = WorkOrderDepositCharge.Create(gpm.PersistenceManager, this.WorkOrderDeposit.Id, gpm.Workstation.WorkstationId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                WorkOrderDepositCharge.CardType = eConduitResponse.CardType;
                WorkOrderDepositCharge.MaskedCardNumber = eConduitResponse.CardNumLast4;
                WorkOrderDepositCharge.CardHolderName = eConduitResponse.CardHolderName;
                WorkOrderDepositCharge.ApprovalCode = eConduitResponse.AuthCode;
                WorkOrderDepositCharge.TransNum = eConduitResponse.TransId;
                WorkOrderDepositCharge.TimeStamp = DateTime.Now;
                WorkOrderDepositCharge.Voided = false;
                WorkOrderDepositCharge.Token = eConduitResponse.Token;
                WorkOrderDepositCharge.TimeStampUTC = DateTime.UtcNow;
                WorkOrderDepositCharge.TextResponse = eConduitResponse.ReasonText;
                WorkOrderDepositCharge.AcqRefData = eConduitResponse.AcqRefData;
                WorkOrderDepositCharge.ProcessData = eConduitResponse.ProcessData;
                WorkOrderDepositCharge.InvoiceNumber = eConduitResponse.InvoiceNumber;
                WorkOrderDepositCharge.EntryMethod = eConduitResponse.EntryMethod;
                WorkOrderDepositCharge.AppLabel = eConduitResponse.ApplicationLabel;
                WorkOrderDepositCharge.Aid = eConduitResponse.AID;
                WorkOrderDepositCharge.Tvr = eConduitResponse.TVR;
                WorkOrderDepositCharge.Iad = eConduitResponse.IAD;
                WorkOrderDepositCharge.Tsi = eConduitResponse.TSI;
                WorkOrderDepositCharge.Cvm = eConduitResponse.CVM;
                WorkOrderDepositCharge.Date = eConduitResponse.Date;
                WorkOrderDepositCharge.Time = eConduitResponse.Time;
                WorkOrderDepositCharge.Arc = eConduitResponse.ARC;
                WorkOrderDepositCharge.MerchantId = "";
                WorkOrderDepositCharge.TerminalId = eConduitResponse.TerminalId;
                WorkOrderDepositCharge.OriginalProcessor = "EConduit";
                WorkOrderDepositCharge.RefId = eConduitResponse.RefId;
                // EmvJson is an empty string rather than null when the reply carries no JSON data.
                WorkOrderDepositCharge.EmvJson = eConduitResponse.JsonData != null ? JsonConvert.SerializeObject(eConduitResponse.JsonData) : "";

                return new EpsCardResponse(this.WorkOrderDeposit, this.WorkOrderDepositCharge);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Same shape as the deposit path but for a sale receipt: the tender is created with the
        /// resolved tender type and amount, then the charge is linked to its Id and filled from the
        /// reply; failures are shown and yield null.
        /// </summary>
        private EpsCardResponse CreateReceiptTenderEConduit(EConduitResponse eConduitResponse, string epsType, long transactionId)
        {
            try
            {
                var tenderType = GlobalPM.Instance.GetTenderType(epsType);

                var gpm = GlobalPM.Instance;

                // tenderType supplies both the Id and the TenderType passed here, so GetTenderType
                // must resolve epsType for this to succeed.
                this.ReceiptTender = ReceiptTender.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, gpm.Workstation.WorkstationId, gpm.Employee.EmployeeId, transactionId, tenderType.Id, tenderType.TenderType, _amount, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                this.ReceiptTender.TenderTimeStamp = DateTime.Now;

                this.ReceiptTender.Reason = string.Empty;

                this.ReceiptTender.CheckNumber = string.Empty;

                this.ReceiptCharge = ReceiptCharge.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.Workstation.WorkstationId, this.ReceiptTender.Id, "EConduit", LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                this.ReceiptCharge.CardType = eConduitResponse.CardType;
                this.ReceiptCharge.MaskedCardNumber = eConduitResponse.CardNumLast4;
                this.ReceiptCharge.CardHolderName = eConduitResponse.CardHolderName;
                this.ReceiptCharge.ApprovalCode = eConduitResponse.AuthCode;
                this.ReceiptCharge.TransNum = eConduitResponse.TransId;
                this.ReceiptCharge.TimeStamp = DateTime.Now;
                this.ReceiptCharge.Voided = false;
                this.ReceiptCharge.Token = eConduitResponse.Token;
                this.ReceiptCharge.TimeStampUTC = DateTime.UtcNow;
                this.ReceiptCharge.TextResponse = eConduitResponse.ReasonText;
                this.ReceiptCharge.AcqRefData = eConduitResponse.AcqRefData;
                this.ReceiptCharge.ProcessData = eConduitResponse.ProcessData;
                this.ReceiptCharge.InvoiceNumber = eConduitResponse.InvoiceNumber;
                this.ReceiptCharge.EntryMethod = eConduitResponse.EntryMethod;
                this.ReceiptCharge.AppLabel = eConduitResponse.ApplicationLabel;
                this.ReceiptCharge.Aid = eConduitResponse.AID;
                this.ReceiptCharge.Tvr = eConduitResponse.TVR;
                this.ReceiptCharge.Iad = eConduitResponse.IAD;
                this.ReceiptCharge.Tsi = eConduitResponse.TSI;
                this.ReceiptCharge.Cvm = eConduitResponse.CVM;
                this.ReceiptCharge.Date = eConduitResponse.Date;
                this.ReceiptCharge.Time = eConduitResponse.Time;
                this.ReceiptCharge.Arc = eConduitResponse.ARC;
                this.ReceiptCharge.MerchantId = "";
                this.ReceiptCharge.TerminalId = eConduitResponse.TerminalId;
                this.ReceiptCharge.RefId = eConduitResponse.RefId;
                this.ReceiptCharge.EmvJson = eConduitResponse.JsonData != null ? JsonConvert.SerializeObject(eConduitResponse.JsonData) : "";

                return new EpsCardResponse(this.ReceiptTender, this.ReceiptCharge);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends; it stops the stopwatch, shows the reply
        /// message, and branches on the result code text.
        /// </summary>
        private void bgwRunTransaction_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                timerStopwatch.Stop();

                lblResultCodeVal.Show();
                lblStatus.Text = "Reply Received!";
                // The null-conditional leaves the label empty when no Result came back.
                lblResultCodeVal.Text = Result?.Message;
                lblStopwatchDisplay.Text = string.Empty;
                lblStopwatchDisplay.Visible = false;

                if (_backGroundException != null)
                {
                    XtraMessageBox.Show(_backGroundException.Message);
                }

                // A null Result means DoWork failed before or during the call, so only the Back
                // button is offered.
                if (Result == null)
                {
                    btnBack.Show();
                    return;
                }

                // Codes are matched as exact strings; "Success" and any code not listed leave the
                // form as it is, with no button added, while the failure codes shown below reveal
                // Back so the user can cancel.
                switch (Result.ResultCode)
                {
                    case "Approved":
                        HandleApproved();
                        break;

                    case "Success":

                        break;

                    case "Terminal Busy":
                        btnBack.Show();
                        break;

                    case "Cancelled":
                        btnBack.Show();
                        break;

                    case "Declined":
                        btnBack.Show();
                        break;

                    case "Error":
                        btnBack.Show();
                        break;

                    case "Connection Timeout":
                        btnBack.Show();
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }


        /// <summary>
        /// Marks the transaction approved, maps Result into an EConduitResponse, creates the
        /// matching records for non-Void types, and finally sets OK so the modal form closes.
        /// </summary>
        private void HandleApproved()
        {
            try
            {
                // Set first so the timer stops rescheduling even if mapping or record creation
                // throws below.
                _transactionApproved = true;
                var eConduitResponse = new EConduitResponse
                {
                    AID = Result.EMV_AID,
                    IAD = string.Empty,
                    FullAmount = Result.AmountString,
                    EmployeeName = GlobalPM.Instance.Employee.FirstName + " " + GlobalPM.Instance.Employee.LastName,
                    EntryMethod = Result.EntryMethod ?? string.Empty,
                    InvoiceNumber = Result.Invoice.ToString(),
                    Amount = Result.Amount.ToString(),
                    AuthCode = Result.AuthCode,
                    ApplicationLabel = Result.EMV_App_Label,
                    CardHolderName = Result.Name,
                    Balance = Result.GiftCardBalanceString,
                    CardNum = Result.Last4,
                    TransId = Result.RefID,
                    Token = Result.CardToken,
                    TSI = Result.EMV_TSI,
                    TVR = Result.EMV_TVR,
                    Code = "1",
                    Time = DateTime.Now.TimeOfDay.ToString(),
                    RefId = Result.RefID?.ToString() ?? string.Empty,
                    CardType = Result.CardType ?? string.Empty,
                    TerminalId = Result.TerminalID ?? string.Empty
                };

                // A Void creates no new records in either branch, but still ends with OK, leaving
                // EpsCardResponse unchanged.
                if (_isWorkOrderDeposit)
                {
                    if (!_transactionType.Equals("Void"))
                    {
                        // A missing work-order id becomes 0 through GetValueOrDefault.
                        EpsCardResponse = CreateWorkOrderDepositEConduit(eConduitResponse, "CREDIT CARD", _workOrderId.GetValueOrDefault());
                    }
                }
                else
                {
                    if (!_transactionType.Equals("Void"))
                    {
                        EpsCardResponse = CreateReceiptTenderEConduit(eConduitResponse, "CREDIT CARD", _transactionId);
                    }
                }

                // If record creation failed, EpsCardResponse is null at this point and OK is still
                // returned to the caller.
                DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Set by HandleApproved; callers should check it for null even after an OK result.
        /// </summary>
        public EpsCardResponse EpsCardResponse { get; set; }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stops itself at the start of each tick and restarts at the end, so a slow handler can
        /// never overlap the next tick.
        /// </summary>
        private void timerStopwatch_Tick(object sender, EventArgs e)
        {
            try
            {
                timerStopwatch.Stop();
                lblStopwatchDisplay.Visible = true;
                var seconds = System.DateTime.Now.Subtract(_initialRequestTime).TotalSeconds;

                lblStopwatchDisplay.Text = string.Format("Time waiting for a reply:{0:N0} seconds", seconds);

                // While the wait is between 60 and 65 seconds the button appears and
                // _lastCheckStatus is reset on each tick; for example at 62 seconds the button
                // shows, and after the window it can only be re-enabled at about 72 seconds.
                if (seconds >= 60 && seconds <= 65)
                {
                    btnCheckStatus.Visible = true;
                    btnCheckStatus.Enabled = true;
                    _lastCheckStatus = DateTime.Now;
                }
                else if (DateTime.Now.Subtract(_lastCheckStatus).TotalSeconds >= 10 && seconds >= 60)
                {
                    if(!_checkingStatus && !_transactionApproved)
                    {
                        btnCheckStatus.Visible = true;
                        btnCheckStatus.Enabled = true;
                    }
                }

                // After approval the timer is not restarted, so the display freezes at its last
                // value.
                if (_transactionApproved) return;

                timerStopwatch.Start();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Queries the service for the current state of the transaction identified by _refId; it
        /// returns null when there is no refId or when the call throws.
        /// </summary>
        private CheckStatus CheckStatus()
        {
            try
            {
                _checkingStatus = true;

                if (!string.IsNullOrWhiteSpace(_refId))
                {
                    return EConduitUtility.CheckStatus(
                    _transactionType,
                    GlobalPM.Instance.CompanyInfo.PayrocApiBaseUrl,
                    _eConduitSettings.ApiKey,
                    _eConduitSettings.ApiPassword,
                    _eConduitSettings.TerminalId.ToString(),
                    _refId);
                }

                return null;
            }
            catch(Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return null;
            }
            finally
            {
                // Runs on every exit, including the early return and the exception path, so the
                // flag never stays stuck at true.
                _checkingStatus = false;
            }
        }

        private void btnCheckStatus_Click(object sender, EventArgs e)
        {
            // BackgroundWorker throws if started while busy, so repeated clicks during a check are
            // ignored here.
            if (!bgwCheckStatus.IsBusy)
            {
                btnCheckStatus.Enabled = false;
                // Resetting this restarts the ten-second wait before the timer may enable the
                // button again.
                _lastCheckStatus = DateTime.Now;

                progressPanel1.Show();
                bgwCheckStatus.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Any exception is already caught inside CheckStatus, so this catch only covers the
        /// assignment itself.
        /// </summary>
        private void bgwCheckStatus_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _checkStatusResult = CheckStatus();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        private void bgwCheckStatus_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                progressPanel1.Hide();

                // A null result leaves the label showing the previous check, and the button stays
                // disabled until the timer re-enables it.
                if (_checkStatusResult == null) return;

                lblCheckStatusResult.Text = "Check Status Result:" + _checkStatusResult?.Message;
                lblCheckStatusResult.Visible = true;
                // Forces the label change to paint immediately.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        #endregion Events
    }
}
