/*
 * Checks project creation, opening, version upgrade, user rights, messages and the operation log
 * against the server that CoreFixture provides. Each test opens a Project through _fx and closes
 * it before leaving. Direct SQL through _fx.Sql inspects the database behind the API. P2 also
 * drives the login dialog of ProjectForm, calling its members by name through ProgramTests and
 * answering its modal windows through ControlsTests.Modal.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;
using PriceMatcher.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Sharing the collection gives these tests the one CoreFixture instance, and xUnit does not
    /// run tests of the same collection in parallel.
    /// </summary>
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
            // A freshly created database stores Project.CurrentVersion and build type 1 in its
            // Version row.
            Assert.Equal(Project.CurrentVersion, Convert.ToInt32(_fx.Sql(db, "select Version_Fields_Version from Version")));
            Assert.Equal(1, Convert.ToInt32(_fx.Sql(db, "select Version_Fields_BuildType from Version")));
            // XTYPE='TR' counts triggers; a new project must have exactly two.
            Assert.Equal(2, Convert.ToInt32(_fx.Sql(db, "select count(*) from SYSOBJECTS where XTYPE='TR'")));
            // Each listed table must exist exactly once as a user table (XTYPE='U').
            foreach (string table in new[] { "Users", "Categories", "Brends", "Products", "Dealers", "Prices", "PriceRecords", "Links",
                "RetailRanges", "ProjectParams", "PointsOfSales", "Clients", "ClientOrders", "ClientOrdersContent", "Cancellations",
                "DistributorOrders", "ShelvedCommits", "Log", "OrdersStatusHistory", "Messages", "DealersBalanceHistory", "DistributorsOrdersContents" })
                Assert.Equal(1, Convert.ToInt32(_fx.Sql(db, "select count(*) from SYSOBJECTS where XTYPE='U' and NAME='" + table + "'")));

            Project project = _fx.Open(db);
            try
            {
                Assert.Equal(UserGroups.Administrator, project.GetCurrentUser().Group);
                Assert.Equal(5, project.RetailRanges.Count);
                // The default point of sale is fetched by Guid.Empty, and the next asserts require
                // it to be the only one.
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

            // In the program's login dialog «Создать проект» is refused for this name; the project then created keeps what it saves.
            string created = "pm" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // The dialog is kept outside the lambda so that the refusal handler can reset its
            // DialogResult.
            LoginDialog dialog = null;
            // Fills server, login and database, then fills the only text box that masks its input
            // with the password, and clicks the create button.
            Action<Form, string> create = (f, database) =>
            {
                dialog = (LoginDialog)f;
                dialog.Server = _fx.Server;
                dialog.Login = _fx.Login;
                dialog.Database = database;
                dialog.Controls.OfType<TextBox>().Single(b => b.UseSystemPasswordChar).Text = _fx.Password;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Создать проект").PerformClick();
            };
            ProjectForm form = new ProjectForm();
            try
            {
                // Mono shows the dialog again with the DialogResult it closed with: it is cleared once the refusal is read.
                ControlsTests.Modal.Run(() => ProgramTests.Call(form, "Connect"), f => create(f, db),
                    f => { f.Close(); dialog.DialogResult = DialogResult.None; }, f => create(f, created));
                // A nursery collection finalizes the refused project if it was left open; a full one has crashed Mono's test host.
                GC.Collect(0);
                GC.WaitForPendingFinalizers();
                // Reads the private _project field by name to reach the project that the second,
                // accepted dialog created.
                project = ProgramTests.Get<Project>(form, "_project");
                // Adding a product and counting rows in the new database shows that the form is
                // connected to that database and saves to it.
                project.AddCatalogProduct(ControlsTests.NewProduct(project.GetUndefinedBrend().Id, "Chance", "CH-1", 100, 1), false);
                Assert.Equal(1, Convert.ToInt32(_fx.Sql(created, "select count(*) from Products")));
                // The form is disconnected before Dispose so that the project is closed first.
                ProgramTests.Call(form, "Disconnect");
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void P1_OpensProjectChecksVersionAndRefusesWrongPassword()
        {
            Project project = _fx.Open();
            Assert.Equal(_fx.Login, project.GetCurrentUser().Name);
            project.CloseProject();

            // A wrong password surfaces as a SqlException whose message contains "Login failed",
            // not as a project exception.
            Assert.Contains("Login failed", Assert.Throws<SqlException>(() => _fx.Open(password: _fx.Password + "x")).Message);

            // Turns a fresh database into one that looks like version 90: one trigger and three
            // Prices columns are removed before the version is lowered.
            string db = _fx.CreateProject();
            _fx.Sql(db, "drop trigger Prices_Trigger_RevisionsCount");
            foreach (string column in new[] { "Prices_Fields_StopSymbols", "Prices_Fields_StopReplacements", "Prices_Fields_MinPrice" })
                _fx.Sql(db, "alter table Prices drop column " + column);
            _fx.Sql(db, "update Version set Version_Fields_Version=90");
            // When the upgrade callback refuses, opening throws PMUserRaiseVersionException and
            // the stored version stays at 90.
            Assert.Throws<PMUserRaiseVersionException>(() => _fx.Open(db, onVersionUpgrade: (current, needed) => false));
            Assert.Equal(90, Convert.ToInt32(_fx.Sql(db, "select Version_Fields_Version from Version")));

            // ++asked > 0 is always true, so the callback counts its calls and agrees only when it
            // is offered the upgrade from 90 to CurrentVersion. asked must end at 1.
            int asked = 0;
            _fx.Open(db, onVersionUpgrade: (current, needed) => ++asked > 0 && current == 90 && needed == Project.CurrentVersion).CloseProject();
            Assert.Equal(1, asked);
            Assert.Equal(Project.CurrentVersion, Convert.ToInt32(_fx.Sql(db, "select Version_Fields_Version from Version")));
            // count(column) counts only non-null values, so this query runs only if the upgrade
            // re-added Prices_Fields_MinPrice, and it must find no values set.
            Assert.Equal(0, Convert.ToInt32(_fx.Sql(db, "select count(Prices_Fields_MinPrice) from Prices")));

            // A stored version above CurrentVersion makes Open throw PMVersionException.
            _fx.Sql(db, "update Version set Version_Fields_Version=" + (Project.CurrentVersion + 1));
            Assert.Throws<PMVersionException>(() => _fx.Open(db));
        }

        [Fact]
        public void P4_ManagesUsersAndTheirRights()
        {
            // A random suffix gives each run a login that no earlier run has created.
            string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8), renamed = login + "r";
            Project admin = _fx.Open();
            User user = admin.CreateUser(login, "Pw_12345", UserGroups.Comparer);
            admin.RenameUser(user, renamed, true);
            admin.SetUserRights(user, UserGroups.Manager);
            Assert.Equal(UserGroups.Manager, admin.GetAllUsers().Single(u => u.Name == renamed).Group);
            admin.CloseProject();

            // Logging in under the new name with the original password shows that renaming kept
            // the password.
            Project other = _fx.Open(login: renamed, password: "Pw_12345");
            try
            {
                Assert.Equal(UserGroups.Manager, other.GetCurrentUser().Group);
                // A Manager may not raise itself to Administrator: the rights check returns false
                // and SetUserRights throws LoginException.
                Assert.False(other.CheckCurrentUserRights(false, UserGroups.Administrator));
                Assert.Throws<LoginException>(() => other.SetUserRights(other.GetCurrentUser(), UserGroups.Administrator));
            }
            finally
            {
                other.CloseProject();
                // Clearing the pools closes the pooled connections of the renamed login before the
                // administrator erases it.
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
                // ThreeState.No with NullDate bounds lists the unprocessed messages. After
                // SetMessageProcessed the message leaves that list and is found with
                // ThreeState.Yes for today's date range.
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
                // A random name lets Single pick out exactly this product's record among today's
                // log entries.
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
