using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Models;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.ViewModels
{
    public partial class TransactionViewModel
    {
        public void SetBillToAddressInfo(AddressViewModel address)
        {
            BillToAddress = address;
            NotifyPropertyChanged(nameof(BillToAddress));
        }

        public void SetShipToAddressInfo(AddressViewModel address)
        {
            ShipToAddress = address;
            NotifyPropertyChanged(nameof(ShipToAddress));
        }

        /// <summary>Whether the receipt shows the extended SKU (the layout's choice).</summary>
        public void SetShowSkuExt(bool showSkuExt)
        {
            ShowSkuExt = showSkuExt;
        }

        /// <summary>The captions the receipt prints before the transaction's four notes and its long note.</summary>
        public void SetNotesLabelValues(string notes1Label, string notes2Label, string notes3Label, string notes4Label, string notesLongLabel)
        {
            Notes1Label = notes1Label;
            Notes2Label = notes2Label;
            Notes3Label = notes3Label;
            Notes4Label = notes4Label;
            NotesLongLabel = notesLongLabel;
        }
    }

    public partial class PrintableWorkOrderViewModel
    {
        public void LoadPrintSettings(WorkOrderPrintSetting settings)
        {
            PrintSettings = settings;
        }

        public void SetPreferPrintSku(bool preferSku)
        {
            PreferPrintSku = preferSku;
        }
    }

    public partial class ReceivingViewModel
    {
        public void LoadSerialNumbers(List<viewSerialNumberAuditViewModel> serials)
        {
            SerialNumbers = serials ?? new List<viewSerialNumberAuditViewModel>();
        }
    }

    public partial class TransactionDetailViewModel
    {
        /// <summary>A stored line of a transaction with the descriptions of its product.</summary>
        public TransactionDetailViewModel(TransactionDetail detail)
            : this((object)detail)
        {
            var product = detail.Product;
            if (product == null || product.IsNullEntity)
                return;
            ProductSku = product.Sku;
            ProductSkuExtended = product.SkuExtended;
            ProductDescription = product.Description;
            ProductSize1 = product.Size1;
            ProductSize2 = product.Size2;
            ProductColor = product.Color;
            EnableSN = product.EnableSN;
            EnforceSN = product.EnforceSN;
        }

        public void LoadSerialNumbers(List<viewSerialNumberAuditViewModel> serials)
        {
            SerialNumbers = (serials ?? new List<viewSerialNumberAuditViewModel>()).Select(s => new SerialNumberPrintViewModel(s)).ToList();
        }
    }

    public partial class TransferDetailBaseViewModel
    {
        public void LoadSerialNumbers(List<viewSerialNumberAuditViewModel> serials)
        {
            SerialNumbers = serials ?? new List<viewSerialNumberAuditViewModel>();
        }
    }

    public partial class ReceivingDetailViewModel
    {
        public void LoadSerialNumbers(List<viewSerialNumberAuditViewModel> serials)
        {
            SerialNumbers = serials ?? new List<viewSerialNumberAuditViewModel>();
        }

        /// <summary>
        /// Spreads the document's freight and discount over this line by its share of the document's cost, and sets the
        /// line's new cost from them as the company includes freight and discount in cost.
        /// </summary>
        public void SetFreightAndDiscountSpread(decimal totalCost, decimal freight, decimal discount, CompanyInfo companyInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var lineCost = Cost * QuantityReceived;
            var share = totalCost == 0 ? 0 : lineCost / totalCost;
            FreightSpreadPercent = share;
            DiscountSpreadPercent = share;
            var perUnit = QuantityReceived == 0 ? 0 : 1 / QuantityReceived;
            NewCost = Cost + (companyInfo?.IncludeFreightInCost == true ? freight * share * perUnit : 0) - (companyInfo?.IncludeDiscountInCost == true ? discount * share * perUnit : 0);
            logger?.LogTrace("Receiving", $"Line cost {lineCost} share {share:P2} new cost {NewCost}", exCoreInfo?.LoggingLevel);
        }
    }

    public partial class VendorProductOrderViewModel
    {
        public void LoadSerialNumbers(List<viewSerialNumberAuditViewModel> serials)
        {
            SerialNumbers = serials ?? new List<viewSerialNumberAuditViewModel>();
        }

        /// <summary>Spreads the document's freight and discount over this line by its share of the cost, as the company counts them in cost.</summary>
        public void SetFreightAndDiscountSpread(decimal totalCost, decimal freight, decimal discount, bool includeDiscountInCost, bool includeFreightInCost)
        {
            var lineCost = Cost * Quantity;
            var share = totalCost == 0 ? 0 : lineCost / totalCost;
            var perUnit = Quantity == 0 ? 0 : 1 / Quantity;
            FreightSpread = freight * share;
            DiscountSpread = discount * share;
            NewCost = Cost + (includeFreightInCost ? FreightSpread * perUnit : 0) - (includeDiscountInCost ? DiscountSpread * perUnit : 0);
        }
    }

    public partial class StoreTimecardViewModel
    {
        /// <summary>Takes the query's timecards as the rows of the screen.</summary>
        public void RunTimecardQuery(EntityList<Timecard> timecards)
        {
            TimecardEntities = timecards ?? new EntityList<Timecard>();
            Timecards = TimecardEntities.Select(t => new TimeCardBaseViewModel(t)).ToList();
        }

        /// <summary>Deletes the selected timecard and saves the deletion; an open card's employee is then clocked out.</summary>
        public void RemoveSelectedTimecard()
        {
            var entity = TimecardEntities?.FirstOrDefault(t => t.Id == SelectedTimecard?.Id);
            if (entity == null)
                return;
            var pm = entity.PersistenceManager;
            var employee = Utilities.EntityTools.GetEmployeeById(pm, entity.EmployeeId, QueryStrategy.Normal);
            if (entity.ClockOutDateTime == null)
                employee.IsClockedIn = false;
            entity.Delete();
            pm?.SaveChanges(new Entity[] { entity, employee });
            TimecardEntities.Remove(entity);
            Timecards.Remove(SelectedTimecard);
            SelectedTimecard = null;
        }
    }

    public partial class SearchStylesViewModel
    {
        /// <summary>Reads the style items (products grouped by SKU, stocked ones only) of the vendor and store chosen, newest first.</summary>
        public void GetAllStyleItems(PersistenceManager pm, long companyCode, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            try
            {
                Vendor = VendorId > 0 ? EntityTools.GetVendorById(pm, strategy, VendorId, logger, loggingLevel) : null;
                Location = string.IsNullOrEmpty(LocationName) ? null
                    : EntityTools.Query<InvGroup>(pm, strategy, "CompanyCode", companyCode).FirstOrDefault(g => g.DisplayName == LocationName);
                var products = EntityTools.Query<Product>(pm, strategy, "CompanyCode", companyCode).Where(p => !p.Inactive && !p.IsNonInventory);
                if (VendorId > 0)
                    products = products.Where(p => p.PrimaryVendorId == VendorId);
                Styles = products.GroupBy(p => p.Sku).Select(g => new StyleViewModel(g.First())).ToList();
                logger?.LogTrace("SearchStyles", $"{Styles.Count} styles", loggingLevel);
            }
            catch (PersistenceServerException ex)
            {
                logger?.LogException(ex, loggingLevel);
            }
        }
    }


    public partial class POInvoiceViewModel
    {
        /// <summary>The invoice row this view model was built from.</summary>
        public POInvoice GetEntity()
        {
            return Entity;
        }
    }
}

namespace EntityServices.ViewModels
{
    public partial class StyleViewModel
    {
        public StyleViewModel(object source)
        {
            CopyFrom(source);
        }
    }

    public partial class SpeedMenuPageViewModel
    {
        public SpeedMenuPageViewModel(object source)
        {
            CopyFrom(source);
        }
    }
}

namespace EntityServices.ViewModels
{
    public partial class TransactionViewModel
    {
        public TransactionViewModel()
        {
        }

        /// <summary>
        /// Builds a receipt's view of a transaction from what the caller has at hand, in any of the orders the screens pass it:
        /// the header row (Transaction or a transaction view row), the lists of its lines, tenders and shipping details, the
        /// cashier's user name, the printer layout (whether the receipt shows the extended SKU) and the options flags.
        /// </summary>
        public TransactionViewModel(object transaction, object second = null, object third = null, object fourth = null, object limitReceiptProductText = null,
            object sixth = null, object seventh = null, object eighth = null, object ninth = null, bool isSummary = false, bool showDetail = true)
        {
            IsSummary = isSummary;
            ShowDetail = showDetail;
            var flags = new List<bool>();
            foreach (var arg in new[] { transaction, second, third, fourth, limitReceiptProductText, sixth, seventh, eighth, ninth })
            {
                switch (arg)
                {
                    case null:
                        break;
                    case bool flag:
                        flags.Add(flag);
                        break;
                    case string userName:
                        CashierUserName = userName;
                        break;
                    case PrinterLayout layout:
                        PrinterLayout = layout;
                        SetShowSkuExt(layout.IsNullEntity || layout.ShowSkuExt);
                        break;
                    case System.Collections.IEnumerable rows:
                        AddRows(rows);
                        break;
                    default:
                        CopyFrom(arg);
                        Header = arg;
                        // A transaction view row carries the transaction's key as TransactionId.
                        if (Id == 0 && arg is viewTransactionFullDetail row)
                            Id = row.TransactionId;
                        break;
                }
            }
            LimitReceiptProductText = limitReceiptProductText as bool? ?? false;
            Flags = flags;
            TransactionDetails = TransactionDetails ?? new List<TransactionDetailViewModel>();
            ReceiptTenders = ReceiptTenders ?? new List<ReceiptTenderViewModel>();
            EpsResponses = EpsResponses ?? new List<CardResponseBase>();
            VoidedTenders = VoidedTenders ?? new List<ReceiptTenderViewModel>();
            ShippingDetails = ShippingDetails ?? new List<TransactionShippingDetailViewModel>();
            BuildConsolidated();
        }

        /// <summary>A transaction from its entity; with loadChildren its lines and tenders are read from it too.</summary>
        public TransactionViewModel(Transaction transaction, PrinterLayout printerLayout, bool loadChildren)
            : this(transaction, printerLayout, false, loadChildren)
        {
        }

        /// <summary>A transaction from its entity, as a receipt shows it; with loadChildren its lines and tenders are read from it too.</summary>
        public TransactionViewModel(Transaction transaction, PrinterLayout printerLayout, bool showConsolidated, bool loadChildren, bool isReturn = false)
            : this(transaction, printerLayout)
        {
            Flags = new List<bool> { showConsolidated, loadChildren, isReturn };
            TransactionType = transaction?.TransactionType.Display;
            CustomerEmail = transaction?.Customer.Email;
            CustomerName = transaction?.Customer.FullName;
            if (loadChildren && transaction != null && !transaction.IsNullEntity)
            {
                AddRows(transaction.TransactionDetails);
                AddRows(transaction.ReceiptTenders);
                BuildConsolidated();
            }
        }

        /// <summary>One line for each product at each unit price, its quantities summed.</summary>
        private void BuildConsolidated()
        {
            TransactionDetailsConsolidated = TransactionDetails
                .GroupBy(d => new { d.ProductId, d.UnitPrice })
                .Select(g =>
                {
                    var line = new TransactionDetailViewModel(g.First());
                    line.Quantity = g.Sum(d => d.Quantity);
                    line.UOMQty = g.Sum(d => d.UOMQty);
                    return line;
                })
                .ToList();
        }

        /// <summary>Sorts a list into the lines, tenders or shipping details by the kind of its rows; line view rows also carry the header.</summary>
        private void AddRows(System.Collections.IEnumerable rows)
        {
            foreach (var row in rows)
            {
                var kind = row.GetType().Name;
                if (kind.Contains("ReceiptTender"))
                    (ReceiptTenders = ReceiptTenders ?? new List<ReceiptTenderViewModel>()).Add(new ReceiptTenderViewModel(row));
                else if (kind.Contains("ShippingDetail"))
                    (ShippingDetails = ShippingDetails ?? new List<TransactionShippingDetailViewModel>()).Add(new TransactionShippingDetailViewModel(row));
                else
                {
                    if (Header == null)
                    {
                        CopyFrom(row);
                        Header = row;
                    }
                    (TransactionDetails = TransactionDetails ?? new List<TransactionDetailViewModel>())
                        .Add(row is TransactionDetail detail ? new TransactionDetailViewModel(detail) : new TransactionDetailViewModel(row));
                }
            }
        }

        /// <summary>The row the header values were taken from.</summary>
        public object Header { get; private set; }

        public PrinterLayout PrinterLayout { get; set; }

        public string CashierUserName { get; set; }

        public bool IsSummary { get; set; }

        public bool ShowDetail { get; set; }

        public bool LimitReceiptProductText { get; set; }

        /// <summary>The option flags the caller passed, in order.</summary>
        public List<bool> Flags { get; private set; } = new List<bool>();
    }

    /// <summary>A serial number as a receipt line prints it.</summary>
    public partial class SerialNumberPrintViewModel : BaseViewModel
    {
        public SerialNumberPrintViewModel()
        {
        }

        public SerialNumberPrintViewModel(object source)
        {
            if (source is string serial)
                SerialNumber = serial;
            else
                CopyFrom(source);
        }

        public string SerialNumber { get; set; }

        public long ProductId { get; set; }

        public override string ToString()
        {
            return SerialNumber;
        }
    }
}

namespace EntityServices.ViewModels
{
    public partial class DefectiveItemViewModel
    {
        private readonly DefectiveItem _entity;

        public DefectiveItemViewModel()
        {
        }

        public DefectiveItemViewModel(DefectiveItem defectiveItem)
        {
            _entity = defectiveItem;
            CopyFrom(defectiveItem);
            // A defective item is one unit, or its UOM quantity for a product sold by measure.
            Quantity = defectiveItem.UOMQty > 0 ? defectiveItem.UOMQty : 1;
            // The detail rows show the product's SKU and the reason the item was recorded with.
            SkuExtended = defectiveItem.Product.SkuExtended;
            Comment = defectiveItem.ReturnReason;
        }

        /// <summary>The defective-item row this line was built from.</summary>
        public DefectiveItem GetDefectiveItemEntity()
        {
            return _entity;
        }
    }
}
