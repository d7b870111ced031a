/*
 * Holds bindable state for a product catalog screen: the catalog as view models, the raw catalog
 * entities, the selected product, and a second product collection. Each setter raises a change
 * notification under the property's own name. The constructor starts both product collections
 * empty, while the entity list and the selection start null.
 */
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Collections.ObjectModel;

namespace POS2_5.ViewModels
{
    public class ViewProductsCatalogViewModel : BaseViewModel
    {
        private ObservableCollection<ProductViewModel> _productCatalog;
        /// <summary>
        /// Raw catalog entities kept alongside the view-model collection; nothing here keeps the
        /// two in step.
        /// </summary>
        private EntityList<viewProductCatalog> _productCatalogEntities;
        private ILoggingService _logger;
        private string _loggingLevel;
        /// <summary>
        /// The field name differs from its property, SelectedCatalogProduct, and the notification
        /// uses the property name.
        /// </summary>
        private ProductViewModel _selectedProductCatalog;
        private ObservableCollection<ProductViewModel> _pivotSelectedCatalogProducts;


        /// <summary>
        /// The logger and logging level are only stored here.
        /// </summary>
        public ViewProductsCatalogViewModel(ILoggingService logger, string loggingLevel)
        {
            _logger = logger;
            _loggingLevel = loggingLevel;
            ProductCatalog = new ObservableCollection<ProductViewModel>();
            PivotSelectedCatalogProducts = new ObservableCollection<ProductViewModel>();
        }

        public ObservableCollection<ProductViewModel> ProductCatalog
        {
            get { return _productCatalog; }
            set { _productCatalog = value; NotifyPropertyChanged("ProductCatalog"); }
        }

        public EntityList<viewProductCatalog> ProductCatalogEntities
        {
            get { return _productCatalogEntities; }
            set { _productCatalogEntities = value; NotifyPropertyChanged("ProductCatalogEntities"); }
        }

        public ProductViewModel SelectedCatalogProduct
        {
            get { return _selectedProductCatalog; }
            set { _selectedProductCatalog = value; NotifyPropertyChanged("SelectedCatalogProduct"); }
        }

        public ObservableCollection<ProductViewModel> PivotSelectedCatalogProducts
        {
            get { return _pivotSelectedCatalogProducts; }
            set { _pivotSelectedCatalogProducts = value; NotifyPropertyChanged("PivotSelectedCatalogProducts"); }
        }
    }
}
