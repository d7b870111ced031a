using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RStream
    {

        private RStreamCmdResponse cmdResponseField;

        private RStreamTranResponse tranResponseField;

        private RStreamGetPrePaidStripe getPrePaidStripeField;

        public RStreamCmdResponse CmdResponse
        {
            get
            {
                return this.cmdResponseField;
            }
            set
            {
                this.cmdResponseField = value;
            }
        }

        public RStreamTranResponse TranResponse
        {
            get
            {
                return this.tranResponseField;
            }
            set
            {
                this.tranResponseField = value;
            }
        }

        public RStreamGetPrePaidStripe GetPrePaidStripe
        {
            get
            {
                return this.getPrePaidStripeField;
            }
            set
            {
                this.getPrePaidStripeField = value;
            }
        }

        public string Signature { get; set; }

        public string SignMaximumX { get; set; }

        public string SignMaximumY { get; set; }

        public RStreamPrintData PrintData { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RStreamCmdResponse
    {

        private string responseOriginField;

        private string dSIXReturnCodeField;

        private string cmdStatusField;

        private string textResponseField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ResponseOrigin
        {
            get
            {
                return this.responseOriginField;
            }
            set
            {
                this.responseOriginField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DSIXReturnCode
        {
            get
            {
                return this.dSIXReturnCodeField;
            }
            set
            {
                this.dSIXReturnCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CmdStatus
        {
            get
            {
                return this.cmdStatusField;
            }
            set
            {
                this.cmdStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TextResponse
        {
            get
            {
                return this.textResponseField;
            }
            set
            {
                this.textResponseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SequenceNo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UserTrace { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RStreamTranResponse
    {

        private string merchantIDField;

        private string terminalIDField;

        private string acctNoField;

        private string expDateField;

        private string cardTypeField;

        private string tranCodeField;

        private string authCodeField;

        private string aVSResultField;

        private string cVVResultField;

        private string voucherNoField;

        private string captureStatusField;

        private string refNoField;

        private string invoiceNoField;

        private string operatorIDField;

        private string memoField;

        private RStreamTranResponseAmount amountField;

        private string recordNoField;

        private string issueCurrencyField;

        private string issueCurrencyPreviousBalanceField;

        private string issueCurrencyEndingBalanceField;

        private string exchangeRateField;

        private string prePaidExpField;
        public string MerchantID
        {
            get
            {
                return this.merchantIDField;
            }
            set
            {
                this.merchantIDField = value;
            }
        }
        public string TerminalID
        {
            get
            {
                return this.terminalIDField;
            }
            set
            {
                this.terminalIDField = value;
            }
        }

        public string AcctNo
        {
            get
            {
                return this.acctNoField;
            }
            set
            {
                this.acctNoField = value;
            }
        }

        public string ExpDate
        {
            get
            {
                return this.expDateField;
            }
            set
            {
                this.expDateField = value;
            }
        }

        public string CardType
        {
            get
            {
                return this.cardTypeField;
            }
            set
            {
                this.cardTypeField = value;
            }
        }

        public string TranCode
        {
            get
            {
                return this.tranCodeField;
            }
            set
            {
                this.tranCodeField = value;
            }
        }

        public string AuthCode
        {
            get
            {
                return this.authCodeField;
            }
            set
            {
                this.authCodeField = value;
            }
        }

        public string AVSResult
        {
            get
            {
                return this.aVSResultField;
            }
            set
            {
                this.aVSResultField = value;
            }
        }

        public string CVVResult
        {
            get
            {
                return this.cVVResultField;
            }
            set
            {
                this.cVVResultField = value;
            }
        }

        public string VoucherNo
        {
            get
            {
                return this.voucherNoField;
            }
            set
            {
                this.voucherNoField = value;
            }
        }

        public string CaptureStatus
        {
            get
            {
                return this.captureStatusField;
            }
            set
            {
                this.captureStatusField = value;
            }
        }

        public string RefNo
        {
            get
            {
                return this.refNoField;
            }
            set
            {
                this.refNoField = value;
            }
        }

        public string InvoiceNo
        {
            get
            {
                return this.invoiceNoField;
            }
            set
            {
                this.invoiceNoField = value;
            }
        }

        public string OperatorID
        {
            get
            {
                return this.operatorIDField;
            }
            set
            {
                this.operatorIDField = value;
            }
        }

        public string Memo
        {
            get
            {
                return this.memoField;
            }
            set
            {
                this.memoField = value;
            }
        }

        public RStreamTranResponseAmount Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        public string RecordNo
        {
            get
            {
                return this.recordNoField;
            }
            set
            {
                this.recordNoField = value;
            }
        }

        public string IssueCurrency
        {
            get
            {
                return this.issueCurrencyField;
            }
            set
            {
                this.issueCurrencyField = value;
            }
        }

        public string IssueCurrencyPreviousBalance
        {
            get
            {
                return this.issueCurrencyPreviousBalanceField;
            }
            set
            {
                this.issueCurrencyPreviousBalanceField = value;
            }
        }

        public string IssueCurrencyEndingBalance
        {
            get
            {
                return this.issueCurrencyEndingBalanceField;
            }
            set
            {
                this.issueCurrencyEndingBalanceField = value;
            }
        }

        public string ExchangeRate
        {
            get
            {
                return this.exchangeRateField;
            }
            set
            {
                this.exchangeRateField = value;
            }
        }

        public string PrePaidExp
        {
            get
            {
                return this.prePaidExpField;
            }
            set
            {
                this.prePaidExpField = value;
            }
        }

        public string AcqRefData { get; set; }

        public string EntryMethod { get; set; }

        public string Date { get; set; }

        public string Time { get; set; }

        public string ApplicationLabel { get; set; }

        public string AID { get; set; }

        public string TVR { get; set; }

        public string IAD { get; set; }

        public string TSI { get; set; }

        public string ARC { get; set; }

        public string CVM { get; set; }

        public string CardholderName { get; set; }

        public string ProcessData { get; set; }

        public RStreamTranResponseItem Items { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RStreamTranResponseAmount
    {

        private string purchaseField;

        private string authorizeField;

        private string gratuityField;

        private string cashBackField;

        private string balanceField;

        public string Purchase
        {
            get
            {
                return this.purchaseField;
            }
            set
            {
                this.purchaseField = value;
            }
        }

        public string Authorize
        {
            get
            {
                return this.authorizeField;
            }
            set
            {
                this.authorizeField = value;
            }
        }

        public string Gratuity
        {
            get
            {
                return this.gratuityField;
            }
            set
            {
                this.gratuityField = value;
            }
        }

        public string CashBack
        {
            get
            {
                return this.cashBackField;
            }
            set
            {
                this.cashBackField = value;
            }
        }

        public string Balance
        {
            get
            {
                return this.balanceField;
            }
            set
            {
                this.balanceField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class TStreamAdmin
    {
        public string HostOrIP { get; set; }

        public string IpPort { get; set; }

        public string MerchantID { get; set; }

        public string TerminalID { get; set; }

        public string OperatorID { get; set; }

        public string UserTrace { get; set; }

        public string TranCode { get; set; }

        public string SecureDevice { get; set; }

        public string ComPort { get; set; }

        public string SequenceNo { get; set; }

        public string LaneID { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TStreamTransaction
    {

        private string ipAddressField;

        private string ipPortField;

        private string merchantIDField;

        private string terminalIDField;

        private string operatorIDField;

        private string tranTypeField;

        private string duplicateField;

        private string cardTypeField;

        private string tranCodeField;

        private string secureDeviceField;

        private string comPortField;

        private string invoiceNoField;

        private string refNoField;

        private string partialAuthField;

        private string cardHolderIDField;

        private string lastFourCheckField;

        private string recordNoField;

        private TStreamTransactionAccount accountField;

        private TStreamTransactionAmount amountField;

        private string sequenceNoField;

        private TStreamTransactionAVS aVSField;

        private string cVVDataField;

        private string terminalNameField;

        private string shiftIDField;

        private string signatureField;

        private TStreamTransactionTranInfo tranInfoField;

        private string minLenField;

        private string maxLenField;

        private string prePaidStripeTimeoutField;

        private string memoField;

        private string okAmountField;
        private string laneIdField;
        private string frequencyField;
        private string posPackageIdField;
        
        public string IpAddress
        {
            get
            {
                return this.ipAddressField;
            }
            set
            {
                this.ipAddressField = value;
            }
        }

        public string IpPort
        {
            get
            {
                return this.ipPortField;
            }
            set
            {
                this.ipPortField = value;
            }
        }

        public string MerchantID
        {
            get
            {
                return this.merchantIDField;
            }
            set
            {
                this.merchantIDField = value;
            }
        }
        public string POSPackageID
        {
            get
            {
                return this.posPackageIdField;
            }
            set
            {
                this.posPackageIdField = value;
            }
        }
        public string TerminalID
        {
            get
            {
                return this.terminalIDField;
            }
            set
            {
                this.terminalIDField = value;
            }
        }

        public string OperatorID
        {
            get
            {
                return this.operatorIDField;
            }
            set
            {
                this.operatorIDField = value;
            }
        }

        public string TranType
        {
            get
            {
                return this.tranTypeField;
            }
            set
            {
                this.tranTypeField = value;
            }
        }

        public string Duplicate
        {
            get
            {
                return this.duplicateField;
            }
            set
            {
                this.duplicateField = value;
            }
        }

        public string CardType
        {
            get
            {
                return this.cardTypeField;
            }
            set
            {
                this.cardTypeField = value;
            }
        }

        public string TranCode
        {
            get
            {
                return this.tranCodeField;
            }
            set
            {
                this.tranCodeField = value;
            }
        }

        public string SecureDevice
        {
            get
            {
                return this.secureDeviceField;
            }
            set
            {
                this.secureDeviceField = value;
            }
        }

        public string ComPort
        {
            get
            {
                return this.comPortField;
            }
            set
            {
                this.comPortField = value;
            }
        }

        public string InvoiceNo
        {
            get
            {
                return this.invoiceNoField;
            }
            set
            {
                this.invoiceNoField = value;
            }
        }

        public string RefNo
        {
            get
            {
                return this.refNoField;
            }
            set
            {
                this.refNoField = value;
            }
        }

        public string PartialAuth
        {
            get
            {
                return this.partialAuthField;
            }
            set
            {
                this.partialAuthField = value;
            }
        }

        public string CardHolderID
        {
            get
            {
                return this.cardHolderIDField;
            }
            set
            {
                this.cardHolderIDField = value;
            }
        }

        public string LastFourCheck
        {
            get
            {
                return this.lastFourCheckField;
            }
            set
            {
                this.lastFourCheckField = value;
            }
        }

        public string RecordNo
        {
            get
            {
                return this.recordNoField;
            }
            set
            {
                this.recordNoField = value;
            }
        }
        public string Frequency
        {
            get
            {
                return this.frequencyField;
            }
            set
            {
                this.frequencyField = value;
            }
        }

        public TStreamTransactionAccount Account
        {
            get
            {
                return this.accountField;
            }
            set
            {
                this.accountField = value;
            }
        }

        public TStreamTransactionAmount Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        public string SequenceNo
        {
            get
            {
                return this.sequenceNoField;
            }
            set
            {
                this.sequenceNoField = value;
            }
        }

        public TStreamTransactionAVS AVS
        {
            get
            {
                return this.aVSField;
            }
            set
            {
                this.aVSField = value;
            }
        }

        public string CVVData
        {
            get
            {
                return this.cVVDataField;
            }
            set
            {
                this.cVVDataField = value;
            }
        }

        public string TerminalName
        {
            get
            {
                return this.terminalNameField;
            }
            set
            {
                this.terminalNameField = value;
            }
        }

        public string ShiftID
        {
            get
            {
                return this.shiftIDField;
            }
            set
            {
                this.shiftIDField = value;
            }
        }

        public string Signature
        {
            get
            {
                return this.signatureField;
            }
            set
            {
                this.signatureField = value;
            }
        }

        public TStreamTransactionTranInfo TranInfo
        {
            get
            {
                return this.tranInfoField;
            }
            set
            {
                this.tranInfoField = value;
            }
        }

        public string MinLen
        {
            get
            {
                return this.minLenField;
            }
            set
            {
                this.minLenField = value;
            }
        }

        public string MaxLen
        {
            get
            {
                return this.maxLenField;
            }
            set
            {
                this.maxLenField = value;
            }
        }

        public string PrePaidStripeTimeout
        {
            get
            {
                return this.prePaidStripeTimeoutField;
            }
            set
            {
                this.prePaidStripeTimeoutField = value;
            }
        }

        public string Memo
        {
            get
            {
                return this.memoField;
            }
            set
            {
                this.memoField = value;
            }
        }

        public string OKAmount
        {
            get
            {
                return this.okAmountField;
            }
            set
            {
                this.okAmountField = value;
            }
        }

        public string LaneID
        {
            get
            {
                return this.laneIdField;
            }
            set
            {
                this.laneIdField = value;
            }
        }

        public string AuthCode { get; set; }

        public string AcqRefData { get; set; }

        public string ProcessData { get; set; }

        public string HostOrIP { get; set; }

        public string UserTrace { get; set; }

        public string Format { get; set; }

        public string Location { get; set; }

        public TStreamTransactionItems Items { get; set; }

        public TStreamTransactionDemographicInfo DemographicInfo { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TStreamTransactionAmount
    {

        private string purchaseField;

        private string authorizeField;

        private string gratuityField;

        private string taxField;

        public string Purchase
        {
            get
            {
                return this.purchaseField;
            }
            set
            {
                this.purchaseField = value;
            }
        }

        public string Authorize
        {
            get
            {
                return this.authorizeField;
            }
            set
            {
                this.authorizeField = value;
            }
        }

        public string Gratuity
        {
            get
            {
                return this.gratuityField;
            }
            set
            {
                this.gratuityField = value;
            }
        }

        public string Tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TStreamTransactionAVS
    {

        private string addressField;

        private string zipField;

        public string Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        public string Zip
        {
            get
            {
                return this.zipField;
            }
            set
            {
                this.zipField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TStreamTransactionTranInfo
    {

        private string authCodeField;

        private string acqRefDataField;

        private string customerCodeField;

        public string AuthCode
        {
            get
            {
                return this.authCodeField;
            }
            set
            {
                this.authCodeField = value;
            }
        }

        public string AcqRefData
        {
            get
            {
                return this.acqRefDataField;
            }
            set
            {
                this.acqRefDataField = value;
            }
        }

        public string CustomerCode
        {
            get
            {
                return this.customerCodeField;
            }
            set
            {
                this.customerCodeField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TStreamTransactionItems
    {
        public string Points { get; set; }

        public string Units { get; set; }

        public string Price { get; set; }

        public string PromoID { get; set; }

        public string Desc { get; set; }
    }
