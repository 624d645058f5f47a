/*
 * Holds one order record as a data contract: scalar columns for IDs, dates, freight and the
 * ship-to address, plus optional Customers, Employees and Shippers objects for the related rows.
 * Each public property wraps one private field with a plain get and set, and only those
 * properties, marked as data members, are serialized. The class checks nothing and keeps each ID
 * separate from its related object, so callers that fill both must keep them consistent
 * themselves.
 */
using System;
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContractAttribute]
    public class Orders
    {
        private int _OrderID;
        /// <summary>
        /// CustomerID is a string, like Customers.CustomerID, while EmployeeID is an int, like
        /// Employees.EmployeeID.
        /// </summary>
        private string _CustomerID;
        private int _EmployeeID;
        /// <summary>
        /// The three dates are non-nullable, so an order that has not shipped still returns a
        /// ShippedDate, which is DateTime.MinValue unless set.
        /// </summary>
        private DateTime _OrderDate;
        private DateTime _RequiredDate;
        private DateTime _ShippedDate;
        /// <summary>
        /// ShipVia is an int stored beside the shipper object; OrderDesc has a ShipVia member of
        /// the same type.
        /// </summary>
        private int _ShipVia;
        /// <summary>
        /// Freight is decimal, so amounts keep exact base-ten digits with no binary rounding.
        /// </summary>
        private decimal _Freight;
        private string _ShipName;
        private string _ShipAddress;
        private string _ShipCity;
        private string _ShipRegion;
        private string _ShipPostalCode;
        private string _ShipCountry;
        /// <summary>
        /// These three related objects are null until assigned, so reading a nested member such as
        /// customer.CompanyName on an order without them throws NullReferenceException.
        /// </summary>
        private Customers _customer;
        private Employees _employee;
        private Shippers _shipper;
        [DataMemberAttribute]
        public int OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }

        [DataMemberAttribute]
        public string CustomerID
        {
            get { return _CustomerID; }
            set { _CustomerID = value; }
        }

        [DataMemberAttribute]
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }

        [DataMemberAttribute]
        public DateTime OrderDate
        {
            get { return _OrderDate; }
            set { _OrderDate = value; }
        }

        [DataMemberAttribute]
        public DateTime RequiredDate
        {
            get { return _RequiredDate; }
            set { _RequiredDate = value; }
        }

        [DataMemberAttribute]
        public DateTime ShippedDate
        {
            get { return _ShippedDate; }
            set { _ShippedDate = value; }
        }

        [DataMemberAttribute]
        public int ShipVia
        {
            get { return _ShipVia; }
            set { _ShipVia = value; }
        }

        [DataMemberAttribute]
        public decimal Freight
        {
            get { return _Freight; }
            set { _Freight = value; }
        }

        [DataMemberAttribute]
        public string ShipName
        {
            get { return _ShipName; }
            set { _ShipName = value; }
        }

        [DataMemberAttribute]
        public string ShipAddress
        {
            get { return _ShipAddress; }
            set { _ShipAddress = value; }
        }

        [DataMemberAttribute]
        public string ShipCity
        {
            get { return _ShipCity; }
            set { _ShipCity = value; }
        }

        [DataMemberAttribute]
        public string ShipRegion
        {
            get { return _ShipRegion; }
            set { _ShipRegion = value; }
        }

        [DataMemberAttribute]
        public string ShipPostalCode
        {
            get { return _ShipPostalCode; }
            set { _ShipPostalCode = value; }
        }

        [DataMemberAttribute]
        public string ShipCountry
        {
            get { return _ShipCountry; }
            set { _ShipCountry = value; }
        }

        [DataMemberAttribute]
        public Customers customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        [DataMemberAttribute]
        public Employees employee
        {
            get { return _employee; }
            set { _employee = value; }
        }

        [DataMemberAttribute]
        public Shippers shipper
        {
            get { return _shipper; }
            set { _shipper = value; }
        }
    }
}
