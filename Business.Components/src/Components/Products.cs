/*
 * Serves product rows from the database layer wrapped in ResultSet objects, through one shared,
 * lazily created instance. Both queries open a transaction from the shared engine and read the
 * Products table through the products repository. They report failure in LogicResult and
 * DataResult instead of throwing, and they log every caught error. GetProducts filters by category
 * and, when given a pager, records the total match count before cutting out one page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer.DataStructure;
using Business.Entities;
using Business.Components.Contracts;
namespace Business.Components.Components
{
    class Products:IProducts
    {
        /// <summary>
        /// Holds the single instance that Get hands out; it stays null until the first access.
        /// </summary>
        static Products instance;
        /// <summary>
        /// The constructor is private, so Get is the only way to obtain an instance.
        /// </summary>
        private Products()
        {
        }
        static readonly object lockPad = new object();
        public static Products Get
        {
            get
            {
                // The lock makes concurrent first calls see and share one object.
                lock (lockPad)
                {
                    if (instance == null) instance = new Products();
                    return instance;
                }
            }
        }

        public ResultSet<Business.Entities.Products> GetAllProducts()
        {
            ResultSet<Business.Entities.Products> result = new ResultSet<Business.Entities.Products>();
            // Starts as true; only the catch blocks set it to false.
            result.LogicResult = true;
            result.ReturnType = returnType.List;
            try
            {
                using (var tran = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        // ToList enumerates the rows inside the using block, before the
                        // transaction is disposed.
                        result.ResultList = DataBaseDefination.GetProductsRepository.GetList(tran,
                            Tables.Products).ToList();
                        result.DataResult = true;
                    }
                    catch (Exception exInner)
                    {
                        result.LogicResult = false;
                        result.LogicResultMessage = "Transaction error in GetAllProducts.";
                        Logger.LogError.Get.Log(exInner, result.LogicResultMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                result.LogicResultMessage = "Logical error in GetAllProducts.";
                result.LogicResult = false;
                Logger.LogError.Get.Log(ex, result.LogicResultMessage);
            }
            return result;
        }

        public ResultSet<Business.Entities.Products> GetProducts(int categoryid, ref Pager pager)
        {
            ResultSet<Business.Entities.Products> result = new ResultSet<Business.Entities.Products>();
            result.ReturnType = returnType.List;
            result.LogicResult = true;
            try
            {
                using (var tran = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        var resultList = DataBaseDefination.GetProductsRepository.GetList(tran,
                            Tables.Products, pr => pr.Value.Get.CategoryID == categoryid);
                        // Without a pager, every matching row is returned.
                        if (pager != null)
                        {
                            // The full match count is taken before paging and written back to the
                            // caller's pager.
                            pager.itemcount = resultList.Count();
                            // Pages count from 1, so page 3 with perpage 20 skips 40 rows and
                            // takes rows 41 to 60.
                            resultList = resultList.Skip((pager.page - 1) * pager.perpage).Take(pager.perpage);
                        }
                        result.ResultList = resultList.ToList();
                        result.DataResult = true;
                    }
                    catch (Exception exInner)
                    {
                        result.DataResult = false;
                        // Rethrows so that the outer catch logs the error once, wrapped with this
                        // message.
                        throw new Exception("Database engine exception in GetProducts.", exInner);
                    }
                }
            }
            catch (Exception ex)
            {
                result.LogicResult = false;
                Logger.LogError.Get.Log(ex, "Error in GetProducts.");
            }
            // The final LogicResult copies DataResult and overrides the true set at the start.
            if (result.DataResult) result.LogicResult = true;else result.LogicResult = false;
            return result;
        }
    }
}
