/*
 * Holds the tax worked out for one cart item under one tax rate record: the constructor picks a
 * single rate from the item's category flags and stores Price times Rate. The properties raise
 * change notifications for binding, but none of them recomputes the tax after construction.
 */
using EntityServices.ViewModels;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    public class CartItemTaxesAppliedViewModel : BaseViewModel
    {
        #region private variables
        decimal _rate;
        long _id;
        string _state;
        decimal _price;
        decimal _taxToBeApplied;
        #endregion

        #region constructors 

        /// <summary>
        /// The flags are checked in a fixed order: food, tobacco, luxury, wholesale, supplemental.
        /// Food therefore wins even if other flags are also set, and isSupplemental only matters
        /// when none of the others is true.
        /// </summary>
        public CartItemTaxesAppliedViewModel(TaxRate taxRate, decimal price, bool isFood = false, bool isTobacco = false, bool isLuxury = false,
            bool isSupplemental = false,
            bool isWholesale = false,
            decimal wholesaleTaxRate = 0)
        {
            Id = taxRate.Id;
            State = taxRate.State;
            Price = price;
            if (isFood)
            {
                Rate = taxRate.FoodTax;
            }
            else if (isTobacco)
            {
                Rate = taxRate.TobaccoTax;
            }
            else
            {
                if (isLuxury)
                {
                    // The luxury tax is applied based upon the price of the item.                    
                }
                else if (isWholesale)
                {
                    // Wholesale uses the rate passed in by the caller, which defaults to 0 and so
                    // gives no tax if it is omitted.
                    Rate = wholesaleTaxRate;
                }
                else
                {
                    if (isSupplemental)
                    {
                        // For example, a combined rate of 0.07 plus a supplemental rate of 0.01
                        // gives a Rate of 0.08.
                        Rate = taxRate.EstimatedCombinedRate + taxRate.SupplementalTax;
                    }
                    else
                    {
                        Rate = taxRate.EstimatedCombinedRate;
                    }
                }
            }

            // The product is not rounded: a price of 10.00 at a rate of 0.08 gives 0.80. On the
            // luxury path Rate is never set, so it stays 0 and the tax is 0.
            TaxToBeApplied = Price * Rate;
        }
        #endregion

        #region Properties
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                this.NotifyPropertyChanged("Id");
            }
        }

        public string State
        {
            get { return _state; }
            set
            {
                _state = value;
                this.NotifyPropertyChanged("State");
            }
        }
        public decimal Rate
        {
            get { return _rate; }
            set
            {
                _rate = value;
                this.NotifyPropertyChanged("Rate");
            }
        }

        public decimal Price
        {
            get { return _price; }
            set
            {
                _price = value;
                this.NotifyPropertyChanged("Price");
            }
        }

        /// <summary>
        /// Changing Price or Rate later does not update this value; it keeps the figure from the
        /// constructor unless it is set directly.
        /// </summary>
        public decimal TaxToBeApplied
        {
            get { return _taxToBeApplied; }
            set
            {
                _taxToBeApplied = value;
                this.NotifyPropertyChanged("TaxToBeApplied");
            }
        }
        #endregion
    }
}
