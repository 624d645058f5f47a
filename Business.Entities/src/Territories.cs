/*
 * Holds one territory record as a data contract, with its description, region ID and an optional
 * attached region object. All four properties are unchecked field wrappers marked DataMember.
 */
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContract]
    public class Territories
    {
        /// <summary>
        /// The key is a string, unlike the int keys of the other entities here.
        /// </summary>
        private string territoryID;

        private string territoryDescription;

        private int regionID;
        private Region _region;

        [DataMember]
        public string TerritoryID
        {
            get { return territoryID; }
            set { territoryID = value; }
        }

        [DataMember]
        public string TerritoryDescription
        {
            get { return territoryDescription; }
            set { territoryDescription = value; }
        }

        [DataMember]
        public int RegionID
        {
            get { return regionID; }
            set { regionID = value; }
        }

        /// <summary>
        /// Independent of RegionID: setting either leaves the other unchanged, and the object stays
        /// null unless assigned.
        /// </summary>
        [DataMember]
        public Region region
        {
            get { return _region; }
            set { _region = value; }
        }
    }
}
