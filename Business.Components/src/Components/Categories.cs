/*
 * Reads category records through the categories repository, either all of them or the one whose
 * key matches an id, and wraps the outcome in a ResultSet. Each method opens its own transaction
 * from the shared engine and records in DataResult whether the read finished. At the end,
 * LogicResult is made to mirror DataResult. Engine failures are rewrapped and rethrown to an outer
 * handler that logs them, so callers see only flags, never exceptions.
 */
using Business.Components.Contracts;
using DBreeze.DataTypes;
using DataLayer.Base;
using DataLayer.DataStructure;
using Business.Entities;
using Logger;
using System.Linq;
using System;

namespace Business.Components.Components
{
    internal class Categories : ICategories
    {
        private static Categories instance = null;
        private static readonly object lockPad = new object();
        private Categories() { }
        /// <summary>
        /// Lazily creates the single shared instance; the lock stops two threads calling this at
        /// once from each building one.
        /// </summary>
        public static Categories Get
        {
            get
            {
                lock (lockPad)
                {
                    if (instance == null)
                        instance = new Categories();
                    return instance;
                }
            }
        }
        public ResultSet<Entities.Categories> GetAllCategories()
        {
            ResultSet<Entities.Categories> _result = new ResultSet<Entities.Categories>();
            _result.ReturnType = returnType.List;
            _result.LogicResult = true;

            try
            {
                // The using block disposes the transaction even when the read throws, before the
                // outer catch runs.
                using (DBreeze.Transactions.Transaction _transaction = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        _result.ResultList = DataBaseDefination.GetCategoriesRepository.GetList(_transaction, Tables.Categories).ToList<Entities.Categories>();
                        _result.DataResult = true;
                    }
                    catch (Exception exception)
                    {
                        _result.DataResult = false;
                        // Rethrowing a wrapped exception leaves logging to the outer catch, so
                        // each failure is logged once with the engine error as its inner
                        // exception.
                        throw new Exception("Engine error in GetAllCategories", exception);
                    }
                }
            }
            catch (Exception exception)
            {
                _result.LogicResult = false;
                LogError.Get.Log(exception, "Logical error in GetAllCategories.");
            }
            // The final flags follow DataResult alone, so LogicResult is false for any failure
            // that happened before DataResult was set true.
            if (_result.DataResult) _result.LogicResult = true;
            else _result.LogicResult = false;
            return _result;
        }

        public ResultSet<Entities.Categories> GetCategoryById(int categoryid)
        {
            ResultSet<Entities.Categories> _result = new ResultSet<Entities.Categories>();
            _result.ReturnType = returnType.Single;
            _result.LogicResult = true;
            try
            {
                using (DBreeze.Transactions.Transaction _transaction = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        // Filters on the record key, and FirstOrDefault yields the type's default
                        // when no category has that key while DataResult stays true, so an unknown
                        // id is not reported as a failure.
                        _result.Result = DataBaseDefination.GetCategoriesRepository.GetList(_transaction, Tables.Categories, cat => cat.Key == categoryid).FirstOrDefault();
                        _result.DataResult = true;
                    }
                    catch (Exception exception)
                    {
                        _result.DataResult = false;
                        throw new Exception("Engine error in GetCategoryById.", exception);
                    }
                }
            }
            catch (Exception exception)
            {
                _result.LogicResult = false;
                LogError.Get.Log(exception, "Logical Error In GetCategoryById.");
            }
            if (_result.DataResult) _result.LogicResult = true;
            else _result.LogicResult = false;
            return _result;
        }
    }
}
