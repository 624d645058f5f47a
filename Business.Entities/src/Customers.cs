/*
 * Carries one customer record as a serializable data contract. Each of the eleven private string
 * fields is exposed through a get/set property marked as a data member, so DataContractSerializer
 * reads and writes those properties and never the unmarked fields. Nothing is validated, so any
 * property may hold null or an empty string, and every property starts as null until it is set.
 */
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContractAttribute]
    public class Customers
    {
        private string _CustomerID;
        private string _CompanyName;
        private string _ContactName;
        private string _ContactTitle;
        private string _Address;
        private string _City;
        private string _Region;
        private string _PostalCode;
        private string _Country;
        private string _Phone;
        private string _Fax;
        /// <summary>
        /// CustomerID is a string, the same type as the CustomerID that Orders stores, so the two
        /// compare as text.
        /// </summary>
        [DataMemberAttribute]
        public string CustomerID
        {
            get { return _CustomerID; }
            set { _CustomerID = value; }
        }

        [DataMemberAttribute]
        public string CompanyName
        {
            get { return _CompanyName; }
            set { _CompanyName = value; }
        }
        [DataMemberAttribute]
        public string ContactName
        {
            get { return _ContactName; }
            set { _ContactName = value; }
        }

        [DataMemberAttribute]
        public string ContactTitle
        {
            get { return _ContactTitle; }
            set { _ContactTitle = value; }
        }

        [DataMemberAttribute]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        [DataMemberAttribute]
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }

        /// <summary>
        /// Inside this class, an unqualified Region in an expression names this string property,
        /// not the Region entity class in the same namespace.
        /// </summary>
        [DataMemberAttribute]
        public string Region
        {
            get { return _Region; }
            set { _Region = value; }
        }

        [DataMemberAttribute]
        public string PostalCode
        {
            get { return _PostalCode; }
            set { _PostalCode = value; }
        }

        [DataMemberAttribute]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        [DataMemberAttribute]
        public string Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }

        [DataMemberAttribute]
        public string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }
    }
}
