// The «Заказы» and «Клиенты» ribbons of the main window and the order search window it opens, driven through the
// window's own handlers after the program's login (run under Xvfb).
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FENVINEX.Basement;
using PriceMatcher.Controls;
using PriceMatcher.Core;
using ShowcaseStub;
using Xunit;
using static PriceMatcher.Tests.ControlsTests;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Runs with the other Core test classes on the collection's single CoreFixture and its one SQL
    /// server.
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class ClientOrdersRibbonTests
    {
        private readonly CoreFixture _fx;

        public ClientOrdersRibbonTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        [Fact]
        public void K1_NewClientButtonAddsTheClientToTheList()
        {
            // The project publishes clients to the web shop stand-in, which refuses a second client with the same e-mail.
            using (ShowcaseServer shop = new ShowcaseServer("pm-key", null))
            {
                shop.Start();
                string db = _fx.CreateProject();
                // Points the new project at this shop, using the same key the server was created
                // with.
                ShowcaseTests.PointAtShop(_fx, db, shop, "pm-key");
                // Returns a handler for the client dialog that fills every field for the given
                // last name and e-mail, picks City1Radio and clicks OK.
                Func<string, string, Action<Form>> fill = (lastName, mail) => dialog =>
                {
                    Find<Control>(dialog, "LastNameBox").Text = lastName;
                    Find<Control>(dialog, "FirstNameBox").Text = "Анна";
                    Find<Control>(dialog, "PhoneBox").Text = "8(495)1234567";
                    Find<Control>(dialog, "AddressBox").Text = "ул. Ленина, 5";
                    Find<Control>(dialog, "EMailBox").Text = mail;
                    Find<RadioButton>(dialog, "City1Radio").Checked = true;
                    Find<Button>(dialog, "OKButton").PerformClick();
                };
                // Takes column 1 of each row in the clients list, which the lookups below compare
                // against last names.
                Func<ProjectForm, string[]> names = f => ProgramTests.Get<ListView>(f, "ClientsBox").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                string refusal = null;
                ProjectForm form = MainWindow.Open(_fx, db);
                try
                {
                    MainWindow.SelectTab(form, "ClientsTabItem");
                    // The handlers after the click are used for the windows that open in turn,
                    // here only the client dialog.
                    Modal.Run(() => ProgramTests.Get<ButtonX>(form, "NewClientButton").PerformClick(), fill("Смирнова", "anna@example.ru"));
                    ListView clients = ProgramTests.Get<ListView>(form, "ClientsBox");
                    // Waits for the list to load. The test expects City1Radio to appear as Москва
                    // in column 6.
                    MainWindow.Pump(() => clients.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "Смирнова" && i.SubItems[6].Text == "Москва"));
                    // The e-mail repeats the first client's. The shop's refusal message box is
                    // read and confirmed, then the client dialog, still open, is cancelled.
                    Modal.Run(() => ProgramTests.Get<ButtonX>(form, "NewClientButton").PerformClick(), fill("Петрова", "anna@example.ru"),
                        box => { refusal = Modal.MessageText(box); box.DialogResult = DialogResult.OK; },
                        dialog => dialog.DialogResult = DialogResult.Cancel);
                    // An empty e-mail must not count as a duplicate of anything, so this client is
                    // added.
                    Modal.Run(() => ProgramTests.Get<ButtonX>(form, "NewClientButton").PerformClick(), fill("Кузнецова", ""));
                    // Waits until the list shows the last client before the asserts, so they see
                    // the finished list.
                    MainWindow.Pump(() => names(form).Contains("Кузнецова"));
                    Assert.Equal("Клиент с таким адресом электронной почты уже зарегистрирован на сайте.", refusal);
                    Assert.DoesNotContain("Петрова", names(form));
                }
                finally
                {
                    MainWindow.Close(form);
                }
                // A second window with a new login reads the clients back from the database,
                // proving that they were saved and not only shown.
                form = MainWindow.Open(_fx, db);
                try
                {
                    MainWindow.SelectTab(form, "ClientsTabItem");
                    MainWindow.Pump(() => names(form).Contains("Смирнова"));
                    // Sorted, so the assertion does not depend on the list's order: exactly the
                    // two accepted clients.
                    Assert.Equal(new[] { "Кузнецова", "Смирнова" }, names(form).OrderBy(n => n));
                }
                finally
                {
                    MainWindow.Close(form);
                }
            }
        }

        [Fact]
        public void O3_FindClientDialogFindsOrderByPhoneOnEnter()
        {
            // The data is prepared through Project directly and closed again before the window
            // logs in to the same database with its own Project.
            string db = _fx.CreateProject();
            Project p = _fx.Open(db);
            ClientOrder order;
            try
            {
                INamedHierarchy<PointOfSale> points = p.GetAllPointsOfSales(false);
                // The phone is stored with dashes, while the search below types it without them,
                // so a match has to ignore the formatting.
                Client client = p.CreateClient(-1, "", "", null, "Пётр", "Москва", "Тверская, 1", "8(495)123-45-67", 0, "", "petr@example.ru",
                    "Иванов", "", "", "Россия", "", "Москва", "", false, false, false, points);
                order = p.CreateClientOrder(p.GetPointOfSale(Guid.Empty).Id, "", 0, 0, 0, 0, client, false, points);
            }
            finally
            {
                p.CloseProject();
            }

            ProjectForm form = MainWindow.Open(_fx, db);
            try
            {
                MainWindow.SelectTab(form, "OrdersTabItem");
                // Waits for the window's _ordersInitialized field, so the search does not start
                // before the orders tab has set itself up.
                MainWindow.Pump(() => ProgramTests.Get<bool>(form, "_ordersInitialized"));
                Guid[] found = null;
                Modal.Run(() => ProgramTests.Get<ButtonX>(form, "FindClientOrdersButton").PerformClick(), dialog =>
                {
                    // The phone as a user types it, then Enter in its number field.
                    PhoneBox phone = Find<PhoneBox>(dialog, "PhoneBox");
                    phone.Text = "8(495)1234567";
                    // OnPreviewKeyDown is protected, so it is invoked through reflection on the
                    // inner NumberBox with Return, as a key press would raise it.
                    typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(Find<Control>(phone, "NumberBox"), new object[] { new PreviewKeyDownEventArgs(Keys.Return) });
                    // Each list item's Tag is a ClientOrderContent, from which the order ids are
                    // collected.
                    found = Find<ListView>(dialog, "ClientOrdersBox").Items.Cast<ListViewItem>().Select(i => ((ClientOrderContent)i.Tag).Order.Id).ToArray();
                    // Closing the dialog ends the modal loop, so Modal.Run returns.
                    dialog.Close();
                });
                Assert.Equal(new[] { order.Id }, found);
            }
            finally
            {
                MainWindow.Close(form);
            }
        }
    }

    /// <summary>
    /// The main window as a user has it: shown, logged in to a project through its login dialog.
    /// </summary>
    internal static class MainWindow
    {
        /// <summary>
        /// Showing the form opens the login dialog modally. The second handler fills that dialog
        /// and connects, and the first action pumps until the form's _project field is set.
        /// </summary>
        public static ProjectForm Open(CoreFixture fx, string database)
        {
            ProjectForm form = new ProjectForm();
            Modal.Run(() =>
            {
                form.Show();
                Pump(() => ProgramTests.Get<Project>(form, "_project") != null);
            }, login =>
            {
                LoginDialog dialog = (LoginDialog)login;
                dialog.Server = fx.Server;
                dialog.Login = fx.Login;
                dialog.Database = database;
                // The password box is the only TextBox that masks its text. Single throws if there
                // are none or several.
                dialog.Controls.OfType<TextBox>().Single(b => b.UseSystemPasswordChar).Text = fx.Password;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Подключиться").PerformClick();
            });
            return form;
        }

        /// <summary>
        /// Clearing the pools drops pooled connections left by this window, so they do not stay
        /// open on the server after it closes.
        /// </summary>
        public static void Close(ProjectForm form)
        {
            form.Close();
            form.Dispose();
            SqlConnection.ClearAllPools();
        }

        public static void SelectTab(ProjectForm form, string tab)
        {
            // Selecting the tab in code switches it as a click would.
            ProgramTests.Get<RibbonControl>(form, "MainRibbon").SelectedRibbonTabItem = ProgramTests.Get<RibbonTabItem>(form, tab);
        }

        /// <summary>
        /// Lets the window work (list loads run on threads) until the condition holds.
        /// </summary>
        public static void Pump(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                // DoEvents runs queued window messages, including work that the loading threads
                // post back to the UI thread. The 20 ms sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is checked once more, so running past the 30-second deadline fails the
            // test here.
            Assert.True(done());
        }
    }
}
