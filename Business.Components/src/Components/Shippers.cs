/*
 * Reads shippers through the shippers repository, either the one whose key matches an id or all of
 * them, each call in its own transaction from the shared engine. Both methods follow one pattern:
 * an inner catch logs engine failures with a transaction message, and an outer catch logs failures
 * around the transaction with a logical message. LogicResult ends false whenever DataResult was
 * not set true. No exception leaves either method.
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
    internal class Shippers : IShippers
    {
        private static Shippers instance = null;
        private static readonly object lockPad = new object();
        private Shippers() { }
        /// <summary>
        /// Lazily creates the single shared instance under the lock, so concurrent first calls
        /// cannot create two.
        /// </summary>
        public static Shippers Get
        {
            get
            {
                lock (lockPad)
                {
                    if (instance == null)
                        instance = new Shippers();
                    return instance;
                }
            }
        }
        public ResultSet<Entities.Shippers> GetShipperById(int shipperid)
        {
            ResultSet<Entities.Shippers> _result = new ResultSet<Entities.Shippers>();
            _result.LogicResult = true;
            _result.ReturnType = returnType.Single;
            try
            {
                using (DBreeze.Transactions.Transaction _transaction = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        // Matches on the record key; an id with no shipper leaves the type's
                        // default in Result while DataResult stays true.
                        _result.Result = DataBaseDefination.GetShippersRepository.GetList(_transaction, Tables.Shippers, sh => sh.Key == shipperid).FirstOrDefault();
                        _result.DataResult = true;
                    }
                    catch (Exception exception)
                    {
                        // The exception is not rethrown, so LogicResultMessage keeps this
                        // transaction message rather than the outer one.
                        _result.LogicResult = false;
                        _result.LogicResultMessage = "Transaction Failure in Get Shipper.";
                        LogError.Get.Log(exception, _result.LogicResultMessage);
                    }
                }
                // Ensures LogicResult cannot stay true when the read failed before DataResult was
                // set true.
                if (!_result.DataResult)
                    _result.LogicResult = false;
            }
            catch (Exception exception)
            {
                // Reached by errors outside the inner try, such as opening or disposing the
                // transaction.
                _result.LogicResult = false;
                _result.LogicResultMessage = "Logical Error in Get Shipper.";
                LogError.Get.Log(exception, _result.LogicResultMessage);
            }
            return _result;
        }
        public ResultSet<Entities.Shippers> GetAllShippers()
        {
            ResultSet<Entities.Shippers> _result = new ResultSet<Entities.Shippers>();
            _result.LogicResult = true;
            _result.ReturnType = returnType.List;
            try
            {
                using (DBreeze.Transactions.Transaction _transaction = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        // ToList materializes all shippers while the transaction is still open.
                        _result.ResultList = DataBaseDefination.GetShippersRepository.GetList(_transaction, Tables.Shippers).ToList<Entities.Shippers>();
                        _result.DataResult = true;
                    }
                    catch (Exception exception)
                    {
                        _result.LogicResult = false;
                        _result.LogicResultMessage = "Transaction error in GetAllShippers.";
                        LogError.Get.Log(exception, _result.LogicResultMessage);
                    }
                }
                if (!_result.DataResult)
                    _result.LogicResult = false;
            }
            catch (Exception exception)
            {
                _result.LogicResult = false;
                _result.LogicResultMessage = "Logical error in GetAllShippers.";
                LogError.Get.Log(exception, _result.LogicResultMessage);
            }
            return _result;
        }
    }
}
