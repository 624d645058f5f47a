/*
 * Holds one shipper record as a data contract whose three DataMember properties wrap private
 * fields without checks.
 */
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContract]
    public class Shippers
    {
        private int shipperID;

        private string companyName;

        private string phone;

        [DataMember]
        public int ShipperID
        {
            get { return shipperID; }
            set { shipperID = value; }
        }

        [DataMember]
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        /// <summary>
        /// Phone is kept as free text; no format or length is enforced.
        /// </summary>
        [DataMember]
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }
    }
}
