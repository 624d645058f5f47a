/*
 * Contract for one category's orders, paged through a Pager passed by reference.
 */
using Business.Entities;

namespace Business.Components.Contracts
{
    public interface IOrders
    {
        ResultSet<OrderDesc> GetCatagoryOrders(int categoryid , ref Pager pager);
    }
}
