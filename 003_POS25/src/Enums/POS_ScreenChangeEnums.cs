/*
 * Declares six enumerations whose members have no explicit values, so the compiler numbers each
 * member from zero in declaration order. Inserting or reordering a member therefore shifts the
 * value of every later member, which matters wherever these values are stored or compared as
 * integers. The first member of each enum is also its default value, the one an unassigned field
 * of that type holds.
 */
namespace POS2_5.Enums
{
	/// <summary>
	/// Has 85 members, from Loading at 0 to PosTimeoutReset at 84; adding new members at the end
	/// leaves every existing value unchanged.
	/// </summary>
	public enum POS_ScreenChangeEnums
	{
		Loading,
		Login,
		MainMenu,
		Sales,
		Reports,
		ManagerMenu,
		ExitApp,
		SuccessfulLogin,
		InvalidWorkstation,
		Logout,
		Customers,
		Settings,
		EndOfDayOptions,
		TransactionList,
		AdminOptions,
		TransferList,
		ReceivingOptions,
		PurchaseOrderList,
		InventoryManagement,
		ReviewReceiving,
		SalesOrderOptions,
		SalesOrderCreate,
		SalesOrderRecall,
		ClockInOrOut_ReturnToSales,
		ClockInOrOut_ReturnToTimecardOptions,
		ManageTimecards,
		TimecardOptions,
		ViewStoreInventory,
		ViewProductCatalog,
		ViewInTransitQuantities,
		DecrementNotificationCountByOne,
		Notifications,
		PauseNotificationQueries,
		StartNotificationQueries,
		CustomerCompaniesList,
		CustomerOptions,
		AdjustQuantities,
		Dashboard,
		DashboardHome,
		ManageDefectiveProducts,
		WebOrders,
		WorkOrders,
		SendWorkOrderToSales,
		RebuildPoleDisplay,
		CustomerFacingDisplay_SetCustomer,
		CustomerFacingDisplay_ClearCustomer,
		CustomerFacingDisplay_AddItem,
		CustomerFacingDisplay_Reset,
		CustomerFacingDisplay_SetTransactionNumber,
		CustomerFacingDisplay_RebuildDisplay,
		CustomerFacingDisplay_Close,
		CustomerFacingDisplay_Show,
		CustomerFacingDisplay_AddRange,
		CustomerFacingDisplay_AddActivity,
		CustomerFacingDisplay_AddActivities,
		PreLoadProductImages,
		CustomerFacingDisplay_SetInactiveScreen,
		CustomerFacingDisplay_SetSalesScreen,
		CustomerFacingDisplay_ResetToSales,
		CustomerFacingDisplay_SetExchangeScreen,
		CustomerFacingDisplay_SetExchangePaid,
		CustomerFacingDisplay_SetCashier,
		SendSOToWO,
		SendWOToSO,
		EstimateCreate,
		EstimateRecall,
		EstimateConvertToSale,
		UpdateCheckPause,
		UpdateCheckRestart,
		WorkOrdersDashboard,
		ShowPiTool,
		ReorderReceipt,
		LoadTransactionFromCustomerRecord,
		ReorderItem,
		SelectCustomerOnReceipt,
		WOList_ReturnToSales,
		CustomerFacingDisplay_SetTotals,
		KIOSK_ShowAdminScreen,
		BeginCheckpoint,
		RollbackCheckpoint,
		HideParent,
		ShowParent,
		ShowAlert,
		EstimateConvertToSalesOrder,
		PosTimeoutReset,
	}

	/// <summary>
	/// Standard is 0 and therefore the default; EstimateConvertToSale, the last of eleven members,
	/// is 10.
	/// </summary>
	public enum SalesScreenStartEnum
	{
		Standard,
		SalesOrderCreate,
		SalesOrderRecall,
		TenderWorkOrder,
		WorkOrderRecall,
		GetSOFromWO,
		CreateSOFromWO,
		EstimateCreate,
		EstimateRecall,
		EstimateConvertToSalesOrder,
		EstimateConvertToSale
	}
	public enum SalesScreenSelectionEnum
	{
		DefaultSalesScreen,
		SimpleSalesScreen
	}

	/// <summary>
	/// An unassigned RefundTypeEnums field reads as CASH, since CASH is 0.
	/// </summary>
	public enum RefundTypeEnums
	{
		CASH,
		GIFTCARD,
		STORECREDIT,
		CREDIT,
		CANCEL
	}

	public enum PrePaidOptionsEnum
	{
		Close,
		Issue,
		Reload,
		Balance
	}

	/// <summary>
	/// Cancel is 0, so default(TransferTypeEnum) yields Cancel.
	/// </summary>
	public enum TransferTypeEnum
	{
		Cancel,
		Open,
		Outgoing,
		Incoming
	}
}
