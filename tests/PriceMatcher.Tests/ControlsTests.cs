// Tests of PriceMatcher.Controls through the controls as the program uses them, on a project on the
// SQL Server stand-in (run under Xvfb).
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriceMatcher.Controls;
using PriceMatcher.Core;
using ShowcaseStub;
using Xunit;
using FENVINEX.Basement;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Joining this collection gives the tests the shared CoreFixture and runs them one after
    /// another, never in parallel within the collection.
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class ControlsTests
    {
        private readonly CoreFixture _fx;

        public ControlsTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        /// <summary>
        /// Builds a catalog product with the given brand, name, article, price and stock and fixed
        /// values for every other argument; other test classes use it too.
        /// </summary>
        internal static CatalogProduct NewProduct(Guid brendId, string name, string article, double price, int stock)
        {
            return new CatalogProduct(Guid.NewGuid(), brendId, name, price, -1, null, stock, null, null, ImageFormat.Jpeg, false,
                article, string.Empty, Guid.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                CatalogProductState.None, false, false, 0, false, true);
        }

        [Fact]
        public void C1_CatalogProductsBoxShowsBrandProductsFilteredByText()
        {
            // Each test opens a project on a fresh database, so products, dealers and clients from
            // other tests never show up here.
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                Brend brend = project.AddBrend(Guid.NewGuid(), "Chanel");
                Brend other = project.AddBrend(Guid.NewGuid(), "Dior");
                project.AddCatalogProduct(NewProduct(brend.Id, "Chance eau tendre", "CH-1", 100, 2), false);
                project.AddCatalogProduct(NewProduct(brend.Id, "Coco Mademoiselle", "CH-2", 120, 1), false);
                // "Chance Dior" also contains "chance", so it is the brand filter alone that keeps
                // it out of the second list.
                project.AddCatalogProduct(NewProduct(other.Id, "Chance Dior", "D-1", 90, 1), false);
                // Maps brand ids to names for the grid's brand column; the empty category map
                // leaves that column with no names to show.
                Dictionary<Guid, string> brends = project.WalkAllBrends().ToDictionary(b => b.Id, b => b.Name);
                Dictionary<Guid, string> categories = new Dictionary<Guid, string>();

                using (CatalogProductsBox box = new CatalogProductsBox())
                {
                    box.Initialize(project, true, false, false, true, false, false);
                    // An empty text with no searched property lists every product of the Chanel
                    // brand.
                    box.SetCatalogProducts(project.GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, brend.Id,
                        Project.CatalogProductsWalkOptions.None), brends, categories);
                    // The expected articles are sorted because the test does not depend on the
                    // order of the rows.
                    Assert.Equal(new[] { "CH-1", "CH-2" }, Column(box, "ArticleColumn").OrderBy(a => a));
                    Assert.All(Column(box, "BrendColumn"), b => Assert.Equal("Chanel", b));

                    // Searching the name for lower-case "chance" still finds "Chance eau tendre",
                    // while "Coco Mademoiselle" fails the text and the Dior product fails the
                    // brand.
                    box.SetCatalogProducts(project.GetCatalogProducts(CatalogProductVisibleProperties.Name, "chance", brend.Id,
                        Project.CatalogProductsWalkOptions.None), brends, categories);
                    Assert.Equal(new[] { "Chance eau tendre" }, Column(box, "NameColumn").Select(n => n.Trim()));
                }
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void C8_PriceRecordsBoxShowsLinkedRecordsAndChartBuildsGraph()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                // Price and stock 0 keep the product's own values out of the linked records being
                // checked.
                CatalogProduct product = NewProduct(project.GetUndefinedBrend().Id, "Chance 50 ml", "CH-50", 0, 0);
                project.AddCatalogProduct(product, false);
                Guid dealerId = Guid.NewGuid();
                project.AddDealer(dealerId, "Поставщик", true, DealerKind.Distributor, true, false, "", "", "", "", false, 0, 0);
                Price price = project.CreatePrice(dealerId, "Прайс", 0, Currency.Dollar, false, 0, "", "", "", "", 1, false, 0,
                    false, "", false, "", 0, new List<string>(), new List<string>(), new List<string>(), 0);
                project.AddRevision(price.Id);
                // AddRevision appends a revision, so the new one has index count - 1, and the
                // records below go into it.
                int revision = project.GetRevisionsCount(price.Id) - 1;
                project.AddPriceRecord(revision, price, "Chanel Chance 50ml", 50, Currency.Dollar, 3, false);
                project.AddPriceRecord(revision, price, "Chance edt 50 ml", 70, Currency.Dollar, 1, false);
                project.AddPriceRecord(revision, price, "Coco 100 ml", 90, Currency.Dollar, 1, false);
                // Contains is case-sensitive: "Chanel Chance 50ml" and "Chance edt 50 ml" get
                // linked, and "Coco 100 ml" stays unlinked.
                foreach (PriceRecord record in project.GetPriceRecords(price.Id).Where(r => r.Name.Contains("Chance")))
                    project.AddLink(product.Id, record.Index, new Dictionary<int, bool>(), new Dictionary<int, bool>(), project.GetPointOfSale(Guid.Empty));

                using (PriceRecordsBox box = new PriceRecordsBox())
                using (PriceRecordsChart chart = new PriceRecordsChart())
                {
                    box.Initialize(project, PriceRecordsDisplayedContents.All);
                    box.SetLinks(project.GetCatalogProduct(product.Id));
                    // Only the two linked records are listed, sorted here because their order is
                    // not asserted.
                    Assert.Equal(new[] { "Chance edt 50 ml", "Chanel Chance 50ml" },
                        box.Items.Cast<ListViewItem>().Select(i => i.SubItems["nameColumn"].Text).OrderBy(n => n));

                    // The chart reads its data from the filled box.
                    chart.Build(box, 0, true, project.MaxPricesAvgDifference);
                    Assert.Equal(4, chart.GraphPane.CurveList.Count);
                    // The first curve holds one point per linked record; 3500 and 4900 are the
                    // dollar prices 50 and 70 each multiplied by the same factor of 70.
                    Assert.Equal(new[] { 3500d, 4900d }, Enumerable.Range(0, 2).Select(i => chart.GraphPane.CurveList[0].Points[i].Y).OrderBy(y => y));
                    // The second curve starts at 4900, the larger of the two values.
                    Assert.Equal(4900d, chart.GraphPane.CurveList[1].Points[0].Y);
                }
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void C8_PriceRecordsBoxPutsEachRevisionUnderItsHistoryColumn()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                Guid dealerId = Guid.NewGuid();
                project.AddDealer(dealerId, "Поставщик", true, DealerKind.Distributor, true, false, "", "", "", "", false, 0, 0);
                Price price = project.CreatePrice(dealerId, "Прайс", 0, Currency.Dollar, false, 0, "", "", "", "", 1, false, 0,
                    false, "", false, "", 0, new List<string>(), new List<string>(), new List<string>(), 0);
                // Four revisions, oldest first: the two history columns show 20 and 30, the current price 40.
                INamedHierarchy<PriceRecord> records = new NamedHierarchy<PriceRecord>();
                // One record holding four dollar revisions, 10, 20, 30 and 40; the last argument
                // gives the same count, 4.
                records.Add(new PriceRecord(price.Id, 0, "Chance 50 ml", new[] { 10d, 20, 30, 40 }.Select(p => new PriceRevision(p, Currency.Dollar, 1)).ToArray(),
                    PriceRecordModificationState.None, true, 4, false));
                INamedHierarchy<Price> prices = new NamedHierarchy<Price>();

                using (PriceRecordsBox box = new PriceRecordsBox())
                {
                    // The trailing 2 gives the box two history columns in front of the current
                    // price column.
                    box.Initialize(project, PriceRecordsDisplayedContents.FullWithoutDifference, 2);
                    box.SetRecords(records, ref prices);
                    ListViewItem item = box.Items[0];
                    // A cell is looked up through its column's index rather than a sub-item name,
                    // so a misplaced sub-item shows up as a wrong value.
                    Func<string, string> cell = column => item.SubItems[box.Columns[column].Index].Text;
                    // Every column must get a sub-item; otherwise the indexes above would point
                    // past the row's cells.
                    Assert.Equal(box.Columns.Count, item.SubItems.Count);
                    // 10 has dropped out of the two-column history, so the history shows 20 and 30
                    // with 40 as the current price, and the min column gives 20, the lowest of the
                    // three shown.
                    Assert.Equal(new[] { "20$", "30$", "40$", "20$" },
                        new[] { cell("costDollars0Column"), cell("costDollars1Column"), cell("costDollars2Column"), cell("minColumn") });
                }
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void K1_ClientInfoDialogSavesChangedClientAndRefusesEmptyName()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                INamedHierarchy<PointOfSale> pointsOfSales = project.GetAllPointsOfSales(false);
                Client client = NewClient(project, pointsOfSales);
                // Receives the caption of the message box that refuses the empty name.
                string refusal = null;
                using (ClientInfoDialog dialog = new ClientInfoDialog(project, client))
                {
                    // Three forms are answered in turn: the dialog gets an empty first name and
                    // OK, the refusal box that opens is read and closed, and then the dialog, top
                    // again, gets a valid name and OK.
                    Modal.Run(() => dialog.ShowDialog(),
                        f => { Find<Control>(f, "FirstNameBox").Text = ""; Find<Button>(f, "OKButton").PerformClick(); },
                        f => { refusal = f.Text; f.DialogResult = DialogResult.OK; },
                        f => { Find<Control>(f, "FirstNameBox").Text = "Пётр"; Find<Button>(f, "OKButton").PerformClick(); });
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
                Assert.Contains("Ошибка", refusal);
                // Reading the client back from the project checks what was saved; the last name,
                // city and address are still the ones NewClient gave.
                Client saved = project.GetClient(client.Id, pointsOfSales);
                Assert.Equal(new[] { "Пётр", "Петров", "Москва", "ул. Ленина, 1" }, new[] { saved.Name, saved.LastName, saved.City, saved.Address });
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void K1_ClientInfoDialogLocksLoginForUserWithoutClientRights()
        {
            // An 8-character random suffix gives each run a new login in the shared server.
            string database = _fx.CreateProject(), login = "k" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Project admin = _fx.Open(database);
            Client client = NewClient(admin, admin.GetAllPointsOfSales(false));
            // The admin project creates the client and a user whose only group is Comparer.
            User user = admin.CreateUser(login, "Pw_12345", UserGroups.Comparer);
            // The same database opened under that user's login, so the dialog sees that user's
            // rights.
            Project project = _fx.Open(database, login, "Pw_12345");
            try
            {
                using (ClientInfoDialog dialog = new ClientInfoDialog(project, client))
                {
                    dialog.Show();
                    // For this user both the password and the login boxes stay read-only.
                    Assert.True(Find<TextBox>(dialog, "PasswordBox").ReadOnly);
                    Assert.True(Find<TextBox>(dialog, "LoginBox").ReadOnly);
                }
            }
            finally
            {
                project.CloseProject();
                // Closes pooled connections still open under the user's login, which could
                // otherwise keep it in use while the admin erases the user.
                System.Data.SqlClient.SqlConnection.ClearAllPools();
                admin.EraseUser(user);
                admin.CloseProject();
            }
        }

        [Fact]
        public void K1_CityTypedWhileTheShopCannotBeReadIsSelected()
        {
            string database = _fx.CreateProject();
            // A local shop server the project is pointed at.
            var shop = new ShowcaseServer("ключ", null);
            shop.Start();
            // The database is given a key that differs from the server's, so the city lists cannot
            // be read from the shop.
            ShowcaseTests.PointAtShop(_fx, database, shop, "чужой ключ");
            Project project = _fx.Open(database);
            try
            {
                using (Form host = new Form())
                {
                    // The box is hosted in a shown form so it has a window when its buttons are
                    // clicked.
                    RegionsBox city = new RegionsBox();
                    host.Controls.Add(city);
                    host.Show();
                    // Initializing opens three forms one after another, and each is simply closed;
                    // Run fails if fewer appear.
                    Modal.Run(() => city.Initialize(project, TerritoryKind.City, "", "", ""), f => f.Close(), f => f.Close(), f => f.Close());
                    // The special-region form has a single text box; the typed city is accepted
                    // and the form that follows is closed.
                    Modal.Run(() => Find<Button>(city, "SpecialRegionButton").PerformClick(),
                        f => { f.Controls.OfType<TextBox>().Single().Text = "Зеленоград"; f.AcceptButton.PerformClick(); }, f => f.Close());
                    // The typed city ends up selected in the box's city list.
                    Assert.Equal("Зеленоград", Find<ComboBox>(city, "cbGeo").SelectedItem);
                }
            }
            finally
            {
                project.CloseProject();
                // The shop is stopped only after the project that uses it has been closed.
                shop.Stop();
            }
        }

        [Fact]
        public void O1_ClientOrdersBoxListsOrdersForPeriodFilteredByStatus()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                INamedHierarchy<PointOfSale> pointsOfSales = project.GetAllPointsOfSales(false);
                Client client = NewClient(project, pointsOfSales);
                ClientOrder created = project.CreateClientOrder(pointsOfSales.GetItemByPosition(0).Id, "", 0, 0, 0, 0, client, false, pointsOfSales, -1);
                ClientOrder confirmed = project.CreateClientOrder(pointsOfSales.GetItemByPosition(0).Id, "", 0, 0, 0, 0, client, false, pointsOfSales, -1);
                // Only the second order is confirmed; the first keeps the status it was created
                // with.
                project.SetClientOrderStatus(confirmed, ClientOrderStatus.Confirmed, true, "", pointsOfSales);

                using (Form form = new Form())
                {
                    DevComponents.Editors.DateTimeAdv.DateTimeInput start, end;
                    int refreshed = 0;
                    // refreshed counts every list the box has finished loading.
                    ClientOrdersBox box = ShowOrdersBox(form, project, "O1Box", () => refreshed++, out start, out end);
                    // The box finishes loading through the message loop, so the lambda pumps
                    // events until the counter moves or 30 s pass, then returns the order ids kept
                    // in the items' Tags.
                    Func<ClientOrderStatus, List<Guid>> list = status =>
                    {
                        int before = refreshed;
                        box.RefreshClientOrders(null, null, status, false, null, 100, ClientOrderSearchType.Number, string.Empty);
                        for (DateTime until = DateTime.Now.AddSeconds(30); refreshed == before && DateTime.Now < until; )
                            Application.DoEvents();
                        return box.Items.Cast<ListViewItem>().Select(i => ((ClientOrderContent)i.Tag).Order.Id).ToList();
                    };

                    // Status None lists both orders; they are sorted because the order of the list
                    // is not asserted.
                    Assert.Equal(new[] { created.Id, confirmed.Id }.OrderBy(i => i), list(ClientOrderStatus.None).OrderBy(i => i));
                    Assert.Equal(new[] { confirmed.Id }, list(ClientOrderStatus.Confirmed));
                    // Both orders were created today, so a period that starts and ends tomorrow
                    // leaves the list empty.
                    start.Value = end.Value = DateTime.Today.AddDays(1);
                    Assert.Empty(list(ClientOrderStatus.None));
                    // Stopping the refreshing before the form is disposed.
                    box.StopClientOrdersRefreshing();
                }
            }
            finally
            {
                project.CloseProject();
            }
        }

        /// <summary>
        /// Shows a ClientOrdersBox on form with both interval boxes on today; onRefresh runs each time the box has loaded a list.
        /// </summary>
        private static ClientOrdersBox ShowOrdersBox(Form form, Project project, string name, Action onRefresh,
            out DevComponents.Editors.DateTimeAdv.DateTimeInput start, out DevComponents.Editors.DateTimeAdv.DateTimeInput end)
        {
            // The name tells apart the boxes of the tests that use this helper.
            ClientOrdersBox box = new ClientOrdersBox { Name = name };
            start = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            end = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            // The date inputs are added and the form shown before Initialize, so all three
            // controls are on a visible form when the box starts using them.
            form.Controls.AddRange(new Control[] { box, start, end });
            form.Show();
            start.LockUpdateChecked = end.LockUpdateChecked = true;
            start.Value = end.Value = DateTime.Today;
            // The box's callback passes two sums; the adapter ignores them and only signals that a
            // list was loaded.
            box.Initialize(project, null, null, (sum, sumWithoutDelivery) => onRefresh(), null, null, new RegistryEx(), start, end);
            return box;
        }

        [Fact]
        public void O1_ClientOrdersBoxKeepsOrdersWhenDateChecksStayUnchanged()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                INamedHierarchy<PointOfSale> pointsOfSales = project.GetAllPointsOfSales(false);
                // A single order created today, which the two reloads below must keep listing.
                ClientOrder order = project.CreateClientOrder(pointsOfSales.GetItemByPosition(0).Id, "", 0, 0, 0, 0, NewClient(project, pointsOfSales), false, pointsOfSales, -1);

                using (Form form = new Form())
                {
                    DevComponents.Editors.DateTimeAdv.DateTimeInput start, end;
                    int refreshed = 0;
                    ClientOrdersBox box = ShowOrdersBox(form, project, "O1KeepBox", () => refreshed++, out start, out end);
                    // A reload asked by a date check box that was not toggled since the last load keeps the listed orders.
                    foreach (bool checkCheckChanged in new[] { false, true })
                    {
                        int before = refreshed;
                        // This overload takes the date check flag last; with false and with true
                        // the same single order must stay listed.
                        box.RefreshClientOrders(Guid.Empty, null, null, ClientOrderStatus.None, false, null, 100, checkCheckChanged);
                        // The same wait as in the status test: events are pumped until the box
                        // reports a load or 30 s pass.
                        for (DateTime until = DateTime.Now.AddSeconds(30); refreshed == before && DateTime.Now < until; )
                            Application.DoEvents();
                        Assert.Equal(new[] { order.Id }, box.Items.Cast<ListViewItem>().Select(i => ((ClientOrderContent)i.Tag).Order.Id));
                    }
                    box.StopClientOrdersRefreshing();
                }
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void O3_CreatesOrderForNewClientAndEditsItsContents()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                INamedHierarchy<PointOfSale> pointsOfSales = project.GetAllPointsOfSales(false);
                // The count before the order lets the test check that exactly one client gets
                // added.
                int clientsBefore = project.GetClients(null, pointsOfSales).Count;
                ClientOrder order;
                using (Form form = new Form())
                {
                    ClientOrdersBox box = new ClientOrdersBox { Name = "O3Box" };
                    form.Controls.Add(box);
                    form.Show();
                    // Receives the order id the box hands to its callback; it stays Guid.Empty
                    // until the new order exists.
                    Guid expanded = Guid.Empty;
                    // Only the sixth argument, the id callback, is given, so no period boxes are
                    // tied to this box.
                    box.Initialize(project, null, null, null, null, id => expanded = id, new RegistryEx(), null, null);

                    // New phone order on the first site for a new client; its contents dialog opens and sends the user to the catalog.
                    Modal.Run(() =>
                        {
                            box.CreateClientOrder();
                            // Events are pumped until the callback has passed the new order's id,
                            // or 30 s pass.
                            for (DateTime until = DateTime.Now.AddSeconds(30); expanded == Guid.Empty && DateTime.Now < until; )
                                Application.DoEvents();
                        },
                        f => Find<Button>(f, "OKButton").PerformClick(),
                        f => Find<Button>(f, "AddPositionButton").PerformClick());
                    // The order is found by the id the box passed back.
                    order = project.GetClientOrder(expanded);
                    Assert.Equal(ClientOrderKind.ByPhone, order.Kind);
                    Assert.Equal(clientsBefore + 1, project.GetClients(null, pointsOfSales).Count);

                    // The search dialog finds the order by its number and gives back its client.
                    using (ClientOrderFindClientDialog find = new ClientOrderFindClientDialog(project, true))
                    {
                        Modal.Run(() => find.ShowDialog(), f =>
                        {
                            // The comment above has the search find the order by its number, and
                            // this sets index 1 in the search type box.
                            Find<ComboBox>(f, "SearchTypeBox").SelectedIndex = 1;
                            Find<TextBox>(f, "SearchBox").Text = order.Number.ToString();
                            // FindButton is looked up only as a Control, which has no
                            // PerformClick, so the protected OnClick is invoked through
                            // reflection.
                            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Invoke(Find<Control>(f, "FindButton"), new object[] { EventArgs.Empty });
                            Find<Button>(f, "SelectButton").PerformClick();
                        });
                        // The client given back is the one the new order belongs to.
                        Assert.Equal(order.ClientId, find.SelectedClient.Id);
                    }

                    // Positions added from the catalog; the contents dialog changes a quantity and removes a position.
                    CatalogProduct kept = NewProduct(project.GetUndefinedBrend().Id, "Chance 50 ml", "CH-50", 100, 5);
                    CatalogProduct removed = NewProduct(project.GetUndefinedBrend().Id, "Coco 100 ml", "CO-100", 150, 5);
                    project.AddCatalogProduct(kept, false);
                    project.AddCatalogProduct(removed, false);
                    // Both products go into the order with quantities 1 and 2.
                    project.AddToClientOrder(order, new[] { kept, removed }, new[] { 1, 2 }, new[] { "", "" }, false, pointsOfSales);
                    // The contents dialog sets CH-50 to 3, removes CO-100 and is closed; the form
                    // that opens on closing is answered with Yes.
                    Modal.Run(() => box.ShowClientOrderDialog(order, false), f =>
                        {
                            ListView content = Find<ListView>(f, "ContentBox");
                            content.Items.Cast<ListViewItem>().Single(i => i.Text == "CH-50").Selected = true;
                            Find<NumericUpDown>(f, "QuantityBox").Value = 3;
                            Find<Button>(f, "ChangeQuantityButton").PerformClick();
                            // Clearing the selection first makes CO-100 the only selected row when
                            // the delete button is clicked.
                            content.SelectedItems.Clear();
                            content.Items.Cast<ListViewItem>().Single(i => i.Text == "CO-100").Selected = true;
                            Find<Button>(f, "DeletePositionButton").PerformClick();
                            Find<Button>(f, "CloseDialogButton").PerformClick();
                        },
                        f => f.DialogResult = DialogResult.Yes);
                    box.StopClientOrdersRefreshing();
                }
                bool failed;
                ClientOrderContent saved = project.GetClientOrderContents(project.GetClientOrder(order.Id), project.GetUndefinedBrend().Id, out failed);
                // Only CH-50 is left, and the Stock in its Tag is 3, the quantity set in the
                // dialog.
                Assert.Equal(new[] { "CH-50:3" }, saved.Products.Select(p => p.Article + ":" + ((ClientOrderContentProductInfo)p.Tag).Stock));
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void O7_ClientHistoryFindsClientByTypedPartOfName()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                INamedHierarchy<PointOfSale> pointsOfSales = project.GetAllPointsOfSales(false);
                // A second client in another city, so the typed text has to pick out one client
                // among several.
                project.CreateClient(-1, "", "", null, "Мария", "Тверь", "ул. Советская, 5", "+7(4822)123456", 0, "",
                    "maria@example.com", "Сидорова", "", "", "Россия", "170000", "Тверь", "", false, false, false, pointsOfSales);
                Client client = NewClient(project, pointsOfSales);
                using (ClientHistoryDialog dialog = new ClientHistoryDialog(project, new RegistryEx(), null, null))
                {
                    dialog.Show();
                    // Typed text that is no list item, then the box is left (its Validating).
                    Control box = Find<Control>(dialog, "ClientBox");
                    // "Петров" is the last name of the client NewClient creates and is not an item
                    // of the list.
                    box.Text = "Петров";
                    // Validating is invoked by reflection, as it would run when focus leaves the
                    // box.
                    typeof(ClientHistoryDialog).GetMethod("ClientBox_Validating", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(dialog, new object[] { box, new System.ComponentModel.CancelEventArgs() });
                    Assert.Equal(client.Id, dialog.Client?.Id);
                    // Picking the client also fills the address box with that client's address.
                    Assert.Equal("ул. Ленина, 1", Find<Control>(dialog, "AddressBox").Text);
                    // The history box loads orders, so its refreshing is stopped before the dialog
                    // is disposed.
                    Find<ClientOrdersBox>(dialog, "HistoryBox").StopClientOrdersRefreshing();
                }
            }
            finally
            {
                project.CloseProject();
            }
        }

        private static Client NewClient(Project project, INamedHierarchy<PointOfSale> pointsOfSales)
        {
            // Ivan Petrov in Moscow; the client tests assert these name, city and address values.
            return project.CreateClient(-1, "", "", null, "Иван", "Москва", "ул. Ленина, 1", "+7(495)1234567", 5, "",
                "ivan@example.com", "Петров", "", "", "Россия", "101000", "Москва", "", false, false, false, pointsOfSales);
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find searches all nested controls, and Single throws unless exactly one
            // control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Answers the forms a call opens modally, one step per form in turn (the newest open form).
        /// </summary>
        internal static class Modal
        {
            /// <summary>The text of a message box that Mono's MessageBox shows.</summary>
            public static string MessageText(Form box)
            {
                // GetField returns null on a message box type that has no such field, and GetValue
                // then throws.
                return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            }

            /// <summary>
            /// call runs on this thread, and the timer keeps ticking inside the message loops of
            /// the forms it opens modally.
            /// </summary>
            public static void Run(Action call, params Action<Form>[] steps)
            {
                // next is the index of the next step; ticks caps the wait at 300 ticks of 100 ms,
                // about 30 s.
                int next = 0, ticks = 0;
                Exception failure = null;
                // Forms whose step has been posted but has not finished yet.
                List<Form> busy = new List<Form>();
                // Forms already open before the call are never answered.
                List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        // A form is answered once it shows, not while its own step runs or after it was closed by one.
                        Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));
                        // Once the time is up, the newest form is closed on every tick so the call
                        // can return, and the count check at the end then fails.
                        if (++ticks > 300)
                        {
                            if (top != null) top.Close();
                            return;
                        }
                        // Nothing is done with no new form, no steps left, a step still running on
                        // that form, or a form already given a result and on its way out.
                        if (top == null || next >= steps.Length || busy.Contains(top) || top.DialogResult != DialogResult.None)
                            return;
                        // The step runs after the tick returns: a timer does not tick again while its handler runs.
                        busy.Add(top);
                        Action<Form> step = steps[next++];
                        // BeginInvoke queues the step so it runs after this tick's handler
                        // returns, not inside it.
                        top.BeginInvoke((MethodInvoker)(() =>
                        {
                            try
                            {
                                step(top);
                            }
                            catch (Exception ex)
                            {
                                // Only the first error is kept, and the form is closed so the call
                                // does not stay blocked.
                                failure = failure ?? ex;
                                top.Close();
                            }
                            finally
                            {
                                // If the form is still open after its step, the next step goes to
                                // it, as with the client dialog answered before and after its
                                // refusal box.
                                busy.Remove(top);
                            }
                        }));
                    };
                    timer.Start();
                    // Returns once every form the call opened has closed; disposing the timer then
                    // stops the answers.
                    call();
                }
                if (failure != null)
                    throw new InvalidOperationException("A step failed", failure);
                // Every step must have been used; a form that never showed leaves next short.
                Assert.Equal(steps.Length, next);
            }
        }

        private static List<string> Column(DataGridView grid, string column)
        {
            // Convert.ToString gives an empty string for a null cell value, so an empty cell reads
            // as "".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }
    }
}
