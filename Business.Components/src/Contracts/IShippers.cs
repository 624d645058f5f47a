/*
 * Contract for reading one shipper by id, or all shippers.
 */
using Business.Entities;

namespace Business.Components.Contracts
{
    public interface IShippers
    {
        ResultSet<Shippers> GetShipperById(int shipperid);
        ResultSet<Shippers> GetAllShippers();
    }
}
