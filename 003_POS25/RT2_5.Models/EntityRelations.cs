/*
 * Defines the model's parent/child links as static EntityRelation objects, each pairing a key
 * column on the parent type with the referencing column on the child type. The descriptors come
 * from the EntityColumn fields of the row types, so building these objects also starts those
 * types' static setup. Initialize forces all of them to be built, because touching one static
 * field runs every field initializer of the class in textual order.
 */
using System;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>The parent/child relations of the model, named Parent_Child; spans, subqueries, the save order and key fix-up use them.</summary>
    public static class EntityRelations
    {
        /// <summary>
        /// The arguments are the relation name, then the parent column, then the child column, and
        /// in every entry here the name string matches the field name.
        /// </summary>
        public static readonly EntityRelation SecurityGroup_SecurityGroupPermission = new EntityRelation("SecurityGroup_SecurityGroupPermission", SecurityGroup.IdEntityColumn, SecurityGroupPermission.SecurityGroupIdEntityColumn);
        public static readonly EntityRelation Department_Category = new EntityRelation("Department_Category", Department.IdEntityColumn, Category.DepartmentIdEntityColumn);
        public static readonly EntityRelation SecurityGroup_Employee = new EntityRelation("SecurityGroup_Employee", SecurityGroup.IdEntityColumn, Employee.SecurityGroupIdEntityColumn);
        /// <summary>
        /// Employee links by EmployeeId rather than an Id column, and the same parent column feeds
        /// Transaction, TransactionCommission and TransactionDetailSpiff below.
        /// </summary>
        public static readonly EntityRelation Employee_EmployeeAssignStore = new EntityRelation("Employee_EmployeeAssignStore", Employee.EmployeeIdEntityColumn, EmployeeAssignStore.EmployeeIdEntityColumn);
        public static readonly EntityRelation Product_ProductVendor = new EntityRelation("Product_ProductVendor", Product.IdEntityColumn, ProductVendor.ProductIdEntityColumn);
        public static readonly EntityRelation Product_DefectiveItem = new EntityRelation("Product_DefectiveItem", Product.IdEntityColumn, DefectiveItem.ProductIdEntityColumn);
        public static readonly EntityRelation PurchaseOrder_PurchaseOrderDetail = new EntityRelation("PurchaseOrder_PurchaseOrderDetail", PurchaseOrder.IdEntityColumn, PurchaseOrderDetail.PurchaseOrderIdEntityColumn);
        /// <summary>
        /// TransactionDetail is the parent of commissions, spiffs and work order details, and
        /// further down it is itself the child of Transaction, Product and ReturnType.
        /// </summary>
        public static readonly EntityRelation TransactionDetail_TransactionCommission = new EntityRelation("TransactionDetail_TransactionCommission", TransactionDetail.IdEntityColumn, TransactionCommission.TransactionDetailIdEntityColumn);
        public static readonly EntityRelation TransactionDetail_TransactionDetailSpiff = new EntityRelation("TransactionDetail_TransactionDetailSpiff", TransactionDetail.IdEntityColumn, TransactionDetailSpiff.TransactionDetailIdEntityColumn);
        /// <summary>
        /// WorkOrderDetail has two parents, TransactionDetail here and WorkOrder below, each
        /// through its own child column.
        /// </summary>
        public static readonly EntityRelation TransactionDetail_WorkOrderDetail = new EntityRelation("TransactionDetail_WorkOrderDetail", TransactionDetail.IdEntityColumn, WorkOrderDetail.TransactionDetailIdEntityColumn);
        /// <summary>
        /// Transaction is the parent of details, tenders and work orders, and below it is the child
        /// of Customer, TransactionType and Employee.
        /// </summary>
        public static readonly EntityRelation Transaction_TransactionDetail = new EntityRelation("Transaction_TransactionDetail", Transaction.IdEntityColumn, TransactionDetail.TransactionIdEntityColumn);
        public static readonly EntityRelation Transaction_ReceiptTender = new EntityRelation("Transaction_ReceiptTender", Transaction.IdEntityColumn, ReceiptTender.TransactionIdEntityColumn);
        public static readonly EntityRelation Transaction_WorkOrder = new EntityRelation("Transaction_WorkOrder", Transaction.IdEntityColumn, WorkOrder.TransactionIdEntityColumn);
        /// <summary>
        /// ReceiptCharge hangs under ReceiptTender, which puts it two levels below Transaction.
        /// </summary>
        public static readonly EntityRelation ReceiptTender_ReceiptCharge = new EntityRelation("ReceiptTender_ReceiptCharge", ReceiptTender.IdEntityColumn, ReceiptCharge.ReceiptTenderIdEntityColumn);
        public static readonly EntityRelation WorkOrder_WorkOrderTechnician = new EntityRelation("WorkOrder_WorkOrderTechnician", WorkOrder.IdEntityColumn, WorkOrderTechnician.WorkOrderIdEntityColumn);
        public static readonly EntityRelation WorkOrder_WorkOrderProperty = new EntityRelation("WorkOrder_WorkOrderProperty", WorkOrder.IdEntityColumn, WorkOrderProperty.WorkOrderIdEntityColumn);
        public static readonly EntityRelation WorkOrder_WorkOrderDeposit = new EntityRelation("WorkOrder_WorkOrderDeposit", WorkOrder.IdEntityColumn, WorkOrderDeposit.WorkOrderIdEntityColumn);
        public static readonly EntityRelation WorkOrder_WorkOrderDetail = new EntityRelation("WorkOrder_WorkOrderDetail", WorkOrder.IdEntityColumn, WorkOrderDetail.WorkOrderIdEntityColumn);
        /// <summary>
        /// ReceivingDetail has three parents: PurchaseOrderDetail here, and Receiving and
        /// ProductVendor below.
        /// </summary>
        public static readonly EntityRelation PurchaseOrderDetail_ReceivingDetail = new EntityRelation("PurchaseOrderDetail_ReceivingDetail", PurchaseOrderDetail.IdEntityColumn, ReceivingDetail.PurchaseOrderDetailIdEntityColumn);
        /// <summary>
        /// Customer links by CustomerCode instead of an Id, and Transaction and WorkOrder use the
        /// same parent column below.
        /// </summary>
        public static readonly EntityRelation Customer_CustomerAddress = new EntityRelation("Customer_CustomerAddress", Customer.CustomerCodeEntityColumn, CustomerAddress.CustomerCodeEntityColumn);
        public static readonly EntityRelation Receiving_ReceivingDetail = new EntityRelation("Receiving_ReceivingDetail", Receiving.IdEntityColumn, ReceivingDetail.ReceivingIdEntityColumn);
        public static readonly EntityRelation Transfer_TransferDetail = new EntityRelation("Transfer_TransferDetail", Transfer.IdEntityColumn, TransferDetail.TransferIdEntityColumn);
        /// <summary>
        /// The CompanyInfo relations join on CompanyCode on both sides, so a company row matches
        /// every child row that shares its code.
        /// </summary>
        public static readonly EntityRelation CompanyInfo_CompanyLabel = new EntityRelation("CompanyInfo_CompanyLabel", CompanyInfo.CompanyCodeEntityColumn, CompanyLabel.CompanyCodeEntityColumn);
        public static readonly EntityRelation CompanyInfo_CompanySettings = new EntityRelation("CompanyInfo_CompanySettings", CompanyInfo.CompanyCodeEntityColumn, CompanySettings.CompanyCodeEntityColumn);
        public static readonly EntityRelation CompanyInfo_InvGroup = new EntityRelation("CompanyInfo_InvGroup", CompanyInfo.CompanyCodeEntityColumn, InvGroup.CompanyCodeEntityColumn);
        public static readonly EntityRelation Customer_Transaction = new EntityRelation("Customer_Transaction", Customer.CustomerCodeEntityColumn, Transaction.CustomerCodeEntityColumn);
        public static readonly EntityRelation TransactionType_Transaction = new EntityRelation("TransactionType_Transaction", TransactionType.IdEntityColumn, Transaction.TransactionTypeIdEntityColumn);
        /// <summary>
        /// The child column is Cashier, so this relation ties a transaction to the employee held in
        /// that field rather than to any EmployeeId column.
        /// </summary>
        public static readonly EntityRelation Employee_Transaction = new EntityRelation("Employee_Transaction", Employee.EmployeeIdEntityColumn, Transaction.CashierEntityColumn);
        /// <summary>
        /// The child side is ReceiptTender's TenderId column, which is matched against TenderType's
        /// Id.
        /// </summary>
        public static readonly EntityRelation TenderType_ReceiptTender = new EntityRelation("TenderType_ReceiptTender", TenderType.IdEntityColumn, ReceiptTender.TenderIdEntityColumn);
        public static readonly EntityRelation Employee_TransactionCommission = new EntityRelation("Employee_TransactionCommission", Employee.EmployeeIdEntityColumn, TransactionCommission.EmployeeIdEntityColumn);
        public static readonly EntityRelation Product_TransactionDetail = new EntityRelation("Product_TransactionDetail", Product.IdEntityColumn, TransactionDetail.ProductIdEntityColumn);
        public static readonly EntityRelation ReturnType_TransactionDetail = new EntityRelation("ReturnType_TransactionDetail", ReturnType.IdEntityColumn, TransactionDetail.ReturnTypeIdEntityColumn);
        public static readonly EntityRelation Customer_WorkOrder = new EntityRelation("Customer_WorkOrder", Customer.CustomerCodeEntityColumn, WorkOrder.CustomerCodeEntityColumn);
        public static readonly EntityRelation Product_WorkOrderDetail = new EntityRelation("Product_WorkOrderDetail", Product.IdEntityColumn, WorkOrderDetail.ProductIdEntityColumn);
        /// <summary>
        /// Vendor links by VendorId, and ProductVendor and InvGroupVendor also hang off it below.
        /// </summary>
        public static readonly EntityRelation Vendor_PurchaseOrder = new EntityRelation("Vendor_PurchaseOrder", Vendor.VendorIdEntityColumn, PurchaseOrder.VendorIdEntityColumn);
        public static readonly EntityRelation OrderStatus_PurchaseOrder = new EntityRelation("OrderStatus_PurchaseOrder", OrderStatus.IdEntityColumn, PurchaseOrder.OrderStatusIdEntityColumn);
        public static readonly EntityRelation OrderType_PurchaseOrder = new EntityRelation("OrderType_PurchaseOrder", OrderType.IdEntityColumn, PurchaseOrder.OrderTypeIdEntityColumn);
        /// <summary>
        /// ProductVendor is the child of Product and Vendor and the parent of both purchase order
        /// details and receiving details.
        /// </summary>
        public static readonly EntityRelation ProductVendor_PurchaseOrderDetail = new EntityRelation("ProductVendor_PurchaseOrderDetail", ProductVendor.IdEntityColumn, PurchaseOrderDetail.ProductVendorIdEntityColumn);
        public static readonly EntityRelation ProductVendor_ReceivingDetail = new EntityRelation("ProductVendor_ReceivingDetail", ProductVendor.IdEntityColumn, ReceivingDetail.ProductVendorIdEntityColumn);
        public static readonly EntityRelation Product_TransferDetail = new EntityRelation("Product_TransferDetail", Product.IdEntityColumn, TransferDetail.ProductIdEntityColumn);
        public static readonly EntityRelation Product_InvStoreQty = new EntityRelation("Product_InvStoreQty", Product.IdEntityColumn, InvStoreQty.ProductIdEntityColumn);
        /// <summary>
        /// Product has Department and Category as separate parents, even though Category is itself
        /// a child of Department above, and nothing here ties the two together.
        /// </summary>
        public static readonly EntityRelation Department_Product = new EntityRelation("Department_Product", Department.IdEntityColumn, Product.DepartmentIdEntityColumn);
        public static readonly EntityRelation Category_Product = new EntityRelation("Category_Product", Category.IdEntityColumn, Product.CategoryIdEntityColumn);
        public static readonly EntityRelation ProductStatus_Product = new EntityRelation("ProductStatus_Product", ProductStatus.IdEntityColumn, Product.ProductStatusIdEntityColumn);
        public static readonly EntityRelation Vendor_ProductVendor = new EntityRelation("Vendor_ProductVendor", Vendor.VendorIdEntityColumn, ProductVendor.VendorIdEntityColumn);
        public static readonly EntityRelation Employee_TransactionDetailSpiff = new EntityRelation("Employee_TransactionDetailSpiff", Employee.EmployeeIdEntityColumn, TransactionDetailSpiff.EmployeeIdEntityColumn);
        /// <summary>
        /// InvGroup links by InvGroupId and is the parent of both Timecard and InvGroupVendor,
        /// while also being a child of CompanyInfo.
        /// </summary>
        public static readonly EntityRelation InvGroup_Timecard = new EntityRelation("InvGroup_Timecard", InvGroup.InvGroupIdEntityColumn, Timecard.InvGroupIdEntityColumn);
        /// <summary>
        /// Its child column, PrinterLayoutId, is the one WorkstationPrinterLayout passes to
        /// GetParent for its PrinterLayout property.
        /// </summary>
        public static readonly EntityRelation PrinterLayout_WorkstationPrinterLayout = new EntityRelation("PrinterLayout_WorkstationPrinterLayout", PrinterLayout.IdEntityColumn, WorkstationPrinterLayout.PrinterLayoutIdEntityColumn);
        public static readonly EntityRelation Vendor_InvGroupVendor = new EntityRelation("Vendor_InvGroupVendor", Vendor.VendorIdEntityColumn, InvGroupVendor.VendorIdEntityColumn);
        public static readonly EntityRelation InvGroup_InvGroupVendor = new EntityRelation("InvGroup_InvGroupVendor", InvGroup.InvGroupIdEntityColumn, InvGroupVendor.InvGroupIdEntityColumn);
        /// <summary>
        /// AWSS3 is the parent and CompanyInfo the child, both keyed by CompanyCode, so the
        /// direction runs opposite to the CompanyInfo relations above.
        /// </summary>
        public static readonly EntityRelation AWSS3_CompanyInfo = new EntityRelation("AWSS3_CompanyInfo", AWSS3.CompanyCodeEntityColumn, CompanyInfo.CompanyCodeEntityColumn);

        /// <summary>Registers the relations above (reading a static field runs their initializers).</summary>
        public static void Initialize()
        {
            // Any static field would do here; GC.KeepAlive gives the field read a consumer and has
            // no other effect.
            GC.KeepAlive(SecurityGroup_SecurityGroupPermission);
        }
    }
}
