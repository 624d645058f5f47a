/*
 * Builds a paged list of order summaries for one category by chaining repository reads inside one
 * transaction. It reads the category's products, then their order details, then the orders holding
 * those details, then the customers and employees of the orders on the requested page. After the
 * transaction closes, each page order is joined in memory into an OrderDesc. The caller's pager
 * supplies page and size and receives the total count. Failures are logged and reported through
 * LogicResult.
 */
using Business.Components.Contracts;
using DBreeze.DataTypes;
using DataLayer.Base;
using DataLayer.DataStructure;
using Business.Entities;
using Logger;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Business.Components.Components
{
    internal class Orders : IOrders
    {
        private static Orders instance = null;
        private static readonly object lockPad = new object();
        private Orders() { }
        public static Orders Get
        {
            get
            {
                lock (lockPad)
                {
                    if (instance == null)
                        instance = new Orders();
                    return instance;
                }
            }
        }
        /// <summary>
        /// Passed by ref so the total order count written to pager reaches the caller.
        /// </summary>
        public ResultSet<Entities.OrderDesc> GetCatagoryOrders(int categoryid,ref Pager pager)
        {
            ResultSet<Entities.OrderDesc> _result = new ResultSet<Entities.OrderDesc>();
            _result.LogicResult = true;
            _result.ReturnType = returnType.List;
            List<Entities.Products> _products = new List<Entities.Products>();
            List<Entities.Order_Details> _orderdetails = new List<Entities.Order_Details>();
            List<Entities.Orders> _orders = new List<Entities.Orders>();
            List<Entities.Customers> _customers = new List<Entities.Customers>();
            List<Entities.Employees> _employees = new List<Entities.Employees>();
            // Starting with an empty list means a failed read still returns a non-null ResultList.
            _result.ResultList = new List<OrderDesc>();
            try
            {
                using (DBreeze.Transactions.Transaction _transaction = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        _products = DataBaseDefination.GetProductsRepository.GetList(_transaction, Tables.Products, pr => pr.Value.Get.CategoryID == categoryid).ToList<Entities.Products>();
                        // Each read filters on the list from the step before, so the order of
                        // these reads matters; a detail is kept when its product id matches any
                        // product of the category.
                        _orderdetails = DataBaseDefination.GetOrderDetailsRepository.GetList(_transaction, Tables.Order_Details, od => _products.Any(pd => pd.ProductID == od.Value.Get.ProductID)).ToList<Entities.Order_Details>();
                        var _orders_temp = DataBaseDefination.GetOrdersRepository.GetList(_transaction, Tables.Orders, o => _orderdetails.Any(od => od.OrderID == o.Value.Get.OrderID));
                        // itemcount counts all matching orders before paging, so the caller can
                        // work out the number of pages.
                        pager.itemcount = _orders_temp.Count<Entities.Orders>();
                        // Pages are one-based: with page 3 and perpage 10, Skip(20) drops the
                        // first 20 orders and Take(10) keeps orders 21 to 30.
                        _orders_temp = _orders_temp.Skip((pager.page - 1) * pager.perpage).Take(pager.perpage);
                        _orders = _orders_temp.ToList<Entities.Orders>();

                        _customers = DataBaseDefination.GetCustomersRepository.GetList(_transaction, Tables.Customers, c => _orders.Any(o => o.CustomerID == c.Value.Get.CustomerID)).ToList<Entities.Customers>();
                        // Customers and employees are read only for orders on the current page.
                        _employees = DataBaseDefination.GetEmployeesRepository.GetList(_transaction, Tables.Employees, e => _orders.Any(o => o.EmployeeID == e.Key)).ToList<Entities.Employees>();

                        _result.DataResult = true;

                    }
                    catch (Exception exception)
                    {
                        _result.LogicResult = false;
                        _result.LogicResultMessage = "Transaction error in GetCatagoryOrders.";
                        LogError.Get.Log(exception, _result.LogicResultMessage);
                    }
                }
                // Mapping runs only when the reads succeeded, after the transaction is disposed,
                // using the lists already materialized.
                if (_result.LogicResult)
                _orders.ForEach(or =>
                        {
                            Entities.OrderDesc _temp = new Entities.OrderDesc();
                            var _customer = _customers.Where(qr => qr.CustomerID == or.CustomerID).FirstOrDefault();
                            var _employee = _employees.Where(qr => qr.EmployeeID == or.EmployeeID).FirstOrDefault();
                            // The product shown is the one on the first order detail found for the
                            // order, so an order with several of the category's products names
                            // just one.
                            var _product = _products.Where(qr => qr.ProductID == _orderdetails.Where(qr1 => qr1.OrderID == or.OrderID).FirstOrDefault().ProductID).FirstOrDefault();
                            // If no customer, employee or product matched, a member access here
                            // throws and the outer catch reports a logical error, keeping entries
                            // already added.
                            _temp.CustomerName = _customer.ContactTitle + " " + _customer.ContactName;
                            _temp.EmployeeName = _employee.TitleOfCourtesy + " " + _employee.FirstName + " " + _employee.LastName;
                            _temp.OrderedOn = or.OrderDate;
                            _temp.OrderID = or.OrderID;
                            _temp.ProductName = _product.ProductName;
                            _temp.ShippingAddress = or.ShipAddress + " " + or.ShipCity + " " + or.ShipRegion + " " + or.ShipCountry + " " + or.ShipPostalCode;
                            _temp.ShippedOn = or.ShippedDate;
                            _temp.ShipVia = or.ShipVia;
                            _result.ResultList.Add(_temp);
                        });
            }
            catch (Exception exception)
            {
                _result.LogicResult = false;
                _result.LogicResultMessage = "Logical error in GetCatagoryOrders.";
                LogError.Get.Log(exception, _result.LogicResultMessage);
            }
            return _result;
        }
    }
}
