/*
 * Holds a price and its discount for binding; the discounted price is derived as original minus
 * the dollar discount, and both setters that change it also notify it.
 */
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public class DiscountViewModel : BaseViewModel
    {
        private decimal _originalPrice;
        private decimal _discountPercent;
        private decimal _discountDollar;

        public DiscountViewModel(decimal originalPrice, decimal discountDollar, decimal discountPercent)
        {
            OriginalPrice = originalPrice;
            DiscountDollar = discountDollar;
            DiscountPercent = discountPercent;
        }

        public decimal DiscountDollar { get { return _discountDollar; } set { _discountDollar = value; NotifyPropertyChanged("DiscountDollar"); NotifyPropertyChanged("DiscountedPrice"); } }
        /// <summary>
        /// DiscountPercent does not feed DiscountedPrice, so setting it changes neither the dollar
        /// discount nor the derived price.
        /// </summary>
        public decimal DiscountPercent { get { return _discountPercent; } set { _discountPercent = value; NotifyPropertyChanged("DiscountPercent"); } }
        public decimal OriginalPrice { get { return _originalPrice; } set { _originalPrice = value; NotifyPropertyChanged("OriginalPrice"); NotifyPropertyChanged("DiscountedPrice"); } }

        /// <summary>
        /// Example: 20.00 with 5.00 off gives 15.00; a dollar discount above the price gives a
        /// negative result.
        /// </summary>
        public decimal DiscountedPrice { get => OriginalPrice - DiscountDollar; }
    }
}
