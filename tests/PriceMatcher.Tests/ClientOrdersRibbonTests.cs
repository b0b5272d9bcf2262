// The «Заказы» and «Клиенты» ribbons of the main window, driven through the window's own handlers after the
// program's login (run under Xvfb).
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PriceMatcher.Core;
using Xunit;
using static PriceMatcher.Tests.ControlsTests;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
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
            ProjectForm form = MainWindow.Open(_fx, _fx.CreateProject());
            try
            {
                MainWindow.SelectTab(form, "ClientsTabItem");
                Modal.Run(() => MainWindow.Get<ButtonX>(form, "NewClientButton").PerformClick(), dialog =>
                {
                    Find<Control>(dialog, "LastNameBox").Text = "Смирнова";
                    Find<Control>(dialog, "FirstNameBox").Text = "Анна";
                    Find<Control>(dialog, "PhoneBox").Text = "8(495)1234567";
                    Find<Control>(dialog, "AddressBox").Text = "ул. Ленина, 5";
                    Find<RadioButton>(dialog, "City1Radio").Checked = true;
                    Find<Button>(dialog, "OKButton").PerformClick();
                });
                ListView clients = MainWindow.Get<ListView>(form, "ClientsBox");
                MainWindow.Pump(() => clients.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "Смирнова" && i.SubItems[6].Text == "Москва"));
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
        public static ProjectForm Open(CoreFixture fx, string database)
        {
            ProjectForm form = new ProjectForm();
            Modal.Run(() =>
            {
                form.Show();
                Pump(() => Get<Project>(form, "_project") != null);
            }, login =>
            {
                LoginDialog dialog = (LoginDialog)login;
                dialog.Server = fx.Server;
                dialog.Login = fx.Login;
                dialog.Database = database;
                dialog.Controls.OfType<TextBox>().Single(b => b.UseSystemPasswordChar).Text = fx.Password;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Подключиться").PerformClick();
            });
            return form;
        }

        public static void Close(ProjectForm form)
        {
            form.Close();
            form.Dispose();
            SqlConnection.ClearAllPools();
        }

        public static void SelectTab(ProjectForm form, string tab)
        {
            Get<RibbonControl>(form, "MainRibbon").SelectedRibbonTabItem = Get<RibbonTabItem>(form, tab);
        }

        public static T Get<T>(ProjectForm form, string field)
        {
            return (T)typeof(ProjectForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Lets the window work (list loads run on threads) until the condition holds.
        /// </summary>
        public static void Pump(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }
    }
}
