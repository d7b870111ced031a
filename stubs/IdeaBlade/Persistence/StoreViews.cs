// Stands in for IdeaBlade (DevForce classic) persistence: the database's views, computed from the store's tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace IdeaBlade.Persistence
{
    /// <summary>
    /// A view of the data store: a base table, left-joined (first match, or every match for JoinAll) to the tables it
    /// looks up, optionally filtered; mappings may total linked rows (Over, Sales). A column of the
    /// view is, in this order: an explicit mapping; an alias followed by a column of that source (EASInvGroupId is
    /// EAS.InvGroupId); the first source holding a column of that name; the Id of the source whose table name
    /// followed by "Id" it is (TransactionId is the Transaction's Id); else null.
    /// </summary>
    internal sealed class StoreView
    {
        private static readonly Dictionary<string, StoreView> _views = new Dictionary<string, StoreView>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Source> _sources = new List<Source>();
        private readonly Dictionary<string, Func<Func<string, string, object>, object>> _maps =
            new Dictionary<string, Func<Func<string, string, object>, object>>(StringComparer.OrdinalIgnoreCase);
        private Func<Func<string, string, object>, bool> _filter;

        private StoreView(string table, string alias)
        {
            _sources.Add(new Source { Table = table, Alias = alias });
        }

        static StoreView()
        {
            Define("viewCashDrawerCount", "CashDrawerCount", "c").Join("Workstation", "w", "c.WorkstationId", "w.WorkstationId")
                .Join("Employee", "e", "c.EmployeeId", "e.EmployeeId").Join("InvGroup", "g", "c.InvGroupId", "g.InvGroupId")
                .Map("TimeStamp", "c.CountDate").Map("DrawerOpenAmount", "c.CountAmount").Map("StoreName", "g.RecDisplayName");
            Define("viewCompanyProductSearch", "Product", "p").Map("CatalogPrice", "p.Price");
            Define("viewFillRequestSo", "FillRequestSo", "f").Join("Product", "p", "f.ProductId", "p.Id")
                .Join("PurchaseOrderDetail", "POD", "f.PurchaseOrderDetailId", "POD.Id").Join("Transaction", "t", "f.TransactionId", "t.Id");
            Define("viewGetProductForWorkOrder", "Product", "p").Map("Category", "p.CategoryCode").Map("Department", "p.DepartmentCode");
            Define("viewInvStoreQtyAudit", "InvStoreQtyAudit", "a").Join("Product", "p", "a.ProductId", "p.Id");
            Define("viewLineItemCustomer", "TransactionDetail", "d").Join("Customer", "c", "d.LineItemCustomerCode", "c.CustomerCode")
                .Map("CustomerName", FullName("c"));
            Define("viewProductLastSold", "InvStoreQty", "q");
            Define("viewSerialNumberAudit", "SerialNumberAudit", "a").Join("Product", "p", "a.ProductId", "p.Id")
                .Join("ReceivingDetail", "rd", "a.ReceivingDetailId", "rd.Id").Join("SerialNumber", "sn", "a.SerialNumberId", "sn.Id")
                .Join("TransferDetail", "td", "sn.TransferDetailId", "td.Id");
            Define("viewServicedItem", "ServicedItem", "s").Join("Customer", "Customer", "s.CustomerCode", "Customer.CustomerCode");
            Define("viewServicedItemAudit", "ServicedItemAudit", "a").Join("ServicedItem", "s", "a.ServicedItemId", "s.Id")
                .Join("WorkOrder", "wo", "a.WorkOrderId", "wo.Id").Join("InvGroup", "g", "a.InvGroupId", "g.InvGroupId")
                .Join("Workstation", "w", "a.WorkstationId", "w.WorkstationId").Join("Employee", "e", "a.EmployeeId", "e.EmployeeId")
                .Map("CreateDate", "a.TimeStamp").Map("StoreName", "g.DisplayName").Map("Username", "e.UserName");
            Define("viewStoreProductSearch", "InvStoreQty", "q").Join("Product", "p", "q.ProductId", "p.Id").Map("CatalogPrice", "p.Price");
            Define("viewTransactionTender", "ReceiptTender", "rt").Join("Transaction", "t", "rt.TransactionId", "t.Id")
                .Join("TransactionType", "tt", "t.TransactionTypeId", "tt.Id").Join("ReceiptCharge", "rc", "rt.Id", "rc.ReceiptTenderId")
                .Join("Employee", "e", "rt.EmployeeId", "e.EmployeeId").Join("Workstation", "w", "rt.WorkstationId", "w.WorkstationId")
                .Join("InvGroup", "g", "rt.InvGroupId", "g.InvGroupId").Map("TransactionDate", "t.StartDate").Map("TransactionTotal", "t.Total")
                .Map("TransactionType", "tt.Display").Map("StoreName", "g.RecDisplayName");
            Define("viewCustomerAddress", "CustomerAddress", "a").Join("Customer", "c", "a.CustomerCode", "c.CustomerCode");
            Define("viewCustomerByStore", "Customer", "c").Join("CustomerAddress", "a", "c.CustomerCode", "a.CustomerCode", "IsPrimary")
                .Map("InvGroupId", "c.InvGroupIdCreate");
            Define("viewCustomerFullNames", "Customer", "c").Map("FullName", FullName("c"));
            Define("viewCustomerLite", "Customer", "c").Map("FullName", FullName("c"));
            Define("viewCustomerPriceBook", "CustomerPriceBook", "b").Join("Product", "p", "b.ProductId", "p.Id").Map("CatalogPrice", "p.Price");
            Define("viewCustomerPrimaryDetail", "Customer", "c").Join("CustomerAddress", "a", "c.CustomerCode", "a.CustomerCode", "IsPrimary")
                .Map("CompanyName", "c.CustomerCompany").Map("IsBillAddress", "a.IsBilling").Map("IsShipAddress", "a.IsShipping").Map("FullName", FullName("c"));
            Define("viewEmployeeAssignedStore", "EmployeeAssignStore", "EAS").Join("Employee", "Employee", "EAS.EmployeeId", "Employee.EmployeeId")
                .Join("InvGroup", "InvGroup", "EAS.InvGroupId", "InvGroup.InvGroupId");
            Define("viewEmployeeUsername", "Employee", "e");
            Define("viewGetDefectiveQtys", "DefectiveItem", "d").Join("Product", "p", "d.ProductId", "p.Id").Map("Comment", "d.ReturnReason")
                .Map("InvStoreQtyId", Over("InvStoreQty", rows => rows.Select(r => r["Id"]).FirstOrDefault() ?? DBNull.Value, "ProductId=d.ProductId", "InvGroupId=d.InvGroupId"));
            Define("viewHeldSalesDetail", "Transaction", "t").Join("TransactionType", "tt", "t.TransactionTypeId", "tt.Id")
                .Join("Customer", "Customer", "t.CustomerCode", "Customer.CustomerCode").Map("TransactionType", "t.TransactionTypeId")
                .Where(read => Text(read("t", "TransactionStatus")) == "Held" || Text(read("t", "TransactionStatus")) == "Recalled");
            Define("viewInvGroupBarcodeSearch", "ProductBarcode", "b").Join("Product", "p", "b.ProductId", "p.Id").JoinAll("InvStoreQty", "q", "b.ProductId", "q.ProductId")
                .Map("ProductInactive", "p.Inactive");
            Define("viewInvGroupDetails", "InvGroup", "g");
            Define("viewInvStoreQty", "InvStoreQty", "q").Join("Product", "p", "q.ProductId", "p.Id");
            Define("viewInvStoreQtyProductDetail", "InvStoreQty", "q").Join("Product", "p", "q.ProductId", "p.Id").Map("CatalogPrice", "p.Price").Map("Id", "p.Id");
            Define("viewPOSCustomerTransactions", "Transaction", "t").Join("TransactionType", "tt", "t.TransactionTypeId", "tt.Id")
                .Map("LineItemCustomerCode", "t.CustomerCode").Map("TransactionType", "tt.Display");
            Define("viewPOSFindTransaction", "Transaction", "t").Join("Customer", "Customer", "t.CustomerCode", "Customer.CustomerCode");
            Define("viewProductCatalog", "Product", "p").Join("Department", "Department", "p.DepartmentId", "Department.Id")
                .Map("CatalogPrice", "p.Price").Map("DepartmentName", "Department.Description").Map("ProductId", "p.Id");
            Define("viewProductCompanyQty", "Product", "p")
                .Map("OnHandQty", Sum("InvStoreQty", "ProductId", "p.Id", "StoreQuantity"))
                .Map("UOMOnHandQty", Sum("InvStoreQty", "ProductId", "p.Id", "UOMStoreQty"));
            Define("viewProductListHO", "Product", "p").Join("Department", "d", "p.DepartmentCode", "d.DepartmentCode").Join("Category", "c", "p.CategoryCode", "c.CategoryCode")
                .Map("ProductId", "p.Id").Map("CatalogPrice", "p.Price").Map("Department", "d.Description").Map("Category", "c.Description");
            Define("viewProductListLite", "Product", "p").Map("CatalogPrice", "p.Price");
            Define("viewProductPriceBook", "Product", "p").Map("CatalogPrice", "p.Price");
            Define("viewProductRecoverTransaction", "Product", "p").Join("Department", "Dept", "p.DepartmentId", "Dept.Id").Join("Brand", "b", "p.BrandId", "b.BrandCode")
                .Map("Category", "p.CategoryCode").Map("Department", "p.DepartmentCode").Map("Brand", "b.Description");
            Define("viewProductSkuExtendedList", "Product", "p");
            Define("viewProductVendorProductId", "ProductVendor", "ProductVendor").Join("Product", "Product", "ProductVendor.ProductId", "Product.Id")
                .Map("IsPrimaryVendor", r => Equals(Text(r("ProductVendor", "VendorId")), Text(r("Product", "PrimaryVendorId"))));
            Define("viewProductVendorSimple", "ProductVendor", "ProductVendor").Join("Product", "Product", "ProductVendor.ProductId", "Product.Id")
                .Join("Vendor", "Vendor", "ProductVendor.VendorId", "Vendor.VendorId").Map("AllowOnNormPo", r => true);
            Define("viewProductsForTransfer", "Product", "p").Map("CatalogPrice", "p.Price");
            Define("viewPurchaseOrderFullDetail", "PurchaseOrder", "PO").Join("Vendor", "Vendor", "PO.VendorId", "Vendor.VendorId")
                .Map("PODestInvGroupId", "PO.DestinationInvGroupId");
            Define("viewPurchaseOrdersFullDetail", "PurchaseOrderDetail", "POD").Join("PurchaseOrder", "PO", "POD.PurchaseOrderId", "PO.Id")
                .Join("ProductVendor", "PV", "POD.ProductVendorId", "PV.Id").Join("Product", "Product", "PV.ProductId", "Product.Id")
                .Join("Vendor", "Vendor", "PO.VendorId", "Vendor.VendorId").Map("PODestInvGroupId", "PO.DestinationInvGroupId")
                .Map("DropShipped", read => Flag(read("PO", "DropShipped")));
            Define("viewQtyAdjust", "InvStoreQty", "q").Join("Product", "p", "q.ProductId", "p.Id").Join("InvGroup", "g", "q.InvGroupId", "g.InvGroupId")
                .Map("CatalogPrice", "p.Price").Map("StoreName", "g.RecDisplayName").Map("Category", "p.CategoryCode").Map("Department", "p.DepartmentCode");
            Define("viewQtyOtherStores", "InvStoreQty", "q").Join("InvGroup", "g", "q.InvGroupId", "g.InvGroupId").Join("Product", "p", "q.ProductId", "p.Id")
                .Map("StoreName", "g.DisplayName");
            Define("viewReceivingFullDetail", "ReceivingDetail", "RD").Join("Receiving", "Receiving", "RD.ReceivingId", "Receiving.Id")
                .Join("ProductVendor", "PV", "RD.ProductVendorId", "PV.Id").Join("Product", "Product", "PV.ProductId", "Product.Id")
                .Join("Vendor", "Vendor", "PV.VendorId", "Vendor.VendorId").Join("CompanyInfo", "Company", "Receiving.CompanyCode", "Company.CompanyCode")
                .Join("InvGroup", "Location", "Receiving.InvGroupId", "Location.InvGroupId").Map("LocationName", "Location.DisplayName");
            Define("viewSimpleInvGroupQtyList", "InvStoreQty", "q");
            Define("viewStoreProductListItems", "InvStoreQty", "q").Join("Product", "p", "q.ProductId", "p.Id").Join("ProductStatus", "s", "p.ProductStatusId", "s.Id")
                .Map("CatalogPrice", "p.Price").Map("AvailableQuantity", read => Flag(read("p", "IsUOM")) ? read("q", "UOMStoreQty") : read("q", "StoreQuantity"));
            Define("viewTechnicianWorkLoad", "WorkOrderTechnician", "t").Join("WorkOrder", "WorkOrder", "t.WorkOrderId", "WorkOrder.Id")
                .Join("Employee", "Technician", "t.EmployeeId", "Technician.EmployeeId").Map("TechnicianId", "t.EmployeeId");
            Define("viewTimeCard", "Timecard", "t").Join("Employee", "Employee", "t.EmployeeId", "Employee.EmployeeId")
                .Join("InvGroup", "g", "t.InvGroupId", "g.InvGroupId").Map("StoreName", "g.RecDisplayName");
            Define("viewTransQtysToDeduct", "TransactionDetail", "d").Join("Product", "p", "d.ProductId", "p.Id").Map("IsReturnItem", "d.IsReturned")
                .Map("NonInventory", read => ValueConvert.IsNull(read("p", "Id")) ? DBNull.Value : (object)Flag(read("p", "IsNonInventory")));
            Define("viewTransactionBinInfo", "TransactionDetail", "d");
            Define("viewTransactionFullDetail", "Transaction", "t").JoinAll("TransactionDetail", "d", "t.Id", "d.TransactionId")
                .Join("Customer", "Customer", "t.CustomerCode", "Customer.CustomerCode").Join("Customer", "LineItemCustomer", "d.LineItemCustomerCode", "LineItemCustomer.CustomerCode")
                .Join("Employee", "Cashier", "t.Cashier", "Cashier.EmployeeId").Join("Product", "Product", "d.ProductId", "Product.Id")
                .Join("Department", "Department", "Product.DepartmentId", "Department.Id").Join("TransactionType", "tt", "t.TransactionTypeId", "tt.Id")
                .Map("TransactionId", "t.Id").Map("TransactionDetailId", "d.Id").Map("LineCustPhone", "LineItemCustomer.Phone")
                .Map("Department", "Department.Description").Map("CustomerName", FullName("Customer")).Map("TransactionType", "tt.Display")
                .Map("AmountDue", read => Number(read("t", "Total")) - Number(read("t", "TotalPayments")));
            Define("viewTransactionSummary", "Transaction", "t");
            Define("viewTransferFullDetail", "TransferDetail", "TD").Join("Transfer", "Transfer", "TD.TransferId", "Transfer.Id")
                .Join("Product", "Product", "TD.ProductId", "Product.Id").Join("InvGroup", "Source", "Transfer.SourceInvGroupId", "Source.InvGroupId")
                .Join("InvGroup", "Destination", "Transfer.DestinationInvGroupId", "Destination.InvGroupId").Map("SourceInvGroupName", "Source.DisplayName")
                .Map("DestinationInvGroupName", "Destination.DisplayName").Map("TransferDetailId", "TD.Id").Map("QuantityRequested", "TD.QtyRequested")
                .Map("QuantityShipped", "TD.QtyShipped").Map("UOMQuantityRequested", "TD.UOMQtyRequested").Map("CatalogPrice", "Product.Price")
                .Map("Quantity", read => Number(read("TD", "TransferQuantity")) + Number(read("TD", "UOMTransferQty")))
                .Map("StartDate", "Transfer.TransferDateTime").Map("ShipDate", "Transfer.ShipTimeStamp").Map("ReceiveDate", "Transfer.ReceiveTimeStamp")
                .Map("CurrentStatus", read => Flag(read("Transfer", "IsCanceled")) ? "Cancelled" : Flag(read("Transfer", "IsReceived")) ? "Received"
                    : Flag(read("Transfer", "IsShipped")) ? "Shipped" : Flag(read("Transfer", "IsRequested")) ? "Requested" : "Building");
            Define("viewUomQtyProductDetail", "InvStoreQty", "q").Join("Product", "p", "q.ProductId", "p.Id").Map("Id", "p.Id");
            Define("viewUomSubItemQty", "InvStoreQty", "q").Map("InvStoreQtyId", "q.Id").Map("EffectiveStoreQty", "q.StoreQuantity");
            Define("viewVendorLookup", "Vendor", "v");
            Define("viewWODMinimal", "WorkOrderDetail", "WOD").Join("WorkOrder", "WO", "WOD.WorkOrderId", "WO.Id")
                .Join("Product", "Product", "WOD.ProductId", "Product.Id").Join("Customer", "WOCustomer", "WO.CustomerCode", "WOCustomer.CustomerCode")
                .Map("WODStatus", "WOD.Status").Map("WorkOrderStatus", "WO.WorkOrderStatus").Map("WOCustomerName", FullName("WOCustomer"))
                .Map("CustomerCode", "WO.CustomerCode").Join("Customer", "LineItemCustomer", "WOD.LineItemCustomerCode", "LineItemCustomer.CustomerCode")
                .Join("Employee", "Tech", "WOD.WorkOrderTechId", "Tech.EmployeeId").Join("Department", "Dept", "Product.DepartmentId", "Dept.Id")
                .Map("WOCustomerCompany", "WOCustomer.CustomerCompany").Map("Department", "Dept.Description").Map("Technician", FullName("Tech"))
                .Map("LineItemCustomer", FullName("LineItemCustomer"));
            Define("viewWorkOrderDetailFull", "WorkOrderDetail", "wod").Join("TransactionDetail", "td", "wod.TransactionDetailId", "td.Id")
                .Join("Product", "Product", "wod.ProductId", "Product.Id").Join("Department", "Department", "Product.DepartmentId", "Department.Id")
                .Join("Category", "Category", "Product.CategoryId", "Category.Id").Join("SubCategory", "SubCategory", "Product.SubCategoryCode", "SubCategory.Id")
                .Join("Brand", "b", "Product.BrandId", "b.BrandCode").Join("Employee", "Tech", "wod.WorkOrderTechId", "Tech.EmployeeId")
                .Join("Customer", "LineItemCustomer", "wod.LineItemCustomerCode", "LineItemCustomer.CustomerCode").Map("CatalogPrice", "Product.Price")
                .Map("DepartmentName", "Department.Description").Map("CategoryName", "Category.Description").Map("SubCategoryName", "SubCategory.Description")
                .Map("Brand", "b.Description").Map("PrimaryImage", "Product.PrimaryImageUrl").Map("Technician", FullName("Tech"))
                .Map("LineItemCustomerFullName", FullName("LineItemCustomer"));
            Define("viewWorkOrderDetailsLite", "WorkOrderDetail", "wod");
            Define("viewWorkOrderLite", "WorkOrder", "wo").Join("Transaction", "t", "wo.TransactionId", "t.Id").Map("WOStartDate", "wo.StartDate")
                .Join("Customer", "c", "wo.CustomerCode", "c.CustomerCode").Map("CustomerName", FullName("c")).Map("CustomerEmail", "c.Email")
                .Map("CustomerPhone", "c.Phone");
            Define("viewWorkOrderPrint", "WorkOrderDetail", "WorkOrderDetail").Join("WorkOrder", "WorkOrder", "WorkOrderDetail.WorkOrderId", "WorkOrder.Id")
                .Join("Product", "Product", "WorkOrderDetail.ProductId", "Product.Id").Join("Customer", "Customer", "WorkOrder.CustomerCode", "Customer.CustomerCode")
                .Join("ServicedItem", "ServicedItem", "WorkOrder.ServicedItemId", "ServicedItem.Id")
                .Join("Customer", "LineItemCustomer", "WorkOrderDetail.LineItemCustomerCode", "LineItemCustomer.CustomerCode")
                .Join("TransactionDetail", "TransactionDetail", "WorkOrderDetail.TransactionDetailId", "TransactionDetail.Id")
                .Map("ServicedItemId", "WorkOrder.ServicedItemId").Map("LineItemCustomerName", FullName("LineItemCustomer")).Map("Price", "WorkOrderDetail.UnitPrice")
                .Map("ProductDescription", read => Flag(read("WorkOrderDetail", "IsFlashItem")) ? read("WorkOrderDetail", "FlashDescription") : read("Product", "Description"));
            Define("viewWorkOrderProperty", "WorkOrderProperty", "p");
            Define("viewWorkOrderTechLite", "WorkOrderTechnician", "t").Join("WorkOrder", "wo", "t.WorkOrderId", "wo.Id")
                .Join("Employee", "e", "t.EmployeeId", "e.EmployeeId").Map("WOStartDate", "wo.StartDate").Map("TechnicianName", FullName("e")).Map("TechnicianUserName", "e.UserName");
            Define("viewWorkstationDrawerIsOpen", "Workstation", "w").Map("Id", "w.WorkstationId")
                .Map("DrawerIsOpen", Over("CashDrawerCount", rows => rows.OrderBy(r => Date(Value(r, "CountDate"))).Select(r => Flag(Value(r, "IsOpeningCount"))).LastOrDefault(),
                    "WorkstationId=w.WorkstationId"));
            Define("viewCashierSalesStat", "EmployeeAssignStore", "a")
                .Map("TodaySales", Sales(() => DateTime.Today, false, "Cashier=a.EmployeeId", "InvGroupId=a.InvGroupId"))
                .Map("TodayCount", Sales(() => DateTime.Today, true, "Cashier=a.EmployeeId", "InvGroupId=a.InvGroupId"))
                .Map("MonthSales", Sales(() => DateTime.Today.AddDays(1 - DateTime.Today.Day), false, "Cashier=a.EmployeeId", "InvGroupId=a.InvGroupId"))
                .Map("MonthCount", Sales(() => DateTime.Today.AddDays(1 - DateTime.Today.Day), true, "Cashier=a.EmployeeId", "InvGroupId=a.InvGroupId"));
            foreach (string name in new[] { "viewCustomerSalesStat", "viewCustomerSalesHistoryTotal" })
            {
                Define(name, "Customer", "c").Map("Id", "c.CustomerCode")
                    .Map("LastTwelveMonths", Sales(() => DateTime.Today.AddMonths(-12), false, "CustomerCode=c.CustomerCode"))
                    .Map("Lifetime", Sales(() => DateTime.MinValue, false, "CustomerCode=c.CustomerCode"))
                    .Map("TransactionCount", Sales(() => DateTime.MinValue, true, "CustomerCode=c.CustomerCode"));
            }
            foreach (string name in new[] { "viewDashboardByDept", "viewDashboardByHour", "viewProductSales" })
            {
                Define(name, "TransactionDetail", "d").Join("Transaction", "t", "d.TransactionId", "t.Id").Join("Product", "Product", "d.ProductId", "Product.Id")
                    .Join("Department", "Department", "Product.DepartmentId", "Department.Id").Join("Category", "Category", "Product.CategoryId", "Category.Id")
                    .Join("SubCategory", "SubCategory", "Product.SubCategoryCode", "SubCategory.Id").Join("Brand", "Brand", "Product.BrandId", "Brand.BrandCode")
                    .Join("TransactionType", "tt", "t.TransactionTypeId", "tt.Id").Join("ReturnType", "rt", "d.ReturnTypeId", "rt.Id")
                    .Join("Customer", "Cust", "t.CustomerCode", "Cust.CustomerCode").Join("CustomerAddress", "CustAddr", "t.CustomerCode", "CustAddr.CustomerCode", "IsPrimary")
                    .Join("Employee", "Emp", "t.Cashier", "Emp.EmployeeId").Join("InvGroup", "Store", "t.InvGroupId", "Store.InvGroupId")
                    .Join("Workstation", "w", "t.WorkstationId", "w.WorkstationId")
                    .Where(read => IsSale(read("t", "TransactionStatus"), read("t", "IsVoided")) && !Flag(read("d", "IsVoided")))
                    .Map("SaleDate", read => Date(read("t", "EndDate")).Date).Map("SaleDateHour", read => Date(read("t", "EndDate")).Hour.ToString(CultureInfo.InvariantCulture))
                    .Map("DepartmentName", "Department.Description").Map("CategoryName", "Category.Description").Map("Department", "Department.Description")
                    .Map("Category", "Category.Description").Map("SubCategory", "SubCategory.Description").Map("Brand", "Brand.Description")
                    .Map("TransactionType", "tt.Display").Map("ReturnType", "rt.Name").Map("CustFullName", FullName("Cust")).Map("EmpUsername", "Emp.UserName")
                    .Map("CustAddress1", "CustAddr.Address1").Map("CustAddress2", "CustAddr.Address2").Map("CustCity", "CustAddr.City")
                    .Map("CustState", "CustAddr.State").Map("CustZip", "CustAddr.Zip").Map("CustCountry", "CustAddr.Country").Map("EndDate", "t.EndDate")
                    .Map("Notes", "d.Notes").Map("SoldQty", "d.Quantity").Map("Description", "Product.Description").Map("CustPhone", "Cust.Phone")
                    .Map("CustEmail", "Cust.Email").Map("CustomerStoreCredit", "Cust.StoreCredit").Map("StoreName", "Store.DisplayName")
                    .Map("TransactionDetailId", "d.Id").Map("DisplayName", "Store.DisplayName");
            }
            Define("viewDashboardDailyStats", "Transaction", "t").Where(read => IsSale(read("t", "TransactionStatus"), read("t", "IsVoided")))
                .Map("EndDate", read => Date(read("t", "EndDate")).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)).Map("TransactionCount", read => 1)
                .Map("QuantitySold", Over("TransactionDetail", rows => rows.Sum(r => Number(Value(r, "Quantity"))), "TransactionId=t.Id"))
                .Map("UOMQty", Over("TransactionDetail", rows => rows.Sum(r => Number(Value(r, "UOMQty"))), "TransactionId=t.Id"))
                .Map("SumTotalLineItemPrice", Over("TransactionDetail", rows => rows.Sum(r => Number(Value(r, "TotalLineItemPrice"))), "TransactionId=t.Id"));
            Define("procAudit", "TransactionAudit", "a");
            Define("viewEpsHistory", "ReceiptCharge", "rc").Join("ReceiptTender", "rt", "rc.ReceiptTenderId", "rt.Id").Join("Transaction", "t", "rt.TransactionId", "t.Id")
                .Join("Employee", "e", "rt.EmployeeId", "e.EmployeeId").Join("InvGroup", "g", "rt.InvGroupId", "g.InvGroupId")
                .Where(read => Text(read("rc", "Token")).Length > 0).Map("TransactionDate", "rt.TenderTimeStamp").Map("StoreName", "g.RecDisplayName")
                .Map("Date", read => Date(read("rt", "TenderTimeStamp")).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
        }

        private static StoreView Define(string name, string table, string alias)
        {
            var view = new StoreView(table, alias);
            _views[name] = view;
            return view;
        }

        public static StoreView Find(string name)
        {
            return _views.TryGetValue(name, out StoreView view) ? view : null;
        }

        /// <summary>Left-joins a table on fromAlias.column = alias.column; with a flag column, rows where it is set come first.</summary>
        private StoreView Join(string table, string alias, string from, string to, string preferFlag = null)
        {
            _sources.Add(new Source { Table = table, Alias = alias, From = from, To = to.Substring(to.IndexOf('.') + 1), Prefer = preferFlag });
            return this;
        }

        /// <summary>Left-joins every matching row of a table: one view row per match, or one with nulls when none matches.</summary>
        private StoreView JoinAll(string table, string alias, string from, string to)
        {
            Join(table, alias, from, to);
            _sources[_sources.Count - 1].All = true;
            return this;
        }

        private StoreView Map(string column, string aliasColumn)
        {
            int dot = aliasColumn.IndexOf('.');
            string alias = aliasColumn.Substring(0, dot);
            string source = aliasColumn.Substring(dot + 1);
            _maps[column] = read => read(alias, source);
            return this;
        }

        private StoreView Map(string column, Func<Func<string, string, object>, object> value)
        {
            _maps[column] = value;
            return this;
        }

        internal static Func<Func<string, string, object>, object> FullName(string alias)
        {
            return read => (Text(read(alias, "FirstName")) + " " + Text(read(alias, "LastName"))).Trim();
        }

        /// <summary>The sum of a column over a table's rows whose key column holds the value of alias.column.</summary>
        private static Func<Func<string, string, object>, object> Sum(string table, string keyColumn, string aliasColumn, string column)
        {
            return Over(table, rows => rows.Sum(r => Number(Value(r, column))), keyColumn + "=" + aliasColumn);
        }

        /// <summary>An aggregate over a table's rows linked to the view row ("Column=alias.Column", all of them).</summary>
        private static Func<Func<string, string, object>, object> Over(string table, Func<IEnumerable<DataRow>, object> aggregate, params string[] links)
        {
            return read =>
            {
                var store = (DataStore)read(null, "#store");
                var keys = links.Select(l => l.Split('=', '.')).Select(l => new { Column = l[0], Value = Text(read(l[1], l[2])) }).ToList();
                // Links compare values as invariant text, so a null view value matches rows whose
                // link column is null or empty, unlike SQL, where = with NULL matches nothing.
                return aggregate(store.Rows(store.FindTable(table)).Where(r => r.RowState != DataRowState.Deleted
                    && keys.All(k => r.Table.Columns.Contains(k.Column) && Text(r[k.Column]) == k.Value)).ToList());
            };
        }

        /// <summary>The total (or the count) of the completed, unvoided transactions linked to the view row since a day.</summary>
        private static Func<Func<string, string, object>, object> Sales(Func<DateTime> since, bool count, params string[] links)
        {
            return Over("Transaction", rows =>
            {
                List<DataRow> sales = rows.Where(r => IsSale(Value(r, "TransactionStatus"), Value(r, "IsVoided")) && Date(Value(r, "EndDate")) >= since()).ToList();
                // Summing no linked rows gives 0 here, while SQL SUM over no rows gives NULL; a
                // count of none is 0 in both.
                return count ? (object)sales.Count : sales.Sum(r => Number(Value(r, "Total")));
            }, links);
        }

        private static bool IsSale(object status, object voided)
        {
            return Text(status) == "Complete" && !Flag(voided);
        }

        private StoreView Where(Func<Func<string, string, object>, bool> filter)
        {
            _filter = filter;
            return this;
        }

        private static object Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
        }

        private static DateTime Date(object value)
        {
            return ValueConvert.To(value, typeof(DateTime)) is DateTime d ? d : DateTime.MinValue;
        }

        private static decimal Number(object value)
        {
            return ValueConvert.To(value, typeof(decimal)) is decimal d ? d : 0m;
        }

        private static bool Flag(object value)
        {
            return ValueConvert.To(value, typeof(bool)) is bool b && b;
        }

        private static string Text(object value)
        {
            return ValueConvert.IsNull(value) ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The view's rows, with the columns of the entity type.</summary>
        public DataTable Compute(DataStore store, EntitySchema schema)
        {
            var result = new DataTable(schema.TableName) { Locale = CultureInfo.InvariantCulture };
            foreach (EntityColumn column in schema.Columns)
            {
                result.Columns.Add(column.ColumnName, column.DataType);
            }
            var tables = _sources.ToDictionary(s => s.Alias, s => store.FindTable(s.Table), StringComparer.OrdinalIgnoreCase);
            var lookups = new Dictionary<string, Dictionary<string, List<DataRow>>>(StringComparer.OrdinalIgnoreCase);
            foreach (Source source in _sources.Skip(1))
            {
                var index = new Dictionary<string, List<DataRow>>();
                IEnumerable<DataRow> rows = store.Rows(tables[source.Alias]).Where(r => r.RowState != DataRowState.Deleted && r.Table.Columns.Contains(source.To));
                if (source.Prefer != null)
                {
                    rows = rows.OrderByDescending(r => r.Table.Columns.Contains(source.Prefer) && Flag(r[source.Prefer]));
                }
                foreach (DataRow row in rows)
                {
                    string key = Text(row[source.To]);
                    if (!index.TryGetValue(key, out List<DataRow> matches))
                    {
                        index.Add(key, matches = new List<DataRow>());
                    }
                    matches.Add(row);
                }
                lookups[source.Alias] = index;
            }
            List<Func<Func<string, string, object>, object>> resolvers = schema.Columns.Select(c => Resolver(c.ColumnName, tables)).ToList();
            object Read(Dictionary<string, DataRow> current, string alias, string column)
            {
                if (alias == null)
                {
                    return store;
                }
                return current.TryGetValue(alias, out DataRow row) && row != null && row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
            }
            foreach (DataRow baseRow in store.Rows(tables[_sources[0].Alias]).Where(r => r.RowState != DataRowState.Deleted))
            {
                var rows = new List<Dictionary<string, DataRow>> { new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase) { { _sources[0].Alias, baseRow } } };
                foreach (Source source in _sources.Skip(1))
                {
                    int dot = source.From.IndexOf('.');
                    rows = rows.SelectMany(current =>
                    {
                        // A null From value reads as an empty string here, so the row joins to
                        // lookup rows whose To value is null or empty, while an SQL join never
                        // matches on NULL.
                        string key = Text(Read(current, source.From.Substring(0, dot), source.From.Substring(dot + 1)));
                        lookups[source.Alias].TryGetValue(key, out List<DataRow> matches);
                        IEnumerable<DataRow> joined = matches == null ? new DataRow[] { null } : source.All ? matches : matches.Take(1);
                        return joined.Select(row => new Dictionary<string, DataRow>(current, StringComparer.OrdinalIgnoreCase) { [source.Alias] = row });
                    }).ToList();
                }
                foreach (Dictionary<string, DataRow> current in rows)
                {
                    Func<string, string, object> read = (alias, column) => Read(current, alias, column);
                    if (_filter == null || _filter(read))
                    {
                        result.Rows.Add(schema.Columns.Select((c, i) => ValueConvert.To(resolvers[i](read), c.DataType)).ToArray());
                    }
                }
            }
            result.AcceptChanges();
            return result;
        }

        private Func<Func<string, string, object>, object> Resolver(string column, Dictionary<string, DataTable> tables)
        {
            if (_maps.TryGetValue(column, out var map))
            {
                return map;
            }
            bool Has(Source s, string name)
            {
                return tables[s.Alias] != null && tables[s.Alias].Columns.Contains(name);
            }
            foreach (Source source in _sources.Where(s => s.Alias.Length > 1).OrderByDescending(s => s.Alias.Length))
            {
                if (column.Length > source.Alias.Length && column.StartsWith(source.Alias, StringComparison.Ordinal)
                    && char.IsUpper(column[source.Alias.Length]) && Has(source, column.Substring(source.Alias.Length)))
                {
                    string rest = column.Substring(source.Alias.Length);
                    return read => read(source.Alias, rest);
                }
            }
            foreach (Source source in _sources)
            {
                if (Has(source, column))
                {
                    return read => read(source.Alias, column);
                }
            }
            foreach (Source source in _sources)
            {
                if (column.Equals(source.Table + "Id", StringComparison.OrdinalIgnoreCase) && Has(source, "Id"))
                {
                    return read => read(source.Alias, "Id");
                }
            }
            return read => DBNull.Value;
        }

        private sealed class Source
        {
            public string Table;
            public string Alias;
            public string From;
            public string To;
            public string Prefer;
            public bool All;
        }
    }
}
