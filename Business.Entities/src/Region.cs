/*
 * Holds one region as an int RegionID and a string RegionDescription, both get/set properties
 * serialized as data members with no validation.
 */
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContractAttribute]
    public class Region
    {
        private int _RegionID;
        private string _RegionDescription;

        [DataMemberAttribute]
        public int RegionID
        {
            get { return _RegionID; }
            set { _RegionID = value; }
        }

        [DataMemberAttribute]
        public string RegionDescription
        {
            get { return _RegionDescription; }
            set { _RegionDescription = value; }
        }
    }
}
