/*
 * Contract for one category's products; Products implements it, and GetAllProducts is not part of
 * it.
 */
using Business.Entities;
namespace Business.Components.Contracts
{
    public interface IProducts
    {
        ResultSet<Business.Entities.Products> GetProducts(int categoryid, ref Pager pager);
    }
}
