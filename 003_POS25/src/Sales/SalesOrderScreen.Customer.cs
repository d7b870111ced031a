/*
 * Shows the chosen customer and the current cart item on the sales order screen. SetCustomer
 * stores the customer on the view model and the transaction, loads that customer's addresses, and
 * calls SetCustomerInUI. SetCustomerInUI fills the header labels, lets a customer configuration
 * replace six label and value pairs through GetValueFromCustomer, and picks default bill-to and
 * ship-to addresses. SetCustomer then refreshes the item grid, returns focus to the barcode field
 * and starts a background fetch of spending data. SetProductDetails fills the item detail labels
 * under company-defined captions and logs how long it took.
 */
#nullable enable

using System;
using System.Diagnostics;
using System.Linq;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Accepts null, which clears the customer code on the transaction. LoadCustomerAddresses
        /// must run after SelectedCustomer is set and before SetCustomerInUI, because
        /// SetCustomerInUI reads _vm.Addresses to choose the bill-to and ship-to addresses.
        /// </summary>
        private void SetCustomer(RT2_5.Models.Customer? customer)
        {
            try
            {
                _vm.SelectedCustomer = customer;
                _transaction.CustomerCode = customer?.CustomerCode;

                _vm.LoadCustomerAddresses();

                SetCustomerInUI();

                gvItems_SO.RefreshData();

                FocusBarcode();
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

            // This check sits outside the try block, so the spending fetch starts even when an
            // earlier step threw. A BackgroundWorker throws InvalidOperationException if
            // RunWorkerAsync is called while it is busy, so a quick second customer change reuses
            // the fetch already running.
            if (!bgwGetCustomerSpendingData.IsBusy)
            {
                bgwGetCustomerSpendingData.RunWorkerAsync();
            }
        }

        private void SetCustomerInUI()
        {
            try
            {
                customerSearchLookup1.ClearLookup();

                // Get Customers Primary Address
                var customerPrimaryAddress = _vm.SelectedCustomer?.CustomerAddresses
                    ?.FirstOrDefault(o => o.IsPrimary);

                // The header shows FullName when it has non-blank text, otherwise CustomerCompany,
                // otherwise an empty string. The lines below set default address, phone, email and
                // credit text, which the configured pairs may overwrite.
                lblCustomer.Text = !string.IsNullOrWhiteSpace(_vm.SelectedCustomer?.FullName)
                    ? _vm.SelectedCustomer.FullName
                    : _vm.SelectedCustomer?.CustomerCompany ?? string.Empty;
                // "Address1, Address2, City, State: Zip"
                lblCustomerInfoLine1.Text = $"{customerPrimaryAddress?.Address1}\r\n{customerPrimaryAddress?.Address2}\r\n"
                    + $"{customerPrimaryAddress?.City}, {customerPrimaryAddress?.State}: "
                    + $"{customerPrimaryAddress?.Zip}";
                // Phone
                lblCustomerInfoLine3.Text = _vm.SelectedCustomer?.Phone ?? string.Empty;
                // Email
                lblCustomerInfoLine2.Text = _vm.SelectedCustomer?.Email ?? string.Empty;
                // Store Credit
                lblStoreCredit.Text = string.Format("{0:C}", _vm.SelectedCustomer?.StoreCredit ?? 0);

                // Only a present, non-null-entity configuration replaces the defaults. The loop
                // counts i from 0 to 6, and i = 0 matches no case, so cases 1 to 6 each run once
                // in order. Pairs 1 to 3 come from row 1, columns A, B and C, and pairs 4 to 6
                // come from row 2. Each configured value is a field key, not display text.
                var config = _vm.SO_CustomerConfiguration;
                if (config != null && !config.IsNullEntity)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                lblCustomerInfoLabel1.Text = config?.ColARow1Label ?? string.Empty;
                                lblCustomerInfoLine1.Text = GetValueFromCustomer(config?.ColARow1Value ?? string.Empty);
                                break;
                            case 2:
                                lblCustomerInfoLabel2.Text = config?.ColBRow1Label ?? string.Empty;
                                lblCustomerInfoLine2.Text = GetValueFromCustomer(config?.ColBRow1Value ?? string.Empty);
                                break;
                            case 3:
                                lblCustomerInfoLabel3.Text = config?.ColCRow1Label ?? string.Empty;
                                lblCustomerInfoLine3.Text = GetValueFromCustomer(config?.ColCRow1Value ?? string.Empty);
                                break;
                            case 4:
                                lblCustomerInfoLabel4.Text = config?.ColARow2Label ?? string.Empty;
                                lblCustomerInfoLine4.Text = GetValueFromCustomer(config?.ColARow2Value ?? string.Empty);
                                break;
                            case 5:
                                lblCustomerInfoLabel5.Text = config?.ColBRow2Label ?? string.Empty;
                                lblCustomerInfoLine5.Text = GetValueFromCustomer(config?.ColBRow2Value ?? string.Empty);
                                break;
                            case 6:
                                lblCustomerInfoLabel6.Text = config?.ColCRow2Label ?? string.Empty;
                                lblCustomerInfoLine6.Text = GetValueFromCustomer(config?.ColCRow2Value ?? string.Empty);
                                break;
                        }
                    }
                }

                // Set Bill to and ship to
                if (_vm.Addresses.Count > 0)
                {
                    // The bill-to defaults to the first loaded address, which is not necessarily
                    // the primary one. With no addresses it becomes null, and the lookup is
                    // cleared.
                    _billToAddress = _vm.Addresses.FirstOrDefault();
                }
                else
                {
                    _billToAddress = null;
                }
                // The lookup holds the address Id. The labels are filled afterwards from
                // _billToAddress.
                lookupBillTo.EditValue = _billToAddress?.Id;
                SetBillToAddressInfo();

                // The ship-to is filled in only when company settings require it. Missing settings
                // count as false, which clears the ship-to so its labels show "--".
                if (GlobalPM.Instance.CompanySettings?.SORequireShipTo ?? false)
                {
                    if (_vm.Addresses.Count > 0)
                    {
                        _shipToAddress = _vm.Addresses.FirstOrDefault();
                    }
                    else
                    {
                        _shipToAddress = null;
                    }
                    lookupShipTo.EditValue = _shipToAddress?.Id;
                }
                else
                {
                    _shipToAddress = null;
                    lookupShipTo.EditValue = null;
                }
                SetShipToAddressInfo();

                // The null-conditional call skips the notification when nothing is subscribed to
                // UpdatePoleDisplay.
                if (GlobalPM.Instance.Workstation.EnableSecondScreenDisplay)
                {
                    UpdatePoleDisplay?.Invoke(EntityServices.Enums.PoleDisplayActionEnums.CustomerSet, _vm.SelectedCustomer);
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged with false, while SetCustomer and GetValueFromCustomer
                // pass true.
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Turns a configured field key into display text for the selected customer. The switch
        /// compares strings exactly and case-sensitively, so "email" does not match "Email". A
        /// blank key, no customer, an unknown key or an exception each return an empty string.
        /// Address keys read the primary address, and a customer without one gets empty strings.
        /// </summary>
        private string GetValueFromCustomer(string fieldName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(fieldName)) return string.Empty;
                if (_vm.SelectedCustomer == null) return string.Empty;

                var customerPrimaryAddress = _vm.SelectedCustomer?.CustomerAddresses?.FirstOrDefault(o => o.IsPrimary);

                switch (fieldName)
                {
                    case "Address1":
                        return customerPrimaryAddress?.Address1 ?? string.Empty;
                    case "Address2":
                        return customerPrimaryAddress?.Address2 ?? string.Empty;
                    case "CityStateZip":
                        // Trim removes only the outer spaces around the joined parts. For example,
                        // City "Springfield", State "IL" and Zip "62701" give "Springfield, IL:
                        // 62701".
                        var cityStateZip = $"{customerPrimaryAddress?.City}, {customerPrimaryAddress?.State}: {customerPrimaryAddress?.Zip}".Trim();
                        return string.IsNullOrWhiteSpace(cityStateZip) ? string.Empty : cityStateZip;
                    case "Email":
                        return _vm.SelectedCustomer?.Email ?? string.Empty;
                    case "Phone":
                        return _vm.SelectedCustomer?.Phone ?? string.Empty;
                    case "Mobile":
                        return _vm.SelectedCustomer?.Mobile ?? string.Empty;
                    case "UDF1":
                        return _vm.SelectedCustomer?.UDF1 ?? string.Empty;
                    case "UDF2":
                        return _vm.SelectedCustomer?.UDF2 ?? string.Empty;
                    case "UDF3":
                        return _vm.SelectedCustomer?.UDF3 ?? string.Empty;
                    case "UDF4":
                        return _vm.SelectedCustomer?.UDF4 ?? string.Empty;
                    case "UDF5":
                        return _vm.SelectedCustomer?.UDF5 ?? string.Empty;
                    case "UDF6":
                        return _vm.SelectedCustomer?.UDF6 ?? string.Empty;
                    case "UDF7":
                        return _vm.SelectedCustomer?.UDF7 ?? string.Empty;
                    case "UDF8":
                        return _vm.SelectedCustomer?.UDF8 ?? string.Empty;
                    // Currency uses the current culture, and a null customer value formats as 0.
                    // For example, 12.5 shows as "$12.50" under en-US.
                    case "StoreCredit":
                        return string.Format("{0:C}", _vm.SelectedCustomer?.StoreCredit ?? 0);
                    case "ARBalance":
                        return string.Format("{0:C}", _vm.SelectedCustomer?.ARBalance ?? 0);
                    case "TaxCertificate":
                        return string.Empty;
                    case "AccountNumber":
                        return _vm.SelectedCustomer?.AccountNumber ?? "";
                    case "CustomerCompany":
                        return _vm.SelectedCustomer?.CustomerCompany ?? "";
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

            return string.Empty;
        }

        /// <summary>
        /// Fills the detail panel for one cart item. A null item still produces every caption with
        /// an empty value, and "Store Quantity: 0".
        /// </summary>
        private void SetProductDetails(POS2_5.ViewModels.SoCartItemViewModel? simpleSoCartItemViewModel)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                var companyLabel = GlobalPM.Instance.CompanyLabel;

                // Captions come from company label settings and fall back to fixed text when
                // blank. For example, a null Description1Label gives "Description: " followed by
                // the item's description.
                lblDescription.Text = (string.IsNullOrWhiteSpace(companyLabel?.Description1Label) ? "Description" : companyLabel?.Description1Label) + ": " + simpleSoCartItemViewModel?.Description;
                lblDescription2.Text = (string.IsNullOrWhiteSpace(companyLabel?.Description2Label) ? "Description2" : companyLabel?.Description2Label) + ": " + simpleSoCartItemViewModel?.Description2;
                lblDescription3.Text = (string.IsNullOrWhiteSpace(companyLabel?.Description3Label) ? "Description3" : companyLabel?.Description3Label) + ": " + simpleSoCartItemViewModel?.Description3;
                lblDescription4.Text = (string.IsNullOrWhiteSpace(companyLabel?.Description4Label) ? "Description4" : companyLabel?.Description4Label) + ": " + simpleSoCartItemViewModel?.Description4;
                lblColor.Text = "Color: " + simpleSoCartItemViewModel?.Color;
                lblSize1.Text = "Size1: " + simpleSoCartItemViewModel?.Size1;
                lblSize2.Text = "Size2: " + simpleSoCartItemViewModel?.Size2;
                lblDepartment.Text = "Department: " + simpleSoCartItemViewModel?.Department;
                lblCategory.Text = "Category: " + simpleSoCartItemViewModel?.Category;
                lblSubCategory.Text = "SubCategory: " + simpleSoCartItemViewModel?.Subcategory;
                lblUDF1.Text = (string.IsNullOrWhiteSpace(companyLabel?.UDF1Label) ? "UDF1" : companyLabel?.UDF1Label) + ": " + simpleSoCartItemViewModel?.UDF1;
                lblUDF2.Text = (string.IsNullOrWhiteSpace(companyLabel?.UDF2Label) ? "UDF2" : companyLabel?.UDF2Label) + ": " + simpleSoCartItemViewModel?.UDF2;
                lblUDF3.Text = (string.IsNullOrWhiteSpace(companyLabel?.UDF3Label) ? "UDF3" : companyLabel?.UDF3Label) + ": " + simpleSoCartItemViewModel?.UDF3;
                lblUDF4.Text = (string.IsNullOrWhiteSpace(companyLabel?.UDF4Label) ? "UDF4" : companyLabel?.UDF4Label) + ": " + simpleSoCartItemViewModel?.UDF4;
                lblUDF5.Text = (string.IsNullOrWhiteSpace(companyLabel?.UDF5Label) ? "UDF5" : companyLabel?.UDF5Label) + ": " + simpleSoCartItemViewModel?.UDF5;
                lblUDF6.Text = (string.IsNullOrWhiteSpace(companyLabel?.UDF6Label) ? "UDF6" : companyLabel?.UDF6Label) + ": " + simpleSoCartItemViewModel?.UDF6;
                lblUDF7.Text = (string.IsNullOrWhiteSpace(companyLabel?.UDF7Label) ? "UDF7" : companyLabel?.UDF7Label) + ": " + simpleSoCartItemViewModel?.UDF7;
                lblUDF8.Text = (string.IsNullOrWhiteSpace(companyLabel?.UDF8Label) ? "UDF8" : companyLabel?.UDF8Label) + ": " + simpleSoCartItemViewModel?.UDF8;
                lblStoreQty.Text = $"Store Quantity: {simpleSoCartItemViewModel?.StoreQuantity ?? 0}";

                // The image area is given generated HTML built from the item's primary image, or
                // from an empty string when there is none.
                webBrowser1.DocumentText = RT_CoreUi.AWS.AWSImageTools.BuildHTMLScalableImg(simpleSoCartItemViewModel?.PrimaryImage ?? string.Empty);
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            finally
            {
                // Timing is logged and focus returns to the barcode field even when filling the
                // labels threw.
                sw.Stop();
                EntityServices.Services.LoggingService.Instance.LogInfo(_logPrepend, $"{nameof(SetProductDetails)}", sw.ElapsedMilliseconds, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                FocusBarcode();
            }
        }

        /// <summary>
        /// "--" marks that no ship-to is chosen, while a chosen address with a null field shows an
        /// empty string. The second and third lines read the address's Line2 and Line3, not
        /// Address2 or City.
        /// </summary>
        private void SetShipToAddressInfo()
        {
            lblShipToAddress1.Text = _shipToAddress == null ? "--" : _shipToAddress.Address1 ?? string.Empty;
            lblShipToAddress2.Text = _shipToAddress == null ? "--" : _shipToAddress.Line2 ?? string.Empty;
            lblShipToCityStateZip.Text = _shipToAddress == null ? "--" : _shipToAddress.Line3 ?? string.Empty;
        }

        /// <summary>
        /// Only the tender button is toggled; other controls keep their state.
        /// </summary>
        private void SetUIEnabled(bool enabled)
        {
            btnTender.Enabled = enabled;
        }
    }
}
