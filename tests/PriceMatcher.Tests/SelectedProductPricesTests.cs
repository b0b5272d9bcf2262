// Prices of the catalog's selected product through ProjectForm's own handlers (statistics, base price, own markup).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using PriceMatcher.Core;
using Xunit;

namespace PriceMatcher.Tests
{
    [Collection(CoreCollection.Name)]
    public class SelectedProductPricesTests
    {
        private readonly CoreFixture _fx;

        public SelectedProductPricesTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        /// <summary>
        /// A new project counts in dollars: a linked ruble record of 700 at the rate 70 is a minimum of 10, «Сделать
        /// текущей ценой» makes it the base price, and an own markup of 20 % gives a catalog price of 12 and its variants
        /// with base prices 56 and 79 catalog prices of 68 and 95.
        /// </summary>
        [Fact]
        public void C8_SelectedProductMinimumBecomesBaseAndOwnMarkupRaisesCatalogPrice()
        {
            string database = ProgramTests.CreateProjectWithProduct(_fx, "Chance");
            Project project = _fx.Open(database);
            try
            {
                Price price = AddRublePriceWithRevision(project);
                // GetRevisionsCount minus one is the index of the last revision, here the only one
                // made by AddRublePriceWithRevision, so the index is 0.
                project.AddPriceRecord(project.GetRevisionsCount(price.Id) - 1, price, "Chance 50 ml", 700, Currency.Ruble, 1, false);
                // With walk option None the project has one catalog product. It is linked to the
                // single price record under the default point of sale, which is looked up by
                // Guid.Empty.
                project.AddLink(project.GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, Guid.Empty, Project.CatalogProductsWalkOptions.None)[0].Id,
                    project.GetPriceRecords(price.Id).Single().Index, new Dictionary<int, bool>(), new Dictionary<int, bool>(), project.GetPointOfSale(Guid.Empty));
                // These two products are read back later as the children of the catalog. Their
                // expected prices, 68 and 95, are 56 × 1.2 = 67.2 and 79 × 1.2 = 94.8 taken up to
                // whole numbers.
                foreach (int basePrice in new[] { 56, 79 })
                    project.AddCatalogProduct(new CatalogProduct(Guid.NewGuid(), project.GetUndefinedBrend().Id, "Chance " + basePrice, basePrice, basePrice, null, 1, null, null,
                        ImageFormat.Jpeg, false, "CHANCE-" + basePrice, "CHANCE", Guid.Empty, "", "", "", "", CatalogProductState.None, false, false, 0, false, true), false);
            }
            finally
            {
                // The project is closed before the form connects to the same database.
                project.CloseProject();
            }

            ProjectForm form = new ProjectForm();
            try
            {
                ProgramTests.Login(_fx, form, database, "Connect");
                // Selecting the first grid row must fill the selected product's price boxes
                // through the form's own selection handlers, so it can only happen after the
                // login.
                ProgramTests.Get<DataGridView>(form, "ProductsBox").Rows[0].Selected = true;
                // The expected text uses the same "0.00" format under the current culture, so the
                // decimal separator matches what the form shows.
                Assert.Equal(10d.ToString("0.00"), ProgramTests.Get<TextBox>(form, "MinimumPriceBox").Text);

                ProgramTests.Call(form, "SetMinimumAsCurrentButton_Click", null, EventArgs.Empty);
                Assert.Equal(10d, ProgramTests.Get<CatalogProduct>(form, "_selectedProduct").BasePrice);

                // The checkbox and the value are set as properties, and the asserts that follow
                // rely on the form's change handlers recalculating prices. For the selected
                // product, 10 × 1.2 gives exactly 12.
                ProgramTests.Get<CheckBox>(form, "ExtraCheck").Checked = true;
                ProgramTests.Get<NumericUpDown>(form, "ExtraBox").Value = 20;
                Assert.Equal(12d, ProgramTests.Get<CatalogProduct>(form, "_selectedProduct").Price);
                Assert.Equal(12d.ToString("0.00"), ProgramTests.Get<TextBox>(form, "CatalogPriceBox").Text);
                // The variants are read from the form's own project and sorted, so the comparison
                // does not depend on the order the project returns them in.
                Assert.Equal(new[] { 68d, 95d }, ProgramTests.Get<Project>(form, "_project").GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty,
                    Guid.Empty, Project.CatalogProductsWalkOptions.ChildsOnly).Select(p => p.Price).OrderBy(p => p));
                ProgramTests.Call(form, "Disconnect");
            }
            finally
            {
                form.Dispose();
                SqlConnection.ClearAllPools();
            }
        }

        /// <summary>
        /// Two linked ruble records of 1400 and 700 at the rate 70: the minimum is 10 and the maximum 20, whichever comes first.
        /// </summary>
        [Fact]
        public void C8_MinimumAndMaximumOfTwoLinkedRecords()
        {
            Project project = _fx.Open(ProgramTests.CreateProjectWithProduct(_fx, "Chance"));
            try
            {
                Price price = AddRublePriceWithRevision(project);
                Guid productId = project.GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, Guid.Empty, Project.CatalogProductsWalkOptions.None)[0].Id;
                // 1400 is added before 700, so a minimum of 10 shows it is not simply the first
                // linked record.
                foreach (int rubles in new[] { 1400, 700 })
                {
                    project.AddPriceRecord(project.GetRevisionsCount(price.Id) - 1, price, "Chance " + rubles, rubles, Currency.Ruble, 1, false);
                    // Records are told apart by name, since the price list holds more than one
                    // record after the first pass.
                    project.AddLink(productId, project.GetPriceRecords(price.Id).Single(r => r.Name == "Chance " + rubles).Index,
                        new Dictionary<int, bool>(), new Dictionary<int, bool>(), project.GetPointOfSale(Guid.Empty));
                }
                // Empty dictionaries and the default point of sale ask for the statistics without
                // further selection.
                PricesStatistics statistics = project.CalculateDealersStatistics(productId, new Dictionary<int, bool>(), project.GetPointOfSale(Guid.Empty));
                // At the rate of 70, the record of 700 gives the minimum 700 / 70 = 10, and the
                // record of 1400 gives the maximum 1400 / 70 = 20.
                Assert.Equal(new[] { 10d, 20d }, new[] { statistics.GetMin(0), statistics.Max });
            }
            finally
            {
                project.CloseProject();
            }
        }

        /// <summary>
        /// A supplier with a ruble price list that has one revision.
        /// </summary>
        private static Price AddRublePriceWithRevision(Project project)
        {
            Guid dealerId = Guid.NewGuid();
            project.AddDealer(dealerId, "Поставщик", true, DealerKind.Distributor, true, false, "", "", "", "", false, 0, 0);
            Price price = project.CreatePrice(dealerId, "Прайс", 0, Currency.Ruble, false, 0, "", "", "", "", 1, false, 0,
                false, "", false, "", 0, new List<string>(), new List<string>(), new List<string>(), 0);
            // Price records are added to a revision, so the helper creates exactly one, whose
            // index is 0.
            project.AddRevision(price.Id);
            return price;
        }
    }
}
