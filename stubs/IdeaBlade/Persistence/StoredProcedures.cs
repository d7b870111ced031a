// Stands in for IdeaBlade (DevForce classic) persistence: the stored procedures of the database, as C# over the store's tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace IdeaBlade.Persistence
{
    /// <summary>The procedures the program EXECs through pass-through queries, by name.</summary>
    internal static class StoredProcedures
    {
        public static DataTable Run(DataStore store, string name, IDictionary<string, object> parameters, out bool changed)
        {
            changed = false;
            switch (name.ToLowerInvariant())
            {
                case "procsearchproducts":
                    return procSearchProducts(store, parameters);
                case "searchcustomers":
                    return SearchCustomers(store, parameters);
                case "procchecknewnotifications":
                    return procCheckNewNotifications(store, parameters);
                case "procstorebarcodesearch":
                    return procStoreBarcodeSearch(store, parameters);
                case "proccheckqtyrecordexists":
                    return procCheckQtyRecordExists(store, parameters);
                case "procgetproductsbytransactionid":
                    return procGetProductsByTransactionId(store, parameters);
                case "procnextworkordersequence":
                    changed = true;
                    return Single("WorkOrderNum", NextSequence(store, "InvGroupSequenceNum", "InvGroupId", Param(parameters, "InvGroupId"), "WORKORDER"));
                case "procnexttransferdefectivesequence":
                    changed = true;
                    return Single("NextId", NextSequence(store, "WorkstationSequenceNum", "WorkstationId", Param(parameters, "WorkstationId"), "TRANSFERDEFECTIVE"));
                case "procgetfactor4requestidandincrement":
                    changed = true;
                    return Single("NextRequestId", (int)NextSequence(store, "CompanySequenceNum", "CompanyCode", DBNull.Value, "FACTOR4REQUEST"));
                case "proccreatetransactionaudit":
                    changed = true;
                    return procCreateTransactionAudit(store, parameters);
                case "procdashboardsalescomp":
                    return procDashboardSalesComp(store, parameters);
                case "procgetgenerallookup":
                    return procGetGeneralLookup(store, parameters);
                case "procgetheldsalesorderdetails":
                    return procGetHeldSalesOrderDetails(store, parameters);
                case "procgetstoreqtyfortransfer":
                    return Flat(Rows(store, "InvStoreQty").Where(q => Is(q, "InvGroupId", Param(parameters, "InvGroupId")) && Is(q, "ProductId", Param(parameters, "ProductId")))
                        .Select(q => Parts(new Dictionary<string, object> { { "IsUOM", IsUom(store, Value(q, "ProductId")) } }, q)));
                case "procgetstylebyskuandinvgroup":
                    return Flat(Style(store, parameters).Select(p => Parts(new Dictionary<string, object>
                    {
                        { "ProductId", Value(p, "Id") }, { "StoreQty", StoreQty(store, p, Param(parameters, "InvGroupId")) }
                    }, p)));
                case "procgettransferstyleitem":
                    return Flat(Style(store, parameters).Select(p => Parts(new Dictionary<string, object>
                    {
                        { "ProductId", Value(p, "Id") }, { "FromStoreQty", StoreQty(store, p, Param(parameters, "FromInvGroupId")) },
                        { "ToStoreQty", StoreQty(store, p, Param(parameters, "ToInvGroupId")) }
                    }, p)));
                case "procproductsalesbyvendorinvgroupanddate":
                    var vendorProducts = new HashSet<decimal>(Rows(store, "ProductVendor").Where(v => Is(v, "VendorId", Param(parameters, "VendorId")))
                        .Select(v => Number(Value(v, "ProductId"))).Concat(Rows(store, "Product")
                        .Where(p => Is(p, "PrimaryVendorId", Param(parameters, "VendorId"))).Select(p => Number(Value(p, "Id")))));
                    return Result(Lines(store, Sales(store, parameters)).Where(d => vendorProducts.Contains(Number(Value(d, "ProductId"))))
                        .GroupBy(d => (long)Number(Value(d, "ProductId")))
                        .Select(g => new { ProductId = g.Key, QuantitySold = g.Sum(d => Number(Value(d, "Quantity"))) }));
                case "procstoresalesbyhour":
                    return Result(Sales(store, parameters).GroupBy(t => Date(t).Date.AddHours(Date(t).Hour)).OrderBy(g => g.Key).Select(g => new
                    {
                        SaleYear = g.Key.Year, SaleMonth = g.Key.Month, SaleDay = g.Key.Day, SaleHour = g.Key.Hour, Total = g.Sum(t => Number(Value(t, "Total"))),
                        TransactionCount = g.Count()
                    }));
                case "procstoretopproductsales":
                case "proctopstoreproductquantitiessold":
                    bool byQuantity = name.ToLowerInvariant() == "proctopstoreproductquantitiessold";
                    return Result(Lines(store, Sales(store, parameters)).GroupBy(d => (long)Number(Value(d, "ProductId")))
                        .Select(g => new
                        {
                            ProductId = g.Key, Sku = Text(Value(Product(store, g.Key), "Sku")), SkuExtended = Text(Value(Product(store, g.Key), "SkuExtended")),
                            Description = Text(Value(Product(store, g.Key), "Description")), QuantitySold = g.Sum(d => Number(Value(d, "Quantity"))),
                            TotalSales = g.Sum(d => Number(Value(d, "TotalLineItemPrice")))
                        })
                        .OrderByDescending(r => byQuantity ? r.QuantitySold : r.TotalSales).Take(Top(parameters)));
                case "proctopemployeesininvgroupbysales":
                    return Result(Sales(store, parameters).GroupBy(t => (long)Number(Value(t, "Cashier"))).Select(g => new
                    {
                        EmployeeId = g.Key, UserName = Text(Value(Employee(store, g.Key), "UserName")), FirstName = Text(Value(Employee(store, g.Key), "FirstName")),
                        LastName = Text(Value(Employee(store, g.Key), "LastName")), TotalSales = g.Sum(t => Number(Value(t, "Total"))), TransactionCount = g.Count()
                    }).OrderByDescending(r => r.TotalSales).Take(Top(parameters)));
                case "proctotalstoresalesbydaterange":
                    return Result(new[] { new { Total = Sales(store, parameters).Sum(t => Number(Value(t, "Total"))) } });
                default:
                    throw new PersistenceServerException("Could not find stored procedure '" + name + "'.");
            }
        }

        /// <summary>
        /// Active products whose Sku, SkuExtended, a description or a barcode contains the search value, in Sku order,
        /// with the price, primary vendor's name and the store's quantity (all stores' when no store is given).
        /// </summary>
        private static DataTable procSearchProducts(DataStore store, IDictionary<string, object> parameters)
        {
            string search = Text(Param(parameters, "pSearchValue")).Trim();
            object invGroupId = Param(parameters, "pInvGroupId");
            int offset = (int)Number(Param(parameters, "pOffsetRows"));
            object fetchValue = Param(parameters, "pFetchRows");
            int fetch = ValueConvert.IsNull(fetchValue) ? int.MaxValue : (int)Number(fetchValue);

            var barcodeProducts = new HashSet<decimal>(Rows(store, "ProductBarcode")
                .Where(b => Contains(b, "Barcode", search))
                .Select(b => Number(b["ProductId"])));
            var products = Rows(store, "Product")
                .Where(p => !Flag(p, "Inactive"))
                .Where(p => search.Length == 0 || barcodeProducts.Contains(Number(p["Id"]))
                    || new[] { "Sku", "SkuExtended", "Description", "Description2", "Description3", "Description4" }.Any(c => Contains(p, c, search)))
                .OrderBy(p => Text(Value(p, "Sku")), StringComparer.OrdinalIgnoreCase)
                .ThenBy(p => Text(Value(p, "SkuExtended")), StringComparer.OrdinalIgnoreCase)
                .Skip(offset)
                .Take(fetch)
                .ToList();

            var result = NewResult(new[]
            {
                "Id", "Sku", "SkuExtended", "Description", "Description2", "Description3", "Description4", "Size1", "Size2", "Color"
            }, typeof(string));
            result.Columns["Id"].DataType = typeof(long);
            result.Columns.Add("Price", typeof(decimal));
            result.Columns.Add("PrimaryVendor", typeof(string));
            for (int i = 1; i <= 8; i++)
            {
                result.Columns.Add("UDF" + i, typeof(string));
            }
            result.Columns.Add("StoreQty", typeof(decimal));

            List<DataRow> vendors = Rows(store, "Vendor").ToList();
            List<DataRow> quantities = Rows(store, "InvStoreQty").ToList();
            foreach (DataRow p in products)
            {
                decimal id = Number(p["Id"]);
                object primaryVendor = Value(p, "PrimaryVendor");
                if (Text(primaryVendor).Length == 0)
                {
                    DataRow vendor = vendors.FirstOrDefault(v => Number(Value(v, "VendorId")) == Number(Value(p, "PrimaryVendorId")));
                    primaryVendor = vendor == null ? DBNull.Value : Value(vendor, "Name");
                }
                decimal quantity = quantities
                    .Where(q => Number(Value(q, "ProductId")) == id && (ValueConvert.IsNull(invGroupId) || Number(Value(q, "InvGroupId")) == Number(invGroupId)))
                    .Sum(q => Number(Value(q, "StoreQuantity")));
                var values = new List<object> { (long)id };
                values.AddRange(new[] { "Sku", "SkuExtended", "Description", "Description2", "Description3", "Description4", "Size1", "Size2", "Color" }
                    .Select(c => (object)NullableText(Value(p, c))));
                values.Add(Number(Value(p, "Price")));
                values.Add(NullableText(primaryVendor));
                values.AddRange(Enumerable.Range(1, 8).Select(i => (object)NullableText(Value(p, "UDF" + i))));
                values.Add(quantity);
                result.Rows.Add(values.ToArray());
            }
            return result;
        }

        /// <summary>Active customers whose code, id, name, e-mail, phone or company contains the search string, with their primary address.</summary>
        private static DataTable SearchCustomers(DataStore store, IDictionary<string, object> parameters)
        {
            string search = Text(Param(parameters, "SearchString")).Trim();
            var result = NewResult(new[]
            {
                "CustomerCode", "CustomerId", "FirstName", "LastName", "Email", "Phone", "AccountNumber", "CustomerCompany",
                "UDF1", "UDF2", "UDF3", "UDF4", "UDF5", "UDF6", "UDF7", "UDF8", "Address1", "Address2", "City", "State", "Zip"
            }, typeof(string));
            result.Columns["CustomerCode"].DataType = typeof(long);
            List<DataRow> addresses = Rows(store, "CustomerAddress").ToList();
            string[] searched = { "CustomerCode", "CustomerId", "FirstName", "LastName", "Email", "Phone", "Mobile", "CustomerCompany" };
            foreach (DataRow c in Rows(store, "Customer")
                .Where(c => !Flag(c, "Inactive"))
                .Where(c => search.Length == 0 || searched.Any(col => Contains(c, col, search))
                    || Contains(Text(Value(c, "FirstName")) + " " + Text(Value(c, "LastName")), search))
                .OrderBy(c => Text(Value(c, "LastName")), StringComparer.OrdinalIgnoreCase)
                .ThenBy(c => Text(Value(c, "FirstName")), StringComparer.OrdinalIgnoreCase))
            {
                decimal code = Number(Value(c, "CustomerCode"));
                DataRow address = addresses.Where(a => Number(Value(a, "CustomerCode")) == code).OrderByDescending(a => Flag(a, "IsPrimary")).FirstOrDefault();
                var values = new List<object> { (long)code };
                values.AddRange(result.Columns.Cast<DataColumn>().Skip(1).Take(15).Select(col => (object)NullableText(Value(c, col.ColumnName))));
                values.AddRange(new[] { "Address1", "Address2", "City", "State", "Zip" }
                    .Select(col => address == null ? DBNull.Value : (object)NullableText(Value(address, col))));
                result.Rows.Add(values.ToArray());
            }
            return result;
        }

        /// <summary>One row: the user and the number of unread notifications meant for this user, store and workstation.</summary>
        private static DataTable procCheckNewNotifications(DataStore store, IDictionary<string, object> parameters)
        {
            decimal userId = Number(Param(parameters, "userId", "UserId"));
            decimal invGroupId = Number(Param(parameters, "invGroupId"));
            decimal workstationId = Number(Param(parameters, "wkstId", "WorkstationId"));
            int count = Rows(store, "Notification").Count(n =>
                !Flag(n, "HasBeenRead") && !Flag(n, "MarkedForDeletion")
                && (!Flag(n, "ForSpecificStore") || Number(Value(n, "ReceivingInvGroupId")) == invGroupId)
                && (!Flag(n, "ForSpecificWorkstation") || Number(Value(n, "ReceivingWorkstationId")) == workstationId)
                && (!Flag(n, "ForSpecificUser") || Number(Value(n, "ReceivingUserId")) == userId));
            var result = new DataTable("Result") { Locale = CultureInfo.InvariantCulture };
            result.Columns.Add("UserId", typeof(long));
            result.Columns.Add("NewNotifications", typeof(int));
            result.Rows.Add((long)userId, count);
            return result;
        }

        /// <summary>The products whose barcode (or Sku + SkuExtended) is the one scanned, with the store's quantity record.</summary>
        private static DataTable procStoreBarcodeSearch(DataStore store, IDictionary<string, object> parameters)
        {
            string barcode = Text(Param(parameters, "Barcode", "pBarcode")).Trim();
            object invGroupId = Param(parameters, "InvGroupId", "pInvGroupId");
            var result = new DataTable("Result") { Locale = CultureInfo.InvariantCulture };
            result.Columns.Add("ProductId", typeof(long));
            result.Columns.Add("Barcode", typeof(string));
            result.Columns.Add("InvStoreQtyId", typeof(long));
            result.Columns.Add("ProductInactive", typeof(bool));
            result.Columns.Add("AllowOnSales", typeof(bool));
            result.Columns.Add("AllowOnSalesOrder", typeof(bool));
            List<DataRow> products = Rows(store, "Product").ToList();
            var ids = new List<decimal>(Rows(store, "ProductBarcode")
                .Where(b => Text(Value(b, "Barcode")).Equals(barcode, StringComparison.OrdinalIgnoreCase))
                .Select(b => Number(Value(b, "ProductId"))));
            ids.AddRange(products
                .Where(p => Text(Value(p, "Barcode")).Equals(barcode, StringComparison.OrdinalIgnoreCase)
                    || (Text(Value(p, "Sku")) + Text(Value(p, "SkuExtended"))).Equals(barcode, StringComparison.OrdinalIgnoreCase))
                .Select(p => Number(p["Id"])));
            List<DataRow> statuses = Rows(store, "ProductStatus").ToList();
            foreach (decimal id in ids.Distinct())
            {
                DataRow product = products.FirstOrDefault(p => Number(p["Id"]) == id);
                if (product == null)
                {
                    continue;
                }
                DataRow quantity = StoreQuantity(store, id, invGroupId);
                DataRow status = statuses.FirstOrDefault(st => Number(Value(st, "Id")) == Number(Value(product, "ProductStatusId")));
                result.Rows.Add((long)id, barcode, quantity == null ? (object)DBNull.Value : (long)Number(quantity["Id"]), Flag(product, "Inactive"),
                    status == null || Flag(status, "AllowOnSales"), status == null || Flag(status, "AllowOnSalesOrder"));
            }
            return result;
        }

        /// <summary>The store's quantity record of a product with the product's columns and catalog price (no row when there is none).</summary>
        private static DataTable procCheckQtyRecordExists(DataStore store, IDictionary<string, object> parameters)
        {
            decimal productId = Number(Param(parameters, "ProductId"));
            DataRow quantity = StoreQuantity(store, productId, Param(parameters, "InvGroupId"));
            DataRow product = Product(store, productId);
            var found = new List<KeyValuePair<IDictionary<string, object>, DataRow[]>>();
            if (quantity != null && product != null)
            {
                // The cart copies the product's columns by name, with its price as the catalog price.
                found.Add(Parts(new Dictionary<string, object>
                {
                    { "InvStoreQtyId", Value(quantity, "Id") }, { "ProductId", Value(product, "Id") }, { "CatalogPrice", Value(product, "Price") },
                    { "IsUOM", IsUom(store, productId) }
                }, product, quantity));
            }
            return Flat(found);
        }

        /// <summary>The products on a transaction's lines, with the catalog price.</summary>
        private static DataTable procGetProductsByTransactionId(DataStore store, IDictionary<string, object> parameters)
        {
            decimal transactionId = Number(Param(parameters, "TransactionId"));
            var ids = new HashSet<decimal>(Rows(store, "TransactionDetail")
                .Where(d => Number(Value(d, "TransactionId")) == transactionId)
                .Select(d => Number(Value(d, "ProductId"))));
            DataTable products = store.FindTable("Product");
            DataTable result = products == null ? new DataTable("Result") : products.Clone();
            result.Columns.Add("CatalogPrice", typeof(decimal));
            foreach (DataRow product in Rows(store, "Product").Where(p => ids.Contains(Number(p["Id"]))))
            {
                DataRow row = result.NewRow();
                foreach (DataColumn column in products.Columns)
                {
                    row[column.ColumnName] = product[column];
                }
                row["CatalogPrice"] = Number(Value(product, "Price"));
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>Records an audit entry of a transaction (the TransactionAudit table, read through procAudit).</summary>
        private static DataTable procCreateTransactionAudit(DataStore store, IDictionary<string, object> parameters)
        {
            DataTable table = store.FindTable("TransactionAudit") ?? store.Data.Tables.Add("TransactionAudit");
            DataStore.EnsureColumn(table, "Id", typeof(long));
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                DataStore.EnsureColumn(table, parameter.Key, ValueConvert.IsNull(parameter.Value) ? typeof(string) : parameter.Value.GetType());
            }
            DataRow row = table.NewRow();
            row["Id"] = store.NextId(table, "Id");
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                row[parameter.Key] = ValueConvert.To(parameter.Value, table.Columns[parameter.Key].DataType);
            }
            table.Rows.Add(row);
            return new DataTable("Result");
        }

        /// <summary>One row of the store's sales totals of today, yesterday, the month, quarter and year to date, each also a year back.</summary>
        private static DataTable procDashboardSalesComp(DataStore store, IDictionary<string, object> parameters)
        {
            List<DataRow> sales = Sales(store, new Dictionary<string, object> { { "InvGroupId", Param(parameters, "InvGroupId") } }).ToList();
            DateTime today = DateTime.Today;
            decimal Total(DateTime from, DateTime to)
            {
                return sales.Where(t => Date(t) >= from && Date(t) < to).Sum(t => Number(Value(t, "Total")));
            }
            decimal ToDate(DateTime from, int yearsBack)
            {
                return Total(from.AddYears(-yearsBack), today.AddDays(1).AddYears(-yearsBack));
            }
            DateTime month = today.AddDays(1 - today.Day);
            DateTime quarter = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1);
            DateTime year = new DateTime(today.Year, 1, 1);
            return Result(new[]
            {
                new
                {
                    TotalToday = ToDate(today, 0), TotalTodayLy = ToDate(today, 1), TotalYest = Total(today.AddDays(-1), today),
                    TotalYestLy = Total(today.AddDays(-1).AddYears(-1), today.AddYears(-1)), TotalMtd = ToDate(month, 0), TotalMtdLy = ToDate(month, 1),
                    TotalQtd = ToDate(quarter, 0), TotalQtdLy = ToDate(quarter, 1), TotalYtd = ToDate(year, 0), TotalYtdLy = ToDate(year, 1)
                }
            });
        }

        /// <summary>The lookups a product is set up with, each tagged by kind: 0 departments, 1 categories, 2 subcategories, 3 brands, 4 vendors, 8 stores.</summary>
        private static DataTable procGetGeneralLookup(DataStore store, IDictionary<string, object> parameters)
        {
            var kinds = new[]
            {
                new { Type = 0, Flag = "IncludeDept", Table = "Department", Id = "Id", Code = "DepartmentCode", Description = "Description" },
                new { Type = 1, Flag = "IncludeCatg", Table = "Category", Id = "Id", Code = "CategoryCode", Description = "Description" },
                new { Type = 2, Flag = "IncludeSubCatg", Table = "SubCategory", Id = "Id", Code = "CategoryCode", Description = "Description" },
                new { Type = 3, Flag = "IncludeBrand", Table = "Brand", Id = "BrandCode", Code = "BrandCode", Description = "Description" },
                new { Type = 4, Flag = "IncludeVend", Table = "Vendor", Id = "VendorId", Code = "VendorId", Description = "Name" },
                new { Type = 8, Flag = "IncludeInvGroup", Table = "InvGroup", Id = "InvGroupId", Code = "InvGroupId", Description = "InvGroupName" }
            };
            bool Included(string flag)
            {
                object value = Param(parameters, flag);
                return ValueConvert.IsNull(value) || (ValueConvert.To(value, typeof(bool)) is bool b && b);
            }
            bool excludeInactive = !ValueConvert.IsNull(Param(parameters, "ExcludeInactive")) && Included("ExcludeInactive");
            return Result(kinds.Where(k => Included(k.Flag)).SelectMany(k => Rows(store, k.Table)
                .Where(r => Is(r, "CompanyCode", Param(parameters, "CompanyCode")) && !(excludeInactive && Flag(r, "Inactive")))
                .Select(r => new
                {
                    TypeEnum = k.Type, Id = (long)Number(Value(r, k.Id)), Code = (long)Number(Value(r, k.Code)), Description = Text(Value(r, k.Description)),
                    Inactive = Flag(r, "Inactive"),
                    // The codes under the names the pickers read: a category carries its department's code.
                    DepartmentCode = k.Type == 1 ? Rows(store, "Department").Where(d => Is(d, "Id", Value(r, "DepartmentId"))).Select(d => Value(d, "DepartmentCode")).FirstOrDefault()
                        : Value(r, "DepartmentCode"),
                    CategoryCode = Value(r, "CategoryCode"), BrandCode = Value(r, "BrandCode"), VendorName = k.Type == 4 ? Value(r, "Name") : DBNull.Value
                })));
        }

        /// <summary>The lines (with their transaction's columns) of the store's sales orders in the chosen states, started in the date range.</summary>
        private static DataTable procGetHeldSalesOrderDetails(DataStore store, IDictionary<string, object> parameters)
        {
            var states = new Dictionary<string, string>
            {
                { "Open", "IncludeOpen" }, { "Held", "IncludeHeld" }, { "Recalled", "IncludeRecalled" }, { "Complete", "IncludeClosed" }, { "Voided", "IncludeVoided" }
            };
            bool Included(string status)
            {
                return states.TryGetValue(status, out string flag) && ValueConvert.To(Param(parameters, flag), typeof(bool)) is bool b && b;
            }
            bool ignoreDates = ValueConvert.To(Param(parameters, "IgnoreDateRange"), typeof(bool)) is bool ignore && ignore;
            var from = ValueConvert.To(Param(parameters, "StartDate_begin"), typeof(DateTime)) as DateTime?;
            var to = ValueConvert.To(Param(parameters, "StartDate_end"), typeof(DateTime)) as DateTime?;
            List<DataRow> lines = Rows(store, "TransactionDetail").ToList();
            return Flat(Rows(store, "Transaction")
                .Where(t => Number(Value(t, "TransactionTypeId")) == 3 && Is(t, "InvGroupId", Param(parameters, "InvGroupId")) && Included(Text(Value(t, "TransactionStatus"))))
                .Where(t => (ignoreDates && (Text(Value(t, "TransactionStatus")) == "Open" || Text(Value(t, "TransactionStatus")) == "Held"))
                    || (!(ValueConvert.To(Value(t, "StartDate"), typeof(DateTime)) is DateTime start) || ((from == null || start >= from) && (to == null || start <= to))))
                .SelectMany(t => lines.Where(d => Number(Value(d, "TransactionId")) == Number(Value(t, "Id"))).DefaultIfEmpty()
                    .Select(d => Parts(new Dictionary<string, object>
                    {
                        { "TransactionId", Value(t, "Id") }, { "TransactionDetailId", d == null ? DBNull.Value : Value(d, "Id") }
                    }, t, d))));
        }

        /// <summary>The completed (or given status), unvoided transactions of the company and store that ended in [StartDate, EndDate).</summary>
        private static IEnumerable<DataRow> Sales(DataStore store, IDictionary<string, object> parameters)
        {
            object status = Param(parameters, "TransactionStatus");
            object from = Param(parameters, "StartDate");
            object to = Param(parameters, "EndDate");
            return Rows(store, "Transaction").Where(t => Text(Value(t, "TransactionStatus")) == (ValueConvert.IsNull(status) ? "Complete" : Text(status))
                && !Flag(t, "IsVoided") && Is(t, "CompanyCode", Param(parameters, "CompanyCode")) && Is(t, "InvGroupId", Param(parameters, "InvGroupId"))
                && (ValueConvert.IsNull(from) || Date(t) >= (DateTime)ValueConvert.To(from, typeof(DateTime)))
                && (ValueConvert.IsNull(to) || Date(t) < (DateTime)ValueConvert.To(to, typeof(DateTime))));
        }

        /// <summary>The unvoided lines of the transactions.</summary>
        private static IEnumerable<DataRow> Lines(DataStore store, IEnumerable<DataRow> transactions)
        {
            var ids = new HashSet<decimal>(transactions.Select(t => Number(Value(t, "Id"))));
            return Rows(store, "TransactionDetail").Where(d => ids.Contains(Number(Value(d, "TransactionId"))) && !Flag(d, "IsVoided"));
        }

        /// <summary>The products of a style: the company's products with the Sku.</summary>
        private static IEnumerable<DataRow> Style(DataStore store, IDictionary<string, object> parameters)
        {
            string sku = Text(Param(parameters, "Sku")).Trim();
            return Rows(store, "Product").Where(p => Text(Value(p, "Sku")).Trim().Equals(sku, StringComparison.OrdinalIgnoreCase)
                && Is(p, "CompanyCode", Param(parameters, "CompanyCode")))
                .OrderBy(p => Text(Value(p, "SkuExtended")), StringComparer.OrdinalIgnoreCase);
        }

        private static decimal StoreQty(DataStore store, DataRow product, object invGroupId)
        {
            DataRow quantity = ValueConvert.IsNull(invGroupId) ? null : StoreQuantity(store, Number(Value(product, "Id")), invGroupId);
            return quantity == null ? 0m : Number(Value(quantity, "StoreQuantity"));
        }

        private static bool IsUom(DataStore store, object productId)
        {
            return Number(Value(Product(store, Number(productId)), "UomBaseProductId")) != 0m;
        }

        private static DataRow Product(DataStore store, decimal id)
        {
            return Rows(store, "Product").FirstOrDefault(p => Number(Value(p, "Id")) == id);
        }

        private static DataRow Employee(DataStore store, decimal id)
        {
            return Rows(store, "Employee").FirstOrDefault(e => Number(Value(e, "EmployeeId")) == id);
        }

        private static int Top(IDictionary<string, object> parameters)
        {
            object top = Param(parameters, "Top");
            return ValueConvert.IsNull(top) ? int.MaxValue : (int)Number(top);
        }

        /// <summary>True when no value is given or the row's column holds it.</summary>
        private static bool Is(DataRow row, string column, object value)
        {
            return ValueConvert.IsNull(value) || ValueConvert.Compare(Value(row, column), value) == 0;
        }

        private static DateTime Date(DataRow transaction)
        {
            object value = ValueConvert.To(Value(transaction, "EndDate"), typeof(DateTime));
            return value is DateTime date ? date : (ValueConvert.To(Value(transaction, "StartDate"), typeof(DateTime)) as DateTime?) ?? DateTime.MinValue;
        }

        /// <summary>A result set of the public properties of the rows (anonymous objects), in declaration order.</summary>
        private static DataTable Result<T>(IEnumerable<T> rows)
        {
            System.Reflection.PropertyInfo[] properties = typeof(T).GetProperties();
            var result = new DataTable("Result") { Locale = CultureInfo.InvariantCulture };
            foreach (System.Reflection.PropertyInfo property in properties)
            {
                result.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }
            foreach (T row in rows)
            {
                result.Rows.Add(properties.Select(p => p.GetValue(row) ?? DBNull.Value).ToArray());
            }
            return result;
        }

        private static KeyValuePair<IDictionary<string, object>, DataRow[]> Parts(IDictionary<string, object> named, params DataRow[] rows)
        {
            return new KeyValuePair<IDictionary<string, object>, DataRow[]>(named, rows);
        }

        /// <summary>A result set of named values followed by the columns of the store rows (the first holder of a name gives it).</summary>
        private static DataTable Flat(IEnumerable<KeyValuePair<IDictionary<string, object>, DataRow[]>> rows)
        {
            var result = new DataTable("Result") { Locale = CultureInfo.InvariantCulture };
            foreach (KeyValuePair<IDictionary<string, object>, DataRow[]> parts in rows.ToList())
            {
                var values = new Dictionary<string, object>(parts.Key, StringComparer.OrdinalIgnoreCase);
                foreach (DataRow row in parts.Value.Where(r => r != null))
                {
                    foreach (DataColumn column in row.Table.Columns)
                    {
                        if (!values.ContainsKey(column.ColumnName))
                        {
                            values[column.ColumnName] = row[column];
                        }
                    }
                }
                foreach (KeyValuePair<string, object> value in values.Where(v => !result.Columns.Contains(v.Key)))
                {
                    result.Columns.Add(value.Key, typeof(object));
                }
                DataRow resultRow = result.NewRow();
                foreach (KeyValuePair<string, object> value in values)
                {
                    resultRow[value.Key] = value.Value ?? DBNull.Value;
                }
                result.Rows.Add(resultRow);
            }
            return result;
        }

        private static DataRow StoreQuantity(DataStore store, decimal productId, object invGroupId)
        {
            return Rows(store, "InvStoreQty").FirstOrDefault(q => Number(Value(q, "ProductId")) == productId
                && (ValueConvert.IsNull(invGroupId) || Number(Value(q, "InvGroupId")) == Number(invGroupId)));
        }

        /// <summary>The next number of a named sequence of a group (starting at 1000), as the next-number batches keep them.</summary>
        private static long NextSequence(DataStore store, string tableName, string groupColumn, object group, string name)
        {
            DataTable table = store.FindTable(tableName);
            if (table == null)
            {
                table = store.Data.Tables.Add(tableName);
                table.Columns.Add(groupColumn, typeof(long));
                table.Columns.Add("Name", typeof(string));
                table.Columns.Add("NextId", typeof(long));
            }
            DataRow row = store.Rows(table).FirstOrDefault(r => r.RowState != DataRowState.Deleted
                && Text(r["Name"]) == name && Number(r[groupColumn]) == Number(group));
            if (row == null)
            {
                row = table.NewRow();
                row[groupColumn] = (long)Number(group);
                row["Name"] = name;
                row["NextId"] = 1000L;
                table.Rows.Add(row);
            }
            long next = (long)Number(row["NextId"]);
            row["NextId"] = ValueConvert.To(next + 1, table.Columns["NextId"].DataType);
            return next;
        }

        private static DataTable Single(string column, object value)
        {
            var result = new DataTable("Result") { Locale = CultureInfo.InvariantCulture };
            result.Columns.Add(column, value.GetType());
            result.Rows.Add(value);
            return result;
        }

        private static DataTable NewResult(IEnumerable<string> columns, Type type)
        {
            var result = new DataTable("Result") { Locale = CultureInfo.InvariantCulture };
            foreach (string column in columns)
            {
                result.Columns.Add(column, type);
            }
            return result;
        }

        private static IEnumerable<DataRow> Rows(DataStore store, string table)
        {
            return store.Rows(store.FindTable(table)).Where(r => r.RowState != DataRowState.Deleted);
        }

        /// <summary>The first of the names given a value (the program passes @pName, services @Name).</summary>
        private static object Param(IDictionary<string, object> parameters, params string[] names)
        {
            foreach (string name in names)
            {
                if (parameters.TryGetValue(name, out object value) && !ValueConvert.IsNull(value))
                {
                    return value;
                }
            }
            return DBNull.Value;
        }

        private static object Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
        }

        private static string Text(object value)
        {
            return ValueConvert.IsNull(value) ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object NullableText(object value)
        {
            return ValueConvert.IsNull(value) ? (object)DBNull.Value : Text(value);
        }

        private static decimal Number(object value)
        {
            object number = ValueConvert.To(value, typeof(decimal));
            return number is decimal d ? d : 0m;
        }

        private static bool Flag(DataRow row, string column)
        {
            object value = ValueConvert.To(Value(row, column), typeof(bool));
            return value is bool b && b;
        }

        private static bool Contains(DataRow row, string column, string search)
        {
            return Contains(Text(Value(row, column)), search);
        }

        private static bool Contains(string text, string search)
        {
            return text.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
