/*
 * Contract for reading every employee, wrapped in a ResultSet.
 */
using Business.Entities;
namespace Business.Components.Contracts
{
    public interface IEmployees
    {
        ResultSet<Employees> GetAllEmployees();
    }
}
