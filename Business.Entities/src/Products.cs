/*
 * Describes one product as a data contract, carrying its scalar columns and, when set, the full
 * supplier and category objects. Every one of the twelve properties is a plain field wrapper
 * marked DataMember, so all are serialized and none checks input. Unset numbers read 0,
 * Discontinued false, and strings and both objects null.
 */
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContract]
    public class Products
    {
        private int productID;

        private string productName;

        private int supplierID;

        private int categoryID;

        private string quantityPerUnit;

        private decimal unitPrice;

        private int unitsInStock;

        private int unitsOnOrder;

        private int reorderLevel;

        private bool discontinued;

        private Suppliers _supplier;

        private Categories _category;

        [DataMember]
        public int ProductID
        {
            get { return productID; }
            set { productID = value; }
        }

        [DataMember]
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        /// <summary>
        /// The SupplierID and supplier setters are independent: assigning one leaves the other
        /// unchanged, so the ID and the attached object can disagree.
        /// </summary>
        [DataMember]
        public int SupplierID
        {
            get { return supplierID; }
            set { supplierID = value; }
        }

        /// <summary>
        /// CategoryID and category work the same way; neither setter updates the other.
        /// </summary>
        [DataMember]
        public int CategoryID
        {
            get { return categoryID; }
            set { categoryID = value; }
        }

        [DataMember]
        public string QuantityPerUnit
        {
            get { return quantityPerUnit; }
            set { quantityPerUnit = value; }
        }

        /// <summary>
        /// Held as decimal, so prices keep exact base-10 fractions such as 0.10 instead of binary
        /// approximations.
        /// </summary>
        [DataMember]
        public decimal UnitPrice
        {
            get { return unitPrice; }
            set { unitPrice = value; }
        }

        [DataMember]
        public int UnitsInStock
        {
            get { return unitsInStock; }
            set { unitsInStock = value; }
        }

        [DataMember]
        public int UnitsOnOrder
        {
            get { return unitsOnOrder; }
            set { unitsOnOrder = value; }
        }

        [DataMember]
        public int ReorderLevel
        {
            get { return reorderLevel; }
            set { reorderLevel = value; }
        }

        [DataMember]
        public bool Discontinued
        {
            get { return discontinued; }
            set { discontinued = value; }
        }

        /// <summary>
        /// Serialized under the lowercase name supplier, taken from the property name; renaming it
        /// changes the contract.
        /// </summary>
        [DataMember]
        public Suppliers supplier
        {
            get { return _supplier; }
            set { _supplier = value; }
        }

        /// <summary>
        /// Null unless a caller attaches the category; it is not filled from CategoryID.
        /// </summary>
        [DataMember]
        public Categories category
        {
            get { return _category; }
            set { _category = value; }
        }

    }
}
