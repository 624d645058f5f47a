/*
 * Exposes category, product, order, shipper, supplier and employee lookups from Factory as web
 * methods that each return a single string. Every method calls Factory, checks LogicResult, and on
 * success serializes the payload to JSON with Json.NET; any exception appends "0" and is written
 * out through LogError.Get.Log. Paged methods build a Pager, pass it by ref, and then append "^"
 * and the serialized pager after the rows, so callers split on "^" to separate rows from paging
 * data. GetSearchOrderDropDownValues joins four lists with "^" the same way.
 */
using System;
using System.Web;
using System.Text;
using System.Web.UI;
using Logger;
using System.Web.Services;
using System.Web.Script.Services;
using Business.Entities;
using LORVELIX;
using Newtonsoft.Json;

namespace NorthWindService {
    /// <summary>
    /// [ScriptService] lets script clients call these methods as well as SOAP clients; the JSON is
    /// still returned as a string, which the caller must parse again.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    public class Service : System.Web.Services.WebService {

        public Service() {

        }

        [WebMethod]
        public string GetAllCategories() {
            var serializerString = new StringBuilder();
            // Serialization finishes before Append runs, so a throw leaves the builder empty and
            // the output is exactly "0".
            try {
                // List calls read ResultList, while the single-entity lookups below read Result.
                var result = Factory.GetCategories.GetAllCategories();
                if (result.LogicResult)
                    serializerString.Append(JsonConvert.SerializeObject(result.ResultList));
                else
                    serializerString.Append("0");
            } catch (Exception ex) {
                serializerString.Append("0");
                LogError.Get.Log(ex, "Error in Service GetAllCategories");
            }
            return serializerString.ToString();
        }

        [WebMethod]
        public string GetProductByCatgoryId(int categoryid, int pageno) {
            var serializerString = new StringBuilder();
            try { 
                // A pageno of 0 leaves pager null, which the callee receives that way by ref; any
                // other value asks for that page with 8 rows per page.
                Pager pager = null;
                if (pageno != 0) {
                    pager = new Pager();
                    pager.page = pageno;
                    pager.perpage = 8;
                }
                // The pager goes by ref, so the callee can fill in or replace it, and whatever it
                // leaves there is what gets serialized below.
                var result = Factory.GetProducts.GetProducts(categoryid, ref pager);
                // The reply looks like "[...rows...]^{...pager...}"; if pager is still null, the
                // part after "^" is the JSON text null.
                if (result.LogicResult) 
                    serializerString.Append(JsonConvert.SerializeObject(result.ResultList) + "^" + JsonConvert.SerializeObject(pager));
                else
                    serializerString.Append("0");
            }   catch(Exception ex) {
                serializerString.Append("0");
                LogError.Get.Log(ex, "Error in Service GetProductByCatgoryId.");
            }
            return serializerString.ToString();
        }

        [WebMethod]
        public string GetCategoryById(int categoryid) {
            var serializerString = new StringBuilder();
            try {
                var result = Factory.GetCategories.GetCategoryById(categoryid);
                if (result.LogicResult)
                    serializerString.Append(JsonConvert.SerializeObject(result.Result));
                else
                    serializerString.Append("0");
            }catch(Exception ex) {
                serializerString.Append("0");
                LogError.Get.Log(ex, "Error in Service GetCategoryById.");
            }
            return serializerString.ToString();
        }

        [WebMethod]
        public string GetShipperById(int shipperid) {
            var serializerString = new StringBuilder();
            try {
                var result = Factory.GetShippers.GetShipperById(shipperid);
                if (result.LogicResult)
                    serializerString.Append(JsonConvert.SerializeObject(result.Result));
                else
                    serializerString.Append("0");
            }catch(Exception ex) {
                serializerString.Append("0");
                LogError.Get.Log(ex, "Service error in GetShipperById.");
            }
            return serializerString.ToString();
        }

        [WebMethod]
        public string GetSupplierById(int supplierid) {
            var serializerString = new StringBuilder();
            try {
                var result = Factory.GetSuppliers.GetSupplierById(supplierid);
                if (result.LogicResult)
                    serializerString.Append(JsonConvert.SerializeObject(result.Result));
                else
                    serializerString.Append("0");
            } catch (Exception ex) {
                serializerString.Append("0");
                LogError.Get.Log(ex, "Service error in GetSupplierById.");

            }
            return serializerString.ToString();
        }

        [WebMethod]
        public string GetCategoryOrders(int categoryid, int pageno) {
            var serializerString = new StringBuilder();
            try {
                // Unlike GetProductByCatgoryId, a pager is always created here, even when pageno
                // is 0, with 5 rows per page.
                Pager pager = new Pager();
                pager.perpage = 5;
                pager.page = pageno;
                var result = Factory.GetOrders.GetCatagoryOrders(categoryid, ref pager);
                if (result.LogicResult)
                    serializerString.Append(JsonConvert.SerializeObject(result.ResultList)+ "^" + JsonConvert.SerializeObject(pager));
                else
                    serializerString.Append("0");
            }catch(Exception ex) {
                serializerString.Append("0");
                LogError.Get.Log(ex, "There is error in GetCategoryOrders.");
            }
            return serializerString.ToString();
        }

        [WebMethod]
        public string GetEmployees() {
            var serializerString = new StringBuilder();
            try {
                var result = Factory.GetEmployees.GetAllEmployees();
                if (result.LogicResult)
                    serializerString.Append(JsonConvert.SerializeObject(result.ResultList));
                else
                    serializerString.Append("0");
            } catch(Exception ex) {
                serializerString.Append("0");
                LogError.Get.Log(ex, "Service error in GetEmployees.");

            }
            return serializerString.ToString();
        }

        [WebMethod]
        public string GetSearchOrderDropDownValues() {
            var serializerString = new StringBuilder();
            try {
                // A failed category lookup appends nothing and has no leading "^", so all four
                // segments stay in place, and four failures give "^^^", which splits into four
                // empty fields.
                var categories = Factory.GetCategories.GetAllCategories();
                if (categories.LogicResult) 
                    serializerString.Append(JsonConvert.SerializeObject(categories.ResultList));
                var shippers = Factory.GetShippers.GetAllShippers();
                if (shippers.LogicResult)
                    serializerString.Append("^" + JsonConvert.SerializeObject(shippers.ResultList));
                else
                    serializerString.Append("^");
                var suppliers = Factory.GetSuppliers.GetAllSupplier();
                if (suppliers.LogicResult)
                    serializerString.Append("^" + JsonConvert.SerializeObject(suppliers.ResultList));
                else
                    serializerString.Append("^");
                var employee = Factory.GetEmployees.GetAllEmployees();
                if (employee.LogicResult)
                    serializerString.Append("^" + JsonConvert.SerializeObject(employee.ResultList));
                else
                    serializerString.Append("^");

            }catch(Exception ex) {
                // An exception partway through keeps the segments already built and adds "0" after
                // them, for example "[...]^0", rather than returning "0" alone.
                serializerString.Append("0");
                LogError.Get.Log(ex, "Service error in GetSearchOrderDropDownValues.");
            }
            return serializerString.ToString();
        }

        [WebMethod]
        public string SearchOrders(ordersearchparam search, int pageno) {
            var serializerString = new StringBuilder();
            try {
                // Search results are paged at 10 rows per page, and the rows and pager are joined
                // with "^" as in the other paged methods.
                Pager pager = new Pager();
                pager.page = pageno;
                pager.perpage = 10;
                var orders = Factory.GetOrderSearch.SearchOrders(search, ref pager);
                if (orders.LogicResult)
                    serializerString.Append(JsonConvert.SerializeObject(orders.ResultList) + "^" + JsonConvert.SerializeObject(pager));
                else
                    serializerString.Append("0");
            }catch(Exception ex) {
                serializerString.Append("0");
                LogError.Get.Log(ex, "There was service error in SearchOrders.");
            }
            return serializerString.ToString();
        }

        [WebMethod]
        public string GetAllSuplliers() {
            var serializerString = new StringBuilder();
            try {
                var suppliers = Factory.GetSuppliers.GetAllSupplier();
                if (suppliers.LogicResult)
                    serializerString.Append(JsonConvert.SerializeObject(suppliers.ResultList));
                else
                    serializerString.Append("0");
            }catch(Exception ex) {
                serializerString.Append("0");
                LogError.Get.Log(ex, "There was service error in GetAllSuppliers.");
            }
            return serializerString.ToString();
        }
    }
}
