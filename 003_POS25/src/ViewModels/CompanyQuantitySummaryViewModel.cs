/*
 * Combines one InvGroup's store name, address and phone with one product's SKU, extended SKU,
 * description and store quantity into a single bindable object. The constructor copies each value
 * once through the property setters, so every assignment also passes that property's name to
 * NotifyPropertyChanged. AddressInfo and CityStateZip are computed from the stored parts on each
 * read. Setting a part does not raise a notification for these two computed properties.
 */
using System;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
	public class CompanyQuantitySummaryViewModel : BaseViewModel
	{


		private long _invGroupId;

		private string _storeName;

		private string _address1;

		private string _address2;

		private string _city;

		private string _state;

		private string _zip;

		private string _phone;

		private string _sku;
		private string _skuExtended;

		private string _productDescription;

		private int _storeQuantity;
		/// <summary>
		/// Both arguments are dereferenced right away, so a null invGroup or product throws
		/// NullReferenceException before any field is set. The two casts are explicit C#
		/// conversions into the backing field types, long and int.
		/// </summary>
		public CompanyQuantitySummaryViewModel(InvGroup invGroup, InvStoreQtyProductViewModel product)
		{
			this.InvGroupId = (long)(invGroup.InvGroupId);
			this.StoreName = invGroup.DisplayName;
			this.Address1 = invGroup.Address1;
			this.Address2 = invGroup.Address2;
			this.City = invGroup.City;
			this.State = invGroup.State;
			this.Zip = invGroup.Zip;
			this.Phone = invGroup.Phone;
			this.Sku = product.Sku;
			this.SkuExtended = product.SkuExtended;
			this.ProductDescription = product.Description;
			this.StoreQuantity = (int)product.StoreQuantity;
		}
		/// <summary>
		/// Each setter stores the value and then notifies with a hard-coded name string. If a
		/// property is renamed, its string must be changed with it, or listeners stop getting
		/// updates.
		/// </summary>
		public long InvGroupId
		{
			get { return _invGroupId; }
			set
			{
				_invGroupId = value;
				NotifyPropertyChanged("InvGroupId");
			}
		}
		public string StoreName
		{
			get { return _storeName; }
			set
			{
				_storeName = value;
				NotifyPropertyChanged("StoreName");
			}
		}
		public string Address1
		{
			get { return _address1; }
			set
			{
				_address1 = value;
				NotifyPropertyChanged("Address1");
			}
		}
		public string Address2
		{
			get { return _address2; }
			set
			{
				_address2 = value;
				NotifyPropertyChanged("Address2");
			}
		}
		public string City
		{
			get { return _city; }
			set
			{
				_city = value;
				NotifyPropertyChanged("City");
			}
		}
		public string State
		{
			get { return _state; }
			set
			{
				_state = value;
				NotifyPropertyChanged("State");
			}
		}
		public string Zip
		{
			get { return _zip; }
			set
			{
				_zip = value;
				NotifyPropertyChanged("Zip");
			}
		}
		public string Phone
		{
			get { return _phone; }
			set
			{
				_phone = value;
				NotifyPropertyChanged("Phone");
			}
		}
		public string Sku
		{
			get { return _sku; }
			set
			{
				_sku = value;
				NotifyPropertyChanged("Sku");
			}
		}
		public string SkuExtended
		{
			get { return _skuExtended; }
			set
			{
				_skuExtended = value;
				NotifyPropertyChanged("SkuExtended");
			}
		}
		public string ProductDescription
		{
			get { return _productDescription; }
			set
			{
				_productDescription = value;
				NotifyPropertyChanged("ProductDescription");
			}
		}
		public int StoreQuantity
		{
			get { return _storeQuantity; }
			set
			{
				_storeQuantity = value;
				NotifyPropertyChanged("StoreQuantity");
			}
		}

		/// <summary>
		/// Joins lines with Environment.NewLine. The order is Address1, then Address2 only when it
		/// has non-whitespace text, then CityStateZip, then Phone. Example: Address1 "A", Address2
		/// "  ", City "C", State "S", Zip "Z" and Phone "P" give "A", "C, S Z" and "P" on three
		/// lines. A null Address1 or Phone is concatenated as empty text.
		/// </summary>
		public string AddressInfo
		{
			get
			{
				var addr = this.Address1;
				if (!String.IsNullOrWhiteSpace(this.Address2)) addr += System.Environment.NewLine + this.Address2;
				addr += System.Environment.NewLine + this.CityStateZip;
				addr += System.Environment.NewLine + this.Phone;
				return addr;
			}
		}

		/// <summary>
		/// Null parts format as empty text. When City, State and Zip are all null, the result is a
		/// comma followed by two spaces.
		/// </summary>
		public string CityStateZip => $"{this.City}, {this.State} {this.Zip}";
	}
}
