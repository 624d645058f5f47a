/*
 * Bundles a flattened view of one order, with names in place of IDs, together with its list of
 * Order_Details lines, for serialization. It carries both [Serializable] and [DataContract], so
 * serializers that work on fields can use it as well as DataContractSerializer, which uses the
 * marked properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Business.Entities
{
    [Serializable,DataContractAttribute]
    public class OrderDesc
    {
        private int _OrderID;
        private string _ProductName;
        private string _CustomerName;
        private string _EmployeeName;
        private DateTime _OrderedOn;
        private string _ShippingAddress;
        private DateTime _ShippedOn;
        private int _Shipper;
        /// <summary>
        /// The list starts as null, so callers must assign one before adding lines; the setter
        /// stores the given reference as is.
        /// </summary>
        private List<Order_Details> _orderdetails;
        [DataMemberAttribute]
        public int OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }

        [DataMemberAttribute]
        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }

        [DataMemberAttribute]
        public string CustomerName
        {
            get { return _CustomerName; }
            set { _CustomerName = value; }
        }

        [DataMemberAttribute]
        public string EmployeeName
        {
            get { return _EmployeeName; }
            set { _EmployeeName = value; }
        }

        [DataMemberAttribute]
        public DateTime OrderedOn
        {
            get { return _OrderedOn; }
            set { _OrderedOn = value; }
        }

        [DataMemberAttribute]
        public string ShippingAddress
        {
            get { return _ShippingAddress; }
            set { _ShippingAddress = value; }
        }

        [DataMemberAttribute]
        public DateTime ShippedOn
        {
            get { return _ShippedOn; }
            set { _ShippedOn = value; }
        }

        /// <summary>
        /// ShipVia is backed by the field _Shipper, and the data member name comes from the
        /// property, so it is serialized as ShipVia.
        /// </summary>
        [DataMemberAttribute]
        public int ShipVia
        {
            get { return _Shipper; }
            set { _Shipper = value; }
        }

        [DataMemberAttribute ]
        public List<Order_Details> orderdetails
        {
            get { return _orderdetails; }
            set { _orderdetails = value; }
        }
    }
}
