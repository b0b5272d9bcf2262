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
            Queue<string> passwords = new Queue<string>(new[] { _fx.Password + "x", _fx.Password });
            List<string> shown = new List<string>();
            ProjectForm form = new ProjectForm();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form);
                LoginDialog login = top as LoginDialog;
                if (login != null && passwords.Count > 0)
                {
                    shown.Add("login");
                    login.Server = _fx.Server;
                    login.Login = _fx.Login;
                    login.Database = db;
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
                Call(form, "Connect");
                Project project = Get<Project>(form, "_project");
                Assert.Equal(new[] { "login", "message", "login" }, shown);
                Assert.NotNull(project);
                Assert.Equal(db, project.GetConnectedDatabase());
                Assert.Contains(db, form.Text);
                Assert.True(Get<Panel>(form, "CatalogPanel").Enabled);
                Call(form, "Disconnect");
                Assert.Null(Get<Project>(form, "_project"));
                Assert.False(Get<Panel>(form, "CatalogPanel").Enabled);
            }
            finally
            {
                timer.Dispose();
                form.Dispose();
                SqlConnection.ClearAllPools();
            }
        }

        private static void Call(ProjectForm form, string method)
        {
            typeof(ProjectForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        private static T Get<T>(ProjectForm form, string field)
        {
            return (T)typeof(ProjectForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
