/*
 * Seeds the DBreeze tables from a JSON file in one transaction. The file is read only when every
 * table is empty. Each table's array is converted to its entity type, keyed by id and written
 * through that table's repository. A single commit at the end means a failure in any table leaves
 * the database as empty as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using Business.Entities;
using DBreeze;
using DBreeze.Transactions;
using DataLayer.Base;

namespace DataLayer.DataStructure
{
    /// <summary>
    /// Fills an empty database from App_Data/northwind.json, which holds one array of entities for
    /// each Tables name. A database that already holds rows is left untouched, and with no file
    /// nothing is loaded.
    /// </summary>
    internal static class DataBaseLoader
    {
        public static void Load(DBreezeEngine engine)
        {
            // The file is looked up beside the running application, not in the working directory.
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "northwind.json");
            if (!File.Exists(dataFile))
                return;
            string[] tables = Enum.GetNames(typeof(Tables));
            using (Transaction transaction = engine.GetTransaction())
            {
                // Every table is synchronized before it is counted or written, so the emptiness
                // check and the inserts run under the same locks.
                transaction.SynchronizeTables(tables);
                // One non-empty table is enough to skip the whole load; returning here disposes
                // the transaction without a commit.
                if (tables.Any(table => transaction.Count(table) > 0))
                    return;
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                Dictionary<string, object> data = serializer.Deserialize<Dictionary<string, object>>(File.ReadAllText(dataFile));
                Insert(serializer, data, transaction, Tables.Categories, DataBaseDefination.GetCategoriesRepository, e => e.CategoryID);
                Insert(serializer, data, transaction, Tables.Suppliers, DataBaseDefination.GetSuppliersRepository, e => e.SupplierID);
                Insert(serializer, data, transaction, Tables.Shippers, DataBaseDefination.GetShippersRepository, e => e.ShipperID);
                Insert(serializer, data, transaction, Tables.Products, DataBaseDefination.GetProductsRepository, e => e.ProductID);
                Insert(serializer, data, transaction, Tables.Customers, DataBaseDefination.GetCustomersRepository, e => e.CustomerID);
                Insert(serializer, data, transaction, Tables.Employees, DataBaseDefination.GetEmployeesRepository, e => e.EmployeeID);
                Insert(serializer, data, transaction, Tables.Orders, DataBaseDefination.GetOrdersRepository, e => e.OrderID);
                // Order lines have no single id, so the key joins both ids, e.g. order 10248 with
                // product 11 gives "10248_11".
                Insert(serializer, data, transaction, Tables.Order_Details, DataBaseDefination.GetOrderDetailsRepository, e => e.OrderID + "_" + e.ProductID);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Writes the table's array under the key that the components read it by.
        /// </summary>
        private static void Insert<K, E>(JavaScriptSerializer serializer, Dictionary<string, object> data, Transaction transaction, Tables table, DBrRepository<K, E> repository, Func<E, K> key) where E : class
        {
            // A table missing from the file throws on the lookup, and two entities with the same
            // key make ToDictionary throw. Either one aborts the load before Commit.
            repository.Insert(serializer.ConvertToType<List<E>>(data[table.ToString()]).ToDictionary(key), transaction, table);
        }
    }
}
