using Business.Components.Contracts;
using Business.Components.Components;

namespace Business.Components.Factories.BaseFactories
{
    /// <summary>
    /// Provides access to the data access components
    /// </summary>
    public class DAOFactory
    {
        /// <summary>
        /// Each call returns the one shared OrderSearch instance, not a new object.
        /// </summary>
        public IOrderSearch GetOrderSearch()
        {
            return OrderSearch.Get;
        }
    }
}
