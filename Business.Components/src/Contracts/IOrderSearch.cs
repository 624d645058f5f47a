/*
 * Contract for searching orders by parameters, with paging state passed by reference.
 */
using Business.Entities;
namespace Business.Components.Contracts
{
    public interface IOrderSearch
    {
        ResultSet<Business.Entities.OrderDesc> SearchOrders(ordersearchparam search, ref Pager pager);
    }
}
