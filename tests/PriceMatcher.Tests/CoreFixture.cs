// Shared setup for tests through PriceMatcher.Core: starts the SQL Server stand-in in-process and
// creates projects on it (use with [Collection(CoreCollection.Name)]).
using System;
using System.Data.SqlClient;
using System.IO;
using PriceMatcher.Core;
using Xunit;

// Mono's WinForms and libgdiplus are not safe for controls on two test threads at once: collections run one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriceMatcher.Tests
{
    [CollectionDefinition(Name)]
    public sealed class CoreCollection : ICollectionFixture<CoreFixture>
    {
        public const string Name = "Core";
    }

    public sealed class CoreFixture : IDisposable
    {
        private readonly SqlServer.TdsServer _server;
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "pm-core-" + Guid.NewGuid().ToString("N"));

        public string Server { get; private set; }
        public string Login { get; private set; }
        public string Password { get; private set; }

        /// <summary>
        /// Project database created once for all tests of the collection.
        /// </summary>
        public string Database { get; private set; }

        public CoreFixture()
        {
            _server = new SqlServer.TdsServer(_dataFolder, 0);
            _server.Start();
            Server = _server.DataSource;
            Login = SqlServer.TdsServer.DefaultLogin;
            Password = SqlServer.TdsServer.DefaultPassword;
            Database = CreateProject();
        }

        /// <summary>
        /// Creates a new project database (InstallProject) and returns its name.
        /// </summary>
        public string CreateProject()
        {
            string database = "pm" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Project project = new Project();
            project.InstallProject(Server, Login, Password, database);
            project.CloseProject();
            return database;
        }

        /// <summary>
        /// Opens a project (the shared one by default) as the administrator or the given login.
        /// The caller closes it; only one project may be open at a time in a process.
        /// </summary>
        public Project Open(string database = null, string login = null, string password = null, Func<int, int, bool> onVersionUpgrade = null)
        {
            Project project = new Project();
            project.OpenProject(Server, login ?? Login, password ?? Password, database ?? Database, onVersionUpgrade);
            return project;
        }

        /// <summary>
        /// Runs one statement on a project database outside Project (to prepare a state).
        /// </summary>
        public object Sql(string database, string statement)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder { DataSource = Server, UserID = Login, Password = Password, Pooling = false };
            using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
            {
                connection.Open();
                connection.ChangeDatabase(database);
                using (SqlCommand command = new SqlCommand(statement, connection))
                {
                    return command.ExecuteScalar();
                }
            }
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            _server.Dispose();
            Directory.Delete(_dataFolder, true);
        }
    }
}
