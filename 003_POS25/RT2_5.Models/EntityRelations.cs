using System;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>The parent/child relations of the model, named Parent_Child; spans, subqueries, the save order and key fix-up use them.</summary>
    public static class EntityRelations
    {
        public static readonly EntityRelation SecurityGroup_SecurityGroupPermission = new EntityRelation("SecurityGroup_SecurityGroupPermission", SecurityGroup.IdEntityColumn, SecurityGroupPermission.SecurityGroupIdEntityColumn);
        public static readonly EntityRelation Department_Category = new EntityRelation("Department_Category", Department.IdEntityColumn, Category.DepartmentIdEntityColumn);
        public static readonly EntityRelation SecurityGroup_Employee = new EntityRelation("SecurityGroup_Employee", SecurityGroup.IdEntityColumn, Employee.SecurityGroupIdEntityColumn);
        public static readonly EntityRelation Employee_EmployeeAssignStore = new EntityRelation("Employee_EmployeeAssignStore", Employee.EmployeeIdEntityColumn, EmployeeAssignStore.EmployeeIdEntityColumn);
        public static readonly EntityRelation Product_ProductVendor = new EntityRelation("Product_ProductVendor", Product.IdEntityColumn, ProductVendor.ProductIdEntityColumn);
        public static readonly EntityRelation Product_DefectiveItem = new EntityRelation("Product_DefectiveItem", Product.IdEntityColumn, DefectiveItem.ProductIdEntityColumn);
        public static readonly EntityRelation PurchaseOrder_PurchaseOrderDetail = new EntityRelation("PurchaseOrder_PurchaseOrderDetail", PurchaseOrder.IdEntityColumn, PurchaseOrderDetail.PurchaseOrderIdEntityColumn);
        public static readonly EntityRelation TransactionDetail_TransactionCommission = new EntityRelation("TransactionDetail_TransactionCommission", TransactionDetail.IdEntityColumn, TransactionCommission.TransactionDetailIdEntityColumn);
        public static readonly EntityRelation TransactionDetail_TransactionDetailSpiff = new EntityRelation("TransactionDetail_TransactionDetailSpiff", TransactionDetail.IdEntityColumn, TransactionDetailSpiff.TransactionDetailIdEntityColumn);
        public static readonly EntityRelation TransactionDetail_WorkOrderDetail = new EntityRelation("TransactionDetail_WorkOrderDetail", TransactionDetail.IdEntityColumn, WorkOrderDetail.TransactionDetailIdEntityColumn);
        public static readonly EntityRelation Transaction_TransactionDetail = new EntityRelation("Transaction_TransactionDetail", Transaction.IdEntityColumn, TransactionDetail.TransactionIdEntityColumn);
        public static readonly EntityRelation Transaction_ReceiptTender = new EntityRelation("Transaction_ReceiptTender", Transaction.IdEntityColumn, ReceiptTender.TransactionIdEntityColumn);
        public static readonly EntityRelation Transaction_WorkOrder = new EntityRelation("Transaction_WorkOrder", Transaction.IdEntityColumn, WorkOrder.TransactionIdEntityColumn);
        public static readonly EntityRelation ReceiptTender_ReceiptCharge = new EntityRelation("ReceiptTender_ReceiptCharge", ReceiptTender.IdEntityColumn, ReceiptCharge.ReceiptTenderIdEntityColumn);
        public static readonly EntityRelation WorkOrder_WorkOrderTechnician = new EntityRelation("WorkOrder_WorkOrderTechnician", WorkOrder.IdEntityColumn, WorkOrderTechnician.WorkOrderIdEntityColumn);
        public static readonly EntityRelation WorkOrder_WorkOrderProperty = new EntityRelation("WorkOrder_WorkOrderProperty", WorkOrder.IdEntityColumn, WorkOrderProperty.WorkOrderIdEntityColumn);
        public static readonly EntityRelation WorkOrder_WorkOrderDeposit = new EntityRelation("WorkOrder_WorkOrderDeposit", WorkOrder.IdEntityColumn, WorkOrderDeposit.WorkOrderIdEntityColumn);
        public static readonly EntityRelation WorkOrder_WorkOrderDetail = new EntityRelation("WorkOrder_WorkOrderDetail", WorkOrder.IdEntityColumn, WorkOrderDetail.WorkOrderIdEntityColumn);
        public static readonly EntityRelation PurchaseOrderDetail_ReceivingDetail = new EntityRelation("PurchaseOrderDetail_ReceivingDetail", PurchaseOrderDetail.IdEntityColumn, ReceivingDetail.PurchaseOrderDetailIdEntityColumn);
        public static readonly EntityRelation Customer_CustomerAddress = new EntityRelation("Customer_CustomerAddress", Customer.CustomerCodeEntityColumn, CustomerAddress.CustomerCodeEntityColumn);
        public static readonly EntityRelation Receiving_ReceivingDetail = new EntityRelation("Receiving_ReceivingDetail", Receiving.IdEntityColumn, ReceivingDetail.ReceivingIdEntityColumn);
        public static readonly EntityRelation Transfer_TransferDetail = new EntityRelation("Transfer_TransferDetail", Transfer.IdEntityColumn, TransferDetail.TransferIdEntityColumn);
        public static readonly EntityRelation CompanyInfo_CompanyLabel = new EntityRelation("CompanyInfo_CompanyLabel", CompanyInfo.CompanyCodeEntityColumn, CompanyLabel.CompanyCodeEntityColumn);
        public static readonly EntityRelation CompanyInfo_CompanySettings = new EntityRelation("CompanyInfo_CompanySettings", CompanyInfo.CompanyCodeEntityColumn, CompanySettings.CompanyCodeEntityColumn);
        public static readonly EntityRelation CompanyInfo_InvGroup = new EntityRelation("CompanyInfo_InvGroup", CompanyInfo.CompanyCodeEntityColumn, InvGroup.CompanyCodeEntityColumn);

        /// <summary>Registers the relations above (reading a static field runs their initializers).</summary>
        public static void Initialize()
        {
            GC.KeepAlive(SecurityGroup_SecurityGroupPermission);
        }
    }
}
