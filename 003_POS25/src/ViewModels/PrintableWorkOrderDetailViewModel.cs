/*
 * Holds one work order line for printing as bindable properties, each setter storing its field and
 * raising a change notification under the property's name. Quantity starts at 1, and SkuPrint and
 * PriceExt are worked out on each read from the stored values; they raise no notification of their
 * own, so a bound view shows new values only when it reads them again.
 */
using EntityServices.Services;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public class PrintableWorkOrderDetailViewModel : BaseViewModel
    {
        private long _productId;
        private string _sku;
        private string _skuExtended;
        private string _description;
        private string _technician;
        private decimal _price;
        private decimal _cost;
        private decimal _quantity;
        private string _customer;
        private string _notes;
        /// <summary>
        /// False by default, so SkuPrint yields SkuExtended until PreferPrintSku is set.
        /// </summary>
        private bool _preferPrintSku = false;
        private string _workOrderDetailStatus;
        private string _itemNotes;
        private decimal _tax;
        private decimal _totalWithTax;

        public PrintableWorkOrderDetailViewModel()
        {
            // Starting at 1 makes PriceExt equal Price until a quantity is set, e.g. Price 12.50
            // gives 12.50, and Quantity 3 then gives 37.50.
            Quantity = 1m;
        }

        public long ProductId
        {
            get { return _productId; }
            set { _productId = value; NotifyPropertyChanged("ProductId"); }
        }

        public string Sku
        {
            get { return _sku; }
            set { _sku = value; NotifyPropertyChanged("Sku"); }
        }

        public string SkuExtended
        {
            get { return _skuExtended; }
            set { _skuExtended = value; NotifyPropertyChanged("SkuExtended"); }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; NotifyPropertyChanged("Description"); }
        }

        public string Technician
        {
            get { return _technician; }
            set { _technician = value; NotifyPropertyChanged("Technician"); }
        }

        public decimal Price
        {
            get { return _price; }
            set { _price = value; NotifyPropertyChanged("Price"); }
        }

        public decimal Cost
        {
            get { return _cost; }
            set { _cost = value; NotifyPropertyChanged("Cost"); }
        }

        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; NotifyPropertyChanged("Quantity"); }
        }

        public bool PreferPrintSku
        {
            get { return _preferPrintSku; }
            set { _preferPrintSku = value; NotifyPropertyChanged("PreferPrintSku"); }
        }

        public string Customer
        {
            get { return _customer; }
            set { _customer = value; NotifyPropertyChanged("Customer"); }
        }

        public string Notes
        {
            get { return _notes; }
            set { _notes = value; NotifyPropertyChanged("Notes"); }
        }

        public string WorkOrderDetailStatus
        {
            get { return _workOrderDetailStatus; }
            set { _workOrderDetailStatus = value; NotifyPropertyChanged("WorkOrderDetailStatus"); }
        }

        public string ItemNotes
        {
            get { return _itemNotes; }
            set { _itemNotes = value; NotifyPropertyChanged("ItemNotes"); }
        }

        public decimal Tax
        {
            get { return _tax; }
            set { _tax = value; NotifyPropertyChanged("Tax"); }
        }

        /// <summary>
        /// Tax and TotalWithTax are stored as given and not derived from PriceExt, so the caller
        /// keeps them consistent.
        /// </summary>
        public decimal TotalWithTax
        {
            get { return _totalWithTax; }
            set { _totalWithTax = value; NotifyPropertyChanged("TotalWithTax"); }
        }

        /// <summary>
        /// The chosen SKU is returned even when it was never set and is null; the other SKU is not
        /// used as a fallback.
        /// </summary>
        public string SkuPrint
        {
            get { 
                
                if (_preferPrintSku)
                    return Sku;
                else
                    return SkuExtended;
            }
        }

        public decimal PriceExt
        {
            get { return Price * Quantity; }
        }
    }
}
