using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Core;
using ShowcaseStub;
using Xunit;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Catalog, clients and orders published by Project to the web shop stand-in (stubs/Showcase).
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class ShowcaseTests : IDisposable
    {
        private const string Key = "ключ-витрины";
        private readonly CoreFixture _fx;
        private readonly ShowcaseServer _shop = new ShowcaseServer(Key, null);
        private readonly string _db;

        public ShowcaseTests(CoreFixture fixture)
        {
            _fx = fixture;
            _shop.Start();
            // A new database per test keeps clients, orders and catalog from other tests out of
            // this one.
            _db = _fx.CreateProject();
            PointAtShop(_fx, _db, _shop, Key);
        }

        /// <summary>Points the project at the web shop stand-in through its parameters, as README tells.</summary>
        internal static void PointAtShop(CoreFixture fx, string db, ShowcaseServer shop, string key)
        {
            // The statement has no where clause, so every row of ProjectParams is updated; the N
            // prefix makes the key a Unicode literal so its Cyrillic characters survive.
            fx.Sql(db, "update ProjectParams set ProjectParams_Fields_SiteAPIHost='" + shop.Host + "', ProjectParams_Fields_SiteAPIScriptFile='"
                       + shop.ScriptFile + "', ProjectParams_Fields_SiteAPIKey=N'" + key + "'");
        }

        public void Dispose()
        {
            _shop.Stop();
        }

        /// <summary>
        /// Parameters alternate name and value, so an odd count indexes past the end; the final
        /// argument is false only for a POST to products/getimage.
        /// </summary>
        private IList<INamedList> Shop(RequestKind kind, string area, params object[] parameters)
        {
            NamedList list = new NamedList();
            for (int i = 0; i < parameters.Length; i += 2)
                list.AddValue((string)parameters[i], parameters[i + 1]);
            return new Showcase(_shop.Host, _shop.ScriptFile, Key).SendRequest(kind, area, list, kind != RequestKind.Post || area != "products/getimage");
        }

        /// <summary>
        /// Stores a product with a new id; an empty parentArticle makes a top-level product, while
        /// a parent's article makes a variant that the shop lists under prodtypes, as the
        /// assertions on A1-50 show.
        /// </summary>
        private static CatalogProduct Product(Project p, Guid brendId, Guid categoryId, string name, string article, string parentArticle, double price)
        {
            CatalogProduct product = new CatalogProduct(Guid.NewGuid(), brendId, name, price, -1, null, 1, null, null, ImageFormat.Png, false,
                article, parentArticle, categoryId, string.Empty, string.Empty, string.Empty, string.Empty, CatalogProductState.None, false, false, 0, false, true);
            p.AddCatalogProduct(product, false);
            return product;
        }

        /// <summary>
        /// A brand (published when added), two products in the women's perfume category and a variant, published in one call.
        /// </summary>
        private CatalogProduct[] PublishCatalog(Project p)
        {
            // The brand is published as it is added, which lets the products below read back with
            // its name in the shop.
            Brend brend = p.AddBrend(Guid.NewGuid(), "Chanel", commitToShowcase: true);
            Guid category = p.AddCategory(CategoryParser.BuildCategory(CategoryFlags.WomenParfume, true));
            CatalogProduct[] products = { Product(p, brend.Id, category, "No 5", "A1", string.Empty, 0), Product(p, brend.Id, category, "Coco", "A2", string.Empty, 0),
                                          Product(p, brend.Id, category, "50 мл", "A1-50", "A1", 10) };
            // All three ids go in one commit; the variant A1-50 with price 10 is expected under
            // prodtypes and not under products.
            Assert.True(p.CommitToShowcase(CommitKinds.NewProduct, products.Select(x => x.Id).ToArray(), null, false, null, false, null, null, null));
            return products;
        }

        private Client NewClient(Project p)
        {
            INamedHierarchy<PointOfSale> points = p.GetAllPointsOfSales(false);
            // The point of sale found by the empty Guid is passed as the client's site; K1 expects
            // the shop user's site to equal that point's name in lower case.
            return p.CreateClient(-1, "ivanov", "secret", p.GetPointOfSale(Guid.Empty), "Иван", "Тверь", "ул. Советская, 1", "+7 900 000-00-00", 5, string.Empty,
                "ivanov@example.ru", "Иванов", "Петрович", string.Empty, "Россия", "170000", "Тверская обл.", string.Empty, true, false, true, points);
        }

        private ClientOrder NewOrder(Project p)
        {
            return p.CreateClientOrder(p.GetPointOfSale(Guid.Empty).Id, "позвонить", 0, 0, 0, 0, NewClient(p), true, p.GetAllPointsOfSales(false));
        }

        [Fact]
        public void L5_PublishesCatalogChangesToTheShop()
        {
            Project p = _fx.Open(_db);
            try
            {
                CatalogProduct[] products = PublishCatalog(p);
                IList<INamedList> shopProducts = Shop(RequestKind.Get, "products");
                // Only the two top-level products are shop products; the variant is not among
                // them.
                Assert.Equal(new[] { "A1", "A2" }, shopProducts.Select(x => (string)x.GetValue("article")).OrderBy(x => x));
                Assert.All(shopProducts, x => Assert.Equal("Chanel", x.GetValue("brand")));
                Assert.All(shopProducts, x => Assert.Equal("1", x.GetValue("ProductCategories")));
                // The variant's product_id must equal the id the shop gave its parent A1.
                Assert.Equal(Shop(RequestKind.Get, "products", "articles", "A1").Single().GetValue("id"), Shop(RequestKind.Get, "prodtypes", "articles", "A1-50").Single().GetValue("product_id"));

                p.SetCatalogProductPrice(products[2].Id, 12.5, p.PriceFieldsInternal[0]);
                p.CommitToShowcase(CommitKinds.ProductPriceChange, products[2].Id, null, false, null, false, null, null, null);
                // A price change reaches the shop only through the explicit commit above, and
                // comes back as the string 12.5.
                Assert.Equal("12.5", Shop(RequestKind.Get, "prodtypes", "articles", "A1-50").Single().GetValue("price"));

                // No commit follows: renaming a published product is expected to reach the shop at
                // once.
                p.SetCatalogProductName(products[0].Id, "No 5 L'Eau");
                Assert.Equal("No 5 L'Eau", Shop(RequestKind.Get, "products", "articles", "A1").Single().GetValue("title"));

                p.SetCatalogProductPhoto(products[0], new ImageContainer(new Bitmap(4, 4), ImageFormat.Png));
                string photo = (string)Shop(RequestKind.Post, "products/getimage", "article", "A1", "site", p.GetPointOfSale(Guid.Empty).Name, "base64", "1")[0].GetValue("result");
                Assert.NotNull(Image.FromStream(new System.IO.MemoryStream(Convert.FromBase64String(photo))));

                p.DeleteCatalogProduct(products[1].Id, true);
                // After deleting A2, only A1 remains among products; the variant was never one.
                Assert.Equal(new object[] { "A1" }, Shop(RequestKind.Get, "products").Select(x => x.GetValue("article")));

                CatalogProduct unpublished = Product(p, products[0].BrendId, products[0].CategoryId, "Chance", "A3", string.Empty, 0);
                // For a product never published, the same rename is expected to fail with
                // WebResponseException from the shop.
                Assert.Throws<WebResponseException>(() => p.SetCatalogProductName(unpublished.Id, "Chance Eau Tendre"));
            }
            finally
            {
                p.CloseProject();
            }
        }

        [Fact]
        public void C10_CommitAllToShowcasePublishesShelvedChanges()
        {
            Project p = _fx.Open(_db);
            try
            {
                CatalogProduct[] products = PublishCatalog(p);
                p.SetCatalogProductPrice(products[2].Id, 15, p.PriceFieldsInternal[0]);
                // Passing true shelves the change instead of sending it, so the shop still shows
                // price 10 until CommitAllToShowcase.
                p.CommitToShowcase(CommitKinds.ProductPriceChange, products[2].Id, null, true, null, false, null, null, null);
                p.CommitToShowcase(CommitKinds.ProductCategoryChange, products[1].Id, null, true, null, false, null, null, null);
                Assert.Equal(2, p.ShelvedCommitsCount);
                Assert.Equal("10", Shop(RequestKind.Get, "prodtypes", "articles", "A1-50").Single().GetValue("price"));

                p.CommitAllToShowcase(false, null, null);
                Assert.Equal(0, p.ShelvedCommitsCount);
                // Sending the shelved changes empties the queue and the shop shows the new price
                // 15.
                Assert.Equal("15", Shop(RequestKind.Get, "prodtypes", "articles", "A1-50").Single().GetValue("price"));
            }
            finally
            {
                p.CloseProject();
            }
        }

        /// <summary>
        /// While a project has no shop set, publishing the shelved changes sends nothing and keeps them queued.
        /// </summary>
        [Fact]
        public void C10_ShelvedChangesStayQueuedWhileNoShopIsSet()
        {
            // This database is made without PointAtShop, so its parameters name no shop.
            Project p = _fx.Open(_fx.CreateProject());
            try
            {
                CatalogProduct product = Product(p, p.GetUndefinedBrend().Id, Guid.Empty, "No 5", "A1", string.Empty, 10);
                p.CommitToShowcase(CommitKinds.ProductPriceChange, product.Id, null, true, null, false, null, null, null);
                p.CommitAllToShowcase(false, null, null);
                // With no shop set nothing is sent, and the one shelved change is still counted.
                Assert.Equal(1, p.ShelvedCommitsCount);
            }
            finally
            {
                p.CloseProject();
            }
        }

        [Fact]
        public void K1_NewClientIsCreatedInTheShop()
        {
            Project p = _fx.Open(_db);
            try
            {
                Client client = NewClient(p);
                // Creating the client publishes a shop user whose id is kept on ShowcaseUserId;
                // details 1 makes the reply include the Profile list.
                INamedList user = Shop(RequestKind.Get, "users", "ids", client.ShowcaseUserId, "details", 1).Single();
                Assert.Equal("ivanov@example.ru", user.GetValue("email_address"));
                Assert.Equal(p.GetPointOfSale(Guid.Empty).Name.ToLower(), user.GetValue("site"));
                INamedList profile = (INamedList)user.GetValue("Profile");
                Assert.Equal("Иванов", profile.GetValue("lastname"));
                Assert.Equal("Тверь", profile.GetValue("city_text"));
            }
            finally
            {
                p.CloseProject();
            }
        }

        /// <summary>
        /// A new client that cannot reach the shop is not kept, and a client made after it is still there once the project is
        /// opened again.
        /// </summary>
        [Fact]
        public void K1_ClientThatMissesTheShopIsNotKeptAndTheNextOneIs()
        {
            Project p = _fx.Open(_db);
            INamedHierarchy<PointOfSale> points = p.GetAllPointsOfSales(false);
            try
            {
                _shop.Stop();
                // With the server stopped, creating a client that must be published throws a
                // WebResponseException.
                Assert.ThrowsAny<WebResponseException>(() => NewClient(p));
                // This client has no login, no point of sale and false flags, and is created
                // although the shop is down.
                p.CreateClient(-1, string.Empty, string.Empty, null, "Сидор", "Тверь", "ул. Советская, 3", "+7 900 000-00-02", 0, string.Empty,
                    string.Empty, "Сидоров", string.Empty, string.Empty, "Россия", "170000", "Тверская обл.", string.Empty, false, false, false, points);
            }
            finally
            {
                p.CloseProject();
            }
            p = _fx.Open(_db);
            try
            {
                // After reopening, only Сидор is listed, so the client whose publishing failed was
                // not stored.
                Assert.Equal(new[] { "Сидор" }, p.GetClients(null, p.GetAllPointsOfSales(false)).Values.Select(c => c.Name));
            }
            finally
            {
                p.CloseProject();
            }
        }

        [Fact]
        public void O4_StatusLetterIsTheShopTemplateAndArrivesInTheStatusHistory()
        {
            NamedList statuses = new NamedList();
            foreach (ClientOrderStatus status in new[] { ClientOrderStatus.Created, ClientOrderStatus.Confirmed, ClientOrderStatus.Payed })
            {
                NamedList title = new NamedList();
                title.AddValue("title", Project.GetClientOrderStatusAsString(status));
                // Statuses are keyed id0, id1 and id2, each titled with Project's text for that
                // status.
                statuses.AddValue("id" + statuses.Count, title);
            }
            Shop(RequestKind.Post, "shopinfo", "order_statuses", statuses);
            const string template = "<p>Оплата получена, спасибо!</p>";
            // The letter template is stored for shop status 3, which the assertions below expect
            // to be the one used for Payed.
            Shop(RequestKind.Update, "orders/status", "status_id", 3, "story", template);
            Project p = _fx.Open(_db);
            ClientOrder order = NewOrder(p);
            // The project is closed before the window opens its own, since only one can be open
            // per process.
            p.CloseProject();

            ProjectForm form = MainWindow.Open(_fx, _db);
            try
            {
                MainWindow.SelectTab(form, "OrdersTabItem");
                ListView orders = ProgramTests.Get<ListView>(form, "ClientsOrdersBox");
                MainWindow.Pump(() => orders.Items.Count == 1);
                orders.Items[0].Selected = true;
                // The box's items are offset by one from the enum values, so Payed sits at its
                // value minus one.
                ProgramTests.Get<ComboBox>(form, "ClientOrderStatusBox").SelectedIndex = (int)ClientOrderStatus.Payed - 1;
                string shown = null;
                // Setting the status opens a modal letter dialog; the handler reads its HTML,
                // which should be the shop template, and presses Send.
                ControlsTests.Modal.Run(() => ProgramTests.Get<Button>(form, "ClientOrderStatusSetButton").PerformClick(), letter =>
                {
                    shown = ControlsTests.Find<TextBox>(letter, "HtmlBox").Text;
                    ControlsTests.Find<Button>(letter, "SendButton").PerformClick();
                });
                Assert.Equal(template, shown);
                // The last entry of the order's shop history must carry status 3 and the template
                // as its story.
                INamedList story = ((List<INamedList>)Shop(RequestKind.Get, "orders", "ids", order.ShowcaseInternalNumber, "items", 1).Single().GetValue("History")).Last();
                Assert.Equal(new object[] { "3", template }, new[] { story.GetValue("status_id"), story.GetValue("story") });
                Assert.Equal(template, ProgramTests.Get<Project>(form, "_project").GetClientOrderStatusHistory(order).Single(h => h.Status == ClientOrderStatus.Payed).LetterText);
            }
            finally
            {
                MainWindow.Close(form);
            }
        }

        [Fact]
        public void O3_PaymentKindsAreReadAgainAfterAReplyThatLacksATitle()
        {
            NamedList kinds = new NamedList();
            NamedList fee = new NamedList();
            fee.AddValue("fee", 2);
            kinds.AddValue("card", fee);
            Shop(RequestKind.Post, "shopinfo", "payment_types", kinds);
            // The payment type was posted without a title, so the kind lacking one is the new
            // entry, and its id is needed to add the title below.
            string id = (string)((List<INamedList>)Shop(RequestKind.Get, "shopinfo").Single().GetValue("payment_types")).Single(kind => !kind.IsElementExists("title")).GetValue("id");
            Project p = _fx.Open(_db);
            try
            {
                // Reading payment kinds fails with PMShowcaseWrongStateException while a kind has
                // no title.
                Assert.Throws<PMShowcaseWrongStateException>(() => p.ReadShowcasePaymentKinds());
                NamedList title = new NamedList();
                title.AddValue("title", "Картой");
                kinds = new NamedList();
                kinds.AddValue("id" + id, title);
                Shop(RequestKind.Put, "shopinfo", "payment_types", kinds);
                // After the title is added, a second read succeeds and returns titles keyed by the
                // numeric payment type id.
                Assert.Equal("Картой", p.ReadShowcasePaymentKinds()[int.Parse(id)]);
            }
            finally
            {
                p.CloseProject();
            }
        }

        [Fact]
        public void O6_PrintFormsAreBuiltByTheShopFromTheOrder()
        {
            Project p = _fx.Open(_db);
            try
            {
                ClientOrder order = NewOrder(p);
                // The Blank form is a text file that must show the client's last name, first name
                // and patronymic in that order.
                Assert.Contains("Иванов Иван Петрович", System.IO.File.ReadAllText(p.GetClientOrderPrintForm(order, ClientOrderPrintForms.Blank)));
                using (var stream = System.IO.File.OpenRead(p.GetClientOrderPrintForm(order, ClientOrderPrintForms.Inventory)))
                    Assert.Equal("Опись вложения", new NPOI.HSSF.UserModel.HSSFWorkbook(stream).GetSheetAt(0).GetRow(0).GetCell(0).StringCellValue);
            }
            finally
            {
                p.CloseProject();
            }
        }
        [Fact]
        public void O1_OrderPlacedInTheShopIsPickedUpByTheSiteOrdersListener()
        {
            Project setup = _fx.Open(_db);
            // The shop user's site is the point of sale's name in lower case, matching what K1
            // expects for clients created by Project.
            string site = setup.GetPointOfSale(Guid.Empty).Name.ToLower();
            PublishCatalog(setup);
            setup.CloseProject();
            NamedList profile = new NamedList(), user = new NamedList(), item = new NamedList(), items = new NamedList(), order = new NamedList();
            profile.AddValue("firstname", "Мария");
            profile.AddValue("city_text", "Тверь");
            profile.AddValue("address", "ул. Советская, 2");
            user.AddValue("site", site);
            user.AddValue("email_address", "maria@example.ru");
            user.AddValue("Profile", profile);
            // The reply echoes the request's id0 key under created, mapped to the new user's id.
            string userId = (string)((INamedList)Shop(RequestKind.Post, "users", "id0", user)[0].GetValue("created")).GetValue("id0");
            item.AddValue("title", "No 5");
            item.AddValue("product_article", "A1");
            item.AddValue("price", 100);
            item.AddValue("cnt", 2);
            items.AddValue("NewItem", item);
            order.AddValue("user_id", userId);
            order.AddValue("Items", items);
            // The created order reply holds a system number and a local number, checked below
            // against the order Project imports.
            INamedList created = (INamedList)((INamedList)Shop(RequestKind.Post, "orders", "id0", order)[0].GetValue("created")).GetValue("id0");
            // A period of 1 is stored before the project opens, so the site orders listener is
            // expected to poll soon enough for the 30 s wait below.
            _fx.Sql(_db, "update ProjectParams set ProjectParams_Fields_SiteOrdersPeriod=1");

            int picked = 0;
            System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
            Project p = new Project();
            // The handler is attached before OpenProject so an order picked up while the project
            // opens is not missed.
            p.OnNewSiteOrders += (count, finished) => { picked = count; done.Set(); };
            p.OpenProject(_fx.Server, _fx.Login, _fx.Password, _db, null);
            try
            {
                Assert.True(done.WaitOne(30000));
                Assert.Equal(1, picked);
                // The shop's system number is the project's order number, and the local number
                // becomes PointOfSaleNumber.
                ClientOrder siteOrder = p.GetClientOrder(int.Parse((string)created.GetValue("system")), true);
                Assert.Equal(int.Parse((string)created.GetValue("local")), siteOrder.PointOfSaleNumber);
                Assert.Equal("Мария", p.GetClient(siteOrder.ClientId, p.GetAllPointsOfSales(false)).Name);
                ClientOrderContent content = p.GetClientOrderContents(siteOrder, p.GetUndefinedBrend().Id, out bool failed);
                Assert.Equal("A1", content.Products.Single().Article);
                // Two items at 100 each give a sum of 200.
                Assert.Equal(200, content.GetSumInRubles());
            }
            finally
            {
                p.CloseProject();
            }
        }
    }
}
