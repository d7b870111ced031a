/*
 * Wraps an RT2_5.Models.OctopusOrder record for data binding. The constructor copies each scalar
 * value from the model into the matching property. Every property setter stores the value in its
 * backing field and then calls NotifyPropertyChanged with the property's name. The model's flat
 * Billing* and Shipping* columns are regrouped into one OctopusAddressViewModel each, held as the
 * only item of an ObservableCollection. Values are copied once, so later changes to the model are
 * not seen, and nothing in this class writes changes back to the model.
 */
using System;
using System.Collections.ObjectModel;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// NotifyPropertyChanged comes from BaseViewModel, and every public property below routes its
    /// setter through it.
    /// </summary>
    public class OctopusOrderViewModel : EntityServices.ViewModels.BaseViewModel
    {
        /// <summary>
        /// Backing fields, one per public property. Writing a field directly instead of through its
        /// property skips the change notification, so views bound to that property would not
        /// refresh.
        /// </summary>
        private Int64 _id;
        private Int64 _appId;
        private int _orderNumber;
        private long _userId;
        private decimal _totalWeight;
        private decimal _totalTipReceived;
        private decimal _totalTax;
        private decimal _totalPriceUSD;
        private decimal _totalPrice;
        /// <summary>
        /// The nullable date fields keep whatever the model supplies, including null; nothing here
        /// substitutes a default time.
        /// </summary>
        private DateTime? _updatedAt;
        private decimal _totalLineItemsPrice;
        private decimal _totalDiscounts;
        /// <summary>
        /// _number is nullable while _orderNumber is a plain int, so the two can hold different
        /// kinds of value: Number may be null, while OrderNumber always holds an int.
        /// </summary>
        private int? _number;
        private string _note;
        private long _locationId;
        private string _landingSiteRef;
        private string _landingSite;
        private string _gateway;
        private string _fulfillmentStatus;
        private string _financialStatus;
        private string _email;
        private string _deviceId;
        private string _customerLocale;
        private string _token;
        private bool _test;
        private bool _taxIncluded;
        private string _tags;
        private decimal _subtotalPrice;
        private string _sourceUrl;
        private string _sourceIdentifier;
        private string _source;
        private string _referringSite;
        private string _reference;
        private string _processingMethod;
        private DateTime? _processedAt;
        private string _presentmentCurrency;
        private string _phone;
        private string _orderStatusUrl;
        private string _currency;
        private DateTime? _createdAt;
        private string _contactEmail;
        private bool _confirmed;
        private long _companyCode;
        private DateTime? _closedAt;
        private string _checkoutToken;
        private string _cartToken;
        private long _checkoutId;
        private string _cancelReason;
        private DateTime? _cancelledAt;
        private bool _buyerAcceptsMarketing;
        private string _browserIp;
        /// <summary>
        /// Both address collections are created in the constructor with exactly one element each.
        /// </summary>
        private ObservableCollection<RT_CoreUi.ViewModels.OctopusAddressViewModel> _shippingAddress;
        private ObservableCollection<RT_CoreUi.ViewModels.OctopusAddressViewModel> _billingAddress;



        /// <summary>
        /// Throws NullReferenceException if octopusOrder is null, because the first statement reads
        /// its Id. Assignments go through the public setters rather than the fields, so each one
        /// also calls NotifyPropertyChanged. Their order does not matter, because no setter reads
        /// another property.
        /// </summary>
        public OctopusOrderViewModel(RT2_5.Models.OctopusOrder octopusOrder)
        {
            Id = octopusOrder.Id;
            AppId = octopusOrder.AppId;
            BrowserIp = octopusOrder.BrowserIp;
            BuyerAcceptsMarketing = octopusOrder.BuyerAcceptsMarketing;
            CancelledAt = octopusOrder.CancelledAt;
            CancelReason = octopusOrder.CancelReason;
            CartToken = octopusOrder.CartToken;
            CheckoutId = octopusOrder.CheckoutId;
            CheckoutToken = octopusOrder.CheckoutToken;
            ClosedAt = octopusOrder.ClosedAt;
            CompanyCode = octopusOrder.CompanyCode;
            Confirmed = octopusOrder.Confirmed;
            ContactEmail = octopusOrder.ContactEmail;
            CreatedAt = octopusOrder.CreatedAt;
            Currency = octopusOrder.Currency;
            CustomerLocale = octopusOrder.CustomerLocale;
            DeviceId = octopusOrder.DeviceId;
            Email = octopusOrder.Email;
            FinancialStatus = octopusOrder.FinancialStatus;
            FulfillmentStatus = octopusOrder.FulfillmentStatus;
            Gateway = octopusOrder.Gateway;
            LandingSite = octopusOrder.LandingSite;
            LandingSiteRef = octopusOrder.LandingSiteRef;
            LocationId = octopusOrder.LocationId;
            Note = octopusOrder.Note;
            // Number and OrderNumber are copied separately from the model; neither is derived from
            // the other here.
            Number = octopusOrder.Number;
            OrderNumber = octopusOrder.OrderNumber;
            OrderStatusUrl = octopusOrder.OrderStatusUrl;
            Phone = octopusOrder.Phone;
            PresentmentCurrency = octopusOrder.PresentmentCurrency;
            ProcessedAt = octopusOrder.ProcessedAt;
            ProcessingMethod = octopusOrder.ProcessingMethod;
            Reference = octopusOrder.Reference;
            ReferringSite = octopusOrder.ReferringSite;
            Source = octopusOrder.Source;
            SourceIdentifier = octopusOrder.SourceIdentifier;
            SourceUrl = octopusOrder.SourceUrl;
            // Money totals are copied unchanged. SubtotalPrice, TotalPrice and TotalPriceUSD are
            // not recomputed from line items, discounts or tax. For example, a model with
            // TotalLineItemsPrice 100 and TotalDiscounts 10 keeps whatever TotalPrice it already
            // stored, even if that is not 90.
            SubtotalPrice = octopusOrder.SubtotalPrice;
            Tags = octopusOrder.Tags;
            TaxIncluded = octopusOrder.TaxIncluded;
            Test = octopusOrder.Test;
            Token = octopusOrder.Token;
            TotalDiscounts = octopusOrder.TotalDiscounts;
            TotalLineItemsPrice = octopusOrder.TotalLineItemsPrice;
            TotalPrice = octopusOrder.TotalPrice;
            TotalPriceUSD = octopusOrder.TotalPriceUSD;
            TotalTax = octopusOrder.TotalTax;
            TotalTipReceived = octopusOrder.TotalTipReceived;
            TotalWeight = octopusOrder.TotalWeight;
            UpdatedAt = octopusOrder.UpdatedAt;
            UserId = octopusOrder.UserId;




            // The eight Billing* columns are passed by position, so their order must match the
            // OctopusAddressViewModel constructor's parameter order. The collection initializer
            // adds that single address, giving a Count of 1.
            BillingAddress = new ObservableCollection<RT_CoreUi.ViewModels.OctopusAddressViewModel>
            {
                new RT_CoreUi.ViewModels.OctopusAddressViewModel(octopusOrder.BillingAddress1,
                                                                 octopusOrder.BillingAddress2,
                                                                 octopusOrder.BillingCity,
                                                                 octopusOrder.BillingState,
                                                                 octopusOrder.BillingZip,
                                                                 octopusOrder.BillingCountry,
                                                                 octopusOrder.BillingName,
                                                                 octopusOrder.BillingPhone)
            };

            // Built the same way from the Shipping* columns. An order whose shipping columns are
            // empty still gets one address item carrying those empty or null parts, rather than an
            // empty collection.
            ShippingAddress = new ObservableCollection<RT_CoreUi.ViewModels.OctopusAddressViewModel>
            {
                new RT_CoreUi.ViewModels.OctopusAddressViewModel(octopusOrder.ShippingAddress1,
                                                                 octopusOrder.ShippingAddress2,
                                                                 octopusOrder.ShippingCity,
                                                                 octopusOrder.ShippingState,
                                                                 octopusOrder.ShippingZip,
                                                                 octopusOrder.ShippingCountry,
                                                                 octopusOrder.ShippingName,
                                                                 octopusOrder.ShippingPhone)
            };

        }




        /// <summary>
        /// Each setter stores the value and then raises the notification unconditionally, even when
        /// the new value equals the old one. The name is passed as a string literal, so renaming a
        /// property without updating its literal would notify under the old name.
        /// </summary>
        public Int64 Id { get => _id; set { _id = value; NotifyPropertyChanged("Id"); } }
        public Int64 AppId { get => _appId; set { _appId = value; NotifyPropertyChanged("AppId"); } }
        public string BrowserIp { get => _browserIp; set { _browserIp = value; NotifyPropertyChanged("BrowserIp"); } }
        public bool BuyerAcceptsMarketing { get => _buyerAcceptsMarketing; set { _buyerAcceptsMarketing = value; NotifyPropertyChanged("BuyerAcceptsMarketing"); } }
        /// <summary>
        /// CancelledAt and CancelReason are stored independently; nothing checks that a reason
        /// exists only when a cancellation time does.
        /// </summary>
        public DateTime? CancelledAt { get => _cancelledAt; set { _cancelledAt = value; NotifyPropertyChanged("CancelledAt"); } }
        public string CancelReason { get => _cancelReason; set { _cancelReason = value; NotifyPropertyChanged("CancelReason"); } }
        public string CartToken { get => _cartToken; set { _cartToken = value; NotifyPropertyChanged("CartToken"); } }
        public long CheckoutId { get => _checkoutId; set { _checkoutId = value; NotifyPropertyChanged("CheckoutId"); } }
        public string CheckoutToken { get => _checkoutToken; set { _checkoutToken = value; NotifyPropertyChanged("CheckoutToken"); } }
        public DateTime? ClosedAt { get => _closedAt; set { _closedAt = value; NotifyPropertyChanged("ClosedAt"); } }
        public long CompanyCode { get => _companyCode; set { _companyCode = value; NotifyPropertyChanged("CompanyCode"); } }
        public bool Confirmed { get => _confirmed; set { _confirmed = value; NotifyPropertyChanged("Confirmed"); } }
        public string ContactEmail { get => _contactEmail; set { _contactEmail = value; NotifyPropertyChanged("ContactEmail"); } }
        public DateTime? CreatedAt { get => _createdAt; set { _createdAt = value; NotifyPropertyChanged("CreatedAt"); } }
        public string Currency { get => _currency; set { _currency = value; NotifyPropertyChanged("Currency"); } }
        /// <summary>
        /// OrderNumber is an int, so a model value of 0 shows as 0, unlike Number below, which may
        /// be null.
        /// </summary>
        public int OrderNumber { get => _orderNumber; set { _orderNumber = value; NotifyPropertyChanged("OrderNumber"); } }
        public string OrderStatusUrl { get => _orderStatusUrl; set { _orderStatusUrl = value; NotifyPropertyChanged("OrderStatusUrl"); } }
        public string Phone { get => _phone; set { _phone = value; NotifyPropertyChanged("Phone"); } }
        public string PresentmentCurrency { get => _presentmentCurrency; set { _presentmentCurrency = value; NotifyPropertyChanged("PresentmentCurrency"); } }
        public DateTime? ProcessedAt { get => _processedAt; set { _processedAt = value; NotifyPropertyChanged("ProcessedAt"); } }
        public string ProcessingMethod { get => _processingMethod; set { _processingMethod = value; NotifyPropertyChanged("ProcessingMethod"); } }
        public string Reference { get => _reference; set { _reference = value; NotifyPropertyChanged("Reference"); } }
        public string ReferringSite { get => _referringSite; set { _referringSite = value; NotifyPropertyChanged("ReferringSite"); } }
        /// <summary>
        /// Assigning ShippingAddress or BillingAddress swaps the whole collection and notifies.
        /// Adding or removing items inside the existing collection raises the
        /// ObservableCollection's own CollectionChanged instead, not this class's
        /// NotifyPropertyChanged.
        /// </summary>
        public ObservableCollection<RT_CoreUi.ViewModels.OctopusAddressViewModel> ShippingAddress { get => _shippingAddress; set { _shippingAddress = value; NotifyPropertyChanged("ShippingAddress"); } }
        /// <summary>
        /// The billing collection follows the same rule as the shipping one above; assigning null
        /// is accepted and notified like any other value.
        /// </summary>
        public ObservableCollection<RT_CoreUi.ViewModels.OctopusAddressViewModel> BillingAddress { get => _billingAddress; set { _billingAddress = value; NotifyPropertyChanged("BillingAddress"); } }
        public string Source { get => _source; set { _source = value; NotifyPropertyChanged("Source"); } }
        public string SourceIdentifier { get => _sourceIdentifier; set { _sourceIdentifier = value; NotifyPropertyChanged("SourceIdentifier"); } }
        public string SourceUrl { get => _sourceUrl; set { _sourceUrl = value; NotifyPropertyChanged("SourceUrl"); } }
        /// <summary>
        /// SubtotalPrice is kept as a decimal with no rounding applied here, so any scale the model
        /// used passes through unchanged.
        /// </summary>
        public decimal SubtotalPrice { get => _subtotalPrice; set { _subtotalPrice = value; NotifyPropertyChanged("SubtotalPrice"); } }
        public string Tags { get => _tags; set { _tags = value; NotifyPropertyChanged("Tags"); } }
        public bool TaxIncluded { get => _taxIncluded; set { _taxIncluded = value; NotifyPropertyChanged("TaxIncluded"); } }
        /// <summary>
        /// Test and TaxIncluded are plain flags copied from the model; nothing in this class
        /// changes any price based on them.
        /// </summary>
        public bool Test { get => _test; set { _test = value; NotifyPropertyChanged("Test"); } }
        public string Token { get => _token; set { _token = value; NotifyPropertyChanged("Token"); } }
        public string CustomerLocale { get => _customerLocale; set { _customerLocale = value; NotifyPropertyChanged("CustomerLocale"); } }
        public string DeviceId { get => _deviceId; set { _deviceId = value; NotifyPropertyChanged("DeviceId"); } }
        public string Email { get => _email; set { _email = value; NotifyPropertyChanged("Email"); } }
        public string FinancialStatus { get => _financialStatus; set { _financialStatus = value; NotifyPropertyChanged("FinancialStatus"); } }
        public string FulfillmentStatus { get => _fulfillmentStatus; set { _fulfillmentStatus = value; NotifyPropertyChanged("FulfillmentStatus"); } }
        public string Gateway { get => _gateway; set { _gateway = value; NotifyPropertyChanged("Gateway"); } }
        public string LandingSite { get => _landingSite; set { _landingSite = value; NotifyPropertyChanged("LandingSite"); } }
        public string LandingSiteRef { get => _landingSiteRef; set { _landingSiteRef = value; NotifyPropertyChanged("LandingSiteRef"); } }
        public long LocationId { get => _locationId; set { _locationId = value; NotifyPropertyChanged("LocationId"); } }
        public string Note { get => _note; set { _note = value; NotifyPropertyChanged("Note"); } }
        /// <summary>
        /// Number is nullable, so bindings to it may receive null and must handle it.
        /// </summary>
        public int? Number { get => _number; set { _number = value; NotifyPropertyChanged("Number"); } }
        public decimal TotalDiscounts { get => _totalDiscounts; set { _totalDiscounts = value; NotifyPropertyChanged("TotalDiscounts"); } }
        public decimal TotalLineItemsPrice { get => _totalLineItemsPrice; set { _totalLineItemsPrice = value; NotifyPropertyChanged("TotalLineItemsPrice"); } }
        /// <summary>
        /// TotalPrice is independent of the other totals; setting it does not update SubtotalPrice,
        /// TotalTax or TotalDiscounts.
        /// </summary>
        public decimal TotalPrice { get => _totalPrice; set { _totalPrice = value; NotifyPropertyChanged("TotalPrice"); } }
        /// <summary>
        /// TotalPriceUSD is not converted from TotalPrice and Currency. It holds whatever the model
        /// held, so the two may differ.
        /// </summary>
        public decimal TotalPriceUSD { get => _totalPriceUSD; set { _totalPriceUSD = value; NotifyPropertyChanged("TotalPriceUSD"); } }
        public decimal TotalTax { get => _totalTax; set { _totalTax = value; NotifyPropertyChanged("TotalTax"); } }
        public decimal TotalTipReceived { get => _totalTipReceived; set { _totalTipReceived = value; NotifyPropertyChanged("TotalTipReceived"); } }
        public decimal TotalWeight { get => _totalWeight; set { _totalWeight = value; NotifyPropertyChanged("TotalWeight"); } }
        /// <summary>
        /// UpdatedAt reflects the model's value at construction; editing other properties here does
        /// not change it.
        /// </summary>
        public DateTime? UpdatedAt { get => _updatedAt; set { _updatedAt = value; NotifyPropertyChanged("UpdatedAt"); } }
        /// <summary>
        /// UserId, LocationId, CheckoutId and CompanyCode use the long keyword, while Id and AppId
        /// use Int64; both names denote the same 64-bit type.
        /// </summary>
        public long UserId { get => _userId; set { _userId = value; NotifyPropertyChanged("UserId"); } }

    }
}
