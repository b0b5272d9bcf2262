/*
 * Tests that drive ProjectForm's private methods and fields through reflection, while a WinForms
 * timer polling every 200 ms answers whatever login dialog or other window is open. Timer ticks
 * run on the test thread, so they arrive only while the invoked form method is pumping messages,
 * as it does while a modal dialog is shown. CreateProjectWithProduct, Login, Call and Get are
 * internal static helpers that other test classes reuse. Each test disposes its form and clears
 * the SqlClient connection pools in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriceMatcher.Core;
using Xunit;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Putting the class in this collection shares one CoreFixture with the other classes in it,
    /// and xUnit does not run tests of one collection in parallel.
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class ProgramTests
    {
        private readonly CoreFixture _fx;

        public ProgramTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        /// <summary>
        /// The main window's start asks for the connection: a wrong password is refused with a message, the dialog
        /// comes back, and the right one opens the project into the window.
        /// </summary>
        [Fact]
        public void P1_ProgramOpensProjectFromItsStart()
        {
            string db = _fx.CreateProject();
            // The first dialog gets the fixture's password plus "x", and the second gets the right
            // one. Each answered dialog consumes one entry, so a third dialog would be left
            // unanswered.
            Queue<string> passwords = new Queue<string>(new[] { _fx.Password + "x", _fx.Password });
            List<string> shown = new List<string>();
            ProjectForm form = new ProjectForm();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The last open form other than the main window is the window currently on top.
                // Any such form that is not a LoginDialog is counted as the error message and
                // closed.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form);
                LoginDialog login = top as LoginDialog;
                if (login != null && passwords.Count > 0)
                {
                    shown.Add("login");
                    login.Server = _fx.Server;
                    login.Login = _fx.Login;
                    login.Database = db;
                    // The password box is found as the only TextBox with UseSystemPasswordChar.
                    // Single throws if the dialog has none or several.
                    login.Controls.OfType<TextBox>().Single(b => b.UseSystemPasswordChar).Text = passwords.Dequeue();
                    login.Controls.OfType<Button>().First(b => b.Text == "Подключиться").PerformClick();
                }
                else if (top != null && !(top is LoginDialog))
                {
                    shown.Add("message");
                    top.Close();
                }
            };
            timer.Start();
            try
            {
                // Connect returns only after a dialog closes with a successful connection. The
                // expected sequence is the wrong password, its message, then the dialog shown
                // again.
                Call(form, "Connect");
                Project project = Get<Project>(form, "_project");
                Assert.Equal(new[] { "login", "message", "login" }, shown);
                Assert.NotNull(project);
                Assert.Equal(db, project.GetConnectedDatabase());
                Assert.Contains(db, form.Text);
                // A successful connection enables the catalog panel, and Disconnect must both drop
                // _project and disable the panel again.
                Assert.True(Get<Panel>(form, "CatalogPanel").Enabled);
                Call(form, "Disconnect");
                Assert.Null(Get<Project>(form, "_project"));
                Assert.False(Get<Panel>(form, "CatalogPanel").Enabled);
            }
            finally
            {
                timer.Dispose();
                form.Dispose();
                // Clearing the pools closes pooled connections to the test databases left open by
                // the form.
                SqlConnection.ClearAllPools();
            }
        }

        /// <summary>
        /// «Подключиться...» in the same window hands the new project to the catalog: it shows B's products, then A's again.
        /// </summary>
        [Fact]
        public void P3_ReconnectShowsTheConnectedProjectsCatalog()
        {
            // Each database holds one product with a distinct name, so the names in the catalog
            // show which project the form has open.
            string a = CreateProjectWithProduct(_fx, "Chance");
            string b = CreateProjectWithProduct(_fx, "Fahrenheit");
            ProjectForm form = new ProjectForm();
            try
            {
                Login(_fx, form, a, "Connect");
                Assert.Equal(new[] { "Chance" }, CatalogNames(form));
                // The click handler is invoked directly with a null sender and empty event
                // arguments.
                Login(_fx, form, b, "ReloginButton_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Fahrenheit" }, CatalogNames(form));
                Login(_fx, form, a, "ReloginButton_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Chance" }, CatalogNames(form));
                Call(form, "Disconnect");
            }
            finally
            {
                form.Dispose();
                SqlConnection.ClearAllPools();
            }
        }

        internal static string CreateProjectWithProduct(CoreFixture fx, string name)
        {
            string database = fx.CreateProject();
            Project project = fx.Open(database);
            try
            {
                // The product is created under the project's undefined brand, with its name
                // upper-cased as the second text argument. The project is closed in finally, so a
                // form can open the database afterwards.
                project.AddCatalogProduct(ControlsTests.NewProduct(project.GetUndefinedBrend().Id, name, name.ToUpper(), 0, 0), false);
            }
            finally
            {
                project.CloseProject();
            }
            return database;
        }

        private static string[] CatalogNames(ProjectForm form)
        {
            // Convert.ToString turns a null cell value into an empty string, so Trim does not
            // throw on empty cells.
            return Get<DataGridView>(form, "ProductsBox").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["NameColumn"].Value).Trim()).ToArray();
        }

        /// <summary>
        /// Runs a form method that asks for the connection and answers its login dialog with the given project.
        /// </summary>
        internal static void Login(CoreFixture fx, ProjectForm form, string database, string method, params object[] args)
        {
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // A dialog whose DialogResult is already set has been answered and is closing.
                    // Skipping it keeps a late tick from filling it in and clicking it a second
                    // time.
                    LoginDialog login = Application.OpenForms.OfType<LoginDialog>().FirstOrDefault();
                    if (login == null || login.DialogResult != DialogResult.None)
                        return;
                    login.Server = fx.Server;
                    login.Login = fx.Login;
                    login.Database = database;
                    login.Controls.OfType<TextBox>().Single(b => b.UseSystemPasswordChar).Text = fx.Password;
                    login.Controls.OfType<Button>().First(b => b.Text == "Подключиться").PerformClick();
                };
                timer.Start();
                // The call runs inside the using block, so the timer is live for as long as the
                // method shows dialogs and is disposed once it returns.
                Call(form, method, args);
            }
        }

        internal static void Call(ProjectForm form, string method, params object[] args)
        {
            // Only non-public instance methods are found. A wrong name makes GetMethod return
            // null, so Invoke fails with a NullReferenceException, and exceptions thrown by the
            // form method come back wrapped in TargetInvocationException.
            typeof(ProjectForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        internal static T Get<T>(ProjectForm form, string field)
        {
            // A field that is not found fails the same way, and a wrong T throws
            // InvalidCastException at the cast.
            return (T)typeof(ProjectForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
