/*
 * Exposes the business components through static read-only properties, each returning the matching
 * component's Get member typed as its contract interface, so callers depend on the interfaces
 * rather than the concrete classes.
 */
using Business.Components.Components;
using Business.Components.Contracts;
namespace LORVELIX
{
    public class Factory 
    {
        /// <summary>
        /// The factory caches nothing, so every read evaluates Categories.Get again, and whether
        /// callers share one instance is decided there.
        /// </summary>
        public static ICategories GetCategories
        {
            get { return Categories.Get; }
        }
        public static IProducts GetProducts
        {
            get { return Products.Get; }
        }
        public static IShippers GetShippers
        {
            get { return Shippers.Get; }
        }
        public static ISuppliers GetSuppliers
        {
            get { return Suppliers.Get; }
        }
        public static IOrders GetOrders
        {
            get { return Orders.Get; }
        }
        public static IEmployees GetEmployees
        {
            get { return Employees.Get; }
        }
        public static IOrderSearch GetOrderSearch
        {
            get { return OrderSearch.Get; }
        }
    }
}
