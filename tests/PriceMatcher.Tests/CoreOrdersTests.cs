/*
 * Creates a fresh project with two clients and three orders, then checks which order numbers
 * GetClientOrders returns for each ClientOrderSearchType. The find lambda passes the same fixed
 * values for every other filter, so the calls differ only in query and search type. It sorts the
 * matching numbers and joins them with spaces, so each search compares as one string. The project
 * is closed in finally, so a failed assertion does not leave it open.
 */
using System;
using System.Linq;
using FENVINEX.Basement;
using PriceMatcher.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Order search through Project.GetClientOrders as PriceMatcher.Controls' order dialogs call it.
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class CoreOrdersTests
    {
        private readonly CoreFixture _fx;

        public CoreOrdersTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        [Fact]
        public void O2_SearchesOrdersByClientNumberSumAndDispatchNumber()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                INamedHierarchy<PointOfSale> points = project.GetAllPointsOfSales(false);
                // Only name, phone and email differ between the two clients; every other
                // CreateClient argument is fixed, so the searches below can tell the clients apart
                // by those fields alone.
                Func<string, string, string, Client> client = (name, phone, email) => project.CreateClient(-1, "", "", null, name, "Москва",
                    "ул. Ленина, 1", phone, 0, "", email, "", "", "", "Россия", "101000", "Москва", "", false, false, false, points);
                Client ivan = client("Иван", "+7(495)1234567", "Ivan@Example.com"), petr = client("Пётр Сидоров", "+7(812)7654321", "");
                // Every order goes to the first point of sale in the hierarchy, and the last
                // argument becomes the order number that ClientOrderNumber searches match.
                Func<Client, int, ClientOrder> order = (owner, number) => project.CreateClientOrder(points.GetItemByPosition(0).Id, "", 0, 0, 0, 0,
                    owner, false, points, number);
                ClientOrder first = order(ivan, 1), second = order(ivan, 2), third = order(petr, 105);
                // Only the third order gets a dispatch number and a frozen sum, so those two
                // searches must return "105" alone. The query "1234" is expected to find the sum
                // 1234.5.
                project.SetClientOrderDispatchNumber(third, "RA123456789RU", points, null);
                project.SetClientOrderFrozenSum(third, 1234.5);
                // The expectations trace as follows: the lower-case email query still finds orders
                // 1 and 2, the fragment "сидор" finds the second client's order 105, and an
                // unknown phone yields the empty string.
                Func<string, ClientOrderSearchType, string> find = (query, type) => string.Join(" ", project.GetClientOrders(null, ClientOrderStates.All,
                    Constants.NullDate, Constants.NullDate, Guid.Empty, Guid.Empty, ClientOrderStatus.All, -1, query, type, -1, points, false)
                    .Select(o => o.Number).OrderBy(n => n));
                // A number of three digits also finds the orders numbered by its first digit and its last two.
                Assert.Equal(new[] { "1 2", "1 2", "105", "105", "105", "105", "1 105", "" }, new[] {
                    find("+7(495)1234567", ClientOrderSearchType.ClientPhoneNumber), find("ivan@example.com", ClientOrderSearchType.ByClientEmail),
                    find("сидор", ClientOrderSearchType.ByClientName), find(petr.Id.ToString(), ClientOrderSearchType.ClientId),
                    find("RA123456789RU", ClientOrderSearchType.ByClientOrderDispatchNumber), find("1234", ClientOrderSearchType.ByClientOrderSum),
                    find("105", ClientOrderSearchType.ClientOrderNumber), find("+7(000)", ClientOrderSearchType.ClientPhoneNumber) });
            }
            finally
            {
                project.CloseProject();
            }
        }
    }
}
