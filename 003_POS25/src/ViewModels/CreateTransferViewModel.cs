/*
 * Holds the editable state of a new transfer between stores: change-notifying properties bound to
 * a form, two lists of other stores to pick the source and destination from, and a lookup of the
 * next transfer number from a company-wide database sequence. The constructor seeds id 0 with the
 * current store and workstation. LoadInvGroups must be called to fill the store lists. Choosing
 * both a source and a destination turns on SelectProductsEnabled. The sequence lookup runs a
 * passthrough SQL query whose row type CreateType finds or builds at run time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Services;
using POS2_5.Properties;

namespace POS2_5.ViewModels
{
    public class CreateTransferViewModel : BaseViewModel
    {
        // Private members
        private ILoggingService _logger = EntityServices.Services.LoggingService.Instance;
        /// <summary>
        /// The level string is copied once, when the object is created. A later change to
        /// GlobalPM's level is not seen by this instance.
        /// </summary>
        private string _loggingLevel = GlobalPM.Instance.LoggingLevel;
        /// <summary>
        /// Backs TransferId; its setter also rewrites TransferNum from this value.
        /// </summary>
        private long _tranferId;
        private string _transferNum;
        private long _invGroupId;
        private long _workstationId;
        private long? _webOrderId;
        private long? _shipUser;
        private DateTime? _shipTimeStamp;
        private string _shipStationTrackingNum;
        private string _shipStationRefId;
        private string _shipStationCarrier;
        private decimal? _shipmentTotalWeight;
        private long? _receiveUser;
        private DateTime? _receiveTimeStamp;
        private long? _poId;
        private decimal _orderCost;
        private string _notes;
        private DateTime _modifyDate;
        private bool _isShipped;
        private bool _isReceived;
        private bool _isPOHold;
        private bool _isDefectiveShipment;
        private bool _isCanceled;
        private string _comment;
        private long _companyCode;
        private DateTime _createDate;
        private long _createdBy;
        private decimal _totalCosts;
        private DateTime? _transferDateTime;
        private ObservableCollection<TransferDetailViewModel> _transferDetails;
        private ObservableCollection<InvGroupViewModel> _invGroups;
        private DateTime _startDate;
        private decimal _freightCost;
        private InvGroupViewModel _sourceInvGroup;
        private InvGroupViewModel _destinationInvGroup;
        /// <summary>
        /// Holds every company store from the last LoadInvGroups, including the current store that
        /// the two pick lists leave out.
        /// </summary>
        private EntityList<InvGroup> _invGroupEntities;
        private ObservableCollection<InvGroupViewModel> _invGroupsDest;
        private bool _selectProductsEnabled;


        // Constructor
        public CreateTransferViewModel()
        {
            // Going through the setter also sets TransferNum to "TRNSFR-0".
            TransferId = 0;
            // The current store becomes InvGroupId, and LoadInvGroups leaves that same store out
            // of both pick lists.
            InvGroupId = GlobalPM.Instance.InvGroupId;
            WorkstationId = GlobalPM.Instance.Workstation.WorkstationId;
            // StartDate uses local time at the moment the view model is created.
            StartDate = DateTime.Now;
            // All three collections start empty; the class never adds TransferDetails rows itself,
            // and LoadInvGroups fills the two store lists.
            TransferDetails = new ObservableCollection<TransferDetailViewModel>();
            InvGroups = new ObservableCollection<InvGroupViewModel>();
            InvGroupsDest = new ObservableCollection<InvGroupViewModel>();
        }

        // Public Properties
        public string TransferNum
        {
            get { return _transferNum; }
            set
            {
                _transferNum = value;
                NotifyPropertyChanged("TransferNum");
            }
        }
        public long InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
            }
        }
        public long WorkstationId
        {
            get { return _workstationId; }
            set
            {
                _workstationId = value;
                NotifyPropertyChanged("WorkstationId");
            }
        }
        public long? WebOrderId
        {
            get { return _webOrderId; }
            set
            {
                _webOrderId = value;
                NotifyPropertyChanged("WebOrderId");
            }
        }
        public long? ShipUser
        {
            get { return _shipUser; }
            set
            {
                _shipUser = value;
                NotifyPropertyChanged("ShipUser");
            }
        }
        public DateTime? ShipTimeStamp
        {
            get { return _shipTimeStamp; }
            set
            {
                _shipTimeStamp = value;
                NotifyPropertyChanged("ShipTimeStamp");
            }
        }
        public string ShipStationTrackingNum
        {
            get { return _shipStationTrackingNum; }
            set
            {
                _shipStationTrackingNum = value;
                NotifyPropertyChanged("ShipStationTrackingNum");
            }
        }
        public string ShipStationRefId
        {
            get { return _shipStationRefId; }
            set
            {
                _shipStationRefId = value;
                NotifyPropertyChanged("ShipStationRefId");
            }
        }
        public string ShipStationCarrier
        {
            get { return _shipStationCarrier; }
            set
            {
                _shipStationCarrier = value;
                NotifyPropertyChanged("ShipStationCarrier");
            }
        }
        public decimal? ShipmentTotalWeight
        {
            get { return _shipmentTotalWeight; }
            set
            {
                _shipmentTotalWeight = value;
                NotifyPropertyChanged("ShipmentTotalWeight");
            }
        }
        public long? ReceiveUser
        {
            get { return _receiveUser; }
            set
            {
                _receiveUser = value;
                NotifyPropertyChanged("ReceiveUser");
            }
        }
        public DateTime? ReceiveTimeStamp
        {
            get { return _receiveTimeStamp; }
            set
            {
                _receiveTimeStamp = value;
                NotifyPropertyChanged("ReceiveTimeStamp");
            }
        }
        public long? POId
        {
            get { return _poId; }
            set
            {
                _poId = value;
                NotifyPropertyChanged("POId");
            }
        }
        public decimal OrderCost
        {
            get { return _orderCost; }
            set
            {
                _orderCost = value;
                NotifyPropertyChanged("OrderCost");
            }
        }
        public string Notes
        {
            get { return _notes; }
            set
            {
                _notes = value;
                NotifyPropertyChanged("Notes");
            }
        }
        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }
        /// <summary>
        /// Like the other bool flags, IsShipped starts false because nothing in this class sets it.
        /// </summary>
        public bool IsShipped
        {
            get { return _isShipped; }
            set
            {
                _isShipped = value;
                NotifyPropertyChanged("IsShipped");
            }
        }
        public bool IsReceived
        {
            get { return _isReceived; }
            set
            {
                _isReceived = value;
                NotifyPropertyChanged("IsReceived");
            }
        }
        public bool IsPOHold
        {
            get { return _isPOHold; }
            set
            {
                _isPOHold = value;
                NotifyPropertyChanged("IsPOHold");
            }
        }
        public bool IsDefectiveShipment
        {
            get { return _isDefectiveShipment; }
            set
            {
                _isDefectiveShipment = value;
                NotifyPropertyChanged("IsDefectiveShipment");
            }
        }
        public bool IsCanceled
        {
            get { return _isCanceled; }
            set
            {
                _isCanceled = value;
                NotifyPropertyChanged("IsCanceled");
            }
        }
        public bool SelectProductsEnabled
        {
            get { return _selectProductsEnabled; }
            set
            {
                _selectProductsEnabled = value;
                NotifyPropertyChanged("SelectProductsEnabled");
            }
        }
        public decimal FreightCost
        {
            get { return _freightCost; }
            set
            {
                _freightCost = value;
                NotifyPropertyChanged("FreightCost");
            }
        }

        public ObservableCollection<TransferDetailViewModel> TransferDetails
        {
            get
            {
                return _transferDetails;
            }
            set
            {
                _transferDetails = value;
                NotifyPropertyChanged("TransferDetails");
            }
        }
        public ObservableCollection<InvGroupViewModel> InvGroups
        {
            get
            {
                return _invGroups;
            }
            set
            {
                _invGroups = value;
                NotifyPropertyChanged("InvGroups");
            }
        }
        public ObservableCollection<InvGroupViewModel> InvGroupsDest
        {
            get
            {
                return _invGroupsDest;
            }
            set
            {
                _invGroupsDest = value;
                NotifyPropertyChanged("InvGroupsDest");
            }
        }
        public string Comment
        {
            get { return _comment; }
            set
            {
                _comment = value;
                NotifyPropertyChanged("Comment");
            }
        }
        /// <summary>
        /// TransferNum is derived here, not stored separately. Setting TransferId to 1005 gives
        /// "TRNSFR-1005". A value written straight to TransferNum is overwritten the next time
        /// TransferId is set.
        /// </summary>
        public long TransferId
        {
            get
            {                
                return _tranferId;
            }
            set
            {
                _tranferId = value;
                // TransferNum's change notification fires before TransferId's, because it is
                // raised inside this assignment.
                TransferNum = string.Format("TRNSFR-{0}", _tranferId);
                NotifyPropertyChanged("TransferId");
            }
        }
        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
                NotifyPropertyChanged("StartDate");
            }
        }
        public long CompanyCode
        {
            get
            {
                return _companyCode;
            }
            set
            {
                _companyCode = value;
                NotifyPropertyChanged("CompanyCode");
            }
        }
        public DateTime CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }
        public long CreatedBy
        {
            get
            {
                return _createdBy;
            }
            set
            {
                _createdBy = value;
                NotifyPropertyChanged("CreatedBy");
            }
        }
        public decimal TotalCosts
        {
            get
            {
                return _totalCosts;
            }
            set
            {
                _totalCosts = value;
                NotifyPropertyChanged("TotalCosts");
            }
        }
        public DateTime? TransferDateTime
        {
            get
            {
                return _transferDateTime;
            }
            set
            {
                _transferDateTime = value;
                NotifyPropertyChanged("TransferDateTime");
            }
        }
        public InvGroupViewModel SourceInvGroup
        {
            get
            {
                return _sourceInvGroup;
            }
            set
            {
                _sourceInvGroup = value;
                NotifyPropertyChanged("SourceInvGroup");
                // Recomputed whenever either side changes, so it is true only while both source
                // and destination are set. Example: setting the source with no destination gives
                // false; then setting the destination gives true; clearing either gives false
                // again. Nothing here checks that the two stores differ.
                SelectProductsEnabled = (DestinationInvGroup != null && SourceInvGroup != null);
            }
        }
        public InvGroupViewModel DestinationInvGroup
        {
            get
            {
                return _destinationInvGroup;
            }
            set
            {
                _destinationInvGroup = value;
                NotifyPropertyChanged("DestinationInvGroup");
                // Same rule as in SourceInvGroup, so the order in which the two are chosen does
                // not matter.
                SelectProductsEnabled = (DestinationInvGroup != null && SourceInvGroup != null);
            }
        }

        internal void Cleanup()
        {
        }

        /// <summary>
        /// Looks up a dynamic entity type registered under typeName. If none is found, one is built
        /// with DynamicEntityTypeBuilder, passing "Default" as the second argument. Returns the
        /// found or built type. On an exception it logs and returns inputType unchanged, so the
        /// caller's fallback type comes back.
        /// </summary>
        public static Type CreateType(Type inputType, string typeName)
        {
            try
            {
                var eTypeInfo = EntityTypeInfo.GetByDynamicTypeKey(typeName);
                if (eTypeInfo == null)
                {
                    inputType = DynamicEntityTypeBuilder.CreateType(typeName, "Default");
                }
                else
                {
                    inputType = eTypeInfo.EntityType;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

            return inputType;
        }

        /// <summary>
        /// Clears both pick lists, then adds every company store except the current one to each.
        /// Each list gets its own InvGroupViewModel instance per store, so the two lists share no
        /// objects. Errors are logged and swallowed, which can leave the lists partly filled.
        /// </summary>
        internal void LoadInvGroups()
        {
            try
            {
                InvGroups.Clear();
                InvGroupsDest.Clear();
                _invGroupEntities = GetActiveInvGroups();
                // GetActiveInvGroups returns a list even when its query fails, so this loop sees
                // at worst an empty list.
                foreach (InvGroup invGroup in _invGroupEntities?.ToList())
                {
                    if(invGroup.InvGroupId != GlobalPM.Instance.InvGroupId)
                    {
                        InvGroups.Add(new InvGroupViewModel(invGroup, _logger, _loggingLevel));
                        InvGroupsDest.Add(new InvGroupViewModel(invGroup, _logger, _loggingLevel));
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// The query filters on company code only. On an exception the error is logged and the list
        /// built so far, usually empty, is returned, so this method does not return null.
        /// </summary>
        private EntityList<InvGroup> GetActiveInvGroups()
        {
            EntityList<InvGroup> entities = new EntityList<InvGroup>();
            try
            {
                using (InvGroupService invGroupService = new InvGroupService())
                {
                    RdbQuery invGroupQuery = new RdbQuery(typeof(InvGroup));
                    invGroupQuery.AddClause(InvGroup.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    entities.AddRange(invGroupService.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, invGroupQuery, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel));
                }
                return entities;

            }
            catch (Exception ex)
            {
                _logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return entities;
            }
        }

        /// <summary>
        /// Runs the company-wide sequence script for "TRANSFER" and returns the value it yields.
        /// The method name says the script also advances the sequence, but that depends on the
        /// script text in SqlScripts. If the query fails, the error is logged and rethrown. If it
        /// returns nothing parseable, 1001 is returned, so callers cannot tell the fallback apart
        /// from a real value.
        /// </summary>
        public long GetAndIncrementNextTransferSequenceNum()
        {
            // This value stays unless a returned row yields a parseable number.
            long nextTransferSequenceNum = 1001;

            try
            {
                // Setup the raw SQL to use to get the next id, then get it.
                string SqlGetNextId = string.Format(SqlScripts.Default.CompanyWideNextId, "TRANSFER", GlobalPM.Instance.CompanyCode);
                // PassthruRdbQuery needs an entity type to map result rows onto. If CreateType
                // fails, typeof(Int32) comes back as the type used.
                Type CompanyWideSequenceNumType = CreateType(typeof(Int32), "CompanyWideSequenceNumType");
                IEntityQuery mySql = new PassthruRdbQuery(CompanyWideSequenceNumType, SqlGetNextId);
                var result = GlobalPM.Instance.PersistenceManager.GetEntities<DynamicEntity>(mySql);

                if (result != null)
                {
                    if (result.Count > 0)
                    {
                        // Every row is read, and the last row whose first column parses wins.
                        // Example: one row with "1042" gives 1042; a single row with "abc" leaves
                        // 1001.
                        foreach (DynamicEntity dynEntity in result)
                        {
                            // A row whose ItemArray is null or empty yields null and is skipped.
                            var ssObj = dynEntity.ItemArray?.Any() == true ? dynEntity.ItemArray.FirstOrDefault() : null;
                            if (ssObj != null)
                            {
                                if (Int64.TryParse(ssObj.ToString(), out Int64 result1)) nextTransferSequenceNum = result1;
                            }

                        }

                    }

                }

            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                // Unlike the other loaders in these view models, this method logs and then
                // rethrows, so the caller must handle a failed sequence query.
                throw;
            }

            return nextTransferSequenceNum;

        }
    }
}
