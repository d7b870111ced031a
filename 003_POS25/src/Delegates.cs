/*
 * Declares the delegate signatures for events passed between point-of-sale screens and widgets:
 * screen changes, barcode and keyboard input, customer selection, clock in and out, offline mode,
 * notifications, pole display and tender updates. Seventeen of the thirty-two take no arguments
 * and only signal that something happened. The others carry ids, barcodes, quantities, customers,
 * enum actions or loose object payloads.
 */
using System;
using System.Windows.Forms;

using EntityServices.Enums;
using EntityServices.ViewModels;

using RT2_5.Models;

using POS2_5.Enums;

namespace POS2_5
{
    public delegate void AddRemoveQuickButtonEvent(AddRemoveQuickButtonEnums selectedButtonEnum);
    public delegate void BarcodeQtyScanMessagePumpEvent(long productId, decimal quantity);
    public delegate void BarcodeScanned(string barcode);
    public delegate void CheckCustomerPriceBook(long customerCode);
    public delegate void ClearBarcodeEvent();
    public delegate void ClearCustomerEvent();
    public delegate void ClockInCompleteEvent();
    public delegate void ClockOutCompleteEvent();
    public delegate void CloseWidgetEvent();
    public delegate void KeyboardBackspace();
    public delegate void KeyboardClearField();
    public delegate void KeyboardEnter();
    public delegate void KeyboardKeyPressed(KeyPressEventArgs payload);
    public delegate void KeyboardMessagePumpEvent(object payload);
    public delegate void KeyboardSpace();
    public delegate void KeyboardTab();
    /// <summary>
    /// The payload defaults to null, so handlers must accept a call with only the screen value. Its
    /// runtime type is not fixed by the signature.
    /// </summary>
    public delegate void MainMessagePumpEvent(POS_ScreenChangeEnums screen, object payload = null);
    public delegate void NetworkStatusChangedEvent();
    public delegate void NotificationMessagePumpEvent(Type type, long Id);
    public delegate void OfflinePromptLogOutEvent();
    public delegate void OfflinePromptOfflineModeEvent();
    public delegate void OfflineSales_ExitOfflineMode();
    public delegate void OfflineSales_RecoverFromOffline();
    /// <summary>
    /// As with MainMessagePumpEvent, the payload is optional and untyped, and its meaning depends
    /// on the action.
    /// </summary>
    public delegate void PoleDisplayUpdateEvent(PoleDisplayActionEnums action, object payload = null);
    public delegate void ProductSelected(long productId);
    public delegate void RecallTransaction(long transactionId);
    public delegate void SelectCustomerEvent(CustomerBaseViewModel customer);
    public delegate void SendSmsPromptEvent();
    public delegate void SetCustomerBillShipToEvent();
    public delegate void SetReturnCustomer(Customer customer);
    public delegate void TenderUpdateEvent(string message, decimal payments);
    public delegate void ToggleUIVisibility(bool visible);
}
