/*
 * Tests the ETL layer: price-list import, catalog import and export, and printing of orders and
 * statements. Each test creates and opens a fresh project from the shared fixture and closes it in
 * a finally block. Input files are written into the temp folder with NPOI or as plain text, and
 * produced .xls files are read back with NPOI to check single cells. Expected captions are loaded
 * from the ETL assembly's own resources through EtlText, so the assertions follow whatever text
 * those resources hold. Small helpers add dealers, catalog products and client orders, and the
 * order and statement tests build on them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PriceMatcher.Core;
using PriceMatcher.ETL;
using Xunit;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// PriceMatcher.ETL import/export jobs on a project of the SQL Server stand-in, with files
    /// written and read back through the Excel stand-in.
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class EtlTests
    {
        /// <summary>
        /// Shared by every class in the xUnit collection CoreCollection.Name, so these tests reuse
        /// one fixture and do not run in parallel with the other classes in that collection.
        /// </summary>
        private readonly CoreFixture _fx;

        public EtlTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        /// <summary>
        /// Builds a path like "pm" + the first 10 hex digits of a new Guid + extension, so runs do
        /// not collide in the temp folder.
        /// </summary>
        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "pm" + Guid.NewGuid().ToString("N").Substring(0, 10) + extension);
        }

        /// <summary>
        /// The workbook is built from the whole stream while it is still open, and only its first
        /// sheet is returned.
        /// </summary>
        private static ISheet ReadXls(string path)
        {
            using (var stream = File.OpenRead(path))
                return new HSSFWorkbook(stream).GetSheetAt(0);
        }

        /// <summary>
        /// Returns null when the row or the cell is missing. A numeric cell is turned into text
        /// with double.ToString() in the current culture, so 99 reads "99" and 6.2 uses that
        /// culture's decimal separator. Any other cell type is read as a string.
        /// </summary>
        private static string Cell(ISheet sheet, string address)
        {
            var reference = new NPOI.SS.Util.CellReference(address);
            ICell cell = sheet.GetRow(reference.Row)?.GetCell(reference.Col);
            return cell == null ? null : cell.CellType == CellType.Numeric ? cell.NumericCellValue.ToString() : cell.StringCellValue;
        }

        /// <summary>
        /// The dealer name adds the first 6 hex digits of the id, so names stay distinct when
        /// several dealers share a project.
        /// </summary>
        private static Guid AddDealer(Project project)
        {
            Guid id = Guid.NewGuid();
            project.AddDealer(id, "Поставщик " + id.ToString("N").Substring(0, 6), true, DealerKind.Distributor, true, false,
                "", "", "", "", false, 0, 0);
            return id;
        }

        /// <summary>
        /// Uses a fresh PriceImportExport and OLEExcel for each call. GetAllNonemptySheets must run
        /// on the file first, because Import on an instance that never opened a file throws (see
        /// the end of C4). The first nonempty sheet is read with names in column A, prices in
        /// column B and quantities from quantityRange.
        /// </summary>
        private static Price Import(Project project, string file, Guid dealer, Price price, string quantityRange, out int count)
        {
            var etl = new PriceImportExport(project);
            using (var excel = new OLEExcel())
            {
                List<string> sheets = etl.GetAllNonemptySheets(excel, file);
                var none = new List<string>();
                // The value 2 is the first data row, which skips the header row. Returns the price
                // that was filled, or the one that was created when an unsaved Price is passed,
                // and the imported row count in count.
                return etl.Import(excel, sheets, dealer, price, 0, Currency.Ruble, false, 1, sheets[0], "A", "B", quantityRange, 2,
                    false, 1, 1000, none, none, none, 0, false, "", false, "", out count);
            }
        }

        [Fact]
        public void C4_ImportsPriceListFromXlsAndCsv()
        {
            string xls = TempFile(".xls"), csv = TempFile(".csv");
            // Builds 70 goods rows under one header row, with price 10 * i * factor in column B
            // and quantity i in column C. Factor 1 and factor 2 give two revisions that differ
            // only in price.
            Func<int, HSSFWorkbook> book = factor =>
            {
                var workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Прайс");
                sheet.CreateRow(0).CreateCell(0).SetCellValue("Наименование");
                for (int i = 1; i <= 70; i++)
                {
                    IRow row = sheet.CreateRow(i);
                    row.CreateCell(0).SetCellValue("Товар " + i);
                    row.CreateCell(1).SetCellValue(10 * i * factor);
                    row.CreateCell(2).SetCellValue(i);
                }
                // Row 1's price is replaced by the text "12.5" under a "$" number format, so the
                // import must read both the number and the dollar currency from the format.
                ICell dollars = sheet.GetRow(1).GetCell(1);
                dollars.SetCellValue("12.5");
                dollars.CellStyle = workbook.CreateCellStyle();
                dollars.CellStyle.DataFormat = workbook.CreateDataFormat().GetFormat("\"$\"#,##0.00");
                return workbook;
            };
            using (var stream = File.Create(xls)) book(1).Write(stream);
            // Five CSV rows whose prices carry a " руб" suffix, for example "3.5 руб" for row 3,
            // with quantities 1 to 5.
            File.WriteAllLines(csv, new[] { "Наименование,Цена,Остаток" }.Concat(Enumerable.Range(1, 5).Select(i => "Позиция " + i + "," + i + ".5 руб," + i)));

            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                Guid dealer = AddDealer(project);
                var none = new List<string>();
                // The price is defined on sheet "Прайс" with quantity column C, and the first data
                // row is 2.
                Price price = project.CreatePrice(dealer, "Опт " + dealer, 0, Currency.Ruble, false, 1, "Прайс", "B", "A", "C", 2,
                    false, 1, false, "", false, "", 1000, none, none, none, 0);
                int count;
                Import(project, xls, dealer, price, "C", out count);
                // Only 59 of the 70 rows are expected to be imported: "Товар 59" is present and
                // "Товар 60" is absent.
                Assert.Equal(59, count);
                INamedHierarchy<PriceRecord> records = project.GetPriceRecords(price.Id);
                Assert.Equal(59, records.ItemsCount);
                PriceRecord first = records.GetFirstItemByName("Товар 1", false), last = records.GetFirstItemByName("Товар 59", false);
                Assert.Null(records.GetFirstItemByName("Товар 60", false));
                // Row 1 gives 12.5 in dollars with quantity 1. Row 59 gives 10 * 59 = 590 roubles
                // with quantity 59.
                Assert.Equal(new object[] { 12.5, Currency.Dollar, 1 }, new object[] { first.Values[0].Price, first.Values[0].Currency, first.Values[0].Quantity });
                Assert.Equal(new object[] { 590.0, Currency.Ruble, 59 }, new object[] { last.Values[0].Price, last.Values[0].Currency, last.Values[0].Quantity });

                // Re-importing with factor 2 must add a second revision. The record's Values then
                // hold one entry per revision: 590 from the first import and 10 * 59 * 2 = 1180
                // from the second.
                using (var stream = File.Create(xls)) book(2).Write(stream);
                Import(project, xls, dealer, price, "C", out count);
                last = project.GetPriceRecords(price.Id).GetFirstItemByName("Товар 59", false);
                Assert.Equal(2, project.GetRevisionsCount(price.Id));
                Assert.Equal(new[] { 590.0, 1180.0 }, last.Values.Select(v => v.Price));

                // An unsaved Price makes the import create a new price named after the CSV file.
                // "3.5 руб" is read as 3.5, with quantity 3.
                Price fromCsv = Import(project, csv, dealer, new Price(), "C", out count);
                Assert.Equal(Path.GetFileNameWithoutExtension(csv), fromCsv.Name);
                Assert.Equal(5, count);
                PriceRevision third = project.GetPriceRecords(fromCsv.Id).GetFirstItemByName("Позиция 3", false).Values[0];
                Assert.Equal(new object[] { 3.5, 3 }, new object[] { third.Price, third.Quantity });

                var etl = new PriceImportExport(project);
                using (var excel = new OLEExcel())
                {
                    var sheets = new List<string> { "Прайс" };
                    // A new PriceImportExport that has not opened any file must refuse to import.
                    Assert.Throws<PMETLPriceFileNotFoundException>(() => etl.Import(excel, sheets, dealer, price, 0, Currency.Ruble, false, 1,
                        "Прайс", "A", "B", "", 2, false, 1, 1000, none, none, none, 0, false, "", false, "", out count));
                    // After the file is opened, a price column given as "2" (not a column letter)
                    // must be reported as a missing price column.
                    etl.GetAllNonemptySheets(excel, xls);
                    Assert.Throws<PMETLPriceNoPriceColumnException>(() => etl.Import(excel, sheets, dealer, price, 0, Currency.Ruble, false, 1,
                        "Прайс", "A", "2", "", 2, false, 1, 1000, none, none, none, 0, false, "", false, "", out count));
                }
            }
            finally
            {
                project.CloseProject();
            }
        }

        /// <summary>
        /// Reads a ';'-separated UTF-8 file with '"' quoting and '.' as the decimal separator. It
        /// clears the catalog before adding new products, maps the named headers, and returns the
        /// number of imported products.
        /// </summary>
        private static int ImportCsv(CatalogImportExport etl, string file, string priceColumn)
        {
            return etl.ImportCSV(file, Encoding.UTF8, '"', ";", true, true, CatalogImportMethods.ClearAll | CatalogImportMethods.ImportNew,
                "Бренд", "Наименование", priceColumn, "", "", "Артикул", "", "Категория", "", "", "", "", ".");
        }

        [Fact]
        public void C5_ImportsCatalogFromCsvAndFromPriceList()
        {
            string csv = TempFile(".csv");
            // Each name is quoted because it contains the separator ';', for example "Товар; 7".
            // Brands alternate as "Бренд 1" and "Бренд 0" by i % 2.
            File.WriteAllLines(csv, new[] { "Артикул;Бренд;Наименование;Цена;Категория" }
                .Concat(Enumerable.Range(1, 105).Select(i => "A" + i + ";Бренд " + (i % 2) + ";\"Товар; " + i + "\";" + i + ".25;Духи")), Encoding.UTF8);
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                var etl = new CatalogImportExport(project);
                // Only 100 of the 105 rows are expected in the catalog, and A101 must not exist.
                Assert.Equal(100, ImportCsv(etl, csv, "Цена"));
                Func<int> catalogSize = () => project.GetCatalogProducts(CatalogProductVisibleProperties.None, "", Guid.Empty,
                    Project.CatalogProductsWalkOptions.None).Count;
                Assert.Equal(100, catalogSize());
                CatalogProduct product = project.GetCatalogProduct("A7");
                // For A7 the test expects the quoted name kept whole, the price 7.25, the brand
                // "Бренд 1" (7 % 2 = 1), the category "Духи", and a stock of 100 even though the
                // file has no stock column.
                Assert.Equal(new object[] { "Товар; 7", 7.25, 100, "Бренд 1", "Духи" }, new object[] { product.Name, product.Price, product.Stock,
                    project.GetBrend(product.BrendId).Name, project.GetCategoryName(product.CategoryId) });
                Assert.Null(project.GetCatalogProduct("A101"));
                // A price-column header that is not in the file must throw.
                Assert.Throws<PMETLCatalogNoPriceColumnException>(() => ImportCsv(etl, csv, "Стоимость"));

                Guid dealer = AddDealer(project);
                var none = new List<string>();
                Price price = project.CreatePrice(dealer, "Склад", 0, Currency.Ruble, false, 1, "", "B", "A", "", 1, false, 1, false, "",
                    false, "", 1000, none, none, none, 0);
                // A revision must exist before records can be added to it, and the records go to
                // revision index 0.
                project.AddRevision(price.Id);
                // Rubles become the catalog's dollars at the default rate 70: 420 ₽ is 6 $.
                for (int i = 1; i <= 105; i++)
                    project.AddPriceRecord(0, price, "Позиция " + i, 140 * i, Currency.Ruble, 5, false);
                // Rebuilds the catalog from the price list. The test expects 100 products, each
                // linked once to its source record.
                etl.ImportFromPrice(CatalogImportMethods.ClearAll | CatalogImportMethods.ImportNew, price.Id, true);
                List<CatalogProduct> products = project.GetCatalogProducts(CatalogProductVisibleProperties.None, "", Guid.Empty,
                    Project.CatalogProductsWalkOptions.None);
                Assert.Equal(100, products.Count);
                product = products.Single(p => p.Name == "Позиция 3");
                // 140 * 3 = 420 roubles becomes 6.0. The stock is again 100 even though the
                // records hold quantity 5.
                Assert.Equal(new object[] { 6.0, 100 }, new object[] { product.Price, product.Stock });
                Assert.Equal(1, project.GetLinks(product.Id).ItemsCount);
            }
            finally
            {
                project.CloseProject();
            }
        }

        private static string EtlText(string key)
        {
            return new System.Resources.ResourceManager("PriceMatcher.ETL.Properties.Resources", typeof(CatalogImportExport).Assembly).GetString(key);
        }

        [Fact]
        public void C11_ExportsCatalogToCsvAndXls()
        {
            string csv = TempFile(".csv"), xls = TempFile(".xls");
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                Guid brand = project.AddBrend(Guid.NewGuid(), "Бренд").Id;
                // Prices run from 0 to 101, with articles E0 to E101. Every product except the
                // first names E0 as its parent article.
                for (int i = 0; i <= 101; i++)
                    project.AddCatalogProduct(new CatalogProduct(Guid.NewGuid(), brand, "Товар " + i, i, -1, null, 1, "", null, null, true,
                        "E" + i, i == 0 ? "" : "E0", Guid.Empty, "", "", "", "", CatalogProductState.Undefined, false, false, -1, true, true), false);
                // Sorting by price puts product i at list index i, which the row positions below
                // rely on.
                List<CatalogProduct> products = project.GetCatalogProducts(CatalogProductVisibleProperties.None, "", Guid.Empty,
                    Project.CatalogProductsWalkOptions.None).OrderBy(p => p.Price).ToList();
                var etl = new CatalogImportExport(project);
                // An empty name column must be rejected before anything is written.
                Assert.Throws<PMETLCatalogExportNoNameColumnException>(() => etl.ExportCSV(products, products.Count, csv, Encoding.UTF8, '"', ";", ".",
                    "Бренд", "", "Цена", "", "", "Артикул", "", "", "", "", "", "", "", true, true, true, false, false, true, false, false, false, false,
                    false, false, false));
                etl.ExportCSV(products, products.Count, csv, Encoding.UTF8, '"', ";", ".", "Бренд", "Наименование", "Цена", "", "", "Артикул", "", "",
                    "", "", "", "", "", true, true, true, false, false, true, false, false, false, false, false, false, false);
                // Reads the file back with the same ';' separator and '"' quoting that the export
                // used.
                using (var reader = new CSVReader(csv, Encoding.UTF8))
                {
                    reader.SetValuesSeparator(";");
                    reader.SetValueBordersCharacter('"');
                    Assert.Equal(new[] { "Бренд", "Наименование", "Цена", "Артикул" }, reader.ReadHeader().Values);
                    var rows = new List<CSVRecord>();
                    while (!reader.EndOfRecords)
                        rows.Add(reader.ReadRecord());
                    // All 102 products are written, and index 0 shows the zero price as an empty
                    // value.
                    Assert.Equal(102, rows.Count);
                    Assert.Equal(new[] { "Бренд", "Товар 0", "", "E0" }, rows[0].Values);
                    Assert.Equal(new[] { "Бренд", "Товар 99", "99", "E99" }, rows[99].Values);
                    // From index 100 onward the product name is replaced by the resource's demo
                    // text, while brand, price and article are still written.
                    Assert.Equal(new[] { "Бренд", EtlText("PM_ETL_CATALOG_EXPORT_DEMO"), "100", "E100" }, rows[100].Values);
                }

                // Columns are D for brand, A for name, C for price and B for article. Row 1 holds
                // the header, so product i sits on sheet row i + 2.
                etl.ExportXLS(products, products.Count, xls, "D", "A", "C", "", "", "B", "", "", "", "", "", "", "", true, true, true, false, false,
                    true, false, false, false, false, false, false, false, false, UploadingType.All, UploadingView.Flat, true, false, "", false, "");
                ISheet sheet = ReadXls(xls);
                Assert.Equal(EtlText("PM_ETL_CATALOG_EXPORT_XLS_SHEETNAME"), sheet.SheetName);
                // B101, C101 and D101 belong to product 99, one row below its index plus the
                // header.
                Assert.Equal(new[] { EtlText("PM_ETL_CATALOG_EXPORT_XLS_NAME_NATIVE"), "E99", "99", "Бренд" },
                    new[] { Cell(sheet, "A1"), Cell(sheet, "B101"), Cell(sheet, "C101"), Cell(sheet, "D101") });
                // A102 is product 100, whose name is already the demo text. B103 still carries the
                // article E101 of product 101.
                Assert.Equal(new[] { "Товар 99", EtlText("PM_ETL_CATALOG_EXPORT_DEMO"), "E101" }, new[] { Cell(sheet, "A101"), Cell(sheet, "A102"), Cell(sheet, "B103") });
            }
            finally
            {
                project.CloseProject();
            }
        }

        private static List<CatalogProduct> AddProducts(Project project, int count)
        {
            var products = new List<CatalogProduct>();
            for (int i = 1; i <= count; i++)
            {
                // Product i costs 100 * i with article T + i, under the project's undefined brand.
                products.Add(new CatalogProduct(Guid.NewGuid(), project.GetUndefinedBrend().Id, "Товар " + i, 100 * i, -1, null, 10, "", null, null,
                    true, "T" + i, "", Guid.Empty, "", "", "", "", CatalogProductState.Undefined, false, false, -1, true, true));
                project.AddCatalogProduct(products[i - 1], false);
            }
            return products;
        }

        private static ClientOrder AddOrder(Project project, string email, int products)
        {
            INamedHierarchy<PointOfSale> points = project.GetAllPointsOfSales(false);
            // The client is created over all points of sale. The email argument lets a test decide
            // whether an order carries an email.
            Client client = project.CreateClient(-1, "", "", null, "Иван", "Москва", "ул. Ленина, 1", "+7(495)1234567", 0, "", email, "Петров",
                "", "", "Россия", "101000", "Москва", "", false, false, false, points);
            // The order is placed at the point of sale found by Guid.Empty.
            ClientOrder order = project.CreateClientOrder(project.GetPointOfSale(Guid.Empty).Id, "позвонить", 0, 0, 0, 0, client, false, points);
            // The quantities are 1, 2, 3 and so on for the products in order, so the second line
            // has quantity 2.
            if (products > 0)
                project.AddToClientOrder(order, AddProducts(project, products), Enumerable.Range(1, products).ToList(),
                    Enumerable.Repeat("", products).ToList(), false, points);
            return order;
        }

        [Fact]
        public void O6_PrintsClientOrderFormWithDemoNamesFromThirdItem()
        {
            string xls = TempFile(".xls");
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                ClientOrder order = AddOrder(project, "", 3);
                // The form shows the order number in B1 and the city in B7. Lines start at row 12:
                // the first two names are printed, and the third name is replaced by the demo
                // text.
                new OrdersExport(project).ExportClientOrder(order, xls);
                ISheet sheet = ReadXls(xls);
                Assert.Equal(EtlText("PM_ETL_ORDER_CLIENT_XLS_SHEETNAME"), sheet.SheetName);
                // D13 is the second line's quantity, which is 2, written through the quantity
                // format from the resources.
                Assert.Equal(new[] { order.Number.ToString(), "Москва", "Товар 1", "Товар 2", EtlText("PM_ETL_ORDER_CLIENT_DEMO"),
                    string.Format(EtlText("PM_ETL_ORDER_CLIENT_XLS_QUANTITY"), 2) },
                    new[] { Cell(sheet, "B1"), Cell(sheet, "B7"), Cell(sheet, "B12"), Cell(sheet, "B13"), Cell(sheet, "B14"), Cell(sheet, "D13") });
                // An order with no products cannot be exported, here created with an email set.
                Assert.Throws<PMETLClientOrderExportImpossibleException>(() => new OrdersExport(project).ExportClientOrder(
                    AddOrder(project, "ivan@example.com", 0), xls));
            }
            finally
            {
                project.CloseProject();
            }
        }

        /// <summary>
        /// A point of sale that sells in dollars prints its lines with the dollar sign, and the total to pay, counted in
        /// roubles, with the rouble sign.
        /// </summary>
        [Fact]
        public void O6_ClientOrderFormOfADollarPointOfSaleShowsTheTotalInRoubles()
        {
            string xls = TempFile(".xls"), database = _fx.CreateProject();
            // The retail currency of every point of sale is changed in the database before the
            // project is opened, so the opened project sees points that sell in dollars.
            _fx.Sql(database, "update PointsOfSales set PointsOfSales_Fields_RetailCurrency=" + (byte)Currency.Dollar);
            Project project = _fx.Open(database);
            try
            {
                new OrdersExport(project).ExportClientOrder(AddOrder(project, "", 1), xls);
                ISheet sheet = ReadXls(xls);
                Assert.Equal(EtlText("PM_ETL_ORDER_CLIENT_XLS_SUMALL"), Cell(sheet, "A16"));
                // Row 12 holds the single line and row 16 the total to pay.
                Assert.EndsWith("$", Cell(sheet, "C12"));
                // The total is compared with the ru-RU currency symbol as .NET reports it, not
                // with a fixed character.
                Assert.EndsWith(CultureInfo.GetCultureInfo("ru-RU").NumberFormat.CurrencySymbol, Cell(sheet, "C16"));
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void S5_ExportsSupplierStatementForPeriod()
        {
            string xls = TempFile(".xls");
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                Dealer dealer = project.GetDealer(AddDealer(project));
                var export = new OrdersExport(project);
                // A dealer with no entries in the period has no statement to export.
                Assert.Throws<PMETLStatmentsExportNotExistsException>(() => export.ExportDistributorStatment(dealer, xls, DateTime.Today, DateTime.Today.AddDays(1)));
                // A purchase at 6.2 of a product whose base price is 6.5, then two entries of the balance journal.
                project.SaveDistributorOrderContent(project.CreateDistributorOrder("З1", ""), new Dictionary<string, List<DistributorOrderRow>> { { dealer.Name,
                    new List<DistributorOrderRow> { new DistributorOrderRow("Товар", 6.5, Currency.Ruble, 8, Currency.Ruble, 1, "101", Guid.Empty, "", "",
                        Constants.NullDate, new double[0], new string[0], false, true, 6.2, Currency.Ruble, dealer.Name, dealer.Id, Guid.NewGuid(), false,
                        Constants.NullDate, false) } } }, new List<KeyValuePair<Guid, Guid>>());
                project.AddBalance(Guid.NewGuid(), dealer.Id, 500);
                project.AddBalance(Guid.NewGuid(), dealer.Id, 250);
                // The period runs from today to tomorrow, so the entries made just above fall
                // inside it.
                export.ExportDistributorStatment(dealer, xls, DateTime.Today, DateTime.Today.AddDays(1));
                ISheet sheet = ReadXls(xls);
                Assert.Equal(EtlText("PM_ETL_STATMENT_TITLE"), sheet.SheetName);
                // The purchase price 6.2 lands in G5. The two balance entries fill H6 and H7 in an
                // order the test does not fix, so they are sorted before joining and give "250
                // 500". Row 8 holds the total, 500 + 250 = 750.
                Assert.Equal(new[] { string.Format(EtlText("PM_ETL_STATMENT_STATMENTDISTR"), dealer.Name, DateTime.Today, DateTime.Today.AddDays(1)),
                    EtlText("PM_ETL_STATMENT_DATE"), "6.2", "250 500", EtlText("PM_ETL_STATMENT_ITOGO"), "750" }, new[] { Cell(sheet, "A1"), Cell(sheet, "A3"),
                    Cell(sheet, "G5"), string.Join(" ", new[] { Cell(sheet, "H6"), Cell(sheet, "H7") }.OrderBy(v => v)), Cell(sheet, "A8"), Cell(sheet, "H8") });
                // The last entry's row ends on the supplier's balance.
                Assert.Equal(project.GetDealerBalance(dealer.Id), double.Parse(Cell(sheet, "J7"), CultureInfo.InvariantCulture), 6);
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void S3_PrintsSupplierOrderGroupedBySupplier()
        {
            string xls = TempFile(".xls");
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                Dealer dealer = project.GetDealer(AddDealer(project));
                DistributorOrder order = project.CreateDistributorOrder("З1", "");
                var export = new OrdersExport(project);
                // An order with no content cannot be exported.
                Assert.Throws<PMETLDistributorOrderExportImpossibleException>(() => export.ExportDistributorOrder(order, xls, false, false));
                // Row i has price 10 * i, second price 15 * i, quantity i + 1, article "10" + i
                // and the note "срочно", all for the one dealer.
                var rows = Enumerable.Range(1, 2).Select(i => new DistributorOrderRow("Товар " + i, 10 * i, Currency.Ruble, 15 * i, Currency.Ruble,
                    i + 1, "10" + i, Guid.Empty, "срочно", "", Constants.NullDate, new double[0], new string[0], false, false, -1, Currency.Ruble,
                    dealer.Name, dealer.Id, Guid.NewGuid(), false, Constants.NullDate, false)).ToList();
                project.SaveDistributorOrderContent(order, new Dictionary<string, List<DistributorOrderRow>> { { dealer.Name, rows } },
                    new List<KeyValuePair<Guid, Guid>>());
                export.ExportDistributorOrder(project.GetDistributorOrder(order.Id), xls, false, true);
                ISheet sheet = ReadXls(xls);
                Assert.Equal(EtlText("PM_ETL_ORDER_DISTRIBUTOR_XLS_SHEETNAME"), sheet.SheetName);
                // A2 numbers the dealer's group, row 4 holds the captions and row 6 the second
                // line: 20, 30, quantity 3, article "102". Cells are trimmed because the text may
                // be padded.
                Assert.Equal(new[] { "1. " + dealer.Name, EtlText("PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_NAME"), "Товар 2", "20", "30", "3", "102", "срочно" },
                    new[] { "A2", "B4", "B6", "C6", "D6", "E6", "F6", "G6" }.Select(a => Cell(sheet, a).Trim()));
                // Older path: the approved order is printed from the client order rows its content took.
                AddOrder(project, "", 3);
                DistributorOrder generated = project.CreateDistributorOrder("З2", "");
                // The content is built from the client orders in the project. Here that is the one
                // order with three products and quantities 1, 2, 3.
                generated.InitAndSaveContent();
                project.SetDistributorOrderApprove(ref generated, true);
                export.ExportDistributorOrder(generated, xls, false, false);
                sheet = ReadXls(xls);
                // The third line prints the demo name instead of "Товар 3" but keeps its quantity
                // 3 in D7. Missing cells are passed through as null by the ?. operator.
                Assert.Equal(new[] { "Товар 1", "Товар 2", EtlText("PM_ETL_ORDER_DISTRIBUTOR_DEMO"), "3" },
                    new[] { "B5", "B6", "B7", "D7" }.Select(a => Cell(sheet, a)?.Trim()));
            }
            finally
            {
                project.CloseProject();
            }
        }

        /// <summary>
        /// Two variants whose parent article is written in other letters than the parent's own are printed under the parent's
        /// name in both layouts of a supplier order.
        /// </summary>
        [Fact]
        public void S3_PrintsSupplierOrderWithVariantsOfOtherParentArticleSpelling()
        {
            string xls = TempFile(".xls");
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                AddDealer(project);
                Func<string, string, string, CatalogProduct> product = (name, article, parent) => new CatalogProduct(Guid.NewGuid(),
                    project.GetUndefinedBrend().Id, name, 100, -1, null, 10, "", null, null, true, article, parent, Guid.Empty, "", "", "", "",
                    CatalogProductState.Undefined, false, false, -1, true, true);
                // The parent's article is "P1", while the variants give their parent as "p1", the
                // same letters in another case.
                project.AddCatalogProduct(product("Духи", "P1", ""), false);
                var variants = new List<CatalogProduct> { product("50 ml", "P1-50", "p1"), product("100 ml", "P1-100", "p1") };
                project.AddCatalogProduct(variants[0], false);
                project.AddCatalogProduct(variants[1], false);
                project.AddToClientOrder(AddOrder(project, "", 0), variants, new List<int> { 1, 1 }, new List<string> { "", "" }, false,
                    project.GetAllPointsOfSales(false));
                DistributorOrder generated = project.CreateDistributorOrder("З1", "");
                generated.InitAndSaveContent();
                project.SetDistributorOrderApprove(ref generated, true);
                // Both layouts, grouped by client orders and not, must join the parent's name to
                // each variant's name.
                foreach (bool byClientOrders in new[] { true, false })
                {
                    new OrdersExport(project).ExportDistributorOrder(generated, xls, byClientOrders, false);
                    ISheet sheet = ReadXls(xls);
                    // Scans B1 to B10 instead of fixed cells, because the two layouts put lines on
                    // different rows.
                    string[] names = Enumerable.Range(1, 10).Select(r => Cell(sheet, "B" + r)?.Trim()).ToArray();
                    Assert.Contains("Духи - 50 ml", names);
                    Assert.Contains("Духи - 100 ml", names);
                }
            }
            finally
            {
                project.CloseProject();
            }
        }
    }
}
