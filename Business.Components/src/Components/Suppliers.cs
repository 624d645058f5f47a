/*
 * Reads suppliers through the suppliers repository, by key or all at once, each call in its own
 * transaction from the shared engine. Inner catches log engine failures, and outer catches log
 * failures around the transaction. The DataResult check after each using block decides the final
 * LogicResult. Outcomes travel only through the ResultSet flags and message.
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
    internal class Suppliers : ISuppliers
    {
        private static Suppliers instance = null;
        private static readonly object lockPad = new object();
        private Suppliers() { }
        public static Suppliers Get
        {
            get
            {
                if (instance == null)
                    instance = new Suppliers();
                return instance;
            }
        }
        public ResultSet<Entities.Suppliers> GetSupplierById(int supplierid)
        {
            ResultSet<Entities.Suppliers> _result = new ResultSet<Entities.Suppliers>();
            _result.LogicResult = true;
            _result.ReturnType = returnType.Single;
            try
            {
                using (DBreeze.Transactions.Transaction _transaction = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        // Matches on the record key; an unknown id leaves Result at the type's
                        // default with DataResult true, so it is not reported as a failure.
                        _result.Result = DataBaseDefination.GetSuppliersRepository.GetList(_transaction, Tables.Suppliers, sp => sp.Key == supplierid).FirstOrDefault();
                        _result.DataResult = true;
                    }
                    catch (Exception exception)
                    {
                        _result.LogicResult = false;
                        // Not rethrown, so the caller sees this transaction message and the outer
                        // catch does not run for this failure.
                        _result.LogicResultMessage = "There was transaction error in GetSUpplierById.";
                        LogError.Get.Log(exception, _result.LogicResultMessage);
                    }
                }
                // Turns LogicResult false when the read threw before DataResult was set true.
                if (!_result.DataResult)
                    _result.LogicResult = false;
            }
            catch (Exception exception)
            {
                // Handles exceptions outside the inner try, such as when opening or disposing the
                // transaction.
                _result.LogicResult = false;
                _result.LogicResultMessage = "There is logical error GetSUpplierById.";
                LogError.Get.Log(exception, _result.LogicResultMessage);
            }
            return _result;
        }
        public ResultSet<Entities.Suppliers> GetAllSupplier()
        {
            ResultSet<Entities.Suppliers> _result = new ResultSet<Entities.Suppliers>();
            _result.LogicResult = true;
            _result.ReturnType = returnType.List;
            try
            {
                using (DBreeze.Transactions.Transaction _transaction = DataBaseEngine.engine.GetTransaction())
                {
                    try
                    {
                        _result.ResultList = DataBaseDefination.GetSuppliersRepository.GetList(_transaction, Tables.Suppliers).ToList<Entities.Suppliers>();
                        _result.DataResult = true;
                    }
                    catch (Exception exception)
                    {
                        // LogicResult is set true here, so it is the DataResult check after the
                        // using block that reports this failure as false.
                        _result.LogicResult = true;
                        _result.LogicResultMessage = "Transaction error in GetAllSupplier.";
                        LogError.Get.Log(exception, _result.LogicResultMessage);
                    }
                }
                // The failure path above depends on this: without it a failed read would return
                // LogicResult true alongside a transaction error message.
                if (!_result.DataResult)
                    _result.LogicResult = false;
            }
            catch (Exception exception)
            {
                _result.LogicResult = false;
                _result.LogicResultMessage = "Logical error in GetAllSupplier.";
                LogError.Get.Log(exception, _result.LogicResultMessage);
            }
            return _result;
        }
    }
}
