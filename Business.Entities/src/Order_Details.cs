/*
 * Represents one line of an order: the order and product IDs, the unit price, the quantity and the
 * discount, plus an optional Products object for the same product.
 */
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContractAttribute]
    public class Order_Details
    {
        private int _OrderID;
        private int _ProductID;
        /// <summary>
        /// UnitPrice and Discount are decimal while Quantity is an int; the class stores them as
        /// given and computes no line total.
        /// </summary>
        private decimal _UnitPrice;
        private int _Quantity;
        private decimal _Discount;
        private Products _product;

        [DataMemberAttribute]
        public int OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }

        [DataMemberAttribute]
        public int ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; }
        }

        [DataMemberAttribute]
        public decimal UnitPrice
        {
            get { return _UnitPrice; }
            set { _UnitPrice = value; }
        }

        [DataMemberAttribute]
        public int Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        [DataMemberAttribute]
        public decimal Discount
        {
            get { return _Discount; }
            set { _Discount = value; }
        }

        /// <summary>
        /// product and ProductID are separate members, and setting one leaves the other unchanged.
        /// </summary>
        [DataMemberAttribute]
        public Products product
        {
            get { return _product; }
            set { _product = value; }
        }
    }
}
