namespace EntityServices.Enums
{
    public enum AutoPrintTypeEnum { NoAutoPrint = 0, Auto = 1, Prompt = 2, NoPrint = NoAutoPrint, AutoPrint = Auto, PromptToPrint = Prompt }

    public enum PrintOptionEnum { NoPrint = 0, AutoPrint = 2 }

    public enum CheckUpdateResultEnum { UpToDate, UpdateAvailable, UpdateRequired }

    public enum CustomerSearchResultEnum { StartSearch, SelectedCustomer, AddedNew }

    public enum DataCapProvidersEnum { DataCap }

    public enum DocTypeEnum { TransferManifiest = 1 }

    /// <summary>The receipts' document types by TransactionTypeId (1 Sales, 2 Return, 3 Sales Order, 6 Exchange).</summary>
    public enum DocTypes { Sales = 1, Return = 2, Exchange = 6, JobQuotes = 3 }

    public enum EmailServiceProviderEnum { SendGrid }

    public enum EmailTypeEnum { Basic = 0, Receipt = 1, Sales = 2, Estimate = 3, MerchantCopy = 4 }

    /// <summary>The payment processors; the number is the EpsProviderId stored with the settings.</summary>
    public enum EpsProviderEnum
    {
        NoProcessing = 0, Manual = 1, DATACAP = 2, DataCap = DATACAP, DatacapOffline = 3, Shift4 = 4, Shift4InLane = 5, Factor4 = 6,
        JPMORGAN = 7, EConduit = 8, CLOVER = 9, ELavon = 10, AdvancedMD = 11, Grow = 12, Inucapture = 13, Storeanywhere = 14,
        CashMgt = 15, Petty_Cash = 16, Offline = 17, OfflineCredit = 18, SigTest = 19, Test = 20, MockProvider = 21
    }

    public enum InventoryTransactionSourceEnum { InStoreQty }

    public enum InventoryTransactionTypeEnum { PurchaseOrderReceipt }

    public enum OrderTypeEnum { Special }

    public enum OriginEnum { Created, SalesOrder }


    public enum ReceiptPrintActionEnum { None, PrintReceipt = 2 }

    public enum ReceiptSortFieldEnum { None, Sku, Description, LineNumber }

    public enum ReportTypeEnum { Transfer = 1 }

    public enum SmsMessageTypeEnum { ReadyForPickup, ReadyForDelivery, Complete, ContactStore }

    public enum SmsOrderTypeEnum { SalesOrder, WorkOrder }

    /// <summary>
    /// The choice made on the text-customer prompt; the work-order and estimate screens name the same choices in their own
    /// words, so those names share the value of the prompt's choice.
    /// </summary>
    public enum SmsPromptResultEnum
    {
        SMSTOCUSTOMER, SHOWHISTORY, SMS_COMPLETED, SMS_NEEDCONTACT, SMS_READYFORPICKUP, SmsReadyToShip,
        NotifyProgress = SMSTOCUSTOMER, ShowSmsHistory = SHOWHISTORY, Completed = SMS_COMPLETED, ContactCustomer = SMS_NEEDCONTACT, ReadyForPickup = SMS_READYFORPICKUP,
        SmsTransactionCreated = SMSTOCUSTOMER, SmsReviewHistory = SHOWHISTORY, SmsNeedContact = SMS_NEEDCONTACT, SmsReadyForPickup = SMS_READYFORPICKUP
    }

    public enum TimeoutActionEnum { DoNothing, Nothing = DoNothing, Hold, SaveCart, AbandonCart, SaveAndPrint }

    public enum TransactionAuditOptionEnum { Manual = 2, FullAudit = 3 }

    /// <summary>
    /// The transaction types by TransactionTypeId, numbered as the TransactionType rows (1 Sale, 2 Return, 3 Sales Order,
    /// 5 Work Order, 9 allocated to a web order); Invoice and PointOfSale are the register sale under the names the
    /// screens and receipts use for it; Retail names no row of the seed.
    /// </summary>
    public enum TransactionTypeEnum { Sale = 1, Return = 2, SalesOrder = 3, WorkOrder = 5, Invoice = Sale, PointOfSale = Sale, Retail = 12 }

    /// <summary>The audited transaction types by TransactionTypeId: the register sale, the credit memo (return), sales and work orders.</summary>
    public enum TransType { Pos = 1, CreditMemo = 2, SalesOrder = 3, WorkOrder = 5 }

    public enum TransactionTypeEnums { Sale = 1, Transaction = 1 }

    public enum WorkOrderOriginEnum { Created, SalesOrderScreen }

    public enum ZedTransactionTypeEnum { Sale = 1, SalesOrder = 3 }

    public enum PoleDisplayActionEnums
    {
        AwaitNextAction, AddItems, Close, CustomerSet, Disconnect, ManualUpdate, PosTimeout, ReturnItem, ToggleTimeCard, UpdateCart,
        UpdateSelectedCustomer, UpdateTransNumber, Updated, CustomerFacingDisplayRebuild, CustomerFacingDisplaySetTotals,
        CustomerFacingDisplay_AddItem, CustomerFacingDisplay_ClearCustomer, CustomerFacingDisplay_Close, CustomerFacingDisplay_Reset,
        CustomerFacingDisplay_SetCashier, CustomerFacingDisplay_SetCustomer, CustomerFacingDisplay_SetInactiveScreen,
        CustomerFacingDisplay_SetTransactionNumber, CustomerFacingDisplay_Show, ModernPoleDisplayClearCustomer, ModernPoleDisplayRebuild,
        ModernPoleDisplayReset, ModernPoleDisplaySetCartItems, ModernPoleDisplaySetCashier, ModernPoleDisplaySetCustomer,
        ModernPoleDisplaySetTotals, ModernPoleDisplaySetTransactionNumber, ModernPoleDisplay_Close, ModernPoleDisplay_Show
    }

    /// <summary>Why a quantity changed; stored as a number in the audit rows.</summary>
    public enum QuantityChangedReasonEnums
    {
        PhysicalCount = 1, Receiving = 2, QtyReceived = 3, Transfer = 4, TransferHold = 5, TransferOutbound = 6, FilledStoreRequest = 7
    }

    /// <summary>Which quantity of a store row changed; stored as a number in the audit rows.</summary>
    public enum QuantityTypeEnums { StoreQty = 1, StoreQty2 = 2, AllocatedSO = 3, POQty = 4, Quantity = 5, UOM = 6, Unit = 7, UnitsOnHand = 8 }

    public enum ReturnAndExchangeOptionEnums { None, Return_w_Reciept, Return_n_Exchange_no_reciept }

    public enum CustomLayoutLevelEnum { Company, Store, Workstation, Employee }

    /// <summary>What a layout widget asks of its form, or tells it.</summary>
    public enum LayoutWidgetActionEnum
    {
        LoadLayout, SaveLayout, SaveLayoutAs, SaveAsNewLayout, NewLayout, DeleteLayout, RestoreLayout, RestoreDefault, RestoreLayoutOnLoad,
        RestoreLayoutToForm, ChangeLayout, ChangedLayout, ReceivedLayout, CancelLayoutChanges, Clear, Save, SaveLayoutFromForm, SendLayoutToForm
    }
}
