// The search window of client orders, opened by «Найти клиента» on the «Заказы» ribbon (run under Xvfb).
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FENVINEX.Basement;
using PriceMatcher.Controls;
using PriceMatcher.Core;
using Xunit;
using static PriceMatcher.Tests.ControlsTests;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    [Collection(CoreCollection.Name)]
    public class ClientOrderSearchTests
    {
        private readonly CoreFixture _fx;

        public ClientOrderSearchTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        [Fact]
        public void O3_FindClientDialogFindsOrderByPhoneOnEnter()
        {
            string db = _fx.CreateProject();
            Project p = _fx.Open(db);
            ClientOrder order;
            try
            {
                INamedHierarchy<PointOfSale> points = p.GetAllPointsOfSales(false);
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
                MainWindow.Pump(() => MainWindow.Get<bool>(form, "_ordersInitialized"));
                Guid[] found = null;
                Modal.Run(() => MainWindow.Get<ButtonX>(form, "FindClientOrdersButton").PerformClick(), dialog =>
                {
                    // The phone as a user types it, then Enter in its number field.
                    PhoneBox phone = Find<PhoneBox>(dialog, "PhoneBox");
                    phone.Text = "8(495)1234567";
                    typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(Find<Control>(phone, "NumberBox"), new object[] { new PreviewKeyDownEventArgs(Keys.Return) });
                    found = Find<ListView>(dialog, "ClientOrdersBox").Items.Cast<ListViewItem>().Select(i => ((ClientOrderContent)i.Tag).Order.Id).ToArray();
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
}
