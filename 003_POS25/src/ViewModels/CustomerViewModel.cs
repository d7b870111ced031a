using System.Linq;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// Get all customer information for a display.  Mainly used for sales transaction
    /// </summary>
    public class CustomerViewModel : CustomerBaseViewModel
    {
        public CustomerViewModel()
        {

        }


        /// <summary>
        /// Set for all properties at the same time.  
        /// The CustomerCode column will be used to search the most recent customer.
        /// </summary>
        /// <param name="item"></param>
        public CustomerViewModel(viewCustomerLite item)
            : base(item)
        {

        }

        /// <summary>
        /// Constructor for a customer and primary address for the CustomerViewModel class.
        /// </summary>
        /// <param name="item">The viewCustomerLite item representing the customer.</param>
        /// <param name="address">The viewCustomerAddress item representing the customer's primary address.</param>
        public CustomerViewModel(viewCustomerLite item, viewCustomerAddress address)
            : base(item)
        {
            // A null address leaves every primary address field as an empty string rather than
            // null.
            PrimaryAddress1 = address?.Address1 ?? string.Empty;
            PrimaryAddress2 = address?.Address2 ?? string.Empty;
            PrimaryCity = address?.City ?? string.Empty;
            PrimaryState = address?.State ?? string.Empty;
            PrimaryZip = address?.Zip ?? string.Empty;
        }

        /// <summary>
        /// Set for all properties at the same time.  
        /// The CustomerCode column will be used to search the most recent customer.
        /// </summary>
        /// <param name="item"></param>
        public CustomerViewModel(viewCustomerByStore item)
            : base(item)
        {
        }

        /// <summary>
        /// Set for all properties at the same time.  
        /// The CustomerCode column will be used to search the most recent customer.
        /// </summary>
        /// <param name="item"></param>
        public CustomerViewModel(viewCustomerPrimaryDetail item)
            : base(item)
        {

        }

        /// <summary>
        /// For updating and creating new, where there is no store level
        /// </summary>
        public CustomerViewModel(Customer customer, bool loadChildren = false)
            : base(customer, loadChildren)
        {

        }

        /// <summary>
        /// Resets the values in this instance, to repopulate with updated values
        /// </summary>
        /// <param name="customer">Customer entity</param>
        /// <param name="loadChildren">If addresses needed</param>
        public void Reset_Update(Customer customer, bool loadChildren = false)
        {
            CompanyCode = customer.CompanyCode;
            CreateDate = customer.CreateDate;
            CustomerCode = customer.CustomerCode;
            CustomerId = customer.CustomerId;
            FirstName = customer.FirstName;
            LastName = customer.LastName;
            Suffix = customer.Suffix;
            Phone = customer.Phone;
            Email = customer.Email;
            Fax = customer.Fax;
            ARBalance = customer.ARBalance;
            ARLimit = customer.ARLimit;
            AREnabled = customer.AREnabled;
            IsGlobalDisc = customer.IsGlobalDisc;
            // The stored fraction is scaled by 100 to show as a percentage, so 0.15 becomes 15
            // before DecimalTools.Truncate is applied with 0 places.
            GlobalDiscPerc = RT2_5.Models.Utilities.DecimalTools.Truncate(customer.GlobalDiscPerc * 100m, 0);
            UsePriceLevel = customer.UsePriceLevel;
            PriceLevel = customer.PriceLevel;
            CustomerCompany = customer.CustomerCompany;
            ARFinanceAllowed = customer.ARFinanceAllowed;
            B2BAccountNumber = customer.B2BAccountNumber;
            BillingTerms = customer.BillingTerms;
            CashEnabled = customer.CashEnabled;
            CheckEnabled = customer.CheckEnabled;
            CreditCardEnabled = customer.CreditCardEnabled;
            GiftCardEnabled = customer.GiftCardEnabled;
            LastARPayment = customer.LastARPayment;
            CompanyCode = customer.CompanyCode;
            HasLimit = customer.HasLimit;
            InvGroupIdCreate = customer.InvGroupIdCreate;
            IsCatgDisc = customer.IsCatgDisc;
            IsWebCustomer = customer.IsWebCustomer;
            // Nullable flags and amounts on the entity fall back to false or 0, so this view model
            // never holds null for them.
            IsCompanyOwner = customer.IsCompanyOwner ?? false;
            Mobile = customer.Mobile;
            Notes = customer.Notes;
            Occupation = customer.Occupation;
            ReferalName = customer.ReferalName;
            ReferalType = customer.ReferalType;
            AccountNumber = customer.AccountNumber;
            StoreCredit = customer.StoreCredit ?? 0;
            CustomerCompanyId = customer.CustomerCompanyId;
            ModifyDate = customer.ModifyDate;
            IsTaxExempt = customer.IsTaxExempt ?? false;
            TaxCertificateNum = customer.TaxCertificateNumber;
            IsWholesaler = customer.IsWholesaler;
            UDF1 = customer.UDF1;
            UDF2 = customer.UDF2;
            UDF3 = customer.UDF3;
            UDF4 = customer.UDF4;
            UDF5 = customer.UDF5;
            UDF6 = customer.UDF6;
            UDF7 = customer.UDF7;
            UDF8 = customer.UDF8;

            // New collections replace the old ones, so addresses from a previous customer are
            // dropped on every reset, even when loadChildren is false.
            Addresses = new System.Collections.ObjectModel.ObservableCollection<CustomerAddressViewModel>();
            CustomerAddressEntities = new IdeaBlade.Persistence.EntityList<CustomerAddress>();

            // Addresses are loaded only on request; otherwise both address lists stay empty after
            // the reset.
            if (loadChildren)
            {
                // ToList takes a copy, so the loop walks a snapshot of the entity's addresses.
                foreach (var cust in customer.CustomerAddresses?.ToList())
                {
                    // Each address goes into both lists in the same order, keeping the entity list
                    // and the display list in step.
                    CustomerAddressEntities.Add(cust);
                    Addresses.Add(new CustomerAddressViewModel(cust, customer.FullName));
                }
            }
        }
    }
}
