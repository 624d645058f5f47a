/*
 * Contract for reading one supplier by id, or all suppliers.
 */
using Business.Entities;
namespace Business.Components.Contracts
{
    public interface ISuppliers
    {
        ResultSet<Suppliers> GetSupplierById(int supplierid);
        ResultSet<Suppliers> GetAllSupplier();
    }
}
