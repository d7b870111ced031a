using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Reports;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Prints (or previews) the receipt of a saved transaction by its id: the transaction, its lines and tenders are read,
    /// the receipt is laid out for the workstation's receipt printer (roll or letter as its layout says) and printed there.
    /// </summary>
    public class ReceiptPrintUtil
    {
        public static ReceiptPrintUtil Instance { get; } = new ReceiptPrintUtil();

        private CompanyInfo _companyInfo;
        private InvGroup _invGroup;
        private Workstation _workstation;
        private ILoggingService _logger = LoggingService.Instance;
        private QueryStrategy _strategy = QueryStrategy.DataSourceThenCache;
        private ExCoreInfo _exCoreInfo;

        /// <summary>Keeps the store and workstation the receipts are printed for.</summary>
        public void LoadRequiredData(PersistenceManager pm, CompanyInfo companyInfo, CompanySettings companySettings, InvGroup invGroup, Workstation workstation,
            CompanyLabel companyLabel, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            _companyInfo = companyInfo;
            _invGroup = invGroup;
            _workstation = workstation;
            _logger = logger ?? _logger;
            _strategy = strategy ?? _strategy;
            _exCoreInfo = exCoreInfo;
        }

        public void PrintReceipt(PersistenceManager pm, long transactionId, CompanyLabel companyLabel)
        {
            PrintReceipt(pm, transactionId, companyLabel, null);
        }

        public void PrintReceipt(PersistenceManager pm, long transactionId, CompanyLabel companyLabel, string copyLabel)
        {
            var report = Build(pm, transactionId, companyLabel, copyLabel, out var printerName);
            if (report != null)
                PrinterTools.PrintReport(report, printerName, _logger, _exCoreInfo);
        }

        public void PreviewReceipt(PersistenceManager pm, long transactionId, CompanyLabel companyLabel)
        {
            var report = Build(pm, transactionId, companyLabel, null, out _);
            if (report != null)
                PrinterTools.ShowPreviewDialog(report, _logger, _exCoreInfo);
        }

        private ReceiptReportBase Build(PersistenceManager pm, long transactionId, CompanyLabel companyLabel, string copyLabel, out string printerName)
        {
            printerName = null;
            try
            {
                var transaction = EntityTools.GetTransactionById(pm, _strategy, transactionId, _logger, _exCoreInfo);
                if (transaction.IsNullEntity)
                    return null;
                var lines = EntityTools.GetTransactionDetailsTransactionById(pm, _strategy, transactionId, _logger, _exCoreInfo);
                var tenders = EntityTools.GetTransactionReceiptTenders(pm, transactionId, _strategy, _logger, _exCoreInfo);
                var workstation = _workstation ?? EntityTools.One<Workstation>(pm, _strategy, "WorkstationId", transaction.WorkstationId);
                var layout = workstation == null || workstation.IsNullEntity ? null
                    : EntityTools.GetMyWorkstationPrinterLayout(pm, workstation, 1, _strategy, _logger, _exCoreInfo);
                printerName = layout == null || layout.IsNullEntity ? null : layout.PrinterName;
                var printerLayout = layout == null || layout.IsNullEntity ? null : layout.PrinterLayout;
                var consolidate = _invGroup?.ConsolidateReceiptItems ?? false;
                var vm = new TransactionViewModel(transaction, lines.ToList(), tenders.ToList(), printerLayout);
                ReceiptReportBase report = printerLayout != null && !printerLayout.IsNullEntity && printerLayout.Name?.IndexOf("Letter", StringComparison.OrdinalIgnoreCase) >= 0
                    ? new ReceiptLetterReport(printerLayout, true, consolidate)
                    : (ReceiptReportBase)new ReceiptReport(new ReceiptPrintParams { PrinterLayout = printerLayout, ShowStoreName = true, ShowConsolidated = consolidate }, companyLabel);
                report.LoadLogo();
                report.DataSource = new List<TransactionViewModel> { vm };
                report.DisplayName = string.IsNullOrEmpty(copyLabel) ? $"Receipt {transactionId}" : $"Receipt {transactionId} - {copyLabel}";
                return report;
            }
            catch (Exception ex)
            {
                _logger?.LogException(ex, _exCoreInfo);
                return null;
            }
        }
    }
}
