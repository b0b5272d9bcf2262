/*
 * These xUnit tests open a new project through the shared CoreFixture for each fact and build
 * dealers and a distributor order with the two static helpers. They then drive real WinForms
 * dialogs or private ProjectForm members, and check what the project stores afterward. Controls
 * and ProjectForm internals are reached by reflection using their field and method names, so
 * renaming them breaks the tests at run time rather than at compile time. Each fact closes its
 * project, and disposes any form it made, in a finally block, so a failed assertion still releases
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENVINEX.Basement;
using PriceMatcher.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Supplier orders through the program's own code: the order content window and the letters of
    /// «Разослать письма»; the supplier dictionary's dialog.
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class SupplierOrdersTests
    {
        private readonly CoreFixture _fx;

        public SupplierOrdersTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        /// <summary>
        /// The name takes the first six hex digits of the new Guid, so two dealers in one project
        /// almost surely get different names. That matters because AddOrder groups the rows by
        /// dealer name.
        /// </summary>
        private static Dealer AddDealer(Project project, string email, bool sendMail)
        {
            Guid id = Guid.NewGuid();
            project.AddDealer(id, "Поставщик " + id.ToString("N").Substring(0, 6), true, DealerKind.Manual, true, false,
                "", email, "", "", sendMail, 1, 1);
            return project.GetDealer(id);
        }

        /// <summary>
        /// An order whose content holds one row a product name, each under its supplier.
        /// </summary>
        private static DistributorOrder AddOrder(Project project, params KeyValuePair<Dealer, string>[] rows)
        {
            DistributorOrder order = project.CreateDistributorOrder("З1", "");
            // The content is keyed by dealer name, and every row gets the same fixed figures. S2
            // expects a purchase price of 10, and S3 expects the letter text "2 шт." and "заказ
            // 101", all taken from the values set here.
            project.SaveDistributorOrderContent(order, rows.GroupBy(r => r.Key.Name).ToDictionary(g => g.Key, g => g.Select(r =>
                new DistributorOrderRow(r.Value, 10, Currency.Ruble, 15, Currency.Ruble, 2, "101", Guid.Empty, "", "", Constants.NullDate,
                    new double[0], new string[0], false, false, -1, Currency.None, r.Key.Name, r.Key.Id, Guid.NewGuid(), false,
                    Constants.NullDate, false)).ToList()), new List<KeyValuePair<Guid, Guid>>());
            // Reads the order back from the project so the caller sees the state after the content
            // was saved.
            return project.GetDistributorOrder(order.Id);
        }

        [Fact]
        public void S2_MarksRowPurchasedInOrderContentWindow()
        {
            Project project = _fx.Open(_fx.CreateProject());
            Dealer dealer = AddDealer(project, "", false);
            DistributorOrder order = AddOrder(project, new KeyValuePair<Dealer, string>(dealer, "Духи"), new KeyValuePair<Dealer, string>(dealer, "Мыло"));
            var dialog = new DistributorOrderContentDialog(project, order);
            try
            {
                dialog.Show();
                // RowsGrid, NameColumn, PurchaseColumn and SaveButton must match the dialog's
                // private field and column names exactly.
                DataGridView grid = Field<DataGridView>(dialog, "RowsGrid");
                Assert.Equal(new[] { "Духи", "Мыло" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["NameColumn"].Value));
                // Marking one of the dealer's two rows as purchased gives 1 of 2, which is why the
                // purchased percent below is 0.5.
                grid.Rows[0].Cells["PurchaseColumn"].Value = true;
                Field<Button>(dialog, "SaveButton").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // The earlier order object predates the save, so the order is fetched again before
                // its percent is checked.
                order = project.GetDistributorOrder(order.Id);
                Assert.Equal(0.5, order.GetPurchasedPercent());
                // Single() requires this load, with true, to return just one of the dealer's two
                // rows.
                Assert.Equal(10, project.LoadDistributorOrderContent(order, true)[dealer.Name].Single().PurchasePrice);
            }
            finally
            {
                dialog.Dispose();
                project.CloseProject();
            }
        }

        /// <summary>
        /// Rows read for a supplier order together with used ones are marked used by it too, even while they were unused.
        /// </summary>
        [Fact]
        public void S2_UnusedRowsReadWithUsedOnesAreMarkedUsed()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                INamedHierarchy<PointOfSale> points = project.GetAllPointsOfSales(false);
                Client client = project.CreateClient(-1, "", "", null, "Иван", "Москва", "ул. Ленина, 1", "+7(495)1234567", 0, "", "", "Петров",
                    "", "", "Россия", "101000", "Москва", "", false, false, false, points);
                ClientOrder order = project.CreateClientOrder(project.GetPointOfSale(Guid.Empty).Id, "позвонить", 0, 0, 0, 0, client, false, points);
                var product = new CatalogProduct(Guid.NewGuid(), project.AddBrend(Guid.NewGuid(), "Chanel").Id, "Духи", 100, -1, null, 1, "", null,
                    null, true, "P1", "", Guid.Empty, "", "", "", "", CatalogProductState.Undefined, false, false, -1, true, true);
                project.AddCatalogProduct(product, false);
                project.AddToClientOrder(order, new List<CatalogProduct> { product }, new List<int> { 1 }, new List<string> { "" }, false, points);
                var orders = new Hierarchy<ClientOrder>();
                orders.Add(project.GetClientOrder(order.Id));
                Guid undefinedBrend = project.GetUndefinedBrend().Id;
                // The first read marks the rows it returns as used by its Guid. The second read,
                // under a new Guid, must then get an empty product list for the order, even though
                // the product was never placed in a supplier order.
                project.GetClientOrderContents(orders, undefinedBrend, out bool failed, Guid.NewGuid(), false);
                Assert.Empty(project.GetClientOrderContents(orders, undefinedBrend, out failed, Guid.NewGuid())[order.Id].Products);
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void S3_LettersHoldEachSuppliersOwnRows()
        {
            Project project = _fx.Open(_fx.CreateProject());
            // The silent dealer has sendMail false, so only two letters are expected even though
            // all three dealers have rows.
            Dealer first = AddDealer(project, "first@example.com", true), second = AddDealer(project, "second@example.com", true),
                silent = AddDealer(project, "silent@example.com", false);
            DistributorOrder order = AddOrder(project, new KeyValuePair<Dealer, string>(first, "Духи"),
                new KeyValuePair<Dealer, string>(second, "Мыло"), new KeyValuePair<Dealer, string>(silent, "Крем"));
            var form = new ProjectForm();
            try
            {
                // The form is created without a project, so the project is put into its private
                // field before the letter method is called.
                typeof(ProjectForm).GetField("_project", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, project);
                var letters = ((List<string>)typeof(ProjectForm).GetMethod("GetDistributorOrderLetters", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { order })).Select(Uri.UnescapeDataString).OrderBy(l => l).ToList();
                Assert.Equal(2, letters.Count);
                // The subject carries the order code with its short date, and each body line holds
                // the row name, its quantity and the order code.
                Assert.StartsWith("mailto:first@example.com?subject=Заявка " + order.CodeAsTextWithShortDate + "&body=Духи - 2 шт. (заказ 101)", letters[0]);
                Assert.DoesNotContain("Мыло", letters[0]);
                Assert.StartsWith("mailto:second@example.com?", letters[1]);
                Assert.Contains("Мыло", letters[1]);
                Assert.DoesNotContain("Духи", letters[1]);
            }
            finally
            {
                form.Dispose();
                project.CloseProject();
            }
        }

        [Fact]
        public void S4_EditedSupplierKeepsItsKindAndNewOneIsManual()
        {
            Project project = _fx.Open(_fx.CreateProject());
            Guid id = Guid.NewGuid();
            // The dealer starts as Competitor, so the edit below checks that saving through the
            // dialog does not reset its kind.
            project.AddDealer(id, "ОптТорг", true, DealerKind.Competitor, true, false, "", "", "", "", false, 1, 1);
            var edit = new DistributorInfoDialog(project, id);
            // Without an id the dialog creates a new dealer, and the test reads that dealer's id
            // from DistributorId after OK.
            var create = new DistributorInfoDialog(project);
            try
            {
                edit.Show();
                // Only the comment is changed, so any change in Kind would come from the dialog's
                // own save.
                Field<TextBox>(edit, "CommentBox").Text = "Склад на юге";
                Field<Button>(edit, "OKButton").PerformClick();
                Assert.Equal(DialogResult.OK, edit.DialogResult);
                Dealer saved = project.GetDealer(id);
                Assert.Equal("Склад на юге", saved.Comment);
                Assert.Equal(DealerKind.Competitor, saved.Kind);

                create.Show();
                Field<Button>(create, "OKButton").PerformClick();
                Assert.Equal(DialogResult.OK, create.DialogResult);
                Assert.Equal(DealerKind.Manual, project.GetDealer(create.DistributorId).Kind);
            }
            finally
            {
                edit.Dispose();
                create.Dispose();
                project.CloseProject();
            }
        }

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null and the
        /// call throw NullReferenceException, and a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
