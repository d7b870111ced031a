/*
 * Presents a ReceiptCharge record as a bindable object by copying each of its values into this
 * view model's own backing fields when it is constructed. Each property setter stores the new
 * value and then raises a change notification through the base class under that property's name.
 * Nothing is written back to the source record, so later edits here stay in this object. The
 * constructor must receive a non-null record, because it reads that record's members directly.
 */
using System;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    public class ReceiptChargeViewModel : EntityServices.ViewModels.BaseViewModel
    {
        /// <summary>
        /// One private backing field per public property; each field is read by exactly one getter
        /// and written by that property's setter.
        /// </summary>
        private Int64 _id;
        private String _aid;
        private String _appLabel;
        private String _approvalCode;
        private String _arc;
        private String _cardHolderName;
        private String _cardType;
        private Int64 _companyCode;
        private DateTime _createDate;
        private String _cvm;
        private String _date;
        /// <summary>
        /// GCTenderId, ServiceTenderId and SOPaymentId are nullable and keep null when the record
        /// has none, while the other numeric and date fields fall back to their type defaults.
        /// </summary>
        private Int64? _gcTenderId;
        private String _iad;
        private String _invoiceNumber;
        private String _maskedCardNumber;
        private String _merchantId;
        private String _processData;
        private Int64? _serviceTenderId;
        private Int64? _soPaymentId;
        private Int64 _tenderId;
        private String _terminalId;
        private String _textResponse;
        private String _time;
        private DateTime _timeStamp;
        private DateTime _timeStampUTC;
        private String _token;
        private String _transNum;
        private String _tsi;
        private String _tvr;
        private Boolean _voided;
        private Int64 _workstationId;
        private String _acqRefData;
        private String _expDate;


        /// <summary>
        /// Copies all 33 values through the public setters instead of the fields, so the
        /// constructor raises one notification per property. A null receiptCharge throws
        /// NullReferenceException on the first read, and no view model is created.
        /// </summary>
        public ReceiptChargeViewModel(ReceiptCharge receiptCharge)
        {
            // The assignment order has no effect on the result, because every value is copied
            // independently and no setter reads another property.
            this.AcqRefData = receiptCharge.AcqRefData;
            this.Aid = receiptCharge.Aid;
            this.AppLabel = receiptCharge.AppLabel;
            this.ApprovalCode = receiptCharge.ApprovalCode;
            this.Arc = receiptCharge.Arc;
            this.CardHolderName = receiptCharge.CardHolderName;
            this.CardType = receiptCharge.CardType;
            this.CompanyCode = receiptCharge.CompanyCode;
            this.CreateDate = receiptCharge.CreateDate;
            this.Cvm = receiptCharge.Cvm;
            this.Date = receiptCharge.Date;
            this.GCTenderId = receiptCharge.GCTenderId;
            this.Iad = receiptCharge.Iad;
            this.Id = receiptCharge.Id;
            this.InvoiceNumber = receiptCharge.InvoiceNumber;
            this.MaskedCardNumber = receiptCharge.MaskedCardNumber;
            this.MerchantId = receiptCharge.MerchantId;
            this.ProcessData = receiptCharge.ProcessData;
            this.ServiceTenderId = receiptCharge.ServiceTenderId;
            this.SOPaymentId = receiptCharge.SOPaymentId;
            // This is the only property whose source member has a different name: TenderId takes
            // its value from ReceiptTenderId, so code that maps names one to one would miss it.
            this.TenderId = receiptCharge.ReceiptTenderId;
            this.TerminalId = receiptCharge.TerminalId;
            this.TextResponse = receiptCharge.TextResponse;
            this.Time = receiptCharge.Time;
            this.TimeStamp = receiptCharge.TimeStamp;
            this.TimeStampUTC = receiptCharge.TimeStampUTC;
            this.Token = receiptCharge.Token;
            this.TransNum = receiptCharge.TransNum;
            this.Tsi = receiptCharge.Tsi;
            this.Tvr = receiptCharge.Tvr;
            this.Voided = receiptCharge.Voided;
            this.WorkstationId = receiptCharge.WorkstationId;
            this.ExpDate = receiptCharge.ExpDate;
        }

        /// <summary>
        /// Every setter below follows the same pattern. It assigns the field first and then
        /// notifies, so a listener that reads the property during the notification gets the new
        /// value. The setters do not compare the new value with the old one, so assigning the same
        /// value still raises a notification.
        /// </summary>
        public String AcqRefData
        {
            get { return _acqRefData; }
            // The string passed to NotifyPropertyChanged must match the property name exactly. If
            // a property is renamed without changing this literal, bindings stop receiving updates
            // for it.
            set { _acqRefData = value; base.NotifyPropertyChanged("AcqRefData"); }
        }

        public String Aid
        {
            get { return _aid; }
            set { _aid = value; base.NotifyPropertyChanged("Aid"); }
        }

        public String AppLabel
        {
            get { return _appLabel; }
            set { _appLabel = value; base.NotifyPropertyChanged("AppLabel"); }
        }

        public String ApprovalCode
        {
            get { return _approvalCode; }
            set { _approvalCode = value; base.NotifyPropertyChanged("ApprovalCode"); }
        }

        public String Arc
        {
            get { return _arc; }
            set { _arc = value; base.NotifyPropertyChanged("Arc"); }
        }

        public String CardHolderName
        {
            get { return _cardHolderName; }
            set { _cardHolderName = value; base.NotifyPropertyChanged("CardHolderName"); }
        }

        public String CardType
        {
            get { return _cardType; }
            set { _cardType = value; base.NotifyPropertyChanged("CardType"); }
        }

        public Int64 CompanyCode
        {
            get { return _companyCode; }
            set { _companyCode = value; base.NotifyPropertyChanged("CompanyCode"); }
        }

        public DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; base.NotifyPropertyChanged("CreateDate"); }
        }

        public String Cvm
        {
            get { return _cvm; }
            set { _cvm = value; base.NotifyPropertyChanged("Cvm"); }
        }

        /// <summary>
        /// Date is kept as the record's text and is not parsed. It is unrelated to the DateTime
        /// values held in CreateDate, TimeStamp and TimeStampUTC.
        /// </summary>
        public String Date
        {
            get { return _date; }
            set { _date = value; base.NotifyPropertyChanged("Date"); }
        }

        /// <summary>
        /// Assigning null is allowed here and is forwarded to listeners like any other value.
        /// </summary>
        public Int64? GCTenderId
        {
            get { return _gcTenderId; }
            set { _gcTenderId = value; base.NotifyPropertyChanged("GCTenderId"); }
        }

        public String Iad
        {
            get { return _iad; }
            set { _iad = value; base.NotifyPropertyChanged("Iad"); }
        }

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; base.NotifyPropertyChanged("Id"); }
        }

        public String InvoiceNumber
        {
            get { return _invoiceNumber; }
            set { _invoiceNumber = value; base.NotifyPropertyChanged("InvoiceNumber"); }
        }

        /// <summary>
        /// The value is copied from the record unchanged; this class applies no masking of its own.
        /// </summary>
        public String MaskedCardNumber
        {
            get { return _maskedCardNumber; }
            set { _maskedCardNumber = value; base.NotifyPropertyChanged("MaskedCardNumber"); }
        }

        public String MerchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; base.NotifyPropertyChanged("MerchantId"); }
        }

        public String ProcessData
        {
            get { return _processData; }
            set { _processData = value; base.NotifyPropertyChanged("ProcessData"); }
        }

        public Int64? ServiceTenderId
        {
            get { return _serviceTenderId; }
            set { _serviceTenderId = value; base.NotifyPropertyChanged("ServiceTenderId"); }
        }

        public Int64? SOPaymentId
        {
            get { return _soPaymentId; }
            set { _soPaymentId = value; base.NotifyPropertyChanged("SOPaymentId"); }
        }

        /// <summary>
        /// Exposed under the name TenderId even though it is filled from the record's
        /// ReceiptTenderId.
        /// </summary>
        public Int64 TenderId
        {
            get { return _tenderId; }
            set { _tenderId = value; base.NotifyPropertyChanged("TenderId"); }
        }

        public String TerminalId
        {
            get { return _terminalId; }
            set { _terminalId = value; base.NotifyPropertyChanged("TerminalId"); }
        }

        public String TextResponse
        {
            get { return _textResponse; }
            set { _textResponse = value; base.NotifyPropertyChanged("TextResponse"); }
        }

        /// <summary>
        /// Like Date, Time is held as a plain string with no conversion or format check.
        /// </summary>
        public String Time
        {
            get { return _time; }
            set { _time = value; base.NotifyPropertyChanged("Time"); }
        }

        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; base.NotifyPropertyChanged("TimeStamp"); }
        }

        /// <summary>
        /// Stored separately from TimeStamp, and the code does not convert one into the other; both
        /// come straight from the record.
        /// </summary>
        public DateTime TimeStampUTC
        {
            get { return _timeStampUTC; }
            set { _timeStampUTC = value; base.NotifyPropertyChanged("TimeStampUTC"); }
        }

        public String Token
        {
            get { return _token; }
            set { _token = value; base.NotifyPropertyChanged("Token"); }
        }

        public String TransNum
        {
            get { return _transNum; }
            set { _transNum = value; base.NotifyPropertyChanged("TransNum"); }
        }

        public String Tsi
        {
            get { return _tsi; }
            set { _tsi = value; base.NotifyPropertyChanged("Tsi"); }
        }

        public String Tvr
        {
            get { return _tvr; }
            set { _tvr = value; base.NotifyPropertyChanged("Tvr"); }
        }

        /// <summary>
        /// Changing Voided here only notifies bound listeners and does not update the ReceiptCharge
        /// the object was built from.
        /// </summary>
        public Boolean Voided
        {
            get { return _voided; }
            set { _voided = value; base.NotifyPropertyChanged("Voided"); }
        }

        public Int64 WorkstationId
        {
            get { return _workstationId; }
            set { _workstationId = value; base.NotifyPropertyChanged("WorkstationId"); }
        }

        /// <summary>
        /// Uses an expression-bodied getter, but it behaves the same as the other properties: it
        /// returns the field, and the setter still raises the ExpDate notification.
        /// </summary>
        public String ExpDate
        {
            get => _expDate;
            set { _expDate = value; base.NotifyPropertyChanged("ExpDate"); }
        }
    }
}
