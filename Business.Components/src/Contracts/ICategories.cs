/*
 * Contract for reading all categories or a single category by its id.
 */
using Business.Entities;
namespace Business.Components.Contracts
{
    public interface ICategories
    {
        ResultSet<Categories> GetAllCategories();
        ResultSet<Categories> GetCategoryById(int categoryid);
    }
}
