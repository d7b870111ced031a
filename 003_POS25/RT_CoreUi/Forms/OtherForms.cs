/*
 * Smaller dialogs for sales, printing and workstation setup, each built through Ui calls. Most
 * only collect input and expose it through properties that are read after the dialog closes.
 * LabelPrintDialog prints through LabelPrinter and closes only when printing reports success, and
 * DebugLogViewer rereads a log file on demand. LookAndFeelSettings changes the program's default
 * skin, and WorkstationSettings saves the edited workstation through the persistence manager,
 * rejecting pending changes when the save fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Forms.ProductForms;
using PrinterLayoutViewModel = RT_CoreUi.ViewModels.PrinterLayoutViewModel;
using SelectPrintParams = RT_CoreUi.ViewModels.SelectPrintParams;

namespace RT_CoreUi.Forms
{
    /// <summary>The audit trail of a transaction, newest first.</summary>
    public class ManageTransactionAudits : XtraForm
    {
        public ManageTransactionAudits(List<TransactionAuditViewModel> audits, PersistenceManager pm)
        {
            Ui.Dialog(this, "Transaction Audits", 760, 420);
            FormBorderStyle = FormBorderStyle.Sizable;
            var bar = Ui.ButtonBar(this);
            var grid = Ui.Grid(this);
            // Columns come from the view model's public properties, so adding a property to it
            // adds a column here.
            grid.AutoGenerateColumns = true;
            grid.BringToFront();
            grid.DataSource = audits;
            AcceptButton = Ui.Button(bar, "Close", 644, 8, 100, null, DialogResult.OK);
        }
    }

    /// <summary>Takes the note of a sale line, no longer than the column holds.</summary>
    public class LineItemNotesPrompt : XtraForm
    {
        private readonly MemoEdit _txtNote;

        public LineItemNotesPrompt(string notes, int maxLength)
        {
            Ui.Dialog(this, "Item Notes", 440, 250);
            _txtNote = Ui.Memo(this, 16, 16, 408, 170);
            _txtNote.Text = notes;
            // A length of zero or less sets no limit and leaves the editor's own maximum in place.
            if (maxLength > 0)
            {
                _txtNote.Properties.MaxLength = maxLength;
            }
            // The note is trimmed; after Cancel, EnteredNote stays null.
            AcceptButton = Ui.Button(this, "OK", 214, 200, 100, (s, e) => EnteredNote = _txtNote.Text.Trim(), DialogResult.OK);
            CancelButton = Ui.Button(this, "Cancel", 324, 200, 100, null, DialogResult.Cancel);
        }

        public string EnteredNote { get; private set; }

        public void SetFontFamily(string fontFamily)
        {
            Utilities.FontUtility.SetDefaultFont(_txtNote, fontFamily);
        }
    }

    /// <summary>Asks how many of a line's units to split off onto a line of their own.</summary>
    public class SalesQtySplitPrompt : XtraForm
    {
        public SalesQtySplitPrompt(decimal quantity)
        {
            // At least one unit stays on the original line. A quantity of 5 allows at most 4, 2.5
            // rounds up to 3 and allows 2, and 1 or less allows 0.
            var most = Math.Max(0, decimal.Ceiling(quantity) - 1);
            Ui.Dialog(this, "Split Quantity", 340, 150);
            Ui.Label(this, $"Units to split off (1 to {most}):", 16, 16);
            var spin = new NumericUpDown { Location = new Point(16, 44), Width = 120, Minimum = 0, Maximum = most };
            // The start value is 1 when a split is possible. With a maximum of 0 the box is held
            // at 0 and OK returns 0.
            spin.Value = spin.Maximum >= 1 ? 1 : 0;
            Controls.Add(spin);
            AcceptButton = Ui.Button(this, "OK", 114, 96, 100, (s, e) => SplitQuantity = (int)spin.Value, DialogResult.OK);
            CancelButton = Ui.Button(this, "Cancel", 224, 96, 100, null, DialogResult.Cancel);
        }

        public int SplitQuantity { get; private set; }
    }

    /// <summary>Shows the labels to print for a transfer and prints them.</summary>
    public class LabelPrintDialog : XtraForm
    {
        public LabelPrintDialog(List<ProductLabelViewModel> labels, PersistenceManager pm, ILoggingService logger, string loggingLevel)
        {
            Ui.Dialog(this, "Print Labels", 620, 380);
            var bar = Ui.ButtonBar(this);
            var grid = Ui.Grid(this, "Sku|SKU", "Description|Description", "Price|Price|C", "LabelCount|Labels");
            grid.BringToFront();
            grid.DataSource = labels;
            AcceptButton = Ui.Button(bar, "Print", 400, 8, 100, (s, e) =>
            {
                // Fields are read by property name through reflection. A missing property gives
                // empty text or, for Price, a null that becomes 0, and the label count goes
                // through Convert.ToInt32.
                var toPrint = labels.Select(l => new LabelPrinter.Label(l.StoreName, Text(l, "Description"), Text(l, "Sku"),
                    Convert.ToDecimal(Value(l, "Price") ?? 0m), Convert.ToInt32(l.LabelCount)));
                // The dialog closes with OK only when Print reports success. Otherwise it stays
                // open for another try and nothing is logged.
                if (LabelPrinter.Print(toPrint, logger, null))
                {
                    logger?.LogTrace("LabelPrintDialog", $"Printed labels for {labels.Count} products", loggingLevel);
                    DialogResult = DialogResult.OK;
                }
            });
            CancelButton = Ui.Button(bar, "Close", 508, 8, 100, null, DialogResult.Cancel);
        }
    
        private static object Value(object row, string property)
        {
            // Returns null when the row's type has no public property of that name.
            return row.GetType().GetProperty(property)?.GetValue(row, null);
        }

        private static string Text(object row, string property)
        {
            return Convert.ToString(Value(row, property));
        }
    }

    /// <summary>
    /// Picks the receipt layout, the printer and the number of copies when the workstation has no
    /// layout set or asks every time.
    /// </summary>
    public class SelectPrintOptionsPrompt : XtraForm
    {
        private readonly ComboBox _layouts = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 16), Width = 290 };
        private readonly ComboBox _printers = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 52), Width = 290 };
        /// <summary>
        /// Copies is held between 1 and 20.
        /// </summary>
        private readonly NumericUpDown _copies = new NumericUpDown { Location = new Point(110, 88), Width = 80, Minimum = 1, Maximum = 20, Value = 1 };

        public SelectPrintOptionsPrompt(SelectPrintParams printParams)
        {
            Ui.Dialog(this, "Print Options", 420, 170);
            Ui.Label(this, "Layout", 16, 20);
            Ui.Label(this, "Printer", 16, 56);
            Ui.Label(this, "Copies", 16, 92);
            Controls.AddRange(new Control[] { _layouts, _printers, _copies });
            _layouts.DisplayMember = nameof(PrinterLayoutViewModel.Name);
            // A null layout list is treated as empty.
            foreach (var layout in printParams.printerLayouts ?? new List<PrinterLayoutViewModel>())
            {
                _layouts.Items.Add(layout);
            }
            // The layout whose Id equals DefaultLayoutId is preselected; otherwise the first
            // layout is, and if there are none, nothing is.
            _layouts.SelectedItem = _layouts.Items.Cast<PrinterLayoutViewModel>().FirstOrDefault(l => l.Id == printParams.DefaultLayoutId)
                ?? _layouts.Items.Cast<object>().FirstOrDefault();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                _printers.Items.Add(printer);
            }
            // A new PrinterSettings names the system default printer. If that printer is not in
            // the installed list, the selection stays empty and the first printer is taken
            // instead.
            _printers.SelectedItem = new PrinterSettings().PrinterName;
            if (_printers.SelectedIndex < 0 && _printers.Items.Count > 0)
            {
                _printers.SelectedIndex = 0;
            }
            AcceptButton = Ui.Button(this, "Print", 194, 122, 100, (s, e) =>
            {
                // Print is refused while no layout is selected, which is always the case when the
                // list is empty.
                if (SelectedLayout == null)
                {
                    Ui.Warn("Choose a layout.");
                    return;
                }
                DialogResult = DialogResult.OK;
            });
            CancelButton = Ui.Button(this, "Cancel", 304, 122, 100, null, DialogResult.Cancel);
        }

        public PrinterLayoutViewModel SelectedLayout
        {
            get { return _layouts.SelectedItem as PrinterLayoutViewModel; }
        }

        public string SelectedPrinterName
        {
            // Empty when no printer is installed.
            get { return _printers.SelectedItem as string ?? string.Empty; }
        }

        public int Copies
        {
            get { return (int)_copies.Value; }
        }
    }

    /// <summary>Shows the program's debug log file, newest lines last.</summary>
    public class DebugLogViewer : XtraForm
    {
        public DebugLogViewer(string logFilePath)
        {
            Ui.Dialog(this, "Debug Log - " + logFilePath, 860, 520);
            FormBorderStyle = FormBorderStyle.Sizable;
            var bar = Ui.ButtonBar(this);
            var memo = new MemoEdit { Dock = DockStyle.Fill };
            memo.Properties.ReadOnly = true;
            Controls.Add(memo);
            memo.BringToFront();
            memo.Text = ReadLog(logFilePath);
            // Refresh rereads the file, so lines written since the viewer opened appear.
            Ui.Button(bar, "Refresh", 632, 8, 100, (s, e) => memo.Text = ReadLog(logFilePath));
            CancelButton = Ui.Button(bar, "Close", 740, 8, 100, null, DialogResult.Cancel);
        }

        public void SetLogo(Icon logo)
        {
            Ui.SetLogo(this, logo);
        }

        private static string ReadLog(string path)
        {
            try
            {
                // The path may name a folder or a file. For a folder, the newest file by last
                // write time whose name starts with Debuglog, in any case, is read.
                var file = Directory.Exists(path)
                    ? Directory.GetFiles(path).Where(f => Path.GetFileName(f).StartsWith("Debuglog", StringComparison.OrdinalIgnoreCase)).OrderByDescending(File.GetLastWriteTime).FirstOrDefault()
                    : path;
                // A folder with no matching file, or a missing file, yields a message in place of
                // the log.
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                {
                    return "No debug log at " + path;
                }

                // Opening with FileShare.ReadWrite lets the log be read while another writer still
                // holds it open.
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (IOException ex)
            {
                // Only I/O errors are turned into a message; others, such as denied access to the
                // folder, still propagate.
                return "The debug log could not be read: " + ex.Message;
            }
        }
    }

    /// <summary>Picks the skin the program's windows are drawn with and keeps it for this user.</summary>
    public class LookAndFeelSettings : XtraForm
    {
        public LookAndFeelSettings()
        {
            Ui.Dialog(this, "Look and Feel", 360, 150);
            Ui.Label(this, "Skin", 16, 20);
            var skins = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 16), Width = 260 };
            skins.Items.AddRange(new object[] { "The Bezier", "Office 2019 Colorful", "Office 2019 White", "Basic", "DevExpress Style" });
            // The current skin is preselected only when it is one of the listed names; otherwise
            // nothing is selected.
            skins.SelectedItem = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
            Controls.Add(skins);
            AcceptButton = Ui.Button(this, "Apply", 134, 100, 100, (s, e) =>
            {
                // With nothing selected, the skin is left as it is.
                if (skins.SelectedItem is string skin)
                {
                    // SetSkinStyle changes the program-wide default look and feel, so windows that
                    // use it pick up the new skin.
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(skin);
                }
            }, DialogResult.OK);
            CancelButton = Ui.Button(this, "Cancel", 244, 100, 100, null, DialogResult.Cancel);
        }
    }

    /// <summary>
    /// The settings of this workstation that a manager may change: its name, its receipt printer
    /// and its logging level.
    /// </summary>
    public class WorkstationSettings : XtraForm
    {
        public WorkstationSettings(PersistenceManager pm, InvGroup invGroup, Workstation workstation, ILoggingService logger,
            QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            // With no inventory group, the title ends after the dash.
            Ui.Dialog(this, "Workstation Settings - " + invGroup?.DisplayName, 420, 200);
            Ui.Label(this, "Name", 16, 20);
            var txtName = Ui.Text(this, 160, 16, 240);
            txtName.Text = workstation.WorkstationName;
            Ui.Label(this, "Receipt printer", 16, 56);
            var printers = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(160, 52), Width = 240 };
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                printers.Items.Add(printer);
            }
            // A stored printer that is not installed leaves the list without a selection.
            printers.SelectedItem = workstation.PrinterName;
            Controls.Add(printers);
            Ui.Label(this, "Logging level", 16, 92);
            var levels = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(160, 88), Width = 120 };
            levels.Items.AddRange(new object[] { "TRACE", "DEBUG", "INFO", "WARN", "ERROR" });
            // A null logging level shows as TRACE, and a stored level that is not in the list
            // leaves no selection.
            levels.SelectedItem = workstation.LoggingLevel ?? "TRACE";
            Controls.Add(levels);
            AcceptButton = Ui.Button(this, "Save", 194, 150, 100, (s, e) =>
            {
                try
                {
                    workstation.WorkstationName = txtName.Text.Trim();
                    // With no printer selected the stored printer name is kept, while an
                    // unselected logging level is saved as null.
                    workstation.PrinterName = printers.SelectedItem as string ?? workstation.PrinterName;
                    workstation.LoggingLevel = levels.SelectedItem as string;
                    pm.SaveChanges(new[] { workstation });
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // A failed save rejects the manager's pending changes, logs the error and
                    // keeps the dialog open for another try.
                    pm.RejectChanges();
                    logger?.LogException(ex, exCoreInfo);
                    Ui.Warn("The settings could not be saved: " + ex.Message);
                }
            });
            CancelButton = Ui.Button(this, "Cancel", 304, 150, 100, null, DialogResult.Cancel);
        }
    }
}
