/*
 * Holds one supplier record as a data contract: an int SupplierID plus eleven strings for contact,
 * address, phone and web details, each wrapped by a get/set property marked as a data member.
 * Nothing is validated or trimmed, so the strings start as null and SupplierID starts at 0.
 */
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContractAttribute]
    public class Suppliers
    {
        /// <summary>
        /// Unlike Customers, whose key is a string, the supplier key is an int.
        /// </summary>
        private int _SupplierID;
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
        private string _HomePage;
        [DataMemberAttribute]
        public int SupplierID
        {
            get { return _SupplierID; }
            set { _SupplierID = value; }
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
        /// Inside this class, an unqualified Region in an expression refers to this string
        /// property, not to the Region entity type declared in the same namespace.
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

        /// <summary>
        /// HomePage is kept as an ordinary string; the class neither parses it nor checks it as a
        /// web address.
        /// </summary>
        [DataMemberAttribute]
        public string HomePage
        {
            get { return _HomePage; }
            set { _HomePage = value; }
        }
    }
}
