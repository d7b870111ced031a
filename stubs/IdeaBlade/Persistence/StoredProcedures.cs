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

        /// <summary>The store's quantity record of a product with the product's Sku, cost and default min/max (no row when there is none).</summary>
        private static DataTable procCheckQtyRecordExists(DataStore store, IDictionary<string, object> parameters)
        {
            decimal productId = Number(Param(parameters, "ProductId"));
            var result = new DataTable("Result") { Locale = CultureInfo.InvariantCulture };
            result.Columns.Add("InvStoreQtyId", typeof(long));
            result.Columns.Add("Sku", typeof(string));
            result.Columns.Add("SkuExtended", typeof(string));
            result.Columns.Add("AverageCost", typeof(decimal));
            result.Columns.Add("DefaultMin", typeof(decimal));
            result.Columns.Add("DefaultMax", typeof(decimal));
            result.Columns.Add("IsAgeRestricted", typeof(bool));
            DataRow quantity = StoreQuantity(store, productId, Param(parameters, "InvGroupId"));
            DataRow product = Rows(store, "Product").FirstOrDefault(p => Number(p["Id"]) == productId);
            if (quantity != null && product != null)
            {
                result.Rows.Add((long)Number(quantity["Id"]), Text(Value(product, "Sku")), Text(Value(product, "SkuExtended")),
                    Number(Value(product, "AverageCost")), Number(Value(product, "DefaultMin")), Number(Value(product, "DefaultMax")),
                    Flag(product, "IsAgeRestricted"));
            }
            return result;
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
