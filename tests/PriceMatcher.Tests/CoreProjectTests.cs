using System;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using FENVINEX.Basement;
using PriceMatcher.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    [Collection(CoreCollection.Name)]
    public class CoreProjectTests
    {
        private readonly CoreFixture _fx;

        public CoreProjectTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        [Fact]
        public void P2_CreatesProjectWithAllTables()
        {
            string db = _fx.CreateProject();
            Assert.Equal(Project.CurrentVersion, Convert.ToInt32(_fx.Sql(db, "select Version_Fields_Version from Version")));
            Assert.Equal(1, Convert.ToInt32(_fx.Sql(db, "select Version_Fields_BuildType from Version")));
            Assert.Equal(2, Convert.ToInt32(_fx.Sql(db, "select count(*) from SYSOBJECTS where XTYPE='TR'")));
            foreach (string table in new[] { "Users", "Categories", "Brends", "Products", "Dealers", "Prices", "PriceRecords", "Links",
                "RetailRanges", "ProjectParams", "PointsOfSales", "Clients", "ClientOrders", "ClientOrdersContent", "Cancellations",
                "DistributorOrders", "ShelvedCommits", "Log", "OrdersStatusHistory", "Messages", "DealersBalanceHistory", "DistributorsOrdersContents" })
                Assert.Equal(1, Convert.ToInt32(_fx.Sql(db, "select count(*) from SYSOBJECTS where XTYPE='U' and NAME='" + table + "'")));

            Project project = _fx.Open(db);
            try
            {
                Assert.Equal(UserGroups.Administrator, project.GetCurrentUser().Group);
                Assert.Equal(5, project.RetailRanges.Count);
                PointOfSale pointOfSale = project.GetPointOfSale(Guid.Empty);
                Assert.Equal(70, pointOfSale.CurrencyExchange);
                Assert.NotNull(pointOfSale.Picture);
                Assert.Single(project.GetAllPointsOfSales(false));
                Assert.NotNull(project.GetUndefinedBrend());
                Assert.Equal(25, project.MaxPricesAvgDifference);
                Assert.Null(project.GetShowcase());
            }
            finally
            {
                project.CloseProject();
            }
        }

        [Fact]
        public void P1_OpensProjectChecksVersionAndRefusesWrongPassword()
        {
            Project project = _fx.Open();
            Assert.Equal(_fx.Login, project.GetCurrentUser().Name);
            project.CloseProject();

            Assert.Contains("Login failed", Assert.Throws<SqlException>(() => _fx.Open(password: _fx.Password + "x")).Message);

            string db = _fx.CreateProject();
            _fx.Sql(db, "drop trigger Prices_Trigger_RevisionsCount");
            foreach (string column in new[] { "Prices_Fields_StopSymbols", "Prices_Fields_StopReplacements", "Prices_Fields_MinPrice" })
                _fx.Sql(db, "alter table Prices drop column " + column);
            _fx.Sql(db, "update Version set Version_Fields_Version=90");
            Assert.Throws<PMUserRaiseVersionException>(() => _fx.Open(db, onVersionUpgrade: (current, needed) => false));
            Assert.Equal(90, Convert.ToInt32(_fx.Sql(db, "select Version_Fields_Version from Version")));

            int asked = 0;
            _fx.Open(db, onVersionUpgrade: (current, needed) => ++asked > 0 && current == 90 && needed == Project.CurrentVersion).CloseProject();
            Assert.Equal(1, asked);
            Assert.Equal(Project.CurrentVersion, Convert.ToInt32(_fx.Sql(db, "select Version_Fields_Version from Version")));
            Assert.Equal(0, Convert.ToInt32(_fx.Sql(db, "select count(Prices_Fields_MinPrice) from Prices")));

            _fx.Sql(db, "update Version set Version_Fields_Version=" + (Project.CurrentVersion + 1));
            Assert.Throws<PMVersionException>(() => _fx.Open(db));
        }

        [Fact]
        public void P4_ManagesUsersAndTheirRights()
        {
            string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8), renamed = login + "r";
            Project admin = _fx.Open();
            User user = admin.CreateUser(login, "Pw_12345", UserGroups.Comparer);
            admin.RenameUser(user, renamed, true);
            admin.SetUserRights(user, UserGroups.Manager);
            Assert.Equal(UserGroups.Manager, admin.GetAllUsers().Single(u => u.Name == renamed).Group);
            admin.CloseProject();

            Project other = _fx.Open(login: renamed, password: "Pw_12345");
            try
            {
                Assert.Equal(UserGroups.Manager, other.GetCurrentUser().Group);
                Assert.False(other.CheckCurrentUserRights(false, UserGroups.Administrator));
                Assert.Throws<LoginException>(() => other.SetUserRights(other.GetCurrentUser(), UserGroups.Administrator));
            }
            finally
            {
                other.CloseProject();
                SqlConnection.ClearAllPools();
            }

            admin = _fx.Open();
            admin.EraseUser(admin.GetUser(renamed));
            Assert.Null(admin.GetUser(renamed));
            admin.CloseProject();
        }

        [Fact]
        public void M1_MessageIsReadAndMarkedProcessedByItsRecipient()
        {
            string login = "m" + Guid.NewGuid().ToString("N").Substring(0, 8), text = "Проверить товар " + login;
            Project admin = _fx.Open();
            admin.CreateUser(login, "Pw_12345", UserGroups.Comparer);
            admin.AddMessage(Guid.Empty, text);
            admin.CloseProject();

            Project recipient = _fx.Open(login: login, password: "Pw_12345");
            try
            {
                ProjectMessage message = recipient.GetMessages(ThreeState.No, Constants.NullDate, Constants.NullDate).Single(m => m.Message == text);
                recipient.SetMessageProcessed(message.Index, true);
                Assert.DoesNotContain(recipient.GetMessages(ThreeState.No, Constants.NullDate, Constants.NullDate), m => m.Message == text);
                Assert.True(recipient.GetMessages(ThreeState.Yes, DateTime.Today, DateTime.Today).Single(m => m.Message == text).Processed);
            }
            finally
            {
                recipient.CloseProject();
            }
        }

        [Fact]
        public void M2_LoggedOperationIsReturnedByGetLogRecords()
        {
            Project project = _fx.Open();
            try
            {
                string name = "Товар " + Guid.NewGuid().ToString("N").Substring(0, 6);
                project.AddCatalogProduct(new CatalogProduct(Guid.NewGuid(), project.GetUndefinedBrend().Id, name, 100, -1, null, 1,
                    null, null, ImageFormat.Jpeg, true, "A-" + name, string.Empty, Guid.Empty, string.Empty, string.Empty, string.Empty,
                    string.Empty, CatalogProductState.None, false, false, 0, true, true), false);
                LogRecord record = project.GetLogRecords(DateTime.Today, DateTime.Today).Single(r => r.Product2 == name);
                Assert.Equal(LogOperation.ProductAdd, record.Operation);
                Assert.Equal(_fx.Login, record.User);
            }
            finally
            {
                project.CloseProject();
            }
        }
    }
}
