/*
 * Holds the kiosk's cart, the selected customer, running totals and the tax rules for the current
 * inventory group. GetInvGroupCategoryTaxRules must run before GetInvGroupTaxCategory, because the
 * lookup searches only the list that method loaded. The lookup then chooses a farm or standard
 * rule based on SelectedCustomer. Reset clears the cart and customer between sales and keeps the
 * loaded rules.
 */
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System.Linq;

namespace POS2_5.ViewModels
{
    public class KioskViewModel : BaseViewModel
    {
        private Customer _selectedCustomer;
        private decimal _subtotal;
        private decimal _tax;
        private decimal _total;
        private List<InvGroupCategoryTaxRuleViewModel> _invGroupCategories;
        private ObservableCollection<SimpleCartItemViewModel> _cartItems;

        public KioskViewModel()
        {
            // Both collections start empty rather than null, so bindings and the category lookup
            // can run before any data is loaded.
            InvGroupCategories = new List<InvGroupCategoryTaxRuleViewModel>();
            CartItems = new ObservableCollection<SimpleCartItemViewModel>();
        }

        public Customer SelectedCustomer
        {
            get { return _selectedCustomer; }
            set { _selectedCustomer = value; NotifyPropertyChanged("SelectedCustomer"); }
        }


        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; NotifyPropertyChanged("Subtotal"); }
        }


        public decimal Tax
        {
            get { return _tax; }
            set { _tax = value; NotifyPropertyChanged("Tax"); }
        }


        public decimal Total
        {
            get { return _total; }
            set { _total = value; NotifyPropertyChanged("Total"); }
        }


        public List<InvGroupCategoryTaxRuleViewModel> InvGroupCategories
        {
            get { return _invGroupCategories; }
            set { _invGroupCategories = value; NotifyPropertyChanged("InvGroupCategories"); }
        }


        public ObservableCollection<SimpleCartItemViewModel> CartItems
        {
            get { return _cartItems; }
            set { _cartItems = value; NotifyPropertyChanged("CartItems"); }
        }

        /// <summary>
        /// Replaces the rule list with rows from the tax exemption view filtered by the
        /// workstation's InvGroupId, and wraps each row together with the company code. The
        /// duration of each stage is appended to a text block that is logged at the configured
        /// level, and the loop's duration is logged separately. Any exception is logged and
        /// swallowed, which leaves the list empty or partly filled.
        /// </summary>
        public void GetInvGroupCategoryTaxRules()
        {
            try
            {
                string elapsedTime = "Retrieve InvGroupCategoryTaxRules Timing";
                DateTime start = DateTime.Now;

                // Assigning a new list raises the change notification; the Adds in the loop below
                // raise none, since List does not report changes.
                InvGroupCategories = new List<InvGroupCategoryTaxRuleViewModel>();
                elapsedTime += string.Format("{0}Clear VM List Total Milliseconds:{1}", Environment.NewLine, DateTime.Now.Subtract(start).TotalMilliseconds);
                
                start = DateTime.Now;
                QueryStrategy qs = GlobalPM.Instance.GetQueryStrategy();
                elapsedTime += string.Format("{0}Get QueryStrategy Total Milliseconds:{1}", Environment.NewLine, DateTime.Now.Subtract(start).TotalMilliseconds);

                start = DateTime.Now;
                RdbQuery query = new RdbQuery(typeof(viewInvGroupCategoryTaxExemptions));
                query.AddClause(viewInvGroupCategoryTaxExemptionsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                elapsedTime += string.Format("{0}Build Query Total Milliseconds:{1}", Environment.NewLine, DateTime.Now.Subtract(start).TotalMilliseconds);
               
                start = DateTime.Now;                
                var p_invGroupCategoryTaxRules = GlobalPM.Instance.GetEntities<viewInvGroupCategoryTaxExemptions>(query, qs);                
                elapsedTime += string.Format("{0}Retrieve InvGroupCategoryTaxRules Total Milliseconds:{1}", Environment.NewLine, DateTime.Now.Subtract(start).TotalMilliseconds);

                start = DateTime.Now;
                long CompanyCode = GlobalPM.Instance.CompanyCode;
                elapsedTime += string.Format("{0}Retrieve CompanyCode Total Milliseconds:{1}", Environment.NewLine, DateTime.Now.Subtract(start).TotalMilliseconds);
                
                start = DateTime.Now;
                LoggingService.Instance.LogInfo(elapsedTime, GlobalPM.Instance.LoggingLevel);
                //Start Counter for Main Code
                start = DateTime.Now;
                // Rows are kept one for one, so a category may hold several rules, such as a farm
                // rule and a standard rule.
                for (int i = 0; i < p_invGroupCategoryTaxRules.Count(); i++)
                {
                    InvGroupCategories.Add(new InvGroupCategoryTaxRuleViewModel(CompanyCode, p_invGroupCategoryTaxRules[i]));                    
                }

                LoggingService.Instance.LogInfo(string.Format("Elapsed MilliSeconds in GetInvGroupCategoryTaxRules :{0}", DateTime.Now.Subtract(start).TotalMilliseconds), GlobalPM.Instance.LoggingLevel);


            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Returns null for a null category or when no rule matches. Example: category 12 is loaded
        /// with a farm rule and a standard rule. It gives the farm rule when
        /// SelectedCustomer.IsFarmer is true, and the standard rule otherwise, including when no
        /// customer is selected. A farmer in a category that has only a standard rule falls back to
        /// that rule. Exceptions are logged and null is returned.
        /// </summary>
        internal InvGroupCategoryTaxRuleViewModel GetInvGroupTaxCategory(long? categoryCode)
        {
            if (!categoryCode.HasValue)
            {
                return null;
            }

            var rules = InvGroupCategories.Where(i => i.CategoryCode.Equals(categoryCode))?.ToList();
            
            InvGroupCategoryTaxRuleViewModel rule = null;

            try
            {
                // A null SelectedCustomer counts as not a farmer.
                if (SelectedCustomer?.IsFarmer ?? false)
                {                    
                    rule = rules.FirstOrDefault(i => i.IsFarmRule);  //Get Farm Customer Rule...this will hardly be used
                }

                if (rule == null)
                {                    
                    rule = rules.FirstOrDefault(i => i.IsFarmRule==false);  //Get Standard Customer Rule...this will be a more common situation.
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);                
            }

            return rule;

        }

        /// <summary>
        /// Subtotal, Tax, Total and the loaded tax rules are left as they are; only the cart and
        /// the customer are cleared.
        /// </summary>
        internal void Reset()
        {
            CartItems.Clear();
            SelectedCustomer = null;
        }
    }
}
