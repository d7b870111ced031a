/*
 * Backs the serial number dialogs. The base form binds the detail rows of a
 * SerialNumberEntryViewModel to a grid in which only the serial can be typed. On OK it checks for
 * blank and repeated serials, then hands the filled rows to the subclass's Apply. Apply looks each
 * serial up through Find and decides whether to refuse it, reuse it, bring it back into stock or
 * create it. When Apply succeeds, the base saves the Changed entities if Options.AllowSave is set,
 * then closes with OK. Otherwise the caller reads the subclass's SaveList and saves it itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RT_CoreUi.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace RT_CoreUi.Forms
{
    /// <summary>How the serial number dialogs behave.</summary>
    public class SerialNumberEntryOptions
    {
        /// <summary>
        /// Only the icon is passed in. The other options start as PromptToEnter true,
        /// AllowSkipEntry false and AllowSave false.
        /// </summary>
        public SerialNumberEntryOptions(Icon icon)
        {
            Icon = icon;
        }

        public Icon Icon { get; }

        /// <summary>Ask first whether to enter the serials now.</summary>
        public bool PromptToEnter { get; set; } = true;

        /// <summary>Rows may be left without a serial.</summary>
        public bool AllowSkipEntry { get; set; }

        /// <summary>The dialog saves what it made before it closes.</summary>
        public bool AllowSave { get; set; }
    }

    /// <summary>A serial number recorded by a receive or defective dialog.</summary>
    public class SerialNumberReceiveViewModel
    {
        public string SerialNumber { get; set; }

        public SerialNumber SerialNumberEntity { get; set; }

        public long ProductId { get; set; }

        public long ReceivingDetailId { get; set; }
    }

    /// <summary>
    /// The shared body of the serial number dialogs: a row per unit with its product and a serial
    /// to enter. OK checks the serials (no row left empty unless skipping is allowed, no serial
    /// twice) and lets the dialog turn them into serial number records.
    /// </summary>
    public abstract class SerialNumberFormBase : XtraForm
    {
        private readonly DataGridView _grid;

        /// <summary>
        /// The grid is bound to a list built from snEntry.Details, but Accept reads the serials
        /// back from Entry.Details, not from the grid.
        /// </summary>
        protected SerialNumberFormBase(string caption, PersistenceManager manager, SerialNumberEntryViewModel snEntry,
            SerialNumberEntryOptions options, ILoggingService loggingService, string loggingLevel)
        {
            Manager = manager;
            Entry = snEntry;
            Options = options;
            Logger = loggingService;
            LoggingLevel = loggingLevel;
            Ui.Dialog(this, caption, 720, 420);
            FormBorderStyle = FormBorderStyle.Sizable;
            if (options?.Icon != null)
            {
                Icon = options.Icon;
            }
            var bar = Ui.ButtonBar(this);
            _grid = Ui.Grid(this, "Sku|SKU", "SkuExtended|SKU Ext", "Description|Description", "Size1|Size 1", "Color|Color", "SerialNumber|Serial Number");
            _grid.BringToFront();
            _grid.ReadOnly = false;
            foreach (DataGridViewColumn column in _grid.Columns)
            {
                // Grid ReadOnly is turned off only so that this loop can reopen one column. Every
                // column except the one named SerialNumber stays read-only.
                column.ReadOnly = column.Name != "SerialNumber";
            }
            _grid.DataSource = snEntry.Details.ToList();
            // OK passes no dialog result, unlike Cancel. The dialog closes only when Accept sets
            // DialogResult itself after a successful Apply.
            AcceptButton = Ui.Button(bar, "OK", 500, 8, 100, (s, e) => Accept());
            CancelButton = Ui.Button(bar, "Cancel", 608, 8, 100, null, DialogResult.Cancel);
        }

        protected PersistenceManager Manager { get; }

        protected SerialNumberEntryViewModel Entry { get; }

        protected SerialNumberEntryOptions Options { get; }

        protected ILoggingService Logger { get; }

        protected string LoggingLevel { get; }

        /// <summary>Turns the entered rows into records; false keeps the dialog open.</summary>
        protected abstract bool Apply(List<SerialNumberEntryDetailViewModel> rows);

        /// <summary>Entities the dialog made or changed, for the save.</summary>
        protected abstract IEnumerable<Entity> Changed { get; }

        /// <summary>The serial record of the product with this serial, or null.</summary>
        protected SerialNumber Find(long productId, string serial)
        {
            // Matches on the product and on the serial ignoring case, so "ab12" finds a record
            // stored as "AB12". It takes the first match, and callers pass the serial already
            // trimmed.
            return Manager.GetEntities<SerialNumber>(QueryStrategy.DataSourceThenCache)
                .FirstOrDefault(s => s.ProductId == productId && string.Equals(s.SerialNumber, serial, StringComparison.OrdinalIgnoreCase));
        }

        protected SerialNumber Create(SerialNumberEntryDetailViewModel row)
        {
            // The record takes its company and store from the entry and its product from the row.
            // The serial is trimmed, so " AB12 " is stored as "AB12".
            return SerialNumber.Create(Manager, Entry.CompanyCode, row.ProductId, Entry.InvGroupId, row.SerialNumber.Trim(), Logger, LoggingLevel);
        }

        private void Accept()
        {
            // Commits the cell still being edited, so a serial typed without leaving the cell is
            // counted.
            _grid.EndEdit();
            var rows = Entry.Details.ToList();
            if (!Options.AllowSkipEntry && rows.Any(r => string.IsNullOrWhiteSpace(r.SerialNumber)))
            {
                Ui.Warn("Enter a serial number on every row.");
                return;
            }

            // Blank rows can only reach this line when AllowSkipEntry is set. They are left out of
            // what Apply sees.
            var entered = rows.Where(r => !string.IsNullOrWhiteSpace(r.SerialNumber)).ToList();
            // Two rows clash only when they have the same product and the same trimmed,
            // upper-cased serial. For product 5, " ab12" and "AB12" clash, while AB12 on products
            // 5 and 6 is allowed. This matches Find's case-insensitive lookup.
            var twice = entered.GroupBy(r => new { r.ProductId, Serial = r.SerialNumber.Trim().ToUpperInvariant() }).FirstOrDefault(g => g.Count() > 1);
            if (twice != null)
            {
                Ui.Warn($"The serial number {twice.Key.Serial} is entered twice.");
                return;
            }

            try
            {
                // Apply shows its own warning when it refuses, so returning here keeps the dialog
                // open without another message.
                if (!Apply(entered))
                {
                    return;
                }

                if (Options.AllowSave)
                {
                    // Without AllowSave nothing is saved here, and the caller takes the changes
                    // from the subclass's SaveList.
                    Manager.SaveChanges(Changed);
                }
                Logger?.LogTrace(GetType().Name, $"{entered.Count} serial numbers {Entry.ActionType}", LoggingLevel);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A failing Apply or save leaves the dialog open with the message, so the user can
                // correct and press OK again.
                Logger?.LogException(ex, LoggingLevel);
                Ui.Warn("The serial numbers could not be recorded: " + ex.Message);
            }
        }
    }

    /// <summary>Serials of the units sold: each is found or recorded and tied to its sale line.</summary>
    public class SerialNumberEntryForm : SerialNumberFormBase
    {
        public SerialNumberEntryForm(PersistenceManager manager, SerialNumberEntryViewModel snEntry, SerialNumberEntryOptions options,
            ILoggingService loggingService, string loggingLevel)
            : base("Enter Serial Numbers", manager, snEntry, options, loggingService, loggingLevel)
        {
        }

        /// <summary>
        /// Holds the same serials as SaveList, in row order, typed as SerialNumber for the caller.
        /// </summary>
        public List<SerialNumber> SerialNumberEntities { get; } = new List<SerialNumber>();

        public EntityList<Entity> SaveList { get; } = new EntityList<Entity>();

        protected override IEnumerable<Entity> Changed
        {
            get { return SaveList; }
        }

        /// <summary>
        /// Each row's serial is either an unsold record found by Find or a new one from Create. It
        /// is marked sold and tied to its sale line through TransactionDetailId.
        /// </summary>
        protected override bool Apply(List<SerialNumberEntryDetailViewModel> rows)
        {
            foreach (var row in rows)
            {
                var serial = Find(row.ProductId, row.SerialNumber.Trim());
                if (serial != null && serial.IsSold)
                {
                    Ui.Warn($"The serial number {row.SerialNumber} is already sold.");
                    // Both lists are emptied on refusal, so a second press of OK starts from no
                    // serials rather than adding to the first attempt.
                    SerialNumberEntities.Clear();
                    SaveList.Clear();
                    return false;
                }

                serial = serial ?? Create(row);
                serial.TransactionDetailId = row.TransactionDetailId;
                serial.IsSold = true;
                SerialNumberEntities.Add(serial);
                SaveList.Add(serial);
            }
            return true;
        }
    }

    /// <summary>
    /// Serials of the units received. A serial in stock already is refused; a new one is left for
    /// the caller to record (SerialNumberEntity null); one on record as sold comes back into stock
    /// here (SerialNumberEntity set).
    /// </summary>
    public class SerialNumberReceiveForm : SerialNumberFormBase
    {
        public SerialNumberReceiveForm(PersistenceManager manager, SerialNumberEntryViewModel snEntry, SerialNumberEntryOptions options,
            ILoggingService loggingService, string loggingLevel)
            : base("Receive Serial Numbers", manager, snEntry, options, loggingService, loggingLevel)
        {
        }

        public List<SerialNumberReceiveViewModel> SaveList { get; } = new List<SerialNumberReceiveViewModel>();

        protected override IEnumerable<Entity> Changed
        {
            // Only serials already on record are saved here. New serials have a null
            // SerialNumberEntity and are left for the caller to create from SerialNumber,
            // ProductId and ReceivingDetailId.
            get { return SaveList.Where(r => r.SerialNumberEntity != null).Select(r => (Entity)r.SerialNumberEntity); }
        }

        protected override bool Apply(List<SerialNumberEntryDetailViewModel> rows)
        {
            // Every row is looked up before any record is changed, so a refusal leaves all records
            // as they were.
            var found = rows.Select(r => new { Row = r, Serial = Find(r.ProductId, r.SerialNumber.Trim()) }).ToList();
            // In stock means on record and not sold. Receiving such a serial again would count the
            // unit twice.
            var inStock = found.FirstOrDefault(f => f.Serial != null && !f.Serial.IsSold);
            if (inStock != null)
            {
                Ui.Warn($"The serial number {inStock.Row.SerialNumber} is already in stock.");
                return false;
            }

            foreach (var f in found)
            {
                if (f.Serial != null)
                {
                    // A serial on record as sold comes back into stock in this entry's store,
                    // whichever store held it before.
                    f.Serial.IsSold = false;
                    f.Serial.InvGroupId = Entry.InvGroupId;
                }
                SaveList.Add(new SerialNumberReceiveViewModel
                {
                    SerialNumber = f.Row.SerialNumber.Trim(),
                    SerialNumberEntity = f.Serial,
                    ProductId = f.Row.ProductId,
                    ReceivingDetailId = f.Row.ReceivingDetailId
                });
            }
            // Rows left blank (where skipping is allowed) come back blank: their units are received without a serial.
            SaveList.AddRange(Entry.Details.Where(r => string.IsNullOrWhiteSpace(r.SerialNumber))
                .Select(r => new SerialNumberReceiveViewModel { SerialNumber = string.Empty, ProductId = r.ProductId, ReceivingDetailId = r.ReceivingDetailId }));
            return true;
        }
    }

    /// <summary>Serials of the units found defective: each must be on record in the store and is marked defective.</summary>
    public class SerialNumberMarkDefectiveForm : SerialNumberFormBase
    {
        public SerialNumberMarkDefectiveForm(PersistenceManager manager, SerialNumberEntryViewModel snEntry, SerialNumberEntryOptions options,
            ILoggingService loggingService, string loggingLevel)
            : base("Mark Serial Numbers Defective", manager, snEntry, options, loggingService, loggingLevel)
        {
        }

        public List<SerialNumberReceiveViewModel> SaveList { get; } = new List<SerialNumberReceiveViewModel>();

        protected override IEnumerable<Entity> Changed
        {
            // Every entry has a record here, because Apply refuses the whole set when any serial
            // is missing.
            get { return SaveList.Select(r => (Entity)r.SerialNumberEntity); }
        }

        protected override bool Apply(List<SerialNumberEntryDetailViewModel> rows)
        {
            var found = rows.Select(r => new { Row = r, Serial = Find(r.ProductId, r.SerialNumber.Trim()) }).ToList();
            // A serial counts as missing when no record is found or when its record belongs to
            // another store.
            var missing = found.FirstOrDefault(f => f.Serial == null || f.Serial.InvGroupId != Entry.InvGroupId);
            if (missing != null)
            {
                Ui.Warn($"The serial number {missing.Row.SerialNumber} is not on record in this store.");
                return false;
            }

            foreach (var f in found)
            {
                // The saved entry takes the serial as stored on the record rather than as typed.
                // It carries no ReceivingDetailId.
                f.Serial.IsDefective = true;
                SaveList.Add(new SerialNumberReceiveViewModel
                {
                    SerialNumber = f.Serial.SerialNumber,
                    SerialNumberEntity = f.Serial,
                    ProductId = f.Row.ProductId
                });
            }
            return true;
        }
    }

    /// <summary>
    /// Serials of the units of a transfer. Shipped: each must be in stock here and is tied to its
    /// transfer line. Received: each must be on record and unsold, and moves to the receiving store.
    /// </summary>
    public class SerialNumberTransferForm : SerialNumberFormBase
    {
        public SerialNumberTransferForm(PersistenceManager manager, SerialNumberEntryViewModel snEntry, SerialNumberEntryOptions options,
            ILoggingService loggingService, string loggingLevel)
            : base("Transfer Serial Numbers", manager, snEntry, options, loggingService, loggingLevel)
        {
        }

        public EntityList<Entity> SaveList { get; } = new EntityList<Entity>();

        protected override IEnumerable<Entity> Changed
        {
            get { return SaveList; }
        }

        protected override bool Apply(List<SerialNumberEntryDetailViewModel> rows)
        {
            // A non-zero TransferInvGroupId means the units are being received at that store; 0
            // means they are being shipped from Entry.InvGroupId.
            var receiving = Entry.TransferInvGroupId != 0;
            // The row's own SerialNumberEntity is reused only while its serial still equals the
            // typed one, ignoring case. A row whose serial was changed to another number is looked
            // up fresh.
            var found = rows.Select(r => new
            {
                Row = r,
                Serial = r.SerialNumberEntity != null && string.Equals(r.SerialNumberEntity.SerialNumber, r.SerialNumber.Trim(), StringComparison.OrdinalIgnoreCase)
                    ? r.SerialNumberEntity
                    : Find(r.ProductId, r.SerialNumber.Trim())
            }).ToList();
            // Both directions refuse serials that are unknown or sold. Shipping also refuses
            // serials held by another store, while receiving accepts them from any store.
            var missing = found.FirstOrDefault(f => f.Serial == null || f.Serial.IsSold || (!receiving && f.Serial.InvGroupId != Entry.InvGroupId));
            if (missing != null)
            {
                Ui.Warn(receiving
                    ? $"The serial number {missing.Row.SerialNumber} is not on record as in stock."
                    : $"The serial number {missing.Row.SerialNumber} is not in stock in this store.");
                return false;
            }

            foreach (var f in found)
            {
                // Each serial is tied to its transfer line. On receiving it also moves to the
                // receiving store.
                f.Serial.TransferDetailId = f.Row.TransferDetailId;
                if (receiving)
                {
                    f.Serial.InvGroupId = Entry.TransferInvGroupId;
                }
                SaveList.Add(f.Serial);
            }
            return true;
        }
    }
}
