/*
 * Returns every employee record read from the employees repository inside one transaction, wrapped
 * in a list-type ResultSet. Any exception, whether from opening the transaction or from the read,
 * is swallowed without logging and reported only through LogicResult false and a message.
 */
using Business.Components.Contracts;
using DBreeze.DataTypes;
using DataLayer.Base;
using DataLayer.DataStructure;
using Business.Entities;
using Logger;
using System.Linq.Expressions;
using System.Linq;
using System;

namespace Business.Components.Components
{
    internal class Employees : IEmployees
    {
        private static Employees instance = null;
        private static readonly object lockPad = new object();
        private Employees() { }
        public static Employees Get
        {
            get
            {
                lock (lockPad)
                {
                    if (instance == null)
                        instance = new Employees();
                    return instance;
                }
            }
        }
        public ResultSet<Entities.Employees> GetAllEmployees()
        {
            ResultSet<Entities.Employees> _result = new ResultSet<Entities.Employees>();
            _result.LogicResult = true;
            _result.ReturnType = returnType.List;
            try
            {
                using (DBreeze.Transactions.Transaction _transaction = DataBaseEngine.engine.GetTransaction())
                {
                        // ToList materializes the records while the transaction is still open,
                        // since it is disposed at the end of the using block.
                        _result.ResultList = DataBaseDefination.GetEmployeesRepository.GetList(_transaction, Tables.Employees).ToList<Entities.Employees>();
                        _result.DataResult = true;
                }
            }
            catch (Exception)
            {
                _result.LogicResult = false;
                _result.LogicResultMessage = "Transaction error in GetEmployees.";
            }
            // Keeps LogicResult false whenever the read did not reach the line that sets
            // DataResult true.
            if (!_result.DataResult)
                _result.LogicResult = false;
            return _result;
        }
    }
}
