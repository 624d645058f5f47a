/*
 * Carries one category record across a data contract; the four DataMember properties wrap private
 * fields with no checks, so any value, including null strings, passes through unchanged.
 */
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContract]
    public class Categories
    {
        private int categoryID;

        private string categoryName;

        private string description;
        private string picture;

        /// <summary>
        /// Contract names follow the property names, so renaming a property changes the serialized
        /// form.
        /// </summary>
        [DataMember]
        public int CategoryID
        {
            get { return categoryID; }
            set { categoryID = value; }
        }

        [DataMember]
        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        [DataMember]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [DataMember]
        public string Picture
        {
            get { return picture; }
            set { picture = value; }
        }

    }
}
