/*
 * Wraps the outcome of an operation on entity type T for serialization: a single Result, a
 * ResultList, two boolean flags each paired with a message, and a returnType value. Every member
 * is a plain get/set property, so nothing ties the flags to the data or requires either Result or
 * ResultList to be filled.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Business.Entities
{
    [Serializable, DataContractAttribute]
    public class ResultSet<T> where T : class
    {
        /// <summary>
        /// The class constraint on T means Result is null when no single item has been set.
        /// </summary>
        private T _Result;
        private List<T> _ResultList;
        private string _DataResultMessage;
        private string _LogicResultMessage;
        /// <summary>
        /// DataResult and LogicResult are independent of each other; both start false, and each
        /// message is null until set.
        /// </summary>
        private bool _DataResult;
        private bool _LogicResult;
        private returnType _ReturnType;
        [DataMemberAttribute]
        public T Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        [DataMemberAttribute]
        public List<T> ResultList
        {
            get { return _ResultList; }
            set { _ResultList = value; }
        }

        [DataMemberAttribute]
        public string DataResultMessage
        {
            get { return _DataResultMessage; }
            set { _DataResultMessage = value; }
        }

        [DataMemberAttribute]
        public string LogicResultMessage
        {
            get { return _LogicResultMessage; }
            set { _LogicResultMessage = value; }
        }

        [DataMemberAttribute]
        public bool DataResult
        {
            get { return _DataResult; }
            set { _DataResult = value; }
        }

        [DataMemberAttribute]
        public bool LogicResult
        {
            get { return _LogicResult; }
            set { _LogicResult = value; }
        }

        [DataMemberAttribute]
        public returnType ReturnType
        {
            get { return _ReturnType; }
            set { _ReturnType = value; }
        }


    }
}
