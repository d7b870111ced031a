/*
 * Turns one cart line into the values a pole display shows: title, prices, discount, tax, quantity
 * and ready-formatted text. Either constructor copies its values from a full or a simple cart
 * item, and every setter raises a property change notification. Quantity is stored in one of two
 * fields, chosen by IsUOM. All extended amounts and print strings are computed on each read from
 * the stored values, so they always match whatever was last set.
 */
using System;
using System.Linq;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public class PoleDisplayItemViewModel : BaseViewModel
    {
        private Guid _identifier;
        private long _productId;
        private string _skuExtended;
        private string _title;
        private string _subtitle;
        private string _department;
        private decimal _catalogPrice;
        private decimal _discount;
        private decimal _tax;
        private decimal _price;              
        private bool _ageRestricted;
        private bool _ageValidated;
        private decimal _uomQty;
        private Int32 _quantity_int;
        private bool _consolidate;
        private string _promotionName;
        private decimal _origPrice;

        /// <summary>
        /// Identifier reuses the cart line's Guid, and Tax keeps its sign. Only the first
        /// promotion's name is kept; with no promotions or a null list, PromotionName stays null.
        /// </summary>
        public PoleDisplayItemViewModel(CartItemViewModel cartItem, decimal qty, bool consilidate)
        {
            _consolidate = consilidate;
            Identifier = cartItem.Guid;
            SkuExtended = cartItem.SkuExtended;
            ProductId = cartItem.ProductId;
            Title = cartItem.FullProductDescription;
            Discount = cartItem.DiscountAmount;
            Price = cartItem.PriceAfterDiscount;
            OrigPrice = cartItem.Price;
            CatalogPrice = cartItem.CatalogPrice;
            Tax = cartItem.Tax;
            Department = cartItem.Department;
            // IsUOM has to be set before Quantity below, because the Quantity setter uses it to
            // pick the field to store into. With the order swapped, a weighed quantity would go
            // into the integer field.
            IsUOM = cartItem.IsUOM;
            Subtitle = string.Empty;
            AgeRestricted = cartItem.IsAgeRestricted;
            AgeValidated = cartItem.AgeValidated;
            Quantity = (qty);
            IsReturnItem = cartItem.IsReturnItem;
            var promotion = cartItem.Promotions?.FirstOrDefault();
            if (promotion != null)
            {
                PromotionName = promotion.Name;
            }
        }

        /// <summary>
        /// Unlike the other constructor, this one makes a new Guid on each call, so two display
        /// items built from the same simple item get different Identifiers. Tax is stored as its
        /// absolute value.
        /// </summary>
        public PoleDisplayItemViewModel(SimpleCartItemViewModel cartItem, decimal qty, bool consilidate)
        {
            _consolidate = consilidate;
            Identifier = Guid.NewGuid();
            SkuExtended = cartItem.SkuExtended;
            ProductId = cartItem.Id;
            Title = cartItem.FullProductDescription;
            Discount = cartItem.DiscountAmount;
            Price = cartItem.PriceAfterDiscount;
            OrigPrice = cartItem.Price;
            CatalogPrice = cartItem.CatalogPrice;
            // A tax of -0.40 on a returned item is stored as 0.40.
            Tax = Math.Abs(cartItem.Tax);
            Department = cartItem.Department;
            IsUOM = cartItem.IsUOM;
            Subtitle = string.Empty;
            AgeRestricted = cartItem.IsAgeRestricted;
            AgeValidated = cartItem.AgeValidated;
            Quantity = (qty);
            IsReturnItem = cartItem.IsReturnItem;
            var promotion = cartItem.Promotions?.FirstOrDefault();
            if (promotion != null)
            {
                PromotionName = promotion.Name;
            }
        }

        public Guid Identifier
        {
            get
            {
                return this._identifier;
            }
            set
            {
                this._identifier = value; NotifyPropertyChanged("Identifier");
            }
        }

        public long ProductId
        {
            get
            {
                return this._productId;
            }
            set
            {
                this._productId = value; NotifyPropertyChanged("ProductId");
            }
        }

        public string SkuExtended
        {
            get
            {
                return this._skuExtended;
            }
            set
            {
                this._skuExtended = value; NotifyPropertyChanged("SkuExtended");
            }
        }

        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value; NotifyPropertyChanged("Title");
            }
        }


        public string Subtitle
        {
            get
            {
                return this._subtitle;
            }
            set
            {
                this._subtitle = value; NotifyPropertyChanged("Subtitle");
            }
        }


        public string Department
        {
            get
            {
                return this._department;
            }
            set
            {
                this._department = value; NotifyPropertyChanged("Department");
            }
        }


        public decimal CatalogPrice
        {
            get
            {
                return this._catalogPrice;
            }
            set
            {
                this._catalogPrice = value; NotifyPropertyChanged("CatalogPrice");
            }
        }


        public decimal Discount
        {
            get
            {
                return this._discount;
            }
            set
            {
                this._discount = value; NotifyPropertyChanged("Discount");
            }
        }


        public decimal Tax
        {
            get
            {
                return this._tax;
            }
            set
            {
                this._tax = value; NotifyPropertyChanged("Tax");
            }
        }


        public decimal Price
        {
            get
            {
                return this._price;
            }
            set
            {
                this._price = value; NotifyPropertyChanged("Price");
            }
        }


        public bool AgeRestricted
        {
            get
            {
                return this._ageRestricted;
            }
            set
            {
                this._ageRestricted = value; NotifyPropertyChanged("AgeRestricted");
            }
        }


        public bool AgeValidated
        {
            get
            {
                return this._ageValidated;
            }
            set
            {
                this._ageValidated = value; NotifyPropertyChanged("AgeValidated");
            }
        }


        /// <summary>
        /// Reads and writes UOMQty when IsUOM is true and Quantity_Int otherwise, leaving the other
        /// field untouched. Changing IsUOM afterwards switches which stored value is seen. For a
        /// non-UOM item, Convert.ToInt32 rounds half to even: 2.5 becomes 2, 3.5 becomes 4 and 2.7
        /// becomes 3. Setting Quantity raises a notification only for the underlying field, not for
        /// Quantity or the derived values.
        /// </summary>
        public decimal Quantity
        {
            get
            {
                if (IsUOM)
                {
                    return UOMQty;
                }
                else
                {
                    return Quantity_Int;
                }
            }
            set
            {
                if (IsUOM)
                {
                    UOMQty = value;
                }
                else
                {
                    Quantity_Int = Convert.ToInt32(value);
                }
            }
        }

        public decimal UOMQty
        {
            get
            {
                return this._uomQty;
            }
            set
            {
                this._uomQty = value; NotifyPropertyChanged("UOMQty");
            }
        }

        public int Quantity_Int
        {
            get
            {
                return this._quantity_int;
            }
            set
            {
                this._quantity_int = value; NotifyPropertyChanged("Quantity_Int");
            }
        }

        public string PromotionName
        {
            get
            {
                return this._promotionName;
            }
            set
            {
                this._promotionName = value; NotifyPropertyChanged("PromotionName");
            }
        }


        public decimal OrigPrice
        {
            get
            {
                return this._origPrice;
            }
            set
            {
                this._origPrice = value; NotifyPropertyChanged("OrigPrice");
            }
        }

        private bool _isUOM;
        public bool IsUOM
        {
            get
            {
                return this._isUOM;
            }
            set
            {
                this._isUOM = value; NotifyPropertyChanged("IsUOM");
            }
        }

        private bool _isReturnItem;
        public bool IsReturnItem
        {
            get
            {
                return this._isReturnItem;
            }
            set
            {
                this._isReturnItem = value; NotifyPropertyChanged("IsReturnItem");
            }
        }

        /// <summary>
        /// Extended Price
        /// </summary>
        public decimal ExtPrice
        {
            // Not rounded. Example: Price 2.50 with Quantity 3 gives 7.50, and a return with
            // Quantity -2 gives -5.00.
            get { return Price * Quantity; }
        }

        /// <summary>
        /// Extended Tax
        /// </summary>
        public decimal ExtTax
        {
            // The tax sign is dropped before multiplying, and the result is rounded to two places
            // with midpoint-to-even. Tax -0.175 with Quantity 2 gives 0.35, and Tax 0.125 with
            // Quantity 1 gives 0.12. A negative Quantity still gives a negative result.
            get { return Math.Round(Math.Abs(Tax) * Quantity, 2); }
        }

        public string PricePrint
        {
            get
            {
                // Example: Quantity 3 and Price 2.5 give "3 @ $2.50" in a US culture; the currency
                // symbol and separators follow the current culture.
                return string.Format("{0} @ {1:C}", Quantity, Price);
            }
        }
        
        /// <summary>
        /// Original Price
        /// </summary>
        public string OrigPricePrint
        {
            get { return string.Format("{0:C}", OrigPrice); }
        }

        /// <summary>
        /// Current Price Ext
        /// </summary>
        public string ExtPricePrint
        {
            get { return string.Format("{0:C}", ExtPrice); }
        }


        /// <summary>
        /// Percentage Discount
        /// </summary>
        public decimal DiscountPercent
        {
            get
            {
                // Example: Discount 1.50 over OrigPrice 6.00 gives 0.2500, a fraction rather than
                // a percentage. A zero OrigPrice returns 0 instead of dividing by zero.
                if (OrigPrice != 0)
                {
                    return decimal.Round(Discount / OrigPrice, 4);
                }
                else
                    return 0M;
            }
        }

        /// <summary>
        /// Discount Amount
        /// </summary>
        public string ReadableDiscountPrint
        {
            // Empty when there is no discount. A positive Quantity gets the wording with the minus
            // sign; a zero or negative quantity, such as a return, gets the adjustment wording.
            // ExtDiscountPrint is already a currency string, so the {0:C} here inserts it as it
            // is: Discount 0.50 with Quantity 2 gives "Total Discount -$1.00".
            get
            {
                if (Discount != 0M)
                {
                    if (Quantity > 0M)
                    {                        
                        return string.Format("Total Discount -{0:C}", ExtDiscountPrint);
                    }
                    else
                    {
                        return string.Format("Total Discount Adjustment {0:C}", ExtDiscountPrint);
                    }
                }
                return string.Empty;
            }
        }

        public string DiscountPrint
        {
            get { return string.Format("{0:C}", DiscountExt); }
        }

        public decimal DiscountExt
        {
            // Quantity's sign is removed, so the result carries only Discount's sign. Discount
            // 0.50 with Quantity -2 gives 1.00, the same as with Quantity 2.
            get { return Discount * Math.Abs(Quantity); }
        }

        public string ExtDiscountPrint
        {
            // Formats the same DiscountExt value as DiscountPrint, so both return the same text.
            get { return string.Format("{0:C}", DiscountExt); }
        }

        /// <summary>
        /// Extended Original Price
        /// </summary>
        public decimal OrigPriceExt
        {
            // Uses the signed Quantity, unlike DiscountExt: OrigPrice 4.00 with Quantity -2 gives
            // -8.00.
            get { return OrigPrice * Quantity; }
        }

        /// <summary>
        /// Extended Original Price
        /// </summary>
        public string OrigPriceExtPrint
        {
            get { return string.Format("{0:C}", OrigPriceExt); }
        }
        /// <summary>
        /// Display Title
        /// </summary>
        public string DisplayTitle
        {
            // A null Title becomes an empty string, so the display never receives null.
            get { return Title ?? ""; }
        }

        /// <summary>
        /// Pricing Details to display
        /// </summary>
        public string  PricingDetails
        {
            get
            {
                // Shows the pre-discount price. For example, OrigPrice 4.00 with Quantity 2 gives
                // "Price:$4.00  QTY:2 PriceExt:$8.00" in a US culture.
                return string.Format("Price:{0:C}  QTY:{1} PriceExt:{2:C}", OrigPrice, Quantity, OrigPriceExt);
            }
        }

    }
}
