/*
 * Backs the add-or-edit customer form by holding the Customer entity it was given, copying the
 * form's fields back onto it and saving it along with its address and customer price book changes.
 * CustomerIdExists looks for another active customer in the current company with the same ID.
 * UpdateCustomerAndSave collects the customer, new or edited addresses and new or changed price
 * book rows into one batch and saves it, retrying when the save throws. Once that batch reports
 * Ok, it deletes the price book rows flagged for removal. Addresses marked for deletion are
 * deleted and saved at once inside the address loop, apart from the batch.
 * FetchOrCreatePriceLevelLabels loads the company's price level label row, or creates and saves
 * default labels, and exposes them as five lookup entries numbered 1 to 5.
 */
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// Extends CustomerViewModel, whose bound properties (CustomerId, FirstName, Addresses,
    /// CustomerAddressEntities and the rest) are the source the save methods read from.
    /// </summary>
    public class AddOrUpdateCustomerViewModel : CustomerViewModel
    {
        private ILoggingService? _logger;
        private string? _loggingLevel;
        /// <summary>
        /// The entity being edited. Every save writes into this same instance, and
        /// UpdateCustomerAndSave returns it.
        /// </summary>
        private Customer? _customer;
        private ObservableCollection<CustomerCompanyViewModel>? _customerCompanies;
        private EntityList<CustomerCompany>? _customerCompanieEntities;
        private CustomerCompany? _selectedCustomerCompany;
        private ObservableCollection<GeneralLookupViewModel>? _priceLevelLabels;
        private ObservableCollection<PriceBookEntryViewModel>? priceBookEntries;
        
        /// <summary>
        /// The three collections start empty so bindings and the save code can enumerate them
        /// before anything is loaded into them.
        /// </summary>
        public AddOrUpdateCustomerViewModel(Customer customer, ILoggingService logger, string loggingLevel, bool loadChildren = false) : base(customer, loadChildren)
        {
            _logger = logger;
            _loggingLevel = loggingLevel;
            _customer = customer;

            CustomerCompanies = new ObservableCollection<CustomerCompanyViewModel>();
            CustomerCompanyEntities = new EntityList<CustomerCompany>();
            PriceBookEntries = new ObservableCollection<PriceBookEntryViewModel>();
        }

        /// <summary>
        /// Returns true when an active customer in the current company already uses customerId, and
        /// returns false when none does. It also returns false when the query throws, because the
        /// exception is logged and treated as no match.
        /// </summary>
        public bool CustomerIdExists(string customerId)
        {
            try
            {
                using (CustomerService service = new())
                {
                    var query = new RdbQuery(typeof(Customer));
                    query.AddClause(CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    query.AddClause(CustomerDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, customerId);
                    query.AddClause(CustomerDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    // A CustomerCode above 0 means the customer is already stored, so its own row
                    // is excluded. Editing code 57 while keeping its ID "A1" then finds no match
                    // and returns false.
                    if (_customer!.CustomerCode > 0)
                    {
                        query.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.NE, _customer.CustomerCode);
                    }
                    var custs = service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance!, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance!.ExCoreInfo.LoggingLevel);
                    // A null result makes the comparison false, so it counts as no match.
                    if (custs?.Count() > 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance!.LogException(ex, GlobalPM.Instance!.ExCoreInfo);
                return false;
            }                    
        }

        /// <summary>
        /// Returns _customer whether or not the save worked, so callers cannot tell success from
        /// the return value. A thrown save is retried while retryCount is above 0, which allows up
        /// to four attempts in all.
        /// </summary>
        public Customer? UpdateCustomerAndSave(long modifiedBy)
        {
            int retryCount = 3;
            EntityList<Entity> entities = new();
            try
            {
                ExCoreInfo? info = GlobalPM.Instance!.ExCoreInfo;
                // A new ID is generated only when the ID field is blank and the customer has no
                // code yet (below 1). A null result from the generator is stored as an empty
                // string. In every other case the form's value is used as it is.
                if (string.IsNullOrWhiteSpace(CustomerId) && _customer!.CustomerCode < 1)
                {
                    string? customerId = EntityTools.GetNextAvailableCustomerIdWithRetry(GlobalPM.Instance!.PersistenceManager,info!.CompanyCode, GlobalPM.Instance!.GetQueryStrategy(), true, LoggingService.Instance!, GlobalPM.Instance!.ExCoreInfo);
                    _customer.CustomerId = customerId ?? "";
                }
                else
                {
                    _customer!.CustomerId = CustomerId;
                }

                // Copies the form fields onto the entity. Some fields are assigned twice further
                // down, and the later assignment decides the stored value.
                _customer!.FirstName = FirstName;
                _customer.LastName = LastName;
                _customer.Suffix = Suffix;
                _customer.Email = Email;
                _customer.StoreCredit = StoreCredit;
                _customer.ARBalance = ARBalance;
                _customer.AREnabled = AREnabled;
                _customer.ARFinanceAllowed = ARFinanceAllowed;
                _customer.ARLimit = ARLimit;
                _customer.B2BAccountNumber = B2BAccountNumber;
                _customer.BillingTerms = BillingTerms;
                _customer.CashEnabled = CashEnabled;
                _customer.CheckEnabled = CheckEnabled;
                _customer.CreditCardEnabled = CreditCardEnabled;
                _customer.GiftCardEnabled = GiftCardEnabled;
                _customer.HasLimit = HasLimit;
                _customer.Inactive = Inactive;
                _customer.InvGroupIdCreate = InvGroupIdCreate;
                _customer.IsCatgDisc = IsCatgDisc;
                _customer.IsCompanyOwner = IsCompanyOwner;
                _customer.IsGlobalDisc = IsGlobalDisc;
                _customer.GlobalDiscPerc = GlobalDiscPerc;
                _customer.IsTaxExempt = IsTaxExempt;
                _customer.IsWebCustomer = IsWebCustomer;
                _customer.LastARPayment = LastARPayment;
                _customer.LoyaltyId = LoyaltyId;
                _customer.Mobile = (Mobile);
                _customer.ModifiedBy = modifiedBy;
                _customer.ModifyDate = DateTime.Now;
                _customer.Notes = Notes;
                _customer.Occupation = Occupation;
                _customer.Phone = (Phone);
                _customer.Fax = (Fax);
                _customer.GiftCardEnabled = GiftCardEnabled;
                _customer.PriceLevel = PriceLevel;
                _customer.ReferalName = ReferalName;
                _customer.ReferalType = ReferalType;
                _customer.UsePriceLevel = UsePriceLevel;
                _customer.CustomerCompany = CustomerCompany;
                // Null when no company is selected, which clears the link on save.
                _customer.CustomerCompanyId = SelectedCustomerCompany?.Id;
                _customer.TaxCertificateNumber = TaxCertificateNum;
                _customer.IsWholesaler = IsWholesaler;
                // A null user-defined field is stored as an empty string.
                _customer.UDF1 = UDF1 ?? String.Empty;
                _customer.UDF2 = UDF2 ?? String.Empty;
                _customer.UDF3 = UDF3 ?? String.Empty;
                _customer.UDF4 = UDF4 ?? String.Empty;
                _customer.UDF5 = UDF5 ?? String.Empty;
                _customer.UDF6 = UDF6 ?? String.Empty;
                _customer.UDF7 = UDF7 ?? String.Empty;
                _customer.UDF8 = UDF8 ?? String.Empty;
                // Overrides the earlier Notes assignment, so a null note is saved as an empty
                // string.
                _customer.Notes = Notes ?? String.Empty;
                _customer.LoyaltyLookup = LoyaltyLookup ?? String.Empty;
                _customer.RtLoyaltyEnabled = RtLoyaltyEnabled;
                _customer.Inactive = Inactive;
                _customer.IsFarmer = IsFarmer;
                _customer.ImageUrl = ImageUrl;

                _customer.UsePriceBook = UsePriceBook;

                // The customer goes into the batch first, ahead of its addresses and price book
                // rows.
                entities.AddSafe(_customer);

                //Addresses
                if (Addresses != null && Addresses.Any())
                {
                    // Iterates over a copy, so changes to the flags do not disturb the
                    // enumeration.
                    foreach (var item in Addresses.ToList())
                    {
                        if (item.IsNew)
                        {
                            CustomerAddress? customerAddress = CustomerAddress.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                                _customer.CustomerCode, new Address
                                {
                                    Address1 = item.Address1,
                                    Address2 = item.Address2,
                                    City = item.City,
                                    Country = item.Country,
                                    State = item.State,
                                    Zip = item.Zip,
                                    IsPrimary = item.IsPrimary,
                                    Nickname = item.NickName
                                });

                            // The flags are reset only when a real entity was created. A failed
                            // create leaves the item new, so a later save tries again.
                            if (customerAddress != null && !customerAddress.IsNullEntity)
                            {
                                customerAddress.IsPrimary = item.IsPrimary;
                                entities.AddSafe(customerAddress);
                                item.IsNew = false;
                                item.SaveMe = false;
                            }
                        }
                        else if (item.SaveMe)
                        {
                            // Edits apply only to addresses still present in
                            // CustomerAddressEntities. One dropped by RemoveCustomerAddress is not
                            // found, and it is skipped.
                            CustomerAddress? customerAddress = CustomerAddressEntities?.FirstOrDefault(i => i.Id.Equals(item.Id));
                            if (customerAddress != null && !customerAddress.IsNullEntity)
                            {
                                // Null form fields become empty strings, and a null IsPrimary
                                // becomes false.
                                customerAddress.Address1 = item?.Address1 ?? string.Empty;
                                customerAddress.Address2 = item?.Address2 ?? string.Empty;
                                customerAddress.City = item?.City ?? string.Empty;
                                customerAddress.State = item?.State ?? string.Empty;
                                customerAddress.Zip = item?.Zip ?? string.Empty;
                                customerAddress.Country = item?.Country ?? string.Empty;
                                customerAddress.IsPrimary = item?.IsPrimary ?? false;
                                customerAddress.Nickname = item?.NickName ?? string.Empty;
                                entities.AddSafe(customerAddress);
                                item!.SaveMe = false;
                            }
                        }
                        else if (item.MarkedForDeletion)
                        {
                            CustomerAddress? customerAddress = CustomerAddressEntities?.FirstOrDefault(i => i.Id.Equals(item.Id));
                            if (customerAddress != null && !customerAddress.IsNullEntity)
                            {
                                // The deletion is saved right away through GlobalPM rather than
                                // with the batch. It therefore stays in effect even if the batch
                                // save below fails.
                                customerAddress.Delete();
                                GlobalPM.Instance.SaveChanges(3);
                                item.MarkedForDeletion = false;
                            }
                        }
                    }
                }


                // New and changed price book rows are appended last. New view models are already
                // marked not new by this call.
                entities.AddRange(GetUpdatedPriceBookEntites());
                   
                // Leaves the loop after any save that does not throw. When a save throws, the
                // exception is logged and the save is retried until retryCount reaches 0, after
                // which the message is shown to the user.
                while (true)
                {
                    try
                    {

                        var result = GlobalPM.Instance.PersistenceManager.SaveChanges(entities);
                        // Removed price books are deleted only after an Ok result. A non-Ok result
                        // that does not throw leaves the loop without a retry or a message.
                        if(result?.Ok == true)
                        {
                            entities.Clear();
                            DeleteRemovedPriceBooks();
                        }
                        

                        break;
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Instance!.LogException(ex, GlobalPM.Instance.ExCoreInfo);

                        if (retryCount > 0)
                        {
                            retryCount--;
                            continue;
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                        break;
                    }

                }


            }
            catch (Exception ex)
            {
                // Catches failures that occur before the save loop, such as ID generation or
                // address handling. These are logged and shown, and the unsaved entity is still
                // returned.
                LoggingService.Instance!.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            return _customer;
        }

        /// <summary>
        /// Deletes stored price book rows whose view models have Remove set. New entries are
        /// skipped because they were never stored. The rows are fetched by Id, each one found is
        /// deleted, and one SaveChanges call commits them. Errors are logged and not rethrown, so
        /// the customer save already done stands.
        /// </summary>
        private void DeleteRemovedPriceBooks()
        {
            try
            {
                var pbEntriesToRemove = PriceBookEntries?.Where(i=> !i.IsNew && i.Remove)?.ToList();
                if(pbEntriesToRemove != null && pbEntriesToRemove.Count > 0)
                {
                    var pm = GlobalPM.Instance.PersistenceManager;
                    var ids = pbEntriesToRemove?.Select(i => i.Id)?.ToList();
                    EntityList<CustomerPriceBook>? customerPriceBooks = EntityTools.GetCustomerPriceBooksById(pm, ids!, GlobalPM.Instance.ExCoreInfo);
                    foreach (PriceBookEntryViewModel? item in pbEntriesToRemove!)
                    {
                        CustomerPriceBook? cpriceBook = customerPriceBooks.FirstOrDefault(i => i.Id == item.Id);
                        if(cpriceBook != null && !cpriceBook.IsNullEntity)
                        {
                            cpriceBook.Delete();
                        }
                    }
                    GlobalPM.Instance.SaveChanges(3);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance!.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Removes the address only from the in-memory entity list by rebuilding it without the
        /// matching Id. Nothing is deleted in the database here. Because the list is null-forgiven,
        /// a null CustomerAddressEntities makes Where throw.
        /// </summary>
        internal void RemoveCustomerAddress(CustomerAddressViewModel selectedCustomerAddress)
        {
            var items = CustomerAddressEntities!.Where(i => !i.Id.Equals(selectedCustomerAddress.Id))?.ToList();
            CustomerAddressEntities = new EntityList<CustomerAddress>(items!);
        }

        /// <summary>
        /// Saves the store credit audit on its own and immediately, apart from
        /// UpdateCustomerAndSave. The save result is not checked.
        /// </summary>
        internal void AddAuditToSave(StoreCreditAudit audit)
        {
            var entities = new EntityList<IdeaBlade.Persistence.Entity>();
            entities.AddSafe(audit);
            var result = GlobalPM.Instance.PersistenceManager.SaveChanges(entities);
            entities.Clear();
        }

        #region Properties

        /// <summary>
        /// Each property setter raises a change notification under its own name so bound controls
        /// refresh.
        /// </summary>
        public ObservableCollection<CustomerCompanyViewModel>? CustomerCompanies
        {
            get { return _customerCompanies; }
            set
            {
                _customerCompanies = value;
                NotifyPropertyChanged("CustomerCompanies");
            }
        }
        public EntityList<CustomerCompany>? CustomerCompanyEntities
        {
            get { return _customerCompanieEntities; }
            set
            {
                _customerCompanieEntities = value;
                NotifyPropertyChanged("CustomerCompanyEntities");
            }
        }

        /// <summary>
        /// Supplies CustomerCompanyId when the customer is saved.
        /// </summary>
        public CustomerCompany? SelectedCustomerCompany
        {
            get { return _selectedCustomerCompany; }
            set
            {
                _selectedCustomerCompany = value;
                NotifyPropertyChanged("SelectedCustomerCompany");
            }
        }

        public ObservableCollection<GeneralLookupViewModel>? PriceLevelLabels
        {
            get => _priceLevelLabels;    
            set
            {
                _priceLevelLabels = value;
                NotifyPropertyChanged("PriceLevelLabels");
            }
        }

        /// <summary>
        /// The IsNew, Remove and PriceHasChanged flags on these entries decide which rows
        /// GetUpdatedPriceBookEntites creates or updates and which rows DeleteRemovedPriceBooks
        /// deletes.
        /// </summary>
        public ObservableCollection<PriceBookEntryViewModel>? PriceBookEntries { get => priceBookEntries; set { priceBookEntries = value; NotifyPropertyChanged("PriceBookEntries"); } }

        #endregion

        /// <summary>
        /// Replaces PriceLevelLabels with five entries numbered 1 to 5 that carry the company's
        /// label texts. If the company has no label row, one with the texts "Price Level 1" to
        /// "Price Level 5" is created and saved first.
        /// </summary>
        public void FetchOrCreatePriceLevelLabels()
        {
            PriceLevelLabel? labels = null;
            var query = new RdbQuery(typeof(PriceLevelLabel));
            query.AddClause(PriceLevelLabelDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            // When the company has more than one label row, only the first is used.
            var entities = GlobalPM.Instance.GetEntities<PriceLevelLabel>(query);
            if(entities != null && entities.Any())
            {
                labels = entities.FirstOrDefault();
            }
            else
            {
                labels = PriceLevelLabel.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                    "Price Level 1", "Price Level 2", "Price Level 3", "Price Level 4", "Price Level 5",
                    LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);

                GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { labels }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
            }

            PriceLevelLabels = new ObservableCollection<GeneralLookupViewModel>();
            PriceLevelLabels.Add(new GeneralLookupViewModel(1, labels!.PL1Label, false));
            PriceLevelLabels.Add(new GeneralLookupViewModel(2, labels.PL2Label, false));
            PriceLevelLabels.Add(new GeneralLookupViewModel(3, labels.PL3Label, false));
            PriceLevelLabels.Add(new GeneralLookupViewModel(4, labels.PL4Label, false));
            PriceLevelLabels.Add(new GeneralLookupViewModel(5, labels.PL5Label, false));
        }

        /// <summary>
        /// Builds the price book part of the save batch. Entries that are new and not removed are
        /// created as CustomerPriceBook entities. Existing entries with a changed price that are
        /// not removed are fetched by Id and updated. For example, with new A, changed B and
        /// removed C, A is created, B is updated, and C is left for DeleteRemovedPriceBooks.
        /// </summary>
        private IEnumerable<Entity> GetUpdatedPriceBookEntites()
        {
            var newPriceBookEntries = PriceBookEntries?.Where(i => i.IsNew && !i.Remove).ToList();
            var existingPriceBookEntries = PriceBookEntries?.Where(i => i.IsNew == false && i.PriceHasChanged == true && i.Remove == false).ToList();

            var entities = new EntityList<Entity>();

            try
            {
                if(newPriceBookEntries != null && newPriceBookEntries.Count() > 0)
                {
                    foreach (var item in newPriceBookEntries)
                    {
                        // Uses the customer's current CustomerCode. IsNew is cleared as soon as
                        // the entity is built, before the batch reaches SaveChanges.
                        var priceBookEntry = CustomerPriceBook.Create(GlobalPM.Instance.PersistenceManager, item.ProductId, _customer!.CustomerCode, item.CustomerPrice, item.UsePercentCalc,item.PercentOffCatalog);
                        entities.Add(priceBookEntry);
                        item.IsNew = false;
                    }
                }
                if(existingPriceBookEntries != null && existingPriceBookEntries.Count() > 0)
                {
                    var pm = GlobalPM.Instance.PersistenceManager;
                    var ids = existingPriceBookEntries?.Select(i => i.Id)?.ToList();
                    EntityList<CustomerPriceBook>? customerPriceBooks = EntityTools.GetCustomerPriceBooksById(pm, ids, GlobalPM.Instance.ExCoreInfo);
                    foreach (PriceBookEntryViewModel? item in existingPriceBookEntries!)
                    {
                        CustomerPriceBook? cpriceBook = customerPriceBooks?.FirstOrDefault(i=>i.Id.Equals(item.Id));
                        if(cpriceBook!= null && !cpriceBook.IsNullEntity)
                        {
                            cpriceBook.CustomerPrice = item.CustomerPrice;
                            cpriceBook.UsePercentCalc = item.UsePercentCalc;
                            cpriceBook.PercentOffCatalog = item.PercentOffCatalog;
                            // Only rows whose state reports Modified after the assignments join
                            // the batch. The others are left out.
                            if(cpriceBook.RowState == System.Data.DataRowState.Modified)
                            {
                                entities.Add(cpriceBook);
                            }
                            
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are logged, and whatever entities were built before the failure are still
                // returned and saved.
                LoggingService.Instance!.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return entities;
        }
    }
}
