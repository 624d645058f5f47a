/*
 * Table names; each member's text becomes the DBreeze table name verbatim.
 */
namespace DataLayer.DataStructure
{
    public enum Tables
    {
        Region,
        Territories,
        Employees,
        EmployeeTerritories,
        Categories,
        Shippers,
        Suppliers,
        Customers,
        Products,
        Orders,
        Order_Details
    }
}
