/*
 * Searches orders by category, product, supplier, customer name, employee and order number, then
 * pages the matches and returns each order with its customer, employee, details and products.
 * Inside one DBreeze transaction it narrows the products first, then finds the order details for
 * those products and the customers by name. It combines the order conditions into one predicate
 * and reads one page of matching orders. It then reloads the details, products, customers and
 * employees for that page alone and builds one OrderDesc per order. The pager is passed by
 * reference so the caller gets back the total match count, and any exception leaves LogicResult
 * false with a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Business.Components.Contracts;
using DBreeze.Transactions;
using Business.Entities;
using System.Linq.Expressions;
using DataLayer.DataStructure;
using Business.Components.Expressions;
using DataLayer.Base;
using System.Collections;

namespace Business.Components.Components
{
    /// <summary>
    /// Reached only through Get; it has no per-call instance state, so one instance serves every
    /// search.
    /// </summary>
    internal class OrderSearch : IOrderSearch
    {
        #region Singleton and constructor
        /// <summary>
        /// First invokation will give the instance - Thread safe implementation 
        /// </summary>
        public static OrderSearch Get
        {
            get
            {
                // Every access takes the lock, so two first calls on different threads cannot both
                // create an instance.
                lock (lockPad)
                {
                    if (instance == null)
                        instance = new OrderSearch();
                    return instance;
                }
            }
        }

        private OrderSearch() { }
        #endregion Singleton and constructor


        /// <summary>
        /// A zero id or an empty first name means that filter is not applied; pager.page is
        /// one-based and pager.perpage is the page size.
        /// </summary>
        public ResultSet<OrderDesc> SearchOrders(ordersearchparam search, ref Pager pager)
        {
            /// <summary>
            /// Result set which will contain the response to business client
            /// </summary>

            ResultSet<OrderDesc> _result = new ResultSet<OrderDesc>();
            // Starts as success; only the catch blocks below set it to false.
            _result.LogicResult = true;
            _result.ReturnType = returnType.List;

            try
            {
                /// <summary>
                /// Transaction ITEM of Dbreeze - Used to open connection 
                /// </summary>
                using (Transaction DBITransaction = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        var _categories = new List<Entities.Categories>();
                        // Zero means no category filter; otherwise only the category whose key
                        // equals the id is loaded, and an unknown id leaves the list empty, so no
                        // products, details or orders follow.
                        if (search.categoryid != default(int))
                        {
                            _categories = DataBaseDefination.GetCategoriesRepository.GetList(DBITransaction, Tables.Categories, cat => cat.Key == search.categoryid).ToList();
                        }
                        List<Entities.Products> _products;
                        if (search.categoryid != default(int))
                        {
                            // Products are matched to the loaded categories by CategoryID; without
                            // a category filter every product is read.
                            _products = DataBaseDefination.GetProductsRepository.GetList(DBITransaction, Tables.Products, pr => _categories.Any(cat => cat.CategoryID == pr.Value.Get.CategoryID)).ToList();
                        }
                        else
                        {
                            _products = DataBaseDefination.GetProductsRepository.GetList(DBITransaction, Tables.Products).ToList();
                        }
                        // The product and supplier filters narrow the already loaded list in
                        // memory rather than reading the table again.
                        if (search.productid != default(int))
                        {
                            _products = _products.Where(pr => pr.ProductID == search.productid).ToList();
                        }
                        if (search.supplierid != default(int))
                        {
                            _products = _products.Where(qr => qr.SupplierID == search.supplierid).ToList();
                        }
                        var _orderdetails = new List<Order_Details>();
                        // Details are read only for the remaining products; with none left the
                        // list stays empty, and because both fetches below also require details,
                        // the search then returns no orders and leaves pager.itemcount as it was
                        // passed in.
                        if (_products.Count > 0)
                            _orderdetails = DataBaseDefination.GetOrderDetailsRepository.GetList(DBITransaction, Tables.Order_Details, od => _products.Any(pr => pr.ProductID == od.Value.Get.ProductID)).ToList();
                        List<Customers> _customers;
                        // ToLower on both sides makes this a case-insensitive substring match on
                        // ContactName.
                        if (!string.IsNullOrEmpty(search.firstname))
                            _customers = DataBaseDefination.GetCustomersRepository.GetList(DBITransaction, Tables.Customers, c => c.Value.Get.ContactName.ToLower().Contains(search.firstname.ToLower())).ToList();
                        else
                            _customers = DataBaseDefination.GetCustomersRepository.GetList(DBITransaction, Tables.Customers).ToList();
                        // predicateOrder2 holds one condition at a time and predicateOrder1
                        // gathers them joined with And; it stays null when no condition is added.
                        Expression<Func<DBreeze.DataTypes.Row<int, DBreeze.DataTypes.DbMJSON<Entities.Orders>>, bool>> predicateOrder1 = null;
                        Expression<Func<DBreeze.DataTypes.Row<int, DBreeze.DataTypes.DbMJSON<Entities.Orders>>, bool>> predicateOrder2 = null;
                        // A name given always restricts the orders to the customers it matched,
                        // so a name that matches no customer leaves no orders.
                        if (!string.IsNullOrEmpty(search.firstname))
                        {
                            predicateOrder2 = qr => _customers.Any(cu => cu.CustomerID == qr.Value.Get.CustomerID);
                            predicateOrder1 = predicateOrder1.And(predicateOrder2);
                        }
                        if (search.employeeid != default(int))
                        {
                            predicateOrder2 = qr => qr.Value.Get.EmployeeID == search.employeeid;
                            predicateOrder1 = predicateOrder1.And(predicateOrder2);
                        }
                        // Requires an order to own at least one of the details found for the
                        // product filters; without product filters that means any detail at all.
                        if (_orderdetails.Count > 0)
                        {
                            predicateOrder2 = qr => _orderdetails.Any(od => od.OrderID == qr.Value.Get.OrderID);
                            predicateOrder1 = predicateOrder1.And(predicateOrder2);
                        }
                        if (search.orderno != default(int))
                        {
                            predicateOrder2 = qr => qr.Value.Get.OrderID == search.orderno;
                            predicateOrder1 = predicateOrder1.And(predicateOrder2);
                        }
                        var _orders = new List<Entities.Orders>();
                        if (predicateOrder1 != null)
                        {
                            if (_orderdetails.Count > 0)
                            {
                                // The predicate is compiled to a delegate for the repository; when
                                // run it reads the captured lists and search values.
                                IEnumerable<Entities.Orders> _res = DataBaseDefination.GetOrdersRepository.GetList(DBITransaction, Tables.Orders, predicateOrder1.Compile());
                                // itemcount is the total number of matches before paging. Example:
                                // page 3 with perpage 10 skips 20 and takes matches 21 to 30.
                                pager.itemcount = _res.Count();
                                _res = _res.Skip((pager.page - 1) * pager.perpage).Take(pager.perpage);
                                _orders = _res.ToList();
                            }
                        }
                        else
                        {
                            if (_orderdetails.Count > 0)
                            {
                                IEnumerable<Entities.Orders> _res = DataBaseDefination.GetOrdersRepository.GetList(DBITransaction, Tables.Orders);
                                pager.itemcount = _res.Count();
                                _res = _res.Skip((pager.page - 1) * pager.perpage).Take(pager.perpage);
                                _orders = _res.ToList();
                            }
                        }

                        // Details are reloaded for the page's orders alone, so each order lists
                        // all of its lines, not only the lines of the filtered products.
                        _orderdetails = DataBaseDefination.GetOrderDetailsRepository.GetList(DBITransaction, Tables.Order_Details, od => _orders.Any(o => o.OrderID == od.Value.Get.OrderID)).ToList();
                        // Products, customers and employees are matched by key to what this page
                        // references, which keeps the lookups below small.
                        _products = DataBaseDefination.GetProductsRepository.GetList(DBITransaction, Tables.Products, pr => _orderdetails.Any(od => od.ProductID == pr.Key)).ToList();
                        _customers = DataBaseDefination.GetCustomersRepository.GetList(DBITransaction, Tables.Customers, cu => _orders.Any(o => o.CustomerID == cu.Key)).ToList();
                        List<Entities.Employees> _employees = DataBaseDefination.GetEmployeesRepository.GetList(DBITransaction, Tables.Employees, emp => _orders.Any(o => o.EmployeeID == emp.Key)).ToList();
                        _result.ResultList = new List<OrderDesc>();
                        _orders.ForEach(o =>
                            {
                                OrderDesc _OrderDesc = new OrderDesc();
                                // If no customer or employee matches, FirstOrDefault gives null
                                // and reading its members throws, which the inner catch turns into
                                // a failed result.
                                _OrderDesc.CustomerName = _customers.Where(cu => cu.CustomerID == o.CustomerID).FirstOrDefault().ContactName;
                                Entities.Employees _employee = _employees.Where(emp => emp.EmployeeID == o.EmployeeID).FirstOrDefault();
                                _OrderDesc.EmployeeName = _employee.TitleOfCourtesy + " " + _employee.FirstName + " " + _employee.LastName;

                                _OrderDesc.orderdetails = new List<Order_Details>();
                                _orderdetails.Where(od => od.OrderID == o.OrderID).ToList()
                                        .ForEach(od =>
                                                     {
                                                         // The product is attached to the detail object
                                                         // itself before the detail is added to the
                                                         // description.
                                                         od.product = _products
                                                                        .Where(pr => pr.ProductID == od.ProductID).FirstOrDefault();
                                                         _OrderDesc.orderdetails.Add(od);
                                                     }
                                                     );
                                _OrderDesc.OrderedOn = o.OrderDate;
                                _OrderDesc.OrderID = o.OrderID;
                                _OrderDesc.ShippedOn = o.ShippedDate;
                                // The parts are joined by single spaces; a null part concatenates
                                // as empty, which leaves two spaces in a row.
                                _OrderDesc.ShippingAddress = o.ShipAddress + " " + o.ShipCity + " " + o.ShipRegion + " " + o.ShipCountry + " " + o.ShipPostalCode;
                                _OrderDesc.ShipVia = o.ShipVia;
                                _result.ResultList.Add(_OrderDesc);
                            });




                    }
                    catch (Exception exc)
                    {
                        // Errors raised while reading inside the open transaction land here, and
                        // the using block still disposes the transaction.
                        _result.LogicResult = false;
                        _result.LogicResultMessage = "Transaction error in SearchOrders.";
                        Logger.LogError.Get.Log(exc, _result.LogicResultMessage);


                    }
                } //END TRANSACTION ITEM
            }
            catch (Exception exc)
            {
                // Catches failures outside the inner try, such as opening or disposing the
                // transaction.
                _result.LogicResult = false;
                _result.LogicResultMessage = "Logical error in SearchOrders.";
                Logger.LogError.Get.Log(exc, _result.LogicResultMessage);

            }
            return _result;

        }
        private static readonly object lockPad = new object();
        private static OrderSearch instance;
    }
}
