/*
 * Checks the exact HTML that VariousTables builds for a product list: one header row, then one row
 * per product in list order.
 */
using System.Collections.Generic;
using Business.Entities;
using NorthWindService.UIService;
using Xunit;

namespace NorthWindService.Tests
{
    public class VariousTablesTests
    {
        [Fact]
        public void ProductBuilderGivesHeaderThenARowPerProduct()
        {
            // Guarana sets Discontinued and UnitsOnOrder, so both columns show a non-default
            // value.
            var products = new List<Products>
            {
                new Products { ProductName = "Chai", QuantityPerUnit = "10 boxes x 20 bags", UnitPrice = 18.00m, UnitsInStock = 39, UnitsOnOrder = 0 },
                new Products { ProductName = "Guarana", QuantityPerUnit = "12 cans", UnitPrice = 4.50m, UnitsInStock = 20, UnitsOnOrder = 5, Discontinued = true }
            };
            // Prices print with two decimals, and Is Running shows the opposite of Discontinued:
            // Chai, which is not discontinued, shows True.
            Assert.Equal("<table><thead><tr><th>Product Name</th><th>Qnty/Unit</th><th>Unit Price</th><th>In Stock</th><th>Under Order</th><th>Is Running</th></tr></thead>"
                + "<tbody><tr><td>Chai</td><td>10 boxes x 20 bags</td><td>18.00</td><td>39</td><td>0</td><td>True</td></tr>"
                + "<tr><td>Guarana</td><td>12 cans</td><td>4.50</td><td>20</td><td>5</td><td>False</td></tr></tbody></table>",
                VariousTables.Get.ProductBuilder(products));
        }
    }
}
