/*
 * Bundles order-search criteria into one object marked both Serializable and DataContract.
 * Serializable formatting works on the private underscore fields, while the data contract uses the
 * lowercase DataMember property names, so renaming either set changes one of the serialized forms.
 */
using System;
using System.Runtime.Serialization;

namespace Business.Entities
{
    [Serializable]
    [DataContract]
    public class ordersearchparam
    {
        /// <summary>
        /// Unset ints stay 0 and firstname stays null; the class itself gives 0 or null no special
        /// meaning.
        /// </summary>
        private int _categoryid;
        private int _productid;
        private int _shipperid;
        private int _supplierid;
        private int _employeeId;
        private string _firstname;
        private int _orderno;

        [DataMember]
        public int categoryid
        {
            get { return _categoryid; }
            set { _categoryid = value; }
        }

        [DataMember]
        public int productid
        {
            get { return _productid; }
            set { _productid = value; }
        }
        [DataMember]
        public int shipperid
        {
            get { return _shipperid; }
            set { _shipperid = value; }
        }
        [DataMember]
        public int supplierid
        {
            get { return _supplierid; }
            set { _supplierid = value; }
        }
        /// <summary>
        /// The field is spelled _employeeId, but the contract name comes from the property:
        /// employeeid.
        /// </summary>
        [DataMember]
        public int employeeid
        {
            get { return _employeeId; }
            set { _employeeId = value; }
        }
        [DataMember]
        public string firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }
        [DataMember]
        public int orderno
        {
            get { return _orderno; }
            set { _orderno = value; }
        }

    }
}
