/*
 * Renders product lists as HTML tables through a lazily created singleton, VariousTables.
 * ProductBuilder fills the format templates held in Tables, each with one {0} placeholder, nesting
 * cells inside rows, rows inside tbody, and tbody with thead inside the table.
 */
using System.Text;
using System.Collections.Generic;
using Business.Entities;

namespace NorthWindService.UIService {
    public class VariousTables {
        /// <summary>
        /// The private constructor means instances come only from Get.
        /// </summary>
        private VariousTables() {

        }

        private static readonly object lockPad = new object();

        private static VariousTables instance;

        public static VariousTables Get {
            get {
                // Every access takes the lock, so concurrent first calls create only one instance.
                lock (lockPad) {
                    if (instance == null) instance = new VariousTables();
                    return instance;
                }
            }
        }

        /// <summary>
        /// Header cells are built into header, then one row per product with a cell for each
        /// header, all in one table.
        /// </summary>
        public string ProductBuilder(List<Products> products) {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat(Tables.headerrow, "Product Name");
            stringBuilder.AppendFormat(Tables.headerrow, "Qnty/Unit");
            stringBuilder.AppendFormat(Tables.headerrow, "Unit Price");
            stringBuilder.AppendFormat(Tables.headerrow, "In Stock");
            stringBuilder.AppendFormat(Tables.headerrow, "Under Order");
            stringBuilder.AppendFormat(Tables.headerrow, "Is Running");
            var header = stringBuilder.ToString();
            stringBuilder = new StringBuilder();
            foreach (var product in products) {
                var cells = new StringBuilder();
                cells.AppendFormat(Tables.cell, product.ProductName);
                cells.AppendFormat(Tables.cell, product.QuantityPerUnit);
                cells.AppendFormat(Tables.cell, product.UnitPrice);
                cells.AppendFormat(Tables.cell, product.UnitsInStock);
                cells.AppendFormat(Tables.cell, product.UnitsOnOrder);
                // Discontinued is negated, so the "Is Running" column shows True for products that
                // are still active.
                cells.AppendFormat(Tables.cell, !product.Discontinued);
                // The cells StringBuilder is formatted through its ToString, so the row wraps the
                // text of all six cells.
                stringBuilder.AppendFormat(Tables.row, cells);
            }

            // Nested as table( thead(tr(th…)) + tbody(tr(td…)…) ); an empty list still yields a
            // table with the header row and an empty tbody.
            return string.Format(Tables.table, string.Format(Tables.header, header) + string.Format(Tables.tbody, stringBuilder));
        }
    }

    public static class Tables {
        public static string table = "<table>{0}</table>";
        public static string header = "<thead><tr>{0}</tr></thead>";
        public static string headerrow = "<th>{0}</th>";
        public static string tbody = "<tbody>{0}</tbody>";
        public static string row = "<tr>{0}</tr>";
        public static string cell = "<td>{0}</td>";

    }
}
