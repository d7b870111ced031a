/*
 * Turns a saved Transaction into a list of ReceiptLine rows and renders them with a small
 * roll-paper report, which is then printed or shown in the preview dialog. The shared Instance
 * keeps what LoadRequiredData was given. Output reuses the cached workstation and inventory group
 * only when their ids match the transaction's and queries them otherwise, so a receipt from
 * another workstation still gets its own store details. Any failure while loading or printing is
 * logged, never thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Prints a saved sale's receipt on the workstation's sales receipt printer, or shows it when the workstation has
    /// none. The store, workstation and logger come from LoadRequiredData; until it has run they are taken from the
    /// transaction itself.
    /// </summary>
    public class ReceiptPrintUtil
    {
        /// <summary>
        /// A single shared instance, so what LoadRequiredData stores is seen by every caller
        /// printing through it.
        /// </summary>
        public static ReceiptPrintUtil Instance { get; } = new ReceiptPrintUtil();

        private CompanyInfo _companyInfo;
        private InvGroup _invGroup;
        private Workstation _workstation;
        private CompanyLabel _companyLabel;
        private ILoggingService _logger;
        /// <summary>
        /// Used for every query here; a null strategy passed to LoadRequiredData also falls back to
        /// Normal.
        /// </summary>
        private QueryStrategy _strategy = QueryStrategy.Normal;
        private ExCoreInfo _exCoreInfo;

        /// <summary>Keeps what the receipts of this workstation print with: store, workstation, labels and logger.</summary>
        public void LoadRequiredData(PersistenceManager pm, CompanyInfo companyInfo, CompanySettings companySettings, InvGroup invGroup, Workstation workstation,
            CompanyLabel companyLabel, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            _companyInfo = companyInfo;
            _invGroup = invGroup;
            _workstation = workstation;
            _companyLabel = companyLabel;
            _logger = logger;
            _strategy = strategy ?? QueryStrategy.Normal;
            _exCoreInfo = exCoreInfo;
        }

        /// <summary>Prints the receipt; copyLabel heads the card slips ("Customer Copy", "Merchant Copy", "Reprint").</summary>
        public void PrintReceipt(PersistenceManager pm, long transactionId, CompanyLabel companyLabel, string copyLabel = "Customer Copy")
        {
            Output(pm, transactionId, companyLabel, copyLabel, false);
        }

        public void PreviewReceipt(PersistenceManager pm, long transactionId, CompanyLabel companyLabel)
        {
            Output(pm, transactionId, companyLabel, "Customer Copy", true);
        }

        private void Output(PersistenceManager pm, long transactionId, CompanyLabel companyLabel, string copyLabel, bool preview)
        {
            try
            {
                var transaction = EntityTools.One<Transaction>(pm, _strategy, "Id", transactionId);
                // When the lookup gives the null entity, nothing is printed or shown.
                if (transaction.IsNullEntity)
                    return;
                var workstation = _workstation != null && _workstation.WorkstationId == transaction.WorkstationId ? _workstation
                    : EntityTools.One<Workstation>(pm, _strategy, "WorkstationId", transaction.WorkstationId);
                var invGroup = _invGroup != null && _invGroup.InvGroupId == transaction.InvGroupId ? _invGroup
                    : EntityTools.One<InvGroup>(pm, _strategy, "InvGroupId", transaction.InvGroupId);
                // The cached company info is used whenever it is set, even for a transaction with
                // another company code.
                var companyInfo = _companyInfo ?? EntityTools.One<CompanyInfo>(pm, _strategy, "CompanyCode", transaction.CompanyCode);
                // A company label passed in takes precedence over the stored one. The report is
                // disposed once it has been printed or previewed.
                using (var report = new ReceiptPrintout { DataSource = BuildLines(pm, transaction, companyInfo, invGroup, companyLabel ?? _companyLabel, copyLabel) })
                {
                    // No printer name sends the receipt to the preview dialog. That happens in
                    // preview mode, for an unknown workstation, or when no printer name is
                    // configured.
                    var printerName = preview || workstation.IsNullEntity ? null : ReceiptPrinter(pm, workstation);
                    if (string.IsNullOrWhiteSpace(printerName))
                        PrinterTools.ShowPreviewDialog(report, _logger, _exCoreInfo);
                    else
                        PrinterTools.PrintReport(report, printerName, _logger, _exCoreInfo);
                }
            }
            catch (Exception ex)
            {
                _logger?.LogException(ex, _exCoreInfo);
            }
        }

        /// <summary>The printer of the workstation's sales receipt layout, else the workstation's own printer.</summary>
        private string ReceiptPrinter(PersistenceManager pm, Workstation workstation)
        {
            var layout = EntityTools.Query<WorkstationPrinterLayout>(pm, _strategy, "WorkstationId", workstation.WorkstationId)
                .FirstOrDefault(l => l.PrinterLayoutId == workstation.SalesReceiptLayoutId && l.IsEnabled);
            // A matching layout with a blank printer name falls back to the workstation's own
            // printer, just as a missing or disabled one does.
            return !string.IsNullOrWhiteSpace(layout?.PrinterName) ? layout.PrinterName : workstation.PrinterName;
        }

        private static List<ReceiptLine> BuildLines(PersistenceManager pm, Transaction t, CompanyInfo companyInfo, InvGroup invGroup, CompanyLabel label, string copyLabel)
        {
            var lines = new List<ReceiptLine>();
            // Amounts are preformatted as currency in the current culture. A line without an
            // amount keeps a null Amount, so the right column stays empty.
            void Add(string text, decimal? amount = null) => lines.Add(new ReceiptLine { Text = text, Amount = amount?.ToString("C") });
            // The heading tries the group's receipt display name, then its display name, then its
            // group name. Without a group it is the company name, and no address lines follow.
            Add(invGroup.IsNullEntity ? companyInfo?.CompanyName : invGroup.RecDisplayName ?? invGroup.DisplayName ?? invGroup.InvGroupName);
            if (!invGroup.IsNullEntity)
            {
                Add(invGroup.Address1);
                Add($"{invGroup.City}, {invGroup.State} {invGroup.Zip}");
                Add(invGroup.Phone);
            }
            Add(string.Empty);
            Add($"{t.TransactionType?.Display} {t.TransactionNumber}".Trim());
            // Without an EndDate, the start time is printed.
            Add((t.EndDate ?? t.StartDate).ToString("g"));
            if (!t.Customer.IsNullEntity)
                Add("Customer: " + (t.Customer.FullName ?? $"{t.Customer.FirstName} {t.Customer.LastName}"));
            if (label != null && label.HeaderUdf1Show && !string.IsNullOrWhiteSpace(t.HeaderUdf1))
                Add($"{label.HeaderUdf1Label}: {t.HeaderUdf1}");
            if (label != null && label.HeaderUdf2Show && !string.IsNullOrWhiteSpace(t.HeaderUdf2))
                Add($"{label.HeaderUdf2Label}: {t.HeaderUdf2}");
            if (t.IsVoided)
                Add("*** VOIDED ***");
            Add(string.Empty);
            // Voided detail lines are left off, while a voided transaction still prints, under its
            // VOIDED banner.
            foreach (var detail in t.TransactionDetails.Where(d => !d.IsVoided))
            {
                var product = detail.Product;
                // Flash items, and lines whose product is the null entity, print FlashDescription
                // instead of SKU and description.
                var description = detail.IsFlashItem || product.IsNullEntity ? detail.FlashDescription : $"{product.Sku} {product.Description}";
                Add($"{detail.Quantity} {description}", detail.TotalLineItemPrice);
                if (detail.DiscountAmount != 0)
                    Add("   Discount " + detail.DiscountReason, -detail.DiscountAmount);
                if (!string.IsNullOrWhiteSpace(detail.SerialNumber))
                    Add("   SN: " + detail.SerialNumber);
            }
            Add(string.Empty);
            Add("Subtotal", t.Subtotal);
            if (t.TotalDiscounts != 0)
                Add("Discounts", -t.TotalDiscounts);
            Add("Tax", t.Taxes);
            if (t.CashAdvantageAmt != 0)
                Add("Card Surcharge", t.CashAdvantageAmt);
            // The card surcharge is added on top of Total: 18.50 plus 0.50 prints a total of
            // 19.00.
            Add("Total", t.Total + t.CashAdvantageAmt);
            // Refunded tenders are neither printed nor counted toward change.
            var tenders = t.ReceiptTenders.Where(r => !r.IsRefunded).ToList();
            foreach (var tender in tenders)
            {
                Add(tender.TenderType, tender.Amount);
                foreach (var charge in tender.ReceiptCharges.Where(c => !c.Voided))
                {
                    Add($"   {charge.CardType} {charge.MaskedCardNumber} {charge.EntryMethod}".TrimEnd());
                    Add($"   Auth: {charge.ApprovalCode}  Inv: {charge.InvoiceNumber}");
                    // Printed under every card charge, so each slip shows whose copy it is; a
                    // blank label adds no line.
                    if (!string.IsNullOrWhiteSpace(copyLabel))
                        Add("   " + copyLabel);
                }
            }
            // Change is how far the printed tenders exceed the surcharged total. A 20.00 tender
            // against 19.00 prints Change 1.00, while an exact or short payment prints no change
            // line.
            var change = tenders.Sum(r => r.Amount) - (t.Total + t.CashAdvantageAmt);
            if (change > 0)
                Add("Change", change);
            // Only notes that are not blank are printed, in order from 1 to 4.
            foreach (var note in new[] { t.Notes1, t.Notes2, t.Notes3, t.Notes4 }.Where(n => !string.IsNullOrWhiteSpace(n)))
                Add(note);
            return lines;
        }

        /// <summary>One printed line of a receipt: its text and, right aligned, its amount.</summary>
        public class ReceiptLine
        {
            /// <summary>
            /// The report binds to these property names through [Text] and [Amount], so the names
            /// must stay in step with those bindings.
            /// </summary>
            public string Text { get; set; }

            public string Amount { get; set; }
        }

        /// <summary>The receipt on a 40-column roll: one line of text and amount per row.</summary>
        private class ReceiptPrintout : XtraReport
        {
            public ReceiptPrintout()
            {
                // RollPaper makes the page as long as its content, so a receipt of any length
                // comes out as one continuous strip.
                RollPaper = true;
                // The two labels take 200 plus 80 units. With the 20-unit left and right margins
                // that makes 320, which fits inside the 330-unit page width.
                PageWidth = 330;
                Margins = new DevExpress.Drawing.DXMargins(20, 20, 20, 20);
                var detail = new DetailBand { HeightF = 18 };
                // The text label may grow and wrap, so a long description takes extra height
                // instead of running into the amount column.
                var text = new XRLabel { BoundsF = new RectangleF(0, 0, 200, 18), CanGrow = true, Multiline = true };
                text.ExpressionBindings.Add(new ExpressionBinding("Text", "[Text]"));
                var amount = new XRLabel { BoundsF = new RectangleF(200, 0, 80, 18), TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight };
                amount.ExpressionBindings.Add(new ExpressionBinding("Text", "[Amount]"));
                detail.Controls.Add(text);
                detail.Controls.Add(amount);
                Bands.Add(detail);
            }
        }
    }
}
