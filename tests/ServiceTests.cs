/*
 * Runs the service's public methods against the loaded sample data and checks the replies, which
 * are JSON strings. Paged replies join the rows and the Pager with '^'. Helpers split those
 * replies, pull out order ids, build searches, and run a call with the shared engine removed to
 * reach the failure paths. The expected counts and names come from the sample data, so they change
 * if that data does.
 */
using System.IO;
using System.Linq;
using Business.Entities;
using DataLayer.DataStructure;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NorthWindService.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel. This matters because WithoutEngine
    /// changes a static field that every test reads.
    /// </summary>
    [Collection("Service")]
    public class ServiceTests
    {
        private readonly Service service = new Service();

        private static string[] Parts(string reply)
        {
            return reply.Split('^');
        }

        private static int[] OrderIds(string json)
        {
            return JArray.Parse(json).Select(o => (int)o["OrderID"]).ToArray();
        }

        private string WithoutEngine(System.Func<string> call)
        {
            // The engine is static, so every service call in the process sees it gone until
            // finally puts it back, even when the call throws.
            var engine = DataBaseEngine.engine;
            DataBaseEngine.engine = null;
            try
            {
                return call();
            }
            finally
            {
                DataBaseEngine.engine = engine;
            }
        }

        /// <summary>
        /// Zero ids and a null name add no filter, which is why Search(2) with no filters pages
        /// through all 15 orders.
        /// </summary>
        private int[] Search(int pageno, int categoryid = 0, int productid = 0, int supplierid = 0, int employeeid = 0, int orderno = 0, string firstname = null)
        {
            var search = new ordersearchparam { categoryid = categoryid, productid = productid, supplierid = supplierid, employeeid = employeeid, orderno = orderno, firstname = firstname };
            return OrderIds(Parts(service.SearchOrders(search, pageno))[0]);
        }

        [Fact]
        public void GetAllCategoriesListsTheEightCategories()
        {
            var categories = JArray.Parse(service.GetAllCategories());
            Assert.Equal(8, categories.Count);
            Assert.Equal("Beverages", (string)categories[0]["CategoryName"]);
        }

        [Fact]
        public void GetCategoryByIdFindsOneAndAnswersNullForAnUnknownId()
        {
            Assert.Equal("Seafood", (string)JObject.Parse(service.GetCategoryById(8))["CategoryName"]);
            // An unknown id serializes to the literal string "null", not to an empty reply.
            Assert.Equal("null", service.GetCategoryById(99));
        }

        [Fact]
        public void GetProductByCatgoryIdPagesEightAndPageZeroGivesAll()
        {
            // Category 1 has 12 products at 8 per page: page 1 holds 8 and has a next link, and
            // page 2 holds the other 4.
            var first = Parts(service.GetProductByCatgoryId(1, 1));
            Assert.Equal(8, JArray.Parse(first[0]).Count);
            var pager = JObject.Parse(first[1]);
            Assert.Equal(12, (int)pager["itemcount"]);
            Assert.True((bool)pager["shownextlink"]);

            var second = Parts(service.GetProductByCatgoryId(1, 2));
            Assert.Equal(new[] { 67, 70, 75, 76 }, JArray.Parse(second[0]).Select(p => (int)p["ProductID"]));
            pager = JObject.Parse(second[1]);
            Assert.Equal(2, (int)pager["lastpage"]);
            Assert.False((bool)pager["shownextlink"]);
            Assert.True((bool)pager["showprevlink"]);

            // Page 0 turns paging off: all 12 rows come back and the pager part is "null".
            var all = Parts(service.GetProductByCatgoryId(1, 0));
            Assert.Equal(12, JArray.Parse(all[0]).Count);
            Assert.Equal("null", all[1]);
        }

        [Fact]
        public void GetShipperByIdFindsTheShipper()
        {
            Assert.Equal("United Package", (string)JObject.Parse(service.GetShipperById(2))["CompanyName"]);
        }

        [Fact]
        public void GetSupplierByIdFindsTheSupplier()
        {
            Assert.Equal("Bigfoot Breweries", (string)JObject.Parse(service.GetSupplierById(16))["CompanyName"]);
        }

        [Fact]
        public void GetCategoryOrdersPagesFiveSummaries()
        {
            // Category orders come 5 per page, each a summary with names and the address joined
            // into single strings; 8 orders give pages of 5 and 3.
            var first = Parts(service.GetCategoryOrders(1, 1));
            var orders = JArray.Parse(first[0]);
            Assert.Equal(new[] { 10253, 10254, 10255, 10257, 10258 }, OrderIds(first[0]));
            Assert.Equal("Chartreuse verte", (string)orders[0]["ProductName"]);
            Assert.Equal("Accounting Manager Mario Pontes", (string)orders[0]["CustomerName"]);
            Assert.Equal("Ms. Janet Leverling", (string)orders[0]["EmployeeName"]);
            Assert.Equal("Rua do Paço, 67 Rio de Janeiro RJ Brazil 05454-876", (string)orders[0]["ShippingAddress"]);
            Assert.Equal(8, (int)JObject.Parse(first[1])["itemcount"]);

            var second = Parts(service.GetCategoryOrders(1, 2));
            Assert.Equal(new[] { 10260, 10261, 10643 }, OrderIds(second[0]));
            Assert.False((bool)JObject.Parse(second[1])["shownextlink"]);
        }

        [Fact]
        public void GetCategoryOrdersOfACategoryWithoutOrdersHasNoNextPage()
        {
            // Category 6 has no orders, so the rows are an empty array and nextpage stays at 1.
            var reply = Parts(service.GetCategoryOrders(6, 1));
            Assert.Equal("[]", reply[0]);
            var pager = JObject.Parse(reply[1]);
            Assert.False((bool)pager["shownextlink"]);
            Assert.Equal(1, (int)pager["nextpage"]);
        }

        [Fact]
        public void GetEmployeesListsEveryEmployee()
        {
            Assert.Equal(9, JArray.Parse(service.GetEmployees()).Count);
        }

        [Fact]
        public void GetSearchOrderDropDownValuesGivesFourLists()
        {
            // The four parts are categories, shippers, suppliers and employees, matching the
            // counts in the other list tests.
            var lists = Parts(service.GetSearchOrderDropDownValues()).Select(JArray.Parse).ToArray();
            Assert.Equal(new[] { 8, 3, 17, 9 }, lists.Select(list => list.Count));
            Assert.Equal("Speedy Express", (string)lists[1][0]["CompanyName"]);
            // With no engine each list is empty, leaving only the three separators.
            Assert.Equal("^^^", WithoutEngine(service.GetSearchOrderDropDownValues));
        }

        [Fact]
        public void SearchOrdersPagesTenSummariesWithTheirLines()
        {
            // Orders come 10 per page, each with its lines and their products, so 15 orders leave
            // 5 for page 2.
            var first = Parts(service.SearchOrders(new ordersearchparam(), 1));
            var orders = JArray.Parse(first[0]);
            Assert.Equal(10, orders.Count);
            Assert.Equal("Paul Henriot", (string)orders[0]["CustomerName"]);
            Assert.Equal(new[] { "Queso Cabrales", "Singaporean Hokkien Fried Mee", "Mozzarella di Giovanni" }, orders[0]["orderdetails"].Select(od => (string)od["product"]["ProductName"]));
            Assert.Equal(15, (int)JObject.Parse(first[1])["itemcount"]);
            Assert.Equal(new[] { 10258, 10259, 10260, 10261, 10643 }, Search(2));
        }

        [Fact]
        public void SearchOrdersFilters()
        {
            Assert.Equal(8, Search(1, categoryid: 1).Length);
            Assert.Equal(new[] { 10253, 10257, 10643 }, Search(1, productid: 39));
            Assert.Equal(new[] { 10261 }, Search(1, supplierid: 16));
            Assert.Equal(new[] { 10250, 10252, 10257, 10259, 10260, 10261 }, Search(1, employeeid: 4));
            Assert.Equal(new[] { 10255 }, Search(1, orderno: 10255));
            // The first name matches regardless of case.
            Assert.Equal(new[] { 10643 }, Search(1, firstname: "mARIa"));
            // Filters combine: only the orders of category 1 that employee 4 handled remain.
            Assert.Equal(new[] { 10257, 10260, 10261 }, Search(1, categoryid: 1, employeeid: 4));
            Assert.Empty(Search(1, firstname: "nobody"));
            // An unknown category yields an empty page, not an error.
            Assert.Empty(Search(1, categoryid: 99));
        }

        [Fact]
        public void GetAllSuplliersListsEverySupplier()
        {
            Assert.Equal(17, JArray.Parse(service.GetAllSuplliers()).Count);
        }

        [Fact]
        public void GetAllSuplliersAnswersZeroWhenTheReadFails()
        {
            // A failed read answers "0" instead of throwing.
            Assert.Equal("0", WithoutEngine(service.GetAllSuplliers));
        }

        [Fact]
        public void StartLoadsTheDataWithAnIncrementalBackup()
        {
            // The backup folder must hold files once the service has started and loaded the data.
            Assert.NotEmpty(Directory.GetFiles(ServiceFixture.BackupFolder));
        }
    }
}
