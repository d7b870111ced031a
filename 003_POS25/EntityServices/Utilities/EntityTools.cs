/*
 * Shared lookups for screens and services, built on two primitives. Query turns column name/value
 * pairs into an RdbQuery and runs it through the caller's manager, and One takes the first row of
 * that or the type's null entity. Most public lookups run inside Logged, which turns a
 * PersistenceServerException into a log entry and a fallback (an empty list, the null entity or
 * the type's default); overloads without a logger let that exception reach the caller. Two
 * generators derive the next customer id or SKU as the highest numeric value plus one. A few
 * methods build audit rows or delete a tender, and one builds a WinForms binding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    /// <summary>The reads and small writes that screens share, each through the manager and query strategy the caller hands in.</summary>
    public static class EntityTools
    {
        /// <summary>The rows of T whose columns equal the values (a list value means "one of"; an empty list matches nothing).</summary>
        public static EntityList<T> Query<T>(PersistenceManager pm, QueryStrategy strategy, params object[] columnsAndValues) where T : Entity
        {
            // Each name/value pair below adds one clause to this query.
            var query = new RdbQuery(typeof(T));
            // Arguments are read as name, value, name, value; names must be strings, and an odd
            // count fails on the last name because its value index is past the end. With no
            // arguments no clause is added, so every row of T is read; GetReturnTypes and the
            // configuration lookups rely on that.
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                var value = columnsAndValues[i + 1];
                // A string is itself an IEnumerable of chars, so it is excluded here and compared
                // as one value. A null value is not IEnumerable and goes to the equality clause as
                // null.
                if (value is IEnumerable list && !(value is string))
                {
                    // Duplicates are dropped before the In list is built; for example, ids 4, 4, 9
                    // become 4, 9.
                    var items = list.Cast<object>().Distinct().ToArray();
                    // An empty list returns an empty EntityList at once, without running any
                    // query, even if other pairs were already added. Callers such as
                    // GetProductsByIds turn a null id list into an empty array to reach this path.
                    if (items.Length == 0)
                        return new EntityList<T>();
                    query.AddClause((string)columnsAndValues[i], EntityQueryOp.In, items);
                }
                else
                {
                    query.AddClause((string)columnsAndValues[i], EntityQueryOp.EQ, value);
                }
            }
            // A null strategy means QueryStrategy.Normal, and a null result from the manager
            // becomes an empty list, so callers can always read Count.
            return pm.GetEntities<T>(query, strategy ?? QueryStrategy.Normal) ?? new EntityList<T>();
        }

        /// <summary>The first row of T whose columns equal the values, or T's null entity.</summary>
        public static T One<T>(PersistenceManager pm, QueryStrategy strategy, params object[] columnsAndValues) where T : Entity
        {
            var list = Query<T>(pm, strategy, columnsAndValues);
            // Takes the first row in whatever order the manager returned it; other matches are
            // ignored. Callers test IsNullEntity rather than null.
            return list.Count > 0 ? list[0] : pm.GetNullEntity<T>();
        }

        /// <summary>Runs a read and logs a failure; the result is then the fallback.</summary>
        private static TResult Logged<TResult>(ILoggingService logger, ExCoreInfo exCoreInfo, string loggingLevel, Func<TResult> read, TResult fallback = default)
        {
            // Only PersistenceServerException is caught; any other exception from read reaches the
            // caller unchanged.
            try
            {
                return read();
            }
            catch (PersistenceServerException ex)
            {
                // The ExCoreInfo overload of LogException is preferred, and loggingLevel is used
                // only when no exCoreInfo was given. A null logger logs nothing, but the fallback
                // is still returned.
                if (exCoreInfo != null)
                    logger?.LogException(ex, exCoreInfo);
                else
                    logger?.LogException(ex, loggingLevel);
                // When a caller passes no fallback, this is default(TResult): 0 for
                // GetNextTransactionSequenceFromView, and null for the two next-id strings.
                return fallback;
            }
        }

        #region Types

        /// <summary>The dynamic entity type a pass-through query returns its rows as, made once per key.</summary>
        public static Type CreateType(Type keyType, string typeName, ILoggingService logger, string loggingLevel)
        {
            // The lookup is keyed by typeName alone; keyType appears only in the trace text, so
            // two calls with the same name but different key types get the same type.
            var info = EntityTypeInfo.GetByDynamicTypeKey(typeName);
            if (info != null)
                return info.EntityType;
            logger?.LogTrace("EntityTools", $"Creating dynamic type {typeName} keyed by {keyType?.Name}", loggingLevel);
            // Reached only when no type is registered under typeName yet.
            return DynamicEntityTypeBuilder.CreateType(typeName, "Default");
        }

        #endregion

        #region Company, store and workstation

        public static CompanySettings GetCompanySettings(PersistenceManager pm, QueryStrategy strategy, long companyCode)
        {
            // No Logged wrapper here, so a PersistenceServerException reaches the caller. The
            // result is the null entity when the company has no settings row.
            return One<CompanySettings>(pm, strategy, "CompanyCode", companyCode);
        }

        public static EntityList<viewInvGroupDetails> GetInvGroupDetails(PersistenceManager pm, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The company code comes from exCoreInfo when given, else from GlobalPM.Instance, so a
            // null exCoreInfo still filters by a company.
            return Logged(logger, exCoreInfo, null, () => Query<viewInvGroupDetails>(pm, strategy, "CompanyCode", exCoreInfo?.CompanyCode ?? GlobalPM.Instance.CompanyCode),
                new EntityList<viewInvGroupDetails>());
        }

        public static EntityList<Workstation> GetWorkstations(PersistenceManager pm, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => Query<Workstation>(pm, strategy, "CompanyCode", exCoreInfo?.CompanyCode ?? GlobalPM.Instance.CompanyCode),
                new EntityList<Workstation>());
        }

        /// <summary>The workstation's layout for a printer type (1 receipt, 2 labels, ...), or the null entity.</summary>
        public static WorkstationPrinterLayout GetMyWorkstationPrinterLayout(PersistenceManager pm, Workstation workstation, int printerTypeId, QueryStrategy strategy,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // All layouts of the workstation are read, then the printer type is matched in memory,
            // skipping links whose PrinterLayout is null or the null entity. workstation must not
            // be null: dereferencing it raises a NullReferenceException, which Logged does not
            // catch.
            return Logged(logger, exCoreInfo, null, () => Query<WorkstationPrinterLayout>(pm, strategy, "WorkstationId", workstation.WorkstationId)
                .FirstOrDefault(l => l.PrinterLayout != null && !l.PrinterLayout.IsNullEntity && l.PrinterLayout.PrinterTypeId == printerTypeId)
                ?? pm.GetNullEntity<WorkstationPrinterLayout>(), pm.GetNullEntity<WorkstationPrinterLayout>());
        }

        public static PrinterLayout GetPrinterLayout_PurchaseOrderPrinter(PersistenceManager pm, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Matched on the PrinterTypeName column equal to "PurchaseOrder"; if several layouts
            // match, the first returned wins.
            return Logged(logger, exCoreInfo, null, () => One<PrinterLayout>(pm, strategy, "PrinterTypeName", "PurchaseOrder"), pm.GetNullEntity<PrinterLayout>());
        }

        public static TaxRate GetTaxRateById(PersistenceManager pm, QueryStrategy strategy, ExCoreInfo exCoreInfo, ILoggingService logger, long? id)
        {
            return Logged(logger, exCoreInfo, null, () => One<TaxRate>(pm, strategy, "Id", id), pm.GetNullEntity<TaxRate>());
        }

        public static TenderType GetTenderType(PersistenceManager pm, QueryStrategy strategy, string tenderType)
        {
            return One<TenderType>(pm, strategy, "TenderType", tenderType);
        }

        public static EntityList<ReturnType> GetReturnTypes(PersistenceManager pm, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // No column pairs, so every ReturnType row is returned.
            return Logged(logger, exCoreInfo, null, () => Query<ReturnType>(pm, strategy), new EntityList<ReturnType>());
        }

        public static OrderType GetOrderTypeById(PersistenceManager pm, long id, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => One<OrderType>(pm, strategy, "Id", id), pm.GetNullEntity<OrderType>());
        }

        #endregion

        #region Employees

        public static Employee GetEmployeeById(PersistenceManager pm, long employeeId, QueryStrategy strategy)
        {
            return One<Employee>(pm, strategy, "EmployeeId", employeeId);
        }

        public static Employee GetEmployeeById(PersistenceManager pm, long employeeId, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            // Passes a null exCoreInfo, so a failure is logged with loggingLevel.
            return Logged(logger, null, loggingLevel, () => GetEmployeeById(pm, employeeId, strategy), pm.GetNullEntity<Employee>());
        }

        /// <summary>The permissions of the employee's security group, each as a lookup whose Display is the permission's name.</summary>
        public static List<GeneralLookupViewModel> GetEmployeePerms(PersistenceManager pm, QueryStrategy strategy, long employeeId)
        {
            // Not wrapped in Logged, so a PersistenceServerException from any of the three reads
            // reaches the caller.
            var employee = GetEmployeeById(pm, employeeId, strategy);
            // An unknown employee yields an empty list before any permission query runs.
            if (employee.IsNullEntity)
                return new List<GeneralLookupViewModel>();
            var links = Query<SecurityGroupPermission>(pm, strategy, "SecurityGroupId", employee.SecurityGroupId);
            // Permission ids are collected from the group's link rows and deduplicated. When the
            // group has no links, the id list is empty and Query returns an empty list without
            // reading AppPermission.
            var ids = links.Select(l => l.Value<long>("AppPermissionId")).Distinct().ToList();
            return Query<AppPermission>(pm, strategy, "Id", ids)
                .Select(p => new GeneralLookupViewModel(p.Id, p.Value<string>("Display"))).ToList();
        }

        public static Timecard GetEmployeeLastTimecard(PersistenceManager pm, long employeeId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Every timecard of the employee is read, and the one with the latest ClockInDateTime
            // is picked in memory; no timecards gives the null entity.
            return Logged(logger, exCoreInfo, null, () => Query<Timecard>(pm, strategy, "EmployeeId", employeeId).OrderByDescending(t => t.ClockInDateTime).FirstOrDefault()
                ?? pm.GetNullEntity<Timecard>(), pm.GetNullEntity<Timecard>());
        }

        /// <summary>The employee's timecards in the current store that were clocked in today.</summary>
        public static EntityList<Timecard> GetEmployeeTimecardsForCurrentStoreToday(PersistenceManager pm, long employeeId, QueryStrategy strategy, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            // The store comes from exCoreInfo's InvGroup when present, else from
            // GlobalPM.Instance, and is read before Logged runs.
            var invGroupId = exCoreInfo?.InvGroup?.InvGroupId ?? GlobalPM.Instance.InvGroupId;
            // Today means local midnight up to, but not including, the next midnight, applied in
            // memory after reading the employee's timecards for the store. A card clocked in at
            // 23:50 yesterday and still open is not included.
            return Logged(logger, exCoreInfo, null, () => new EntityList<Timecard>(Query<Timecard>(pm, strategy, "EmployeeId", employeeId, "InvGroupId", invGroupId)
                .Where(t => t.ClockInDateTime >= DateTime.Today && t.ClockInDateTime < DateTime.Today.AddDays(1))), new EntityList<Timecard>());
        }

        #endregion

        #region Customers

        public static Customer GetCustomerByCustomerCode(PersistenceManager pm, long customerCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // exCoreInfo is null here, so failures are logged with loggingLevel.
            return Logged(logger, null, loggingLevel, () => One<Customer>(pm, strategy, "CustomerCode", customerCode), pm.GetNullEntity<Customer>());
        }

        public static EntityList<Customer> GetCustomerByCustomerCodes(PersistenceManager pm, IEnumerable<long> customerCodes, ILoggingService logger, QueryStrategy strategy,
            string loggingLevel)
        {
            // customerCodes becomes an In clause; an empty collection returns an empty list
            // without a query.
            return Logged(logger, null, loggingLevel, () => Query<Customer>(pm, strategy, "CustomerCode", customerCodes), new EntityList<Customer>());
        }

        public static EntityList<viewCustomerFullNames> GetviewCustomerFullNamesByCustomerCodes(PersistenceManager pm, IEnumerable<long> customerCodes, ILoggingService logger,
            QueryStrategy strategy, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => Query<viewCustomerFullNames>(pm, strategy, "CustomerCode", customerCodes), new EntityList<viewCustomerFullNames>());
        }

        public static EntityList<viewCustomerLite> GetViewCustomersByCustomerCodes(PersistenceManager pm, IEnumerable<long> customerCodes, ILoggingService logger,
            QueryStrategy strategy, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => Query<viewCustomerLite>(pm, strategy, "CustomerCode", customerCodes), new EntityList<viewCustomerLite>());
        }

        public static EntityList<CustomerPriceBook> GetCustomerPriceBooksById(PersistenceManager pm, IEnumerable<long> ids, ExCoreInfo exCoreInfo)
        {
            // Always logs through LoggingService.Instance and reads the data source before the
            // cache, whatever the caller's own settings.
            return Logged(LoggingService.Instance, exCoreInfo, null, () => Query<CustomerPriceBook>(pm, QueryStrategy.DataSourceThenCache, "Id", ids),
                new EntityList<CustomerPriceBook>());
        }

        /// <summary>The customer's price-book prices for the products.</summary>
        public static EntityList<viewCustomerPriceBook> GetPricesByCustomerAndProduct(PersistenceManager pm, long customerCode, IEnumerable<long> productIds, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            // Both filters apply together: the customer code by equality and the product ids as an
            // In list, so an empty productIds gives an empty result.
            return Logged(logger, exCoreInfo, null, () => Query<viewCustomerPriceBook>(pm, QueryStrategy.DataSourceThenCache, "CustomerCode", customerCode, "ProductId", productIds),
                new EntityList<viewCustomerPriceBook>());
        }

        /// <summary>
        /// The next free customer id: one more than the highest numeric CustomerId of the company. With retry, an id that another
        /// workstation took meanwhile (found on a second read) moves on to the next one.
        /// </summary>
        public static string GetNextAvailableCustomerIdWithRetry(PersistenceManager pm, long companyCode, QueryStrategy strategy, bool retry, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () =>
            {
                // Every customer of the company is read. A CustomerId that does not parse as a
                // long counts as 0, and no customers also gives 0, so the first id is "1".
                // Example: ids "7", "12" and "A3" give a maximum of 12 and a next id of 13.
                var next = Query<Customer>(pm, strategy, "CompanyCode", companyCode).Select(c => long.TryParse(c.Value<object>("CustomerId")?.ToString(), out var n) ? n : 0)
                    .DefaultIfEmpty(0).Max() + 1;
                // With retry, each pass re-reads the company's customers from the data source
                // only, skipping the cache, and steps on while the candidate text is in use. At
                // most 10 steps are taken, and the last candidate is returned whether or not it is
                // still taken. Example: 13 found taken and 14 free gives "14". Without retry the
                // condition stops at retry, so no second read happens.
                for (int attempt = 0; retry && attempt < 10 && Query<Customer>(pm, QueryStrategy.DataSourceOnly, "CompanyCode", companyCode).Any(c => c.Value<object>("CustomerId")?.ToString() == next.ToString()); attempt++)
                    next++;
                // A PersistenceServerException in either read gives null, since no fallback is
                // passed to Logged.
                return next.ToString();
            });
        }

        #endregion

        #region Products

        public static Product GetProductById(PersistenceManager pm, QueryStrategy strategy, long productId)
        {
            // No logging: a PersistenceServerException reaches the caller, and an unknown id gives
            // the null entity.
            return One<Product>(pm, strategy, "Id", productId);
        }

        public static Product GetProductById(PersistenceManager pm, QueryStrategy strategy, long productId, ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => GetProductById(pm, strategy, productId), pm.GetNullEntity<Product>());
        }

        public static EntityList<Product> GetProductsByIds(PersistenceManager pm, IEnumerable<long> ids, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            // A null ids collection becomes an empty array, so it yields an empty list without a
            // query.
            return Logged(logger, null, loggingLevel, () => Query<Product>(pm, strategy, "Id", ids ?? new long[0]), new EntityList<Product>());
        }

        public static EntityList<viewProductCatalog> GetViewProductsByIds(PersistenceManager pm, IEnumerable<long> ids, QueryStrategy strategy, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => Query<viewProductCatalog>(pm, strategy, "Id", ids ?? new long[0]), new EntityList<viewProductCatalog>());
        }

        public static EntityList<viewProductCatalog> GetViewProductsByIds(PersistenceManager pm, IEnumerable<long> ids, QueryStrategy strategy, ILoggingService logger,
            string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => Query<viewProductCatalog>(pm, strategy, "Id", ids ?? new long[0]), new EntityList<viewProductCatalog>());
        }

        public static viewProductCatalog GetViewProductById_Lookup(PersistenceManager pm, QueryStrategy strategy, long productId)
        {
            return One<viewProductCatalog>(pm, strategy, "Id", productId);
        }

        public static EntityList<viewCompanyProductSearch> GetViewCompanyProductSearch(PersistenceManager pm, QueryStrategy strategy, IEnumerable<long> productIds)
        {
            // Not logged: an empty productIds gives an empty list without a query, and read
            // failures reach the caller.
            return Query<viewCompanyProductSearch>(pm, strategy, "Id", productIds);
        }

        /// <summary>All pages of a product list query.</summary>
        public static EntityList<viewProductListLite> GetViewProductListLitePaged(PersistenceManager pm, RdbQuery query, QueryStrategy strategy, int pageSize,
            ILoggingService logger, string loggingLevel)
        {
            // The caller's query is wrapped in a PagedRdbQuery with pageSize rows per page, and
            // strategy passes through to PmUtilities.
            return Logged(logger, null, loggingLevel, () => PmUtilities.GetEntities<viewProductListLite>(pm, new PagedRdbQuery(query) { PageSize = pageSize }, strategy),
                new EntityList<viewProductListLite>());
        }

        /// <summary>The company's labor product: the first active product flagged IsLabor.</summary>
        public static Product GetLaborProduct(PersistenceManager pm, long companyCode, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Three equality clauses: company, IsLabor true and Inactive false. If several
            // products match, the first returned is used.
            return Logged(logger, exCoreInfo, null, () => One<Product>(pm, strategy, "CompanyCode", companyCode, "IsLabor", true, "Inactive", false), pm.GetNullEntity<Product>());
        }

        /// <summary>The next free SKU: one more than the highest numeric SKU of the company; with retry, skips one taken meanwhile.</summary>
        public static string GetNextAvailableSkuWithRetry(PersistenceManager pm, long companyCode, QueryStrategy strategy, bool retry, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () =>
            {
                // Uses the same scheme as the customer id: non-numeric SKUs count as 0. Example:
                // SKUs "100", "0042" and "ABC" give a maximum of 100 and a next SKU of 101.
                var next = Query<Product>(pm, strategy, "CompanyCode", companyCode).Select(p => long.TryParse(p.Sku, out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
                // The retry check asks the data source only for a product with exactly that SKU
                // text, for up to 10 steps, and the last candidate is returned.
                for (int attempt = 0; retry && attempt < 10 && Query<Product>(pm, QueryStrategy.DataSourceOnly, "CompanyCode", companyCode, "Sku", next.ToString()).Count > 0; attempt++)
                    next++;
                // As with customer ids, a read failure returns null because Logged gets no
                // fallback.
                return next.ToString();
            });
        }

        public static EntityList<procGetStyleBySkuAndInvGroup> GetStyleBySku(PersistenceManager pm, string sku, long invGroupId, ILoggingService logger, QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            // Runs the stored procedure with @Sku and @InvGroupId; the logging level passed on is
            // exCoreInfo's, or null when there is none.
            return Logged(logger, exCoreInfo, null, () => ProcRunner.Run<procGetStyleBySkuAndInvGroup>(pm, "procGetStyleBySkuAndInvGroup",
                new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("@Sku", sku), new KeyValuePair<string, object>("@InvGroupId", invGroupId) },
                logger, exCoreInfo?.LoggingLevel), new EntityList<procGetStyleBySkuAndInvGroup>());
        }

        public static Category GetCategoryById(PersistenceManager pm, long categoryCode, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => One<Category>(pm, strategy, "CategoryCode", categoryCode), pm.GetNullEntity<Category>());
        }

        public static Department GetDepartmentById(PersistenceManager pm, long departmentCode, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => One<Department>(pm, strategy, "DepartmentCode", departmentCode), pm.GetNullEntity<Department>());
        }

        public static Department GetDepartmentByDescription(PersistenceManager pm, string description, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => One<Department>(pm, strategy, "Description", description), pm.GetNullEntity<Department>());
        }

        public static Vendor GetVendorById(PersistenceManager pm, QueryStrategy strategy, long vendorId, ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => One<Vendor>(pm, strategy, "VendorId", vendorId), pm.GetNullEntity<Vendor>());
        }

        public static EntityList<viewVendorLookup> GetViewVendorByIds(PersistenceManager pm, QueryStrategy strategy, IEnumerable<long> vendorIds, ILoggingService logger,
            string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => Query<viewVendorLookup>(pm, strategy, "VendorId", vendorIds), new EntityList<viewVendorLookup>());
        }

        public static ProductVendor GetProductVendorById(PersistenceManager pm, QueryStrategy strategy, long id, ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => One<ProductVendor>(pm, strategy, "Id", id), pm.GetNullEntity<ProductVendor>());
        }

        public static ProductVendor GetProductVendorByProductIdAndVendorId(PersistenceManager pm, QueryStrategy strategy, long productId, long vendorId, ILoggingService logger,
            string loggingLevel)
        {
            // Both the product and the vendor must match; the first such link is returned.
            return Logged(logger, null, loggingLevel, () => One<ProductVendor>(pm, strategy, "ProductId", productId, "VendorId", vendorId), pm.GetNullEntity<ProductVendor>());
        }

        public static SerialNumber GetSerialNumber(PersistenceManager pm, QueryStrategy strategy, string serialNumber, long productId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The serial number text and the product id must both match.
            return Logged(logger, exCoreInfo, null, () => One<SerialNumber>(pm, strategy, "SerialNumber", serialNumber, "ProductId", productId), pm.GetNullEntity<SerialNumber>());
        }

        #endregion

        #region Store quantities

        public static InvStoreQty GetInvStoreQty(PersistenceManager pm, QueryStrategy strategy, long productId, long invGroupId)
        {
            // Unlogged: the null entity when the store has no row for the product, and read
            // failures reach the caller.
            return One<InvStoreQty>(pm, strategy, "ProductId", productId, "InvGroupId", invGroupId);
        }

        public static InvStoreQty GetInvStoreQty(PersistenceManager pm, QueryStrategy strategy, long productId, long invGroupId, ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => GetInvStoreQty(pm, strategy, productId, invGroupId), pm.GetNullEntity<InvStoreQty>());
        }

        /// <summary>The store row of the product; a failed read is tried again until attempts reads were made.</summary>
        public static InvStoreQty GetInvStoreQty(PersistenceManager pm, QueryStrategy strategy, long productId, long invGroupId, ILoggingService logger, ExCoreInfo exCoreInfo,
            int attempts)
        {
            // A loop with no exit condition: each pass either returns, or logs and tries again
            // through the catch filter. Example with attempts 3: failures on tries 1 and 2 are
            // traced, and a failure on try 3 is thrown to the caller. With attempts of 1 or less,
            // the first failure is thrown.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    return GetInvStoreQty(pm, strategy, productId, invGroupId);
                }
                catch (PersistenceServerException ex) when (attempt < attempts)
                {
                    // There is no wait between tries. Only PersistenceServerException is retried;
                    // other exceptions are thrown on the first try.
                    logger?.LogTrace("EntityTools", $"GetInvStoreQty attempt {attempt} failed: {ex.Message}", exCoreInfo?.LoggingLevel);
                }
            }
        }

        public static EntityList<InvStoreQty> GetAllInvStoreQtyByProductId(PersistenceManager pm, QueryStrategy strategy, long productId, ILoggingService logger, string loggingLevel)
        {
            // Every store's row for the product.
            return Logged(logger, null, loggingLevel, () => Query<InvStoreQty>(pm, strategy, "ProductId", productId), new EntityList<InvStoreQty>());
        }

        public static EntityList<InvStoreQty> GetInvStoreQtyByInvGroupIdsAndProductId(PersistenceManager pm, QueryStrategy strategy, IEnumerable<long> invGroupIds, long productId,
            ILoggingService logger, string loggingLevel)
        {
            // The store ids form an In list combined with the single product; empty store ids give
            // an empty list.
            return Logged(logger, null, loggingLevel, () => Query<InvStoreQty>(pm, strategy, "InvGroupId", invGroupIds, "ProductId", productId), new EntityList<InvStoreQty>());
        }

        public static EntityList<InvStoreQty> GetInvStoreQtyByProductIds(PersistenceManager pm, QueryStrategy strategy, IEnumerable<long> productIds, long invGroupId,
            ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => Query<InvStoreQty>(pm, strategy, "ProductId", productIds, "InvGroupId", invGroupId), new EntityList<InvStoreQty>());
        }

        public static viewInvStoreQty GetViewInvStoreQty(PersistenceManager pm, QueryStrategy strategy, long productId, long invGroupId)
        {
            return One<viewInvStoreQty>(pm, strategy, "ProductId", productId, "InvGroupId", invGroupId);
        }

        public static EntityList<viewInvStoreQty> GetViewInvStoreQtyByProductIds(PersistenceManager pm, QueryStrategy strategy, IEnumerable<long> productIds, long invGroupId,
            ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => Query<viewInvStoreQty>(pm, strategy, "ProductId", productIds, "InvGroupId", invGroupId), new EntityList<viewInvStoreQty>());
        }

        public static viewInvStoreQtyProductDetail GetInvStoreQtyFullDetail(PersistenceManager pm, QueryStrategy strategy, long invGroupId, long productId)
        {
            // The view's Id column is matched against productId.
            return One<viewInvStoreQtyProductDetail>(pm, strategy, "InvGroupId", invGroupId, "Id", productId);
        }

        /// <summary>All pages of a store-quantity query.</summary>
        public static EntityList<viewInvStoreQtyProductDetail> GetViewInvStoreQtyProductDetailPaged(PersistenceManager pm, RdbQuery query, QueryStrategy strategy, int pageSize,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => PmUtilities.GetEntities<viewInvStoreQtyProductDetail>(pm, new PagedRdbQuery(query) { PageSize = pageSize }, strategy),
                new EntityList<viewInvStoreQtyProductDetail>());
        }

        /// <summary>The vendor's products sold in the store between the dates (the stored procedure of the sales report).</summary>
        public static EntityList<procProductSalesByVendorInvGroupAndDate> GetInvStoreQtySalesData(PersistenceManager pm, long companyCode, long invGroupId, long vendorId,
            DateTime startDate, DateTime endDate, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The five parameters go to the procedure by name, and the dates are sent as given,
            // including their time parts.
            return Logged(logger, exCoreInfo, null, () => ProcRunner.Run<procProductSalesByVendorInvGroupAndDate>(pm, "procProductSalesByVendorInvGroupAndDate",
                new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>("@CompanyCode", companyCode), new KeyValuePair<string, object>("@InvGroupId", invGroupId),
                    new KeyValuePair<string, object>("@VendorId", vendorId), new KeyValuePair<string, object>("@StartDate", startDate),
                    new KeyValuePair<string, object>("@EndDate", endDate)
                }, logger, exCoreInfo?.LoggingLevel), new EntityList<procProductSalesByVendorInvGroupAndDate>());
        }

        /// <summary>A quantity audit row (Added, saved with the change it records); isInitial true adds the quantity, false takes it away.</summary>
        public static InvStoreQtyAudit CreateQuantityAuditRecord(PersistenceManager pm, long companyCode, long invGroupId, long invStoreQtyId, long productId, long workstationId,
            long employeeId, long? productVendorId, decimal quantity, decimal previousQty, bool isInitial, long qtyType, long reasonId, string docType, decimal unitPrice,
            decimal productPrice, ILoggingService logger, string loggingLevel)
        {
            // InvStoreQtyAudit.Create takes its arguments in a different order from this method
            // (workstation before product, then the vendor link and store row, employee after
            // qtyType), so keep the mapping when changing either signature.
            var audit = InvStoreQtyAudit.Create(pm, companyCode, invGroupId, workstationId, productId, productVendorId, invStoreQtyId, quantity, previousQty, isInitial,
                qtyType, employeeId, reasonId, docType, unitPrice, productPrice, logger, loggingLevel);
            return audit;
        }

        /// <summary>A quantity audit row for a unit-of-measure quantity: the change goes to the UOM columns.</summary>
        public static InvStoreQtyAudit CreateUOMQuantityAuditRecord(PersistenceManager pm, long companyCode, long invGroupId, long invStoreQtyId, long productId, long workstationId,
            long employeeId, long? productVendorId, decimal quantity, decimal previousQty, bool isInitial, long qtyType, long reasonId, string docType, decimal unitPrice,
            decimal productPrice, ILoggingService logger, string loggingLevel)
        {
            // Create gets 0 for both the quantity and the previous quantity, so the ordinary
            // quantity columns record no change; the real numbers go to the UOM columns below.
            // Example: previousQty 2 and quantity 5 give UOMInitialQty 2 and UOMQtyChanged 5.
            var audit = InvStoreQtyAudit.Create(pm, companyCode, invGroupId, workstationId, productId, productVendorId, invStoreQtyId, 0, 0, isInitial,
                qtyType, employeeId, reasonId, docType, unitPrice, productPrice, logger, loggingLevel);
            audit.UOMInitialQty = previousQty;
            audit.UOMQtyChanged = quantity;
            return audit;
        }

        #endregion

        #region Transactions

        public static Transaction GetTransactionById(PersistenceManager pm, QueryStrategy strategy, long transactionId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => One<Transaction>(pm, strategy, "Id", transactionId), pm.GetNullEntity<Transaction>());
        }

        public static TransactionDetail GetTransactionDetailById(PersistenceManager pm, QueryStrategy strategy, long id, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => One<TransactionDetail>(pm, strategy, "Id", id), pm.GetNullEntity<TransactionDetail>());
        }

        public static EntityList<TransactionDetail> GetTransactionDetailsTransactionById(PersistenceManager pm, QueryStrategy strategy, long transactionId, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            // Every detail line whose TransactionId matches.
            return Logged(logger, exCoreInfo, null, () => Query<TransactionDetail>(pm, strategy, "TransactionId", transactionId), new EntityList<TransactionDetail>());
        }

        public static EntityList<ReceiptTender> GetTransactionReceiptTenders(PersistenceManager pm, long transactionId, QueryStrategy strategy, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => Query<ReceiptTender>(pm, strategy, "TransactionId", transactionId), new EntityList<ReceiptTender>());
        }

        public static EntityList<viewTransactionShippingDetail> GetTransactionShippingDetailsByIds(PersistenceManager pm, QueryStrategy strategy, IEnumerable<long> ids,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => Query<viewTransactionShippingDetail>(pm, strategy, "Id", ids), new EntityList<viewTransactionShippingDetail>());
        }

        /// <summary>The audit entries of a transaction, newest first.</summary>
        public static List<TransactionAuditViewModel> GetTransactionAudits(PersistenceManager pm, QueryStrategy strategy, long transactionId, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            // Each procAudit row of the transaction becomes one TransactionAuditViewModel, in the
            // order the query returns them.
            return Logged(logger, exCoreInfo, null, () => Query<procAudit>(pm, strategy, "TransactionId", transactionId)
                .Select(a => new TransactionAuditViewModel(a)).ToList(), new List<TransactionAuditViewModel>());
        }

        /// <summary>The workstation's next transaction number: one more than the highest number (after "&lt;workstation&gt;-") of its transactions.</summary>
        public static long GetNextTransactionSequenceFromView(PersistenceManager pm, long workstationId, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            // The part after the last '-' is parsed: "12-0045" gives 45, a number with no dash is
            // parsed whole, and a null or non-numeric number counts as 0. The highest plus one is
            // returned, so a workstation with no transactions gets 1; a read failure gives 0, the
            // default of long.
            return Logged(logger, null, loggingLevel, () => Query<Transaction>(pm, strategy, "WorkstationId", workstationId)
                .Select(t => long.TryParse(t.TransactionNumber?.Split('-').Last(), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1);
        }

        /// <summary>Deletes an unsaved-or-saved cash tender of the given amount; true when one was found and deleted.</summary>
        /// <summary>
        /// Deletes the stored cash tender of that amount and saves the deletion. The result tells what happened: empty when no such
        /// tender was found, a text beginning with "Exception" when the deletion failed, else the line the transaction audit records.
        /// </summary>
        public static string DeleteCashTenderById(PersistenceManager pm, long id, decimal amount, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // The tender is read by Id only.
                var tender = One<ReceiptTender>(pm, strategy, "Id", id);
                // The amount must match exactly; otherwise nothing is deleted and the empty result
                // is returned.
                if (tender.IsNullEntity || tender.Amount != amount)
                    return string.Empty;
                // Delete only marks the entity; the next line saves just this tender, leaving any
                // other pending changes in pm unsaved.
                tender.Delete();
                pm.SaveChanges(new[] { tender });
                // The amount is formatted as currency in the current culture.
                return $"Deleted cash tender {id} of {amount:C}";
            }
            catch (Exception ex)
            {
                // Any exception is caught here, not only persistence failures, and it is reported
                // in the returned text instead of being thrown.
                logger?.LogException(ex, exCoreInfo);
                return $"Exception deleting cash tender {id}: {ex.Message}";
            }
        }

        public static SerialNumberAudit BuildSerialNumberAudit(PersistenceManager pm, long companyCode, long invGroupId, long employeeId, string action, string notes,
            SerialNumber serialNumber, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The audit is created for the serial number, then the store and employee are set
            // directly, and Action and Notes are set by column name.
            var audit = SerialNumberAudit.Create(pm, serialNumber, companyCode, logger, exCoreInfo?.LoggingLevel);
            audit.InvGroupId = invGroupId;
            audit.EmployeeId = employeeId;
            audit.Assign("Action", action);
            audit.Assign("Notes", notes);
            return audit;
        }

        #endregion

        /// <summary>The company's customer-info panel settings (which customer fields its lines show), or the null entity.</summary>
        public static CustomerInfoConfiguration GetCustomerInfoConfiguration(PersistenceManager pm, QueryStrategy strategy, long companyCode, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            // No query clause: every configuration row is read and the company is matched in
            // memory, and the first match wins.
            return Logged(logger, exCoreInfo, null, () => Query<CustomerInfoConfiguration>(pm, strategy).FirstOrDefault(c => c.Value<long>("CompanyCode", companyCode) == companyCode)
                ?? pm.GetNullEntity<CustomerInfoConfiguration>(), pm.GetNullEntity<CustomerInfoConfiguration>());
        }

        /// <summary>The company's sales-order customer panel settings, or the null entity.</summary>
        public static SO_CustomerInfoConfig GetSOCustomerInfoConfig(PersistenceManager pm, QueryStrategy strategy, long companyCode, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Same in-memory company match as GetCustomerInfoConfiguration, over every
            // SO_CustomerInfoConfig row.
            return Logged(logger, exCoreInfo, null, () => Query<SO_CustomerInfoConfig>(pm, strategy).FirstOrDefault(c => c.Value<long>("CompanyCode", companyCode) == companyCode)
                ?? pm.GetNullEntity<SO_CustomerInfoConfig>(), pm.GetNullEntity<SO_CustomerInfoConfig>());
        }

        /// <summary>The company's default price-level formulas, one per price level.</summary>
        public static List<PriceLevelFormula> GetDefaultPriceLevelFormula(PersistenceManager pm, long companyCode, QueryStrategy strategy, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            // All formula rows are read and filtered in memory. Defaults are the company's rows
            // with no ProductId; rows for a specific product are left out.
            return Logged(logger, exCoreInfo, null, () => Query<PriceLevelFormula>(pm, strategy)
                .Where(f => f.Value<long>("CompanyCode", companyCode) == companyCode && f.Value<long?>("ProductId") == null).ToList(), new List<PriceLevelFormula>());
        }

        public static POInvoice GetPOInvoiceById(PersistenceManager pm, long id, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => One<POInvoice>(pm, strategy, "Id", id), pm.GetNullEntity<POInvoice>());
        }

        #region Work orders

        public static WorkOrder GetWorkOrderById(PersistenceManager pm, QueryStrategy strategy, long id, ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => One<WorkOrder>(pm, strategy, "Id", id), pm.GetNullEntity<WorkOrder>());
        }

        public static WorkOrderDetail GetWorkOrderDetailById(PersistenceManager pm, long id, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => One<WorkOrderDetail>(pm, strategy, "Id", id), pm.GetNullEntity<WorkOrderDetail>());
        }

        public static WorkOrderImage GetWorkOrderImageById(PersistenceManager pm, long id, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            return Logged(logger, null, loggingLevel, () => One<WorkOrderImage>(pm, strategy, "Id", id), pm.GetNullEntity<WorkOrderImage>());
        }

        public static WorkOrderProperty GetWorkOrderPropertyById(PersistenceManager pm, long id, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => One<WorkOrderProperty>(pm, strategy, "Id", id), pm.GetNullEntity<WorkOrderProperty>());
        }

        public static WorkOrderTechnician GetWorkOrderTechnicianById(PersistenceManager pm, long id, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => One<WorkOrderTechnician>(pm, strategy, "Id", id), pm.GetNullEntity<WorkOrderTechnician>());
        }

        public static EntityList<Comment> GetWorkOrderComments(PersistenceManager pm, QueryStrategy strategy, long workOrderId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return Logged(logger, exCoreInfo, null, () => Query<Comment>(pm, strategy, "WorkOrderId", workOrderId), new EntityList<Comment>());
        }

        public static WorkOrderDeposit GetWorkOrderDeposit(PersistenceManager pm, long id, QueryStrategy strategy, ILoggingService loggingService, ExCoreInfo coreInfo)
        {
            return Logged(loggingService, coreInfo, null, () => One<WorkOrderDeposit>(pm, strategy, "Id", id), pm.GetNullEntity<WorkOrderDeposit>());
        }

        public static WorkOrderDepositCharge GetWorkOrderDepositCharge(PersistenceManager pm, long id, QueryStrategy strategy, ILoggingService loggingService, ExCoreInfo coreInfo)
        {
            return Logged(loggingService, coreInfo, null, () => One<WorkOrderDepositCharge>(pm, strategy, "Id", id), pm.GetNullEntity<WorkOrderDepositCharge>());
        }

        public static EntityList<WorkOrderDeposit> GetWorkOrderDeposits(PersistenceManager pm, long workOrderId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Every deposit whose WorkOrderId matches.
            return Logged(logger, exCoreInfo, null, () => Query<WorkOrderDeposit>(pm, strategy, "WorkOrderId", workOrderId), new EntityList<WorkOrderDeposit>());
        }

        #endregion

        #region Speed menus

        public static EntityList<viewSpeedMenuPageItemsFullDetail> GetViewSpeedMenuPageItemFullDetailsBySpeedMenuId(PersistenceManager pm, QueryStrategy strategy, long? speedMenuId,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // A null speedMenuId goes into the equality clause as a null value, not as a list.
            return Logged(logger, exCoreInfo, null, () => Query<viewSpeedMenuPageItemsFullDetail>(pm, strategy, "SpeedMenuId", speedMenuId),
                new EntityList<viewSpeedMenuPageItemsFullDetail>());
        }

        public static EntityList<viewSpeedMenuPageItemsFullDetail> GetViewSpeedMenuPageItemFullDetailsBySpeedMenusByCompany(PersistenceManager pm, QueryStrategy strategy,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The company comes from exCoreInfo when given, else from GlobalPM.Instance.
            return Logged(logger, exCoreInfo, null, () => Query<viewSpeedMenuPageItemsFullDetail>(pm, strategy, "CompanyCode", exCoreInfo?.CompanyCode ?? GlobalPM.Instance.CompanyCode),
                new EntityList<viewSpeedMenuPageItemsFullDetail>());
        }

        #endregion

        #region Bundles

        /// <summary>Every item of every bundle of the company, one row an item. The query runs off the UI thread, so blockUi is only passed on.</summary>
        public static EntityList<viewBundleFullDetail> GetViewBundleFullDetail(PersistenceManager pm, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo,
            bool blockUi = true)
        {
            // Filtered by the company from exCoreInfo, or from GlobalPM.Instance when exCoreInfo
            // is null.
            return Logged(logger, exCoreInfo, null, () => Query<viewBundleFullDetail>(pm, strategy, "CompanyCode", exCoreInfo?.CompanyCode ?? GlobalPM.Instance.CompanyCode),
                new EntityList<viewBundleFullDetail>());
        }

        #endregion

        #region Data binding

        /// <summary>A two-way binding of the control's property to the data source's member that the expression names.</summary>
        public static System.Windows.Forms.Binding NewDataBinding<TSource, TValue>(string propertyName, TSource dataSource,
            System.Linq.Expressions.Expression<Func<TSource, TValue>> dataMember)
        {
            // A value-type member used with an object TValue arrives wrapped in a Convert node,
            // for example c => (object)c.Price; its operand is the member access.
            var body = dataMember.Body is System.Linq.Expressions.UnaryExpression unary ? unary.Operand : dataMember.Body;
            // The expression must be a plain member access; anything else, such as a method call,
            // fails this cast with an InvalidCastException. Example: c => c.Name gives "Name".
            var member = ((System.Linq.Expressions.MemberExpression)body).Member.Name;
            // Formatting is enabled, and the source is written on each property change of the
            // control rather than on validation.
            return new System.Windows.Forms.Binding(propertyName, dataSource, member, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion
    }
}
