/*
 * Pairs each table with two accessors: one opens a DBreeze transaction that names only that table
 * in its lock, and one returns the shared repository for that table's key and entity types. A
 * caller takes both for the same table, then passes the matching Tables value into the repository
 * calls along with the transaction. Most tables use int keys; Order_Details, Customers,
 * Territories and EmployeeTerritories use string keys.
 */
namespace DataLayer.DataStructure
{
    using DBreeze;
    using Business.Entities;
    using DBreeze.Transactions;
    using DataLayer.Base;
    
    internal static class DataBaseDefination
    {
        /// <summary>
        /// The engine must already be started; lockType is passed to DBreeze together with the
        /// single table name "Suppliers".
        /// </summary>
        public static Transaction GetSuppliersTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
           return engine.GetTransaction(lockType, Tables.Suppliers.ToString());
            
        }
        /// <summary>
        /// Each access returns the same instance, because DBrRepository keeps one per key and
        /// entity pair.
        /// </summary>
        public static DBrRepository<int,Suppliers> GetSuppliersRepository
        {
            get { return DBrRepository<int,Suppliers>.Get; }
        }
        #region Shippers


        public static Transaction GetShippersTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.Shippers.ToString());
        }
        public static DBrRepository<int, Shippers> GetShippersRepository
        {
            get { return DBrRepository<int, Shippers>.Get; }
        }
        #endregion Shippers
        #region Regions


        /// <summary>
        /// The table name comes from the enum member, so it is "Region" in the singular.
        /// </summary>
        public static Transaction GetRegionsTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.Region.ToString());
        }
        public static DBrRepository<int, Region> GetRegionRepository
        {
            get { return DBrRepository<int, Region>.Get; }
        }
        #endregion Regions

#region OrderDetails


        /// <summary>
        /// The enum member name is used verbatim, so the table is "Order_Details", underscore
        /// included.
        /// </summary>
        public static Transaction GetOrderDetailsTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.Order_Details.ToString());
        }
        /// <summary>
        /// String keys here, while Orders uses int keys.
        /// </summary>
        public static DBrRepository<string, Order_Details> GetOrderDetailsRepository
        {
            get { return DBrRepository<string, Order_Details>.Get; }
        }
       #endregion OrderDetails
        #region Orders


        /// <summary>
        /// Reserves only Orders, so work that also touches Order_Details needs that table's own
        /// transaction.
        /// </summary>
        public static Transaction GetOrdersTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.Orders.ToString());
        }
        public static DBrRepository<int, Orders> GetOrdersRepository
        {
            get { return DBrRepository<int, Orders>.Get; }
        }
        #endregion Orders
        #region Customers


        public static Transaction GetCustomersTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.Customers.ToString());
        }
        /// <summary>
        /// Customers are keyed by string.
        /// </summary>
        public static DBrRepository<string, Customers> GetCustomersRepository
        {
            get { return DBrRepository<string, Customers>.Get; }
        }
        #endregion Customers
        #region Employees


        public static Transaction GetEmployeesTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.Employees.ToString());
        }
        public static DBrRepository<int, Employees> GetEmployeesRepository
        {
            get { return DBrRepository<int, Employees>.Get; }
        }
        #endregion Employees
        #region Products


        public static Transaction GetProductsTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.Products.ToString());
        }
        public static DBrRepository<int, Products> GetProductsRepository
        {
            get { return DBrRepository<int, Products>.Get; }
        }
        #endregion Products
        #region Categories


        public static Transaction GetCategoriesTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.Categories.ToString());
        }
        public static DBrRepository<int, Categories> GetCategoriesRepository
        {
            get { return DBrRepository<int, Categories>.Get; }
        }
        #endregion Categories
        #region Territories


        public static Transaction GetTerritoriesTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.Territories.ToString());
        }
        /// <summary>
        /// Territories are keyed by string.
        /// </summary>
        public static DBrRepository<string, Territories> GetTerritoriesRepository
        {
            get { return DBrRepository<string, Territories>.Get; }
        }
        #endregion Territories
        #region EmployeeTerritories


        public static Transaction GetEmployeeTerritoriesTransaction(DBreezeEngine engine, eTransactionTablesLockTypes lockType)
        {
            return engine.GetTransaction(lockType, Tables.EmployeeTerritories.ToString());
        }
        /// <summary>
        /// String keys, like Territories.
        /// </summary>
        public static DBrRepository<string, EmployeeTerritories> GetEmployeeTerritoriesRepository
        {
            get { return DBrRepository<string, EmployeeTerritories>.Get; }
        }
        #endregion EmployeeTerritories
    }
}
