/*
 * Fills a bindable list of completed transactions for a find-transaction screen and looks up
 * single transaction entities by number or id. Both load methods follow the same steps: clear
 * Transactions, fetch flat view rows from viewPOSFindTransactionService, group the rows by
 * TransactionId, fetch the receipt tenders for all those ids in one call, and add one
 * POSTransactionViewModel per group. Per-stage timings are appended to one text block and written
 * as a single trace entry at the end. The two lookups log any exception and return null, while the
 * load methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Concurrent;
using System.Linq;
using IdeaBlade.Persistence;

using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Windows;
using EntityServices.DTO;
using System.ComponentModel.DataAnnotations;

using EntityServices.Services;
namespace POS2_5.ViewModels
{
    public class FindTransactionViewModel : EntityServices.ViewModels.BaseViewModel
    {
        private ObservableCollection<EntityServices.ViewModels.TransactionViewModel> _transactions;
        /// <summary>
        /// The two search methods log through this logger and level. The load methods use the
        /// LoggingService singleton and GlobalPM's logging level instead.
        /// </summary>
        private ILoggingService _logger;
        private String _loggingLevel;
        private EntityList<Transaction> _transactionEntities;
        private Customer _selectedCustomer;
        /// <summary>
        /// The setter raises the change notification on every assignment, even when the same
        /// customer is assigned again.
        /// </summary>
        public Customer SelectedCustomer
        {
            get { return _selectedCustomer; }
            set
            {
                _selectedCustomer = value;
                NotifyPropertyChanged("SelectedCustomer");
            }
        }


        public FindTransactionViewModel(ILoggingService logger, String loggingLevel)
        {
            _logger = logger;
            _loggingLevel = loggingLevel;

            // The collection is created here so the load methods can call Clear and Add on it
            // without a null check. Assigning it through the property also raises the
            // notification.
            Transactions = new ObservableCollection<EntityServices.ViewModels.TransactionViewModel>();
        }


        /// <summary>
        /// Returns the first transaction the service finds for this number under the current
        /// company code. It returns null when nothing matches and also when the search throws, and
        /// since the exception is only logged, callers cannot tell the two null cases apart.
        /// </summary>
        internal Transaction SearchTransactionsByNumber(string transactionNumber)
        {
            try
            {
                using (var transactionService = new EntityServices.Services.TransactionService())
                {

                    TransactionSearchDTO transSearchDTO = new TransactionSearchDTO
                    {
                        CompanyCode = GlobalPM.Instance.CompanyCode,
                        TransactionNumber = transactionNumber
                    };

                    EntityList<Transaction> transactions = transactionService.SearchBy(GlobalPM.Instance.PersistenceManager, transSearchDTO, _logger,GlobalPM.Instance.GetQueryStrategy(), _loggingLevel);
                    // If several transactions share the number, only the first one in the returned
                    // order is used.
                    return transactions.FirstOrDefault();
                }
            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
            return null;
        }


        /// <summary>
        /// Error handling matches the number search: any exception is logged and the method returns
        /// null.
        /// </summary>
        internal Transaction SearchTransactionsById(long id)
        {
            try
            {
                using (var transactionService = new EntityServices.Services.TransactionService())
                {

                    var transaction = transactionService.GetById(GlobalPM.Instance.PersistenceManager, id, _logger, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel);
                    return transaction;
                }
            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
            return null;
        }

        /// <summary>
        /// Rebuilds Transactions for one customer from complete transactions inside the
        /// eligible-day window, excluding transaction type 2. For example, 7 view rows for three
        /// transactions with 2, 1 and 4 lines give three groups, one tender query for three ids and
        /// three view models. There is no try/catch, so a failing service call propagates to the
        /// caller after Transactions has already been cleared.
        /// </summary>
        internal void LoadTransactions(int elligibleDays, long? customerCode = null)
        {
            var startTime = DateTime.Now;
            var logGroup = "Load Customer Transactions";
            // elapsedTime is reset after each stage so each logged figure covers only that stage,
            // while startTime gives the total.
            var elapsedTime = DateTime.Now;

            Transactions.Clear();

            EntityList<viewPOSFindTransaction> allTransactions = new EntityList<viewPOSFindTransaction>();
            using (var viewPOSFindTransactionService = new EntityServices.Services.viewPOSFindTransactionService())
            {
                // A null customerCode is sent as 0.
                viewPOSFindTransactionSearchDTO dto = new viewPOSFindTransactionSearchDTO
                {
                    TransactionStatus = "Complete",
                    CustomerCode = customerCode ?? 0,
                    TransactionTypeId_exclude = 2,//Layaway Transactions
                    ElligableDays = elligibleDays
                };
                allTransactions = viewPOSFindTransactionService.SearchBy(GlobalPM.Instance.PersistenceManager, dto, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

            }

            logGroup += string.Format("{0}Load viewTransactionFullDetail Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(elapsedTime).TotalMilliseconds);
            elapsedTime = DateTime.Now;


            // GroupBy is deferred, so the grouping runs again each time transactionGrouping is
            // enumerated: once for the id list and once in the loop below. Groups come out in the
            // order their first row appears in allTransactions, and that order becomes the order
            // of Transactions.
            IEnumerable<IGrouping<long, viewPOSFindTransaction>> transactionGrouping = allTransactions.GroupBy(x => x.TransactionId);


            EntityList<ReceiptTender> allReceiptTenders = new EntityList<ReceiptTender>();
            using (var receiptTenderService = new EntityServices.Services.ReceiptTenderService())
            {
                // Every group holds at least one row, so First never throws and its TransactionId
                // equals the group key. One call fetches the tenders for all ids rather than one
                // call per transaction.
                allReceiptTenders = receiptTenderService.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, transactionGrouping.Select(x => x.First().TransactionId).ToList(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }

            logGroup += string.Format("{0}Load ReceiptTenders Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(elapsedTime).TotalMilliseconds);
            elapsedTime = DateTime.Now;


            Dictionary<long, string> dicEmployeeUserName = new Dictionary<long, string>();
            using (var employeeService = new EntityServices.Services.viewEmployeeUsernameService())
            {
                EntityServices.DTO.viewEmployeeUsernameSearchDTO employeeDTO = new viewEmployeeUsernameSearchDTO
                {
                    CompanyCode = GlobalPM.Instance.CompanyCode
                };

                EntityList<viewEmployeeUsername> employees = employeeService.SearchBy(GlobalPM.Instance.PersistenceManager, employeeDTO, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                // ToDictionary throws ArgumentException if two rows share an EmployeeId.
                dicEmployeeUserName = employees.ToDictionary(x => x.EmployeeId, y => y.UserName);
            }



            foreach (IGrouping<long, RT2_5.Models.viewPOSFindTransaction> dataGroup in transactionGrouping)
            {
                // The first row of the group supplies the transaction-level values such as
                // TransactionId and TransactionTypeId. The whole group, including this row,
                // becomes the line items.
                RT2_5.Models.viewPOSFindTransaction transaction = dataGroup.FirstOrDefault();

                List<viewPOSFindTransaction> lineItems = dataGroup.ToList();
                // Filters the full tender list separately for each group, so a transaction with no
                // tenders gets an empty list rather than null.
                List<ReceiptTender> receiptTenders = allReceiptTenders.Where(x => x.TransactionId == transaction.TransactionId).ToList();
                PrinterLayout printerLayout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(transaction.TransactionTypeId);

                this.Transactions.Add(new POSTransactionViewModel(transaction, lineItems, receiptTenders, printerLayout, false, false));
            }



            logGroup += string.Format("{0}Build ViewModels Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(elapsedTime).TotalMilliseconds);
            logGroup += string.Format("{0}Transactions Count: {1}, Total Milliseconds: {2}", Environment.NewLine, Transactions?.Count ?? 0, DateTime.Now.Subtract(startTime).TotalMilliseconds);
            // All stage timings go out as one trace message here, so a call that throws in an
            // earlier stage writes no timing at all.
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", logGroup, GlobalPM.Instance.LoggingLevel);

        }

        #region "VIEW Functions"

        /// <summary>
        /// Runs the same pipeline as LoadTransactions but has no customer filter and no employee
        /// lookup. It also excludes returned transactions and, unless showOtherStores is true,
        /// limits the search to GlobalPM's current InvGroupId.
        /// </summary>
        internal void LoadTransactions_days(int elligableDays, bool showOtherStores)
        {
            DateTime starttime = DateTime.Now;
            DateTime elapsedTime = DateTime.Now;

            string logGroup = "LoadTransaction_view_days Timing";

            Transactions.Clear();

            EntityList<viewPOSFindTransaction> allTransactions = new EntityList<viewPOSFindTransaction>();
            using (var viewPOSFindTransactionService = new EntityServices.Services.viewPOSFindTransactionService())
            {
                viewPOSFindTransactionSearchDTO dto = new viewPOSFindTransactionSearchDTO
                {
                    TransactionStatus = "Complete",
                    ElligableDays = elligableDays,
                    TransactionTypeId_exclude = 2,//Layaway Transactions
                    ExcludeReturned = true,
                };
                
               // InvGroupId is set only when other stores are hidden; otherwise the DTO keeps its
               // default value.
               if (!showOtherStores)
                {
                    dto.InvGroupId = GlobalPM.Instance.InvGroupId;
                }


                allTransactions = viewPOSFindTransactionService.SearchBy(GlobalPM.Instance.PersistenceManager, dto, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

            }

            logGroup += string.Format("{0}Load viewTransactionFullDetail Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(elapsedTime).TotalMilliseconds);
            elapsedTime = DateTime.Now;


            IEnumerable<IGrouping<long, viewPOSFindTransaction>> transactionGrouping = allTransactions.GroupBy(x => x.TransactionId);


            EntityList<ReceiptTender> allReceiptTenders = new EntityList<ReceiptTender>();
            using (var receiptTenderService = new EntityServices.Services.ReceiptTenderService())
            {
                // As in LoadTransactions, one tender query covers every grouped transaction id.
                allReceiptTenders = receiptTenderService.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, transactionGrouping.Select(x => x.First().TransactionId).ToList(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }

            logGroup += string.Format("{0}Load ReceiptTender Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(elapsedTime).TotalMilliseconds);
            elapsedTime = DateTime.Now;


            foreach (IGrouping<long, RT2_5.Models.viewPOSFindTransaction> dataGroup in transactionGrouping)
            {
                RT2_5.Models.viewPOSFindTransaction transaction = dataGroup.FirstOrDefault();

                List<viewPOSFindTransaction> lineItems = dataGroup.ToList();
                List<ReceiptTender> receiptTenders = allReceiptTenders.Where(x => x.TransactionId == transaction.TransactionId).ToList();
                PrinterLayout printerLayout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(transaction.TransactionTypeId);

                this.Transactions.Add(new POSTransactionViewModel(transaction, lineItems, receiptTenders, printerLayout, false, false));
            }

            logGroup += string.Format("{0}Cycle Groups Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(elapsedTime).TotalMilliseconds);
            elapsedTime = DateTime.Now;
            // Total time from method entry, covering the view query, the tender query and the
            // building of the view models.
            logGroup += string.Format("{0}LoadTransaction_view_days Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(starttime).TotalMilliseconds);
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", logGroup, GlobalPM.Instance.LoggingLevel);
        }
        #endregion

        /// <summary>
        /// Raises the change notification on each assignment. The load methods in this class fill
        /// Transactions, not this list.
        /// </summary>
        public EntityList<Transaction> TransactionEntities
        {
            get { return _transactionEntities; }
            set
            {
                _transactionEntities = value;
                NotifyPropertyChanged("TransactionEntities");
            }
        }

        /// <summary>
        /// Both load methods clear and refill this same instance rather than assigning a new one,
        /// so bindings see item changes instead of a property change.
        /// </summary>
        public ObservableCollection<EntityServices.ViewModels.TransactionViewModel> Transactions
        {
            get { return _transactions; }
            set
            {
                _transactions = value;
                NotifyPropertyChanged("Transactions");
            }
        }

    }

}
